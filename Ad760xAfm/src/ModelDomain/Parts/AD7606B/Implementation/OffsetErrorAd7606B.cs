/*
 * Converts a requested offset error into an offset register code, plus the correction that code
 * actually applies.
 */
using System;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    internal class OffsetErrorAd7606B : IOffsetError
    {
        #region Private fields
        private ConfigInputs input;
        private OffsetErrorOutputs output;
        #endregion

        #region Interface methods
        public OffsetErrorOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new OffsetErrorOutputs();

            // One step is twice the input range divided by 2^16; a range of 10, for example, gives
            // about 305 µV.
            var stepSize = (2 * input.InputRange) / Math.Pow(2, 16);
            var midPoint = (int)Math.Pow(2, ConstantsAd7606B.offsetRegisterBits) / 2;
            // The value is negated so the register counters the error. With an 8-bit register
            // (midpoint 128), an error of 1 mV at range 10 gives round(-3.28) = -3, register 125,
            // and AnalogValue = -3 steps ≈ -0.92 mV.
            var registerValue = (int)Math.Round(-1 * input.OffsetErrorValue / stepSize);
            // The result is clamped to 0 to 255 whatever the value of offsetRegisterBits.
            if (registerValue + midPoint > 255)
                output.RegisterValue = 255;
            else if (registerValue + midPoint < 0)
                output.RegisterValue = 0;
            else
                output.RegisterValue = registerValue + midPoint;
            output.AnalogValue = stepSize * (output.RegisterValue - midPoint);

            output.Valid = true;
            input = null;

            return output;
        }
        #endregion
    }
}
