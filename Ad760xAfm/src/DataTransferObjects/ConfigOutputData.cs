/*
 * Bundles the results of every calculation for one configuration, one output object per analysis,
 * from transfer function and resolution/SNR to timing and CRC. The constructor creates all
 * thirteen objects, so consumers can read any of them even if its calculation has not filled it.
 * Setters are internal, so only code in the same assembly can replace one.
 */
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;


namespace Ad760x.Afm.DataTransferObjects
{
    public class ConfigOutputData
    {
        #region properties

        /// <summary>
        /// Filled by TransferFunctionAd7606C_18.Calculate with the gain, phase and time-delay
        /// sweeps, the -3 dB points and a warning message.
        /// </summary>
        public TransferFunctionOutputs TransferFunction { get; internal set; }
        public OpenDetectOutputs OpenDetect { get; internal set; }
        public ResolutionAndSnrOutputs ResolutionAndSnr { get; internal set; }
        public ConversionTimeOutputs ConversionTime { get; internal set; }
        public IddOutputs Idd { get; internal set; }
        public GainErrorOutputs GainError { get; internal set; }
        public AntiAliasingOutputs AntiAliasing { get; internal set; }
        public OffsetErrorOutputs OffsetError { get; internal set; }
        public TimeDomainOutputs TimeDomain { get; internal set; }
        public StepResponseOutputs StepResponse { get; internal set; }
        public HistogramOutputs Histogram { get; internal set; }
        public TimingDiagramOutputs TimingDiagram { get; internal set; }
        public CrcOutputs Crc { get; internal set; }
        #endregion

        #region construction

        public ConfigOutputData()
        {
            TransferFunction = new TransferFunctionOutputs();
            OpenDetect = new OpenDetectOutputs();
            ResolutionAndSnr = new ResolutionAndSnrOutputs();
            ConversionTime = new ConversionTimeOutputs();
            Idd = new IddOutputs();
            GainError = new GainErrorOutputs();
            AntiAliasing = new AntiAliasingOutputs();
            OffsetError = new OffsetErrorOutputs();
            TimeDomain = new TimeDomainOutputs();
            StepResponse = new StepResponseOutputs();
            Histogram = new HistogramOutputs();
            TimingDiagram = new TimingDiagramOutputs();
            Crc = new CrcOutputs();
        }
        #endregion
    }
}
