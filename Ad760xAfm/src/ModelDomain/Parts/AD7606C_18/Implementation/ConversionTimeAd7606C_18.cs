/*
 * Computes the device's conversion time for one configuration: a fixed base conversion time plus
 * one step for each extra oversample, with some branches adding phase-delay register steps or
 * padding. The input is held in a field during Calculate and then cleared.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    class ConversionTimeAd7606C_18 : IConversionTime
    {
        private ConfigInputs input;
        private ConversionTimeOutputs output;

        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new ConversionTimeOutputs();

            if (input.Mode == "Software")
            {
                if (input.ExternalClockMode)
                {
                    if (input.PhaseDelayCalibration && input.PhaseDelayRegister != 0)
                    {
                        // With an external clock, each extra oversample and each phase delay
                        // register step costs one external clock period. For example, a ratio of 4
                        // and a register value of 2 give 5 periods plus the base time.
                        output.ConversionTime = (input.OversamplingRatio - 1 + input.PhaseDelayRegister) / input.ExternalClockFrequency + ConstantsAd7606C_18.conversionTime;
                    }
                    else
                    {
                        output.ConversionTime = (input.OversamplingRatio - 1) / input.ExternalClockFrequency + ConstantsAd7606C_18.conversionTime;
                    }
                }
                else
                {
                    // This condition reduces to: calibration is off, or calibration is on with a
                    // register value of 0.
                    if (input.PhaseDelayCalibration && input.PhaseDelayRegister == 0 || (!input.PhaseDelayCalibration))
                    {
                        if (input.OversamplingRatio == 1)
                        {
                            // Because the ratio is 1, the first term is zero and the result is
                            // just the base conversion time.
                            output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606C_18.oversamplingTime + ConstantsAd7606C_18.conversionTime;
                        }
                        else
                        {
                            // Padding is counted once per oversample, including the first, which
                            // is why it is multiplied by the full ratio rather than ratio − 1.
                            output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606C_18.oversamplingTime + ConstantsAd7606C_18.conversionTime + input.OsPadding * ConstantsAd7606C_18.oversamplingPaddingClockPeriod * input.OversamplingRatio;
                        }
                    }
                    else
                    {
                        // In this branch, each extra oversample and each register step adds a
                        // fixed 1e-06 s instead of oversamplingTime.
                        output.ConversionTime = 1e-06 * (input.OversamplingRatio - 1 + input.PhaseDelayRegister) + ConstantsAd7606C_18.conversionTime;
                    }
                }
            }
            else
            {
                // Non-software modes ignore the external clock, padding and phase delay entirely.
                output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606C_18.oversamplingTime + ConstantsAd7606C_18.conversionTime;
            }

            output.Valid = true;

            //clear the object
            input = null;

            return output;
        }
    }
}
