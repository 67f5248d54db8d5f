/*
 * Estimates the AD7609 gain error, in codes, caused by the external series resistors of the input
 * RC filter. The resistance used depends on the filter order, and the result is scaled to codes.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    using System;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    internal class GainErrorAd7609 : IGainError
    {
        private ConfigInputs input;
        private GainErrorOutputs output;

        public GainErrorOutputs Calculate(ConfigInputs _configInputs)
        {
            this.input = _configInputs;
            this.output = new GainErrorOutputs();

            double gainErrorFraction;

            // Only filter orders 0, 1 and 2 are handled; any other order throws, so FilterOrder
            // must already be valid. RegisterValue is 0 in every case.
            switch (this.input.FilterOrder)
            {
                case 0:
                    gainErrorFraction = 0;
                    this.output.RegisterValue = 0;
                    break;

                case 1:
                    // The fraction is the series resistance divided by that resistance plus 1e6.
                    // Order 2 uses R1 + R2 in the same form.
                    gainErrorFraction = this.input.ResistorR1 / (this.input.ResistorR1 + 1e6);
                    this.output.RegisterValue = 0;
                    break;

                case 2:
                    gainErrorFraction = (this.input.ResistorR1 + this.input.ResistorR2) / (this.input.ResistorR1 + this.input.ResistorR2 + 1e6);
                    this.output.RegisterValue = 0;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }

            // Scaling by 2^17 turns the fraction into codes. Example: R1 = 1 kΩ gives 1000 /
            // 1001000 ≈ 0.000999, and × 131072 that is about 131 codes.
            this.output.GainError = gainErrorFraction * Math.Pow(2, 17);
            this.output.Valid = true;
            this.input = null;
            return this.output;
        }
    }
}
