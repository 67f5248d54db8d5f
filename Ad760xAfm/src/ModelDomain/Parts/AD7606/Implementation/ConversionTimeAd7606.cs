/*
 * Computes the AD7606 conversion time from the oversampling ratio that the validator has already
 * written into the inputs, and marks the result valid.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
	internal class ConversionTimeAd7606 : IConversionTime
	{
		private ConfigInputs input;
		private ConversionTimeOutputs output;

		public ConversionTimeOutputs Calculate(ConfigInputs _configInputs)
		{
			input = _configInputs;
			output = new ConversionTimeOutputs();

			// Each extra oversample adds one oversamplingTime. Ratio 1 gives conversionTime alone,
			// and ratio 4 gives 3 × oversamplingTime + conversionTime.
			output.ConversionTime = (input.OversamplingRatio - 1) * ConstantsAd7606.oversamplingTime + ConstantsAd7606.conversionTime;

			output.Valid = true;

			input = null;

			return output;
		}
	}
}
