/*
 * Derives a ConversionTimeOutputs result from configuration inputs alone, with no other model
 * values.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IConversionTime
    {
        ConversionTimeOutputs Calculate(ConfigInputs _configInputs);
    }
}
