/*
 * Builds step-response output from a transfer function plus conversion time and offset values, so
 * the caller must have those values ready first.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IStepResponse
    {
        #region METHODS

        StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime, double _offsetValue);

        #endregion
    }
}
