/*
 * Computes an IddOutputs result from configuration inputs and a conversion time supplied by the
 * caller.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IIdd
    {
        IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime);
    }
}
