/*
 * Derives the conversion time of one sample from the oversampling ratio and returns it in a new
 * output object flagged valid.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using Afm.CommonTypes;
    using FunctionInterfaces.Common;

    internal class ConversionTimeAd7609 : IConversionTime
    {
        private ConfigInputs input;
        private ConversionTimeOutputs output;

        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            this.input = _configInputs;
            // A new output object is built on each call, so results already returned are not
            // changed by later calls.
            this.output = new ConversionTimeOutputs();

            // The first conversion takes 4 µs and each extra oversample adds 5 µs. For example,
            // OSR 8 gives 39 µs.
            this.output.ConversionTime = (this.input.OversamplingRatio - 1) * ConstantsAd7609.oversamplingTime + ConstantsAd7609.conversionTime;

            this.output.Valid = true;
            // Clearing the input means the instance keeps no reference to the caller's
            // configuration between calls.
            this.input = null;
            return this.output;
        }
    }
}
