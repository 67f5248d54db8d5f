/*
 * Models a channel's gain error as a fraction scaled by 2^17. When software-mode gain calibration
 * is on, it also returns the register value that goes with it. The filter order decides which
 * resistors enter the result: none for order 0, R1 for order 1, R1 plus R2 for order 2, and any
 * other order throws. The input is held in a field only during Calculate and is cleared before
 * returning.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation {
    internal class GainErrorAd7606C_18 : IGainError {
        private ConfigInputs input;
        private GainErrorOutputs output;

        public GainErrorOutputs Calculate(ConfigInputs _configInputs) {
            input = _configInputs;

            output = new GainErrorOutputs();
            double gainError;
            // Both flags must be set; hardware mode or calibration off falls through to the
            // divider formula, which leaves RegisterValue at 0.
            if (input.Mode == "Software" && input.GainErrorCalibration) {
                switch (input.FilterOrder) {
                    case 0:
                        gainError = 0;
                        output.RegisterValue = 0;
                        break;
                    case 1:
                        gainError = 150E-06;
                        // Example: R1 = 10240 gives 10240 / 1024 = 10 for the register.
                        output.RegisterValue = Convert.ToInt32(Math.Round(input.ResistorR1 / 1024));
                        break;
                    case 2:
                        gainError = 150E-06;
                        output.RegisterValue = Convert.ToInt32(Math.Round((input.ResistorR1 + input.ResistorR2) / 1024));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            else {
                switch (input.FilterOrder) {
                    case 0:
                        gainError = 0;
                        output.RegisterValue = 0;
                        break;
                    case 1:
                        // Example: R1 = 10000 gives 10000 / 1130000 ≈ 0.00885, which the final
                        // scaling by 2^17 turns into about 1160.
                        gainError = input.ResistorR1/(input.ResistorR1 + 1120E03);
                        output.RegisterValue = 0;
                        break;
                    case 2:
                        gainError = (input.ResistorR1 + input.ResistorR2)/(input.ResistorR1 + input.ResistorR2 + 1120E03);
                        output.RegisterValue = 0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }

            output.GainError = gainError * Math.Pow(2, 17);
            output.Valid = true;

            input = null;
            return output;
        }
    }
}
