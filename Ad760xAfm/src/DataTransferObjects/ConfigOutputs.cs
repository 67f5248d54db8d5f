/*
 * Groups one configuration's calculated data, its input validation results and its key-to-value
 * lookup tables; the constructor creates all three so none starts null.
 */
namespace Ad760x.Afm.DataTransferObjects
{
    public class ConfigOutputs
    {
        #region properties

        public ConfigOutputData Data { get; internal set; }
        public ConfigInputValidation Validation { get; internal set; }
        public ConfigDictionaries Dictionaries { get; internal set; }
        #endregion

        #region construction

        public ConfigOutputs()
        {
            Dictionaries = new ConfigDictionaries();
            Data = new ConfigOutputData();
            Validation = new ConfigInputValidation();
        }
        #endregion
    }
}
