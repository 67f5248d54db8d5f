/*
 * Estimates the average supply current over one sampling period as a time-weighted mix of the
 * conversion current, the standby current and, in autostandby mode, the autostandby current. The
 * period comes from the sampling frequency or, in software external-clock mode, from the external
 * clock frequency divided by the oversampling ratio.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    internal class IddAd7606B : IIdd
    {
        #region Fields
        private ConfigInputs input;
        private IddOutputs output;
        #endregion

        #region Interface methods
        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            input = _configInputs;
            output = new IddOutputs();

            double samplingFrequency;
            if (input.Mode == "Software" && input.ExternalClockMode)
            {
                samplingFrequency = input.ExternalClockFrequency / input.OversamplingRatio;
            }
            else
            {
                samplingFrequency = input.SamplingFrequency;
            }

            double cycleSubpartConvst, cycleSubpartAcquisition;
            double averageIdd;

            // With autostandby, the period splits into the conversion time, one CONVST pulse width
            // at standby current, and the remainder at autostandby current.
            if (input.Mode == "Software" && input.AutostandbyMode)
            {
                cycleSubpartConvst = ConstantsAd7606B.convstDefaultWidth;
                cycleSubpartAcquisition = 1 / samplingFrequency - _conversionTime - ConstantsAd7606B.convstDefaultWidth;

                averageIdd = (ConstantsAd7606B.conversionIdd * _conversionTime + ConstantsAd7606B.standbyIdd * cycleSubpartConvst + ConstantsAd7606B.autoStandbyIdd * cycleSubpartAcquisition) / (1 / samplingFrequency);
            }
            else
            {
                // For example, 100 kHz (a 10 µs period) with a 4 µs conversion gives (conversion
                // current × 4 + standby current × 6) / 10.
                cycleSubpartAcquisition = 1 / samplingFrequency - _conversionTime;
                averageIdd = (ConstantsAd7606B.conversionIdd * _conversionTime + ConstantsAd7606B.standbyIdd * cycleSubpartAcquisition) / (1 / samplingFrequency);
            }

            output.Idd = averageIdd;
            output.Valid = true;
            input = null;

            return output;
        }
        #endregion
    }
}
