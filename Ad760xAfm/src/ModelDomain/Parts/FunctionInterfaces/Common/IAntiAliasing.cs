/*
 * Computes anti-aliasing results and takes an ITransferFunction, so an implementation can use its
 * frequency-response methods.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IAntiAliasing
    {
        #region METHODS

        AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction);

        #endregion
    }
}
