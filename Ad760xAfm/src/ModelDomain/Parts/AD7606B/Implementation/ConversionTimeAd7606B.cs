using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    /// <summary>
    /// It calculates Conversion Time.
    /// </summary>
    class ConversionTimeAd7606B : IConversionTime
    {
        /// <summary>
        /// Instance of ConfigInputs.
        /// </summary>
        ConfigInputs input;
        /// <summary>
        /// Calculated conversion time.
        /// </summary>
        ConversionTimeOutputs output;

        /// <summary>
        /// It calculates conversion time based on the inputs which can be selected in ADC Settings View in Software application mode.
        /// </summary>
        /// <param name="_configInputs">All input data.</param>
        /// <returns>Calculated conversion time.</returns>
        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            // The state is held in fields only for the duration of this call. Input is cleared
            // before returning.
            input = _configInputs;
            output = new ConversionTimeOutputs();

            // Hardware mode ignores clock, phase delay and padding settings, and uses 1.25 us per
            // extra oversample plus 0.725 us. For example, OSR 4 gives 4.475 us.
            if (input.Mode == "Software")
            {
                //in external clock
                if (input.ExternalClockMode)
                {
                    // With an external clock, each extra oversample or phase step costs one clock
                    // period. For example, OSR 4 at 400000 Hz gives 3 / 400000 + 0.725 us = 8.225
                    // us. An ExternalClockFrequency of 0 gives infinity.
                    if (input.PhaseDelayCalibration && input.PhaseDelayRegister != 0)
                        output.ConversionTime = ((input.OversamplingRatio - 1) + input.PhaseDelayRegister) / input.ExternalClockFrequency + ConstantsAd7606B.conversionTime;
                    else
                        output.ConversionTime = (input.OversamplingRatio - 1) / input.ExternalClockFrequency + ConstantsAd7606B.conversionTime;
                }
                else
                {
                    //if auto calibration phase delay is selected, device automatically sets phase delay value, this is software readable register
                    //if conversion time and sampling frequency are to be matched 
                    //then add phase delay clocks or calibrate your system and add 18 additional clocks
                    if ((input.PhaseDelayCalibration && input.PhaseDelayRegister == 0) ||
                        (!input.PhaseDelayCalibration))
                    {
                        // With OSR 1 there is no padding term, so the result is exactly 0.725 us.
                        if (input.OversamplingRatio == 1) output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606B.oversamplingTime + ConstantsAd7606B.conversionTime;
                        else output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606B.oversamplingTime + ConstantsAd7606B.conversionTime + (input.OsPadding * ConstantsAd7606B.oversamplingPaddingClockPeriod * input.OversamplingRatio);
                    }
                    else
                        output.ConversionTime = ConstantsAd7606B.oversamplingTime * (input.OversamplingRatio - 1 + input.PhaseDelayRegister) + ConstantsAd7606B.conversionTime;
                }
            }
            else
                output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606B.oversamplingTime + ConstantsAd7606B.conversionTime;

            // This result is always marked valid; inputs are not rechecked here.
            output.Valid = true;
            input = null;
            return output;
        }
    }
}
