/*
 * Sets up the AD7606 part: the constructor passes the shared validator and common functions to the
 * Part base and sets the part name. GetDictionaries returns the AD7606 option tables and ignores
 * its config argument.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606
{
	internal class Ad7606 : Part, IPart
	{
		public Ad7606(IInputValidator _inputValidator, ICommonFunctions _commonFunctions)
			: base(_inputValidator, _commonFunctions)
		{
			PartName = "AD7606";
		}

		public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
		{
			ConfigDictionaries outputDictionaries = new ConfigDictionaries();
			outputDictionaries.Mode = DictionariesAd7606.mode;
			outputDictionaries.InputRange = DictionariesAd7606.inputRange;
			outputDictionaries.OversamplingRatio = DictionariesAd7606.oversamplingRatio;

			return outputDictionaries;
		}
	}
}
