/*
 * Computes timing-diagram traces from configuration inputs and a conversion time passed in by the
 * caller.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.DataTransferObjects.Special;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface ITimingDiagram
    {
        TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _conversionTime);
    }
}
