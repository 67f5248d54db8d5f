/*
 * Carries every user setting for one converter configuration: part, operating mode, input signal,
 * front-end filter, calibration, clocking, simulation frame counts and CRC options. Several
 * settings come in pairs: a public string key chosen by the user and an internal value used in
 * calculations. The constructor and both presets assign both sides of each pair. The constructor
 * builds a hardware-mode default, and DefaultConfigA or DefaultConfigB then overwrites most fields
 * for the two configurations held by UserInputs. The transfer function reads FilterOrder,
 * OversamplingRatio, InputRange, InputRangeType and the timing fields from here.
 */
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects.Special;


namespace Ad760x.Afm.DataTransferObjects
{
    [System.Serializable]
    public class ConfigInputs
    {
        #region properties
        // device

        public string Part { get; set; }

        // configuration

        public string Mode { get; set; }
        /// <summary>
        /// OversamplingRatio is the averaging count N in the transfer function. It sets the DSP
        /// gain and adds (N - 1) extra conversion periods of delay, and 1 means no averaging.
        /// </summary>
        public string OversamplingRatioKey { get; set; }
        internal int OversamplingRatio { get; set; }

        public string InputRangeKey { get; set; }
        /// <summary>
        /// Compared by exact equality, together with InputRangeType, to choose the 942000 PGA
        /// coefficient instead of 1.3816e+06 when bandwidth mode is not low.
        /// </summary>
        public double InputRange { get; internal set; }
        public RangeType InputRangeType { get; internal set; }

        public double SamplingFrequency { get; set; }

        public double InputDifferentialAcAmplitude { get; set; }
        public double InputFrequency { get; set; }

        public double InputDifferentialDcLevel { get; set; }
        public double InputSignalDcCommonMode { get; set; }

        public double PulldownResistor { get; set; }

        // filter

        public string FilterOrderKey { get; set; }
        /// <summary>
        /// Must be 0 (bypass), 1 or 2; any other value makes the transfer function throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal int FilterOrder { get; set; }

        /// <summary>
        /// R1 and C1 alone set the first-order corner at 1 / (4π·R1·C1), about 7958 for the
        /// defaults; the second-order filter uses all four values.
        /// </summary>
        public double ResistorR1 { get; set; }
        public double CapacitorC1 { get; set; }

        public double ResistorR2 { get; set; }
        public double CapacitorC2 { get; set; }

        public string GainErrorCalibrationKey { get; set; }
        public string BandwidthModeKey { get; set; }
        /// <summary>
        /// When true the PGA coefficient is 158336 whatever the range; when false it depends on
        /// InputRange and InputRangeType.
        /// </summary>
        public   bool BandwidthModeLow { get; set; }

        internal bool GainErrorCalibration { get; set; }

        public bool PhaseDelayCalibration { get; set; }
        /// <summary>
        /// The transfer function converts this to register steps only in software mode with
        /// PhaseDelayCalibration on.
        /// </summary>
        public double PhaseDelayValue { get; set; }
        internal int PhaseDelayRegister { get; set; }

        public bool OffsetErrorCalibration { get; set; }
        public double OffsetErrorValue { get; set; }

        /// <summary>
        /// With the internal clock, each unit adds 78.12e-9 s per extra averaged conversion, that
        /// is, times (OversamplingRatio - 1).
        /// </summary>
        public int OsPadding { get; set; }

        public string AutostandbyModeKey { get; set; }
        internal bool AutostandbyMode { get; set; }

        public bool ExternalClockMode { get; set; }
        /// <summary>
        /// Used only when ExternalClockMode is on in software mode, where it is a divisor, so it
        /// must be nonzero before that mode is enabled.
        /// </summary>
        public double ExternalClockFrequency { get; set; }

        // simulation

        public string TimeDomainNumberOfFramesKey { get; set; }
        internal int TimeDomainNumberOfFrames { get; set; }

        public string StepResponseNumberOfFramesKey { get; set; }
        internal int StepResponseNumberOfFrames { get; set; }

        public string TimingDiagramNumberOfFramesKey { get; set; }
        internal int TimingDiagramNumberOfFrames { get; set; }

        public double VoltageWhenOpen { get; set; }
        public int OpenDetectRegister { get; set; }

        /// <summary>
        /// Each preset replaces this with a new CrcInputs, discarding any earlier CRC settings.
        /// </summary>
        public CrcInputs Crc { get; set; }
        #endregion

        #region construction

