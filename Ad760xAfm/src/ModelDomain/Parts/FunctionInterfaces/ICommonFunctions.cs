/*
 * Groups ten calculation interfaces under one object, each exposed as a get-only property. The
 * CRC, offset-error and open-detect interfaces are not part of this group.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;


namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces
{
    internal interface ICommonFunctions
    {
        #region PROPERTIES

        ITransferFunction TransferFunction { get; }

        IStepResponse StepResponse { get; }

        IResolutionAndSnr ResolutionAndSnr { get; }

        IConversionTime ConversionTime { get; }

        IIdd Idd { get; }

        IGainError GainError { get; }

        IAntiAliasing AntiAliasing { get; }

        ITimeDomain TimeDomain { get; }

        IHistogram Histogram { get; }

        ITimingDiagram TimingDiagram { get; }

        #endregion
    }
}
