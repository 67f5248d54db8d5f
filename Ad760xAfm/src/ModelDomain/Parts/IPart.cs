/*
 * Public contract for one part: a name, plus validation, recalculation and dictionary lookup, each
 * of which takes the same ConfigInputs.
 */
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;


namespace Ad760x.Afm.ModelDomain.Parts
{
    public interface IPart
    {
        #region PROPERTIES

        string PartName { get; }

        #endregion

        #region METHODS

        ConfigInputValidation Validate(ConfigInputs _configInputs);

        ConfigOutputData Recalculate(ConfigInputs _configInputs);

        ConfigDictionaries GetDictionaries(ConfigInputs _configInputs);

        #endregion
    }
}