        public ConfigInputs()
        {
            // Defaults describe a hardware-mode AD7606B; both presets switch to AD7606C-18 in
            // software mode.
            Part = "AD7606B";
            Mode = "Hardware";
            OversamplingRatioKey = "1";
            OversamplingRatio = 1;
            InputRangeKey = "SE ±10";
            InputRange = 10;
            InputRangeType = RangeType.SEB;
            SamplingFrequency = 5e3;
            InputFrequency = 10.0;
            InputDifferentialAcAmplitude = 20.0;
            // The presets leave InputDifferentialDcLevel and InputSignalDcCommonMode untouched, so
            // calling one keeps whatever values the object already holds.
            InputDifferentialDcLevel = 0;
            PulldownResistor = 50e3;
            FilterOrderKey = "0";
            FilterOrder = 0;
            ResistorR1 = 10e3;
            CapacitorC1 = 1e-9;
            ResistorR2 = 10e3;
            CapacitorC2 = 1e-9;
            BandwidthModeKey = "Low";
            BandwidthModeLow = true;
            GainErrorCalibrationKey = "Off";
            PhaseDelayCalibration = false;
            PhaseDelayValue = 0;
            OffsetErrorCalibration = false;
            OffsetErrorValue = 0;
            OsPadding = 0;
            AutostandbyModeKey = "Off";
            AutostandbyMode = false;
            ExternalClockMode = false;
            ExternalClockFrequency = 0;
            TimeDomainNumberOfFramesKey = "2";
            TimeDomainNumberOfFrames = 2;
            StepResponseNumberOfFramesKey = "Auto";
            StepResponseNumberOfFrames = 0;
            TimingDiagramNumberOfFramesKey = "2";
            TimingDiagramNumberOfFrames = 2;
            VoltageWhenOpen = 2.0;
            OpenDetectRegister = 5;
            Crc = new CrcInputs();
        }

        /// <summary>
        /// Preset for configuration A. It sets InputRange and FilterOrder to match their keys.
        /// </summary>
        public void DefaultConfigA()
        {
            Part = "AD7606C-18";
            Crc = new CrcInputs();
            Crc.Active = false;
            Mode = "Software";
            OversamplingRatioKey = "1";
            OversamplingRatio = 1;
            InputRangeKey = "SE ±10";
            InputRange = 10;
            InputRangeType = RangeType.SEB;
            InputDifferentialAcAmplitude = 20.0;
            SamplingFrequency = 5e3;
            InputFrequency = 10.0;
            PulldownResistor = 20000;
            FilterOrderKey = "0";
            FilterOrder = 0;
            ResistorR1 = 10e3;
            CapacitorC1 = 1e-9;
            ResistorR2 = 10e3;
            CapacitorC2 = 1e-9;
            BandwidthModeKey = "Low";
            BandwidthModeLow = true;
            GainErrorCalibrationKey = "Off";
            PhaseDelayCalibration = false;
            PhaseDelayValue = 0;
            OffsetErrorCalibration = false;
            OffsetErrorValue = 0;
            OsPadding = 0;
            AutostandbyModeKey = "Off";
            AutostandbyMode = false;
            ExternalClockMode = false;
            // Set to 500e3 even though ExternalClockMode stays false, so turning the mode on later
            // already finds a nonzero clock with a 2e-6 s period.
            ExternalClockFrequency = 500e3;
            TimeDomainNumberOfFramesKey = "2";
            TimeDomainNumberOfFrames = 2;
            StepResponseNumberOfFramesKey = "2";
            StepResponseNumberOfFrames = 0;
            TimingDiagramNumberOfFramesKey = "2";
            TimingDiagramNumberOfFrames = 2;
            VoltageWhenOpen = 2.0;
            OpenDetectRegister = 5;
        }

        /// <summary>
        /// Same as DefaultConfigA except that CRC is switched on.
        /// </summary>
        public void DefaultConfigB()
        {
            Part = "AD7606C-18";
            Crc = new CrcInputs();
            Crc.Active = true;
            Mode = "Software";
            OversamplingRatioKey = "1";
            OversamplingRatio = 1;
            InputRangeKey = "SE ±10";
            InputRange = 10;
            InputRangeType = RangeType.SEB;
            InputDifferentialAcAmplitude = 20.0;
            SamplingFrequency = 5e3;
            InputFrequency = 10.0;
            PulldownResistor = 20000;
            FilterOrderKey = "0";
            FilterOrder = 0;
            ResistorR1 = 10e3;
            CapacitorC1 = 1e-9;
            ResistorR2 = 10e3;
            CapacitorC2 = 1e-9;
            BandwidthModeKey = "Low";
            BandwidthModeLow = true;
            GainErrorCalibrationKey = "Off";
            PhaseDelayCalibration = false;
            PhaseDelayValue = 0;
            OffsetErrorCalibration = false;
            OffsetErrorValue = 0;
            OsPadding = 0;
            AutostandbyModeKey = "Off";
            AutostandbyMode = false;
            ExternalClockMode = false;
            ExternalClockFrequency = 500e3;
            TimeDomainNumberOfFramesKey = "2";
            TimeDomainNumberOfFrames = 2;
            StepResponseNumberOfFramesKey = "2";
            StepResponseNumberOfFrames = 0;
            TimingDiagramNumberOfFramesKey = "2";
            TimingDiagramNumberOfFrames = 2;
            VoltageWhenOpen = 2.0;
            OpenDetectRegister = 5;
        }
        #endregion
    }
}
