/*
 * Checks configuration inputs and returns a ConfigInputValidation result.
 */
using Ad760x.Afm.DataTransferObjects;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces
{
    internal interface IInputValidator
    {
        ConfigInputValidation Validate(ConfigInputs _configInputs);
    }
}
