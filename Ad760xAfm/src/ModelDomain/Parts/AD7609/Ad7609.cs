/*
 * Models the AD7609 part; validation and recalculation come unchanged from the Part base, and only
 * the option lists are its own.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609
{
    internal class Ad7609 : Part, IPart
    {
        public Ad7609(IInputValidator _inputValidator, ICommonFunctions _commonFunctions) :
            base(_inputValidator, _commonFunctions)
        {
            // ModelController compares this name to the requested part to decide whether to
            // rebuild.
            PartName = "AD7609";
        }

        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
          ConfigDictionaries dictionaries = new ConfigDictionaries();
          // These assign references to the shared static dictionaries, so editing them would
          // change every later result.
          dictionaries.Mode = DictionariesAd7609.mode;
          dictionaries.InputRange = DictionariesAd7609.inputRange;
          dictionaries.OversamplingRatio = DictionariesAd7609.oversamplingRatio;
          return dictionaries;
        }
    }
}
