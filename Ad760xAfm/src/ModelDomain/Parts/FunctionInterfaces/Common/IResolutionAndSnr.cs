/*
 * Computes resolution and SNR results. Besides the configuration inputs, it needs a PGA and DSP
 * bandwidth value from the caller.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface IResolutionAndSnr
    {
        #region METHODS

        ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth);

        #endregion
    }
}
