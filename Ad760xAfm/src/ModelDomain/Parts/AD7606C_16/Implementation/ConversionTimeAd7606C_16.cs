/*
 * Estimates the time for one conversion as a fixed 5.5e-7 s plus a part that grows with the
 * oversampling ratio; which part is chosen depends on mode, clock source and phase-delay
 * calibration. Calculate sets the input field, fills a new output and clears the field again, so
 * no state is kept between calls.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    /// <summary>
    /// Class for calulcating conversion time related outputs in AD7606C-16
    /// </summary>
    internal class ConversionTimeAd7606C_16 : IConversionTime
    {
        private ConfigInputs input;
        private ConversionTimeOutputs output;

        /// <summary>
        /// Method that calculates conersion time related outputs
        /// </summary>
        /// <param name="_configInputs">Input values for calculations</param>
        /// <returns>Returns calculated outputs</returns>
        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;

            output = new ConversionTimeOutputs();

            if (input.Mode == "Software")
            {
                if (input.ExternalClockMode)
                {
                    // Each extra oversample and each phase-delay step costs one external clock
                    // period, e.g. ratio 4, register 2 and a 1e6 clock give 5/1e6 + 5.5e-7 =
                    // 5.55e-6 s.
                    if (input.PhaseDelayCalibration && input.PhaseDelayRegister != 0) output.ConversionTime = ((input.OversamplingRatio - 1) + input.PhaseDelayRegister) / input.ExternalClockFrequency + 5.5e-07;
                    else output.ConversionTime = ((input.OversamplingRatio - 1) / input.ExternalClockFrequency) + 5.5e-07;
                }
                else
                {
                    // True when calibration is off or its register is zero, so phase delay adds
                    // nothing here.
                    if ((input.PhaseDelayCalibration && input.PhaseDelayRegister == 0) || !input.PhaseDelayCalibration)
                    {
                        // Ratio 1 leaves only 5.5e-7 s; otherwise every sample adds OsPadding *
                        // 7.812e-8 s.
                        if (input.OversamplingRatio == 1) output.ConversionTime = ((input.OversamplingRatio - 1) * 1e-06) + 5.5e-07;
                        else output.ConversionTime = ((input.OversamplingRatio - 1) * 1e-06) + 5.5e-07 + input.OsPadding * 7.812e-08 * input.OversamplingRatio;
                    }
                    else output.ConversionTime = (1e-06 * (input.OversamplingRatio - 1 + input.PhaseDelayRegister)) + 5.5e-07;
                }
            }
            else output.ConversionTime = ((input.OversamplingRatio - 1) * 1e-06) + 5.5e-07; // In Hardware mode, there is no PD

            output.Valid = true;
            input = null;
            return output;
        }
    }
}
