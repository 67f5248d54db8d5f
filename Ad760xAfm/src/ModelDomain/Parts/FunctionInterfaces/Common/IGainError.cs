/*
 * Maps configuration inputs to a GainErrorOutputs result.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IGainError
    {
        GainErrorOutputs Calculate(ConfigInputs _configInputs);
    }
}
