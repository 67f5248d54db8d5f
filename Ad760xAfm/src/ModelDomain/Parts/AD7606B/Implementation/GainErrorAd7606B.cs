/*
 * Returns the gain error in codes for the selected input filter order, plus a calibration register
 * value. In software mode with gain error calibration on, the register value is the total series
 * resistance divided by the calibration step, and the error is a fixed fraction of 150e-6.
 * Otherwise the error is the resistor divider ratio R / (R + input resistance) and the register
 * stays 0. In both cases the fraction is scaled by 2^15 to give codes.
 */
using System;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    internal class GainErrorAd7606B : IGainError
    {
        #region Private fields
        private ConfigInputs input;
        private GainErrorOutputs output;
        #endregion

        #region Interface methods
        public GainErrorOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new GainErrorOutputs();

            double analogValue;

            // The filter order selects which series resistors count: 0 means none, 1 means R1
            // only, and 2 means R1 plus R2. Any other value throws in both branches.
            if (input.Mode == "Software" && input.GainErrorCalibration)
            {
                switch (input.FilterOrder)
                {
                    case 0:
                        analogValue = 0;
                        output.RegisterValue = 0;
                        break;

                    case 1:
                        analogValue = 150e-6;
                        // Math.Round uses banker's rounding by default, so a quotient of exactly
                        // 2.5 becomes 2.
                        output.RegisterValue = Convert.ToInt32(Math.Round(input.ResistorR1 / ConstantsAd7606B.gainErrorCalibrationStep));
                        break;

                    case 2:
                        analogValue = 150e-6;
                        output.RegisterValue = Convert.ToInt32(Math.Round((input.ResistorR1 + input.ResistorR2) / ConstantsAd7606B.gainErrorCalibrationStep));
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            else
            {
                switch (input.FilterOrder)
                {
                    case 0:
                        analogValue = 0;
                        output.RegisterValue = 0;
                        break;

                    case 1:
                        analogValue = input.ResistorR1 / (input.ResistorR1 + ConstantsAd7606B.inputResistance);
                        output.RegisterValue = 0;
                        break;

                    case 2:
                        analogValue = (input.ResistorR1 + input.ResistorR2) / (input.ResistorR1 + input.ResistorR2 + ConstantsAd7606B.inputResistance);
                        output.RegisterValue = 0;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }

            // Converts the fraction to codes. For example, R1 equal to the input resistance gives
            // 0.5 × 32768 = 16384, and the calibrated case gives 150e-6 × 32768 ≈ 4.92.
            output.GainError = analogValue * Math.Pow(2, 15);

            output.Valid = true;
            input = null;

            return output;
        }
        #endregion
    }
}
