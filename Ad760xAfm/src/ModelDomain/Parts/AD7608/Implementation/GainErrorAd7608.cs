/*
 * Estimates an external gain error from the input filter's series resistance and scales it by
 * 2^17. Order 0 contributes nothing, order 1 uses R1 and order 2 uses R1+R2, each as a divider
 * against a fixed 1e6 term, while any other order throws; the register value is 0 in every
 * accepted case.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class GainErrorAd7608 : IGainError
    {
        private ConfigInputs input;
        private GainErrorOutputs output;

        public GainErrorOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new GainErrorOutputs();

            double externalGainError;

            switch (input.FilterOrder)
            {
                case 0:
                    {
                        externalGainError = 0;
                        output.RegisterValue = 0;
                        break;
                    }
                case 1:
                    {
                        // For example, R1 = 1000 gives 1000/1001000 ≈ 0.000999, which the final
                        // scaling turns into about 131.
                        externalGainError = input.ResistorR1 / (1e6 + input.ResistorR1);
                        output.RegisterValue = 0;
                        break;
                    }
                case 2:
                    {
                        externalGainError = (input.ResistorR1 + input.ResistorR2) / (1e6 + input.ResistorR1 + input.ResistorR2);
                        output.RegisterValue = 0;
                        break;
                    }
                default:
                    {
                        // Negative orders or orders above 2 throw before Valid is set, so no
                        // output is returned.
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                    }
            }

            // Multiplies the fraction by 131072 (2^17).
            output.GainError = externalGainError * Math.Pow(2, 17);
            output.Valid = true;
            input = null;

            return output;
        }
    }
}
