/*
 * Builds the AD7608 part on the shared Part base, passing the validator and common-function
 * services to it and naming the part; GetDictionaries hands out the fixed AD7608 option tables.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.DataTransferObjects;


namespace Ad760x.Afm.ModelDomain.Parts.AD7608
{
    class Ad7608 : Part, IPart
    {
        public Ad7608(IInputValidator _inputValidator,ICommonFunctions _commonFunctions) : base(_inputValidator,_commonFunctions)
        {
            PartName = "AD7608";
        }

        /// <summary>
        /// _configInputs is not read, so each call returns the same static tables whatever the
        /// configuration.
        /// </summary>
        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries dicts = new ConfigDictionaries();
            dicts.Mode = DictionariesAd7608.mode;
            dicts.InputRange = DictionariesAd7608.inputRange;
            dicts.OversamplingRatio = DictionariesAd7608.oversamplingRatio;
            return dicts;
        }
    }
}
