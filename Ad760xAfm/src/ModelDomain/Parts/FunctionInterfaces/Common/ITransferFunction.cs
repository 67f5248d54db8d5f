/*
 * Gives the frequency response in two ways. One method returns the full curves, and three others
 * return a single gain, analog gain or analog phase value at a chosen frequency, so the response
 * can be sampled point by point.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface ITransferFunction
    {
        #region METHODS

        TransferFunctionOutputs Calculate(ConfigInputs _configInputs);

        double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency);

        double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency);

        double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency);

        #endregion
    }
}
