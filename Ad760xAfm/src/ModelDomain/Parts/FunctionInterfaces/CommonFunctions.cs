/*
 * Bundles ten calculators, one for each result the model produces, so that a part can reach all of
 * them through one reference. Each is received once in the constructor and can't be replaced from
 * outside, because every setter is private. Part.RecalculateCommonFunctions runs them in a
 * dependency order. For some calculators it passes on values returned by another one. It also
 * passes the TransferFunction object itself to three of the others.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces
{
    internal class CommonFunctions : ICommonFunctions
    {
        #region Interface ICommonFunctions
        /// <summary>
        /// Used in two ways: Calculate produces the transfer-function result, and the object itself
        /// is given to AntiAliasing, TimeDomain and StepResponse.
        /// </summary>
        public ITransferFunction TransferFunction { get; private set; }
        public IResolutionAndSnr ResolutionAndSnr { get; private set; }
        public IConversionTime ConversionTime { get; private set; }
        public IIdd Idd { get; private set; }
        public IGainError GainError { get; private set; }
        public IAntiAliasing AntiAliasing { get; private set; }
        public ITimeDomain TimeDomain { get; private set; }
        public IStepResponse StepResponse { get; private set; }
        public IHistogram Histogram { get; private set; }
        public ITimingDiagram TimingDiagram { get; private set; }
        #endregion

        /// <summary>
        /// Parameters are stored in the order they are listed; there is no null check, so a missing
        /// calculator only shows up when Part first calls it.
        /// </summary>
        public CommonFunctions(ITransferFunction _transferFunction,
                               IResolutionAndSnr _snr,
                               IConversionTime _conversionTime,
                               IIdd _idd,
                               IGainError _gainError,
                               IAntiAliasing _antiAliasing,
                               ITimeDomain _timeDomain,
                               IStepResponse _stepResponse,
                               IHistogram _histogram,
                               ITimingDiagram _timingDiagram)
        {
            TransferFunction = _transferFunction;
            ResolutionAndSnr = _snr;
            ConversionTime = _conversionTime;
            Idd = _idd;
            GainError = _gainError;
            AntiAliasing = _antiAliasing; 
            TimeDomain = _timeDomain;
            StepResponse = _stepResponse;
            Histogram = _histogram;
            TimingDiagram = _timingDiagram;
        }
    }
}
