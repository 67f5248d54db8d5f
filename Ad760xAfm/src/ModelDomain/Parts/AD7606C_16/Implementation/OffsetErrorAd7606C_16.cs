/*
 * Turns a requested offset error in volts into a register value clamped to 0–255, and reports the
 * analog offset that value actually applies.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    using System;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Additional;

    internal class OffsetErrorAd7606C_16 : IOffsetError
    {
        private ConfigInputs input;
        private OffsetErrorOutputs output;

        public OffsetErrorOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new OffsetErrorOutputs();

            // Gives the code width for a ±InputRange span over 16 bits; a range of 10 gives about
            // 305.2 µV.
            var step = (2 * input.InputRange) / Math.Pow(2, 16);
            var midScaleCode = (int)Math.Pow(2, ConstantsAd7606C_16.offsetRegisterBits) / 2;

            //Determine registerValue for Control Register
            var offsetInCodes = (int)Math.Round(input.OffsetErrorValue * -1.0 / step);

            // The offset is negated so that it cancels; e.g. 1 mV over 305.2 µV rounds to -3 codes
            // from midscale.
            if (offsetInCodes + midScaleCode > 255)
            {
                output.RegisterValue = 255;
            }

            else if (offsetInCodes + midScaleCode < 0)
            {
                output.RegisterValue = 0;
            }

            else
            {
                output.RegisterValue = offsetInCodes + midScaleCode;
            }

            // Recomputed from the clamped register, so it reflects the rounding and clamping
            // rather than the request.
            output.AnalogValue = step * (output.RegisterValue - midScaleCode);
            output.Valid = true;
            input = null;

            return output;
        }
    }
}
