/*
 * Estimates average supply current as a time-weighted mix of per-phase weights over one sample
 * period, using the conversion time passed in.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    using System;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    internal class IddAd7606C_16 : IIdd
    {
        //Function Members
        private ConfigInputs input;
        private IddOutputs output;

        public IddOutputs Calculate(ConfigInputs _configInputs, Double _conversionTime)
        {
            input = _configInputs;
            output = new IddOutputs();

            Double sampleFrequency;

            // In software mode with an external clock, the rate is the clock frequency divided by
            // the oversampling ratio.
            if (input.Mode == "Software" && input.ExternalClockMode)
            {
                sampleFrequency = input.ExternalClockFrequency/input.OversamplingRatio;
            }
            else
            {
                sampleFrequency = input.SamplingFrequency;
            }


            double suspendTime;
            double standbyTime;
            Double averageIdd;

            // With autostandby, each period is conversion, then a default-width suspend, then
            // standby for the rest; otherwise everything after conversion counts as suspend.
            if (input.Mode == "Software" && input.AutostandbyMode)
            {
                suspendTime = ConstantsAd7606C_16.convstDefaultWidth;

                standbyTime = (1 / sampleFrequency) - _conversionTime - ConstantsAd7606C_16.convstDefaultWidth;

                averageIdd = (0.07888*_conversionTime + 0.0076*suspendTime + 0.0046*standbyTime)/
                            (1/sampleFrequency);
            }
            else
            {
                suspendTime = (1/sampleFrequency) - _conversionTime;

                // E.g. 100 kHz (10 µs period) with 2 µs conversion: (0.07888·2e-6 +
                // 0.0076·8e-6)/10e-6 ≈ 0.02186.
                averageIdd = (0.07888*_conversionTime + 0.0076*suspendTime)/(1/sampleFrequency);
            }

            output.Idd = averageIdd;
            output.Valid = true;
            input = null;

            return output;
        }
    }
}
