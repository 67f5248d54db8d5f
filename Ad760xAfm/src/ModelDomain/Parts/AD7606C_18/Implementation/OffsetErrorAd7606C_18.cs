/*
 * Converts a measured offset error into the offset register code that cancels it, and reports the
 * analog correction that code actually yields after clamping.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation {
    internal class OffsetErrorAd7606C_18 : IOffsetError {
        private ConfigInputs input;
        private OffsetErrorOutputs output;

        public OffsetErrorOutputs Calculate(ConfigInputs _configInputs) {
            input = _configInputs;

            output = new OffsetErrorOutputs();
            double lsb = 2 * input.InputRange / Math.Pow(2, 18);
            int lowerLimit = (int)Math.Pow(2, ConstantsAd7606C_18.offsetRegisterBits) / 2;
            // The sign is flipped to cancel the error, and the code is stored relative to the
            // mid-scale lowerLimit, clamped to 0..255. Example: InputRange 10 gives lsb ≈ 7.63e-5,
            // so an offset of 0.001 gives -13 and a register value of lowerLimit - 13.
            int offsetErrorCode = (int) Math.Round(-1 * input.OffsetErrorValue / lsb);
            if (offsetErrorCode + lowerLimit > 255)
                output.RegisterValue = 255;
            else if (offsetErrorCode + lowerLimit < 0)
                output.RegisterValue = 0;
            else
                output.RegisterValue = offsetErrorCode + lowerLimit;

            output.AnalogValue = lsb * (output.RegisterValue - lowerLimit);
            output.Valid = true;
            
            input = null;
            return output;
        }
    }
}
