/*
 * Computes the conversion time from the oversampling ratio and returns it marked valid. The input
 * is kept in a field only during Calculate, so one instance can serve calls in sequence but not
 * concurrent ones.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class ConversionTimeAd7608 : IConversionTime
    {
        private ConfigInputs input;
        private ConversionTimeOutputs output;

        public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new ConversionTimeOutputs();

            // First conversion costs 4 us and each further oversampled one 5 us, e.g. ratio 8
            // gives 7 * 5 + 4 = 39 us.
            output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7608.oversamplingTime + ConstantsAd7608.conversionTime;
            output.Valid = true;
            // Dropping the reference stops the instance from holding the caller's inputs between
            // calls.
            input = null;

            return output;
        }
    }
}
