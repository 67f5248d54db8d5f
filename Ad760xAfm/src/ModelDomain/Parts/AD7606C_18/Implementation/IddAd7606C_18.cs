/*
 * Estimates average supply current as a time-weighted mean over one sample period, using a fixed
 * current during conversion and a lower one for the rest of the period. In autostandby mode that
 * remainder is split into the CONVST width and a third, lower level.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation {
    internal class IddAd7606C_18 : IIdd {
        private ConfigInputs input;
        private IddOutputs output;

        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime) {
            input = _configInputs;

            output = new IddOutputs();
            double sampleRate;
            if (input.Mode == "Software" && input.ExternalClockMode) {
                sampleRate = input.ExternalClockFrequency / input.OversamplingRatio;
            }
            else {
                sampleRate = input.SamplingFrequency;
            }
            
            double Idd;
            // Example: 100 kSPS with a 1e-6 conversion and no autostandby gives (0.07888·1e-6 +
            // 0.0076·9e-6) / 1e-5 ≈ 0.0147. A sample rate of 0 makes the period infinite and the
            // result NaN.
            var period = 1/sampleRate;
            if (input.Mode == "Software" && input.AutostandbyMode) {
                double convstSelectActive = ConstantsAd7606C_18.convstDefaultWidth;
                double rdWaitingTime = period - _conversionTime - ConstantsAd7606C_18.convstDefaultWidth;
                Idd = (0.07888 * _conversionTime + 0.0076 * convstSelectActive + 0.0046 * rdWaitingTime) / (period);
            }
            else {
                var idleTime = period - _conversionTime;
                Idd = (0.07888 * _conversionTime + 0.0076 * idleTime) / (period);
            }

            output.Idd = Idd;
            output.Valid = true;

            input = null;
            return output;
        }
    }
}
