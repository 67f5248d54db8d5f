/*
 * Builds histogram output from configuration inputs plus overall noise and offset error values
 * passed in by the caller.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IHistogram
    {
        HistogramOutputs Calculate(ConfigInputs _configInputs, double _overallNoise, double _offsetError);
    }
}
