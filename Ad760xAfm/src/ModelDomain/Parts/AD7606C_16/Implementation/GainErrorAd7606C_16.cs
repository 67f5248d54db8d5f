/*
 * Computes a gain error in 16-bit code units, plus a calibration register value, from the filter
 * order and resistor values. With software mode and gain calibration on, the error is a fixed
 * residual and the register encodes the resistance. Otherwise the error is the resistive divider
 * ratio and the register stays 0.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    using System;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    internal class GainErrorAd7606C_16 : IGainError
    {
        private ConfigInputs input;
        private GainErrorOutputs output;

        public GainErrorOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new GainErrorOutputs();

            // Holds the error as a ratio; it is scaled to codes at the end.
            Double refGainErr = 0;

            if (input.Mode == "Software" && input.GainErrorCalibration)
            {
                switch (input.FilterOrder)
                {
                    case 0:
                        refGainErr = 0;
                        output.RegisterValue = 0;

                        break;

                    case 1:
                        refGainErr = 0.00015;
                        // The register counts whole 1024 units of R1, e.g. R1 = 10240 gives 10.
                        output.RegisterValue = Convert.ToInt32(Math.Round(input.ResistorR1 / 1024));

                        break;

                    case 2:
                        refGainErr = 0.00015;
                        output.RegisterValue = Convert.ToInt32(Math.Round((input.ResistorR1 + input.ResistorR2) / 1024));

                        break;

                    default:
                        // A negative order or one above 2 throws before any output is marked
                        // valid.
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            else
            {
                switch (input.FilterOrder)
                {
                    case 0:
                        refGainErr = 0;
                        output.RegisterValue = 0;

                        break;

                    case 1:
                        // Divider ratio against 1120e3; e.g. R1 = 10e3 gives about 0.00885, which
                        // becomes about 290 codes below.
                        refGainErr = input.ResistorR1 / (input.ResistorR1 + 1120e3);
                        output.RegisterValue = 0;

                        break;

                    case 2:
                        refGainErr = (input.ResistorR1 + input.ResistorR2) / (input.ResistorR1 + input.ResistorR2 + 1120e3);
                        output.RegisterValue = 0;

                        break;

                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            // Multiplying by 2^15 = 32768 expresses the ratio in codes.
            output.GainError = refGainErr * Math.Pow(2, 15);
            output.Valid = true;
            // Drops the config reference so the instance keeps nothing but the returned output.
            input = null;

            return output;
        }
    }
}
