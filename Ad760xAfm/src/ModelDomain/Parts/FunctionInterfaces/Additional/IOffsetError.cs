/*
 * Turns one configuration's ConfigInputs into an OffsetErrorOutputs result.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional
{
    internal interface IOffsetError
    {
        OffsetErrorOutputs Calculate(ConfigInputs _configInputs);
    }
}
