/*
 * Collects the validation results for one configuration: one ValidationOutputs per checked input,
 * a separate CRC result and an overall flag. A fresh instance has every field unchecked and
 * invalid with empty messages, but the overall flag starts true. Whatever fills the instance must
 * therefore clear AllInputsValid itself when any field fails.
 */
using Ad760x.Afm.DataTransferObjects.Special;


namespace Ad760x.Afm.DataTransferObjects
{
    public class ConfigInputValidation
    {
        #region properties

        /// <summary>
        /// Starts true, unlike the per-field Valid flags, so it reads as valid until some check
        /// sets it false.
        /// </summary>
        public bool AllInputsValid { get; internal set; }
        public ValidationOutputs InputSignalDcPlusLevel { get; internal set; }
        public ValidationOutputs InputSignalCommonMode { get; internal set; }
        public ValidationOutputs InputSignalAcAmplitude { get; internal set; }
        public ValidationOutputs InputFrequency { get; internal set; }
        public ValidationOutputs SamplingFrequency { get; internal set; }
        public ValidationOutputs OversamplingRatio { get; internal set; }
        public ValidationOutputs PulldownResistor { get; internal set; }
        public ValidationOutputs ResistorR1 { get; internal set; }
        public ValidationOutputs CapacitorC1 { get; internal set; }
        public ValidationOutputs ResistorR2 { get; internal set; }
        public ValidationOutputs CapacitorC2 { get; internal set; }
        public ValidationOutputs GainErrorCalibration { get; internal set; }
        public ValidationOutputs PhaseDelayValue { get; internal set; }
        public ValidationOutputs OffsetErrorValue { get; internal set; }
        public ValidationOutputs OversamplingPadding { get; internal set; }
        public ValidationOutputs ExternalClockFrequency { get; internal set; }
        /// <summary>
        /// The only member whose result type is CrcInputValidation rather than ValidationOutputs.
        /// </summary>
        public CrcInputValidation Crc { get; internal set; }
        public ValidationOutputs VoltageWhenOpen { get; internal set; }
        public ValidationOutputs OpenDetectRegister { get; internal set; }
        #endregion

        #region construction

        /// <summary>
        /// Creates every result object up front, so callers can read any field without a null
        /// check.
        /// </summary>
        public ConfigInputValidation()
        {
            AllInputsValid = true;
            InputSignalDcPlusLevel = new ValidationOutputs();
            InputSignalCommonMode = new ValidationOutputs();
            InputSignalAcAmplitude = new ValidationOutputs();
            InputFrequency = new ValidationOutputs();
            SamplingFrequency = new ValidationOutputs();
            OversamplingRatio = new ValidationOutputs();
            PulldownResistor = new ValidationOutputs();
            ResistorR1 = new ValidationOutputs();
            CapacitorC1 = new ValidationOutputs();
            ResistorR2 = new ValidationOutputs();
            CapacitorC2 = new ValidationOutputs();
            GainErrorCalibration = new ValidationOutputs();
            PhaseDelayValue = new ValidationOutputs();
            OffsetErrorValue = new ValidationOutputs();
            OversamplingPadding = new ValidationOutputs();
            ExternalClockFrequency = new ValidationOutputs();
            VoltageWhenOpen = new ValidationOutputs();
            OpenDetectRegister = new ValidationOutputs();
            Crc = new CrcInputValidation();
        }
        #endregion
    }
}
