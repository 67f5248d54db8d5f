/*
 * Turns a CrcInputs value into a CrcOutputs result.
 */
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.DataTransferObjects.Special;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional
{
    internal interface ICrc
    {
        CrcOutputs Calculate(CrcInputs _crcInputs);
    }
}
