/*
 * Base for per-part validators, holding the two helper validators for subclasses to combine.
 */
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces
{
    internal abstract class InputValidator : IInputValidator
    {
        protected ExternalRcComponentValidator externalRcComponentValidator;
        protected CommonInputValidator commonInputValidator;

        public InputValidator(ExternalRcComponentValidator _externalRcComponentValidator, CommonInputValidator _commonInputValidator)
        {
            externalRcComponentValidator = _externalRcComponentValidator;
            commonInputValidator = _commonInputValidator;
        }

        /// <summary>
        /// Each subclass decides how the helpers build the ConfigInputValidation result.
        /// </summary>
        public abstract ConfigInputValidation Validate(ConfigInputs _configInputs);
    }
}
