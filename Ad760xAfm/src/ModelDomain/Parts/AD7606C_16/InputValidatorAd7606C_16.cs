/*
 * Checks one configuration for the 16-bit AD7606C part and returns a ConfigInputValidation that
 * records, for each field, whether it was checked, whether it passed, and any error or warning
 * text. Validate resets the shared per-call state, runs the general checks, hands the same input
 * and result objects to the external RC and common validators, then adds software-mode,
 * input-frequency, CRC and open-detect checks. Several checks also write derived values back into
 * the ConfigInputs, such as InputRange, InputRangeType, OversamplingRatio and PhaseDelayRegister,
 * and later checks read them. The order of calls therefore matters. An unknown dictionary key
 * aborts the run with ArgumentOutOfRangeException, while every other failure increments a counter
 * that decides AllInputsValid.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16
{
    /// <summary>
    /// Part-specific validator; the RC and common validators it receives are held in inherited
    /// fields, and its own three fields carry state between the private checks of one Validate
    /// call.
    /// </summary>
    class InputValidatorAd7606C_16 : InputValidator, IInputValidator
    {
        /// <summary>
        /// Per-call state: Validate overwrites all three at its start, and the private methods read
        /// and write them instead of taking parameters, so a second Validate call replaces the
        /// state of the first.
        /// </summary>
        ConfigInputs input;
        ConfigInputValidation outputValidation;
        /// <summary>
        /// Counts failed checks in this class; any value above zero makes AllInputsValid false, so
        /// a check counted twice has the same effect as one counted once.
        /// </summary>
        int errors;

        #region Constructors
        /// <summary>
        /// Passes both validators to the base constructor and also stores them in the inherited
        /// fields that Validate calls.
        /// </summary>
        public InputValidatorAd7606C_16(ExternalRcComponentValidator _externalRcComponentValidator, CommonInputValidator _commonInputValidator)
            : base(_externalRcComponentValidator, _commonInputValidator)
        {
            externalRcComponentValidator = _externalRcComponentValidator;
            commonInputValidator = _commonInputValidator;
        }
        #endregion Constructors

        #region IInputValidator
        /// <summary>
        /// Entry point; returns a new result object on every call but mutates the supplied
        /// ConfigInputs in place with derived values.
        /// </summary>
        public override ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            outputValidation = new ConfigInputValidation();
            errors = 0;

            // Runs first because it resolves InputRange, InputRangeType and OversamplingRatio,
            // which the later checks and the sampling-frequency limits depend on.
            ValidateGeneralInputs();

            // The external RC validator reports through its boolean return rather than through
            // errors; the two are combined only at the end.
            bool externalComponentsValid = externalRcComponentValidator.Validate(input, outputValidation);
            // Records its findings into outputValidation only; AllInputsValid below is decided
            // from errors and externalComponentsValid alone.
            commonInputValidator.Validate(input, outputValidation);

            // Runs after the general checks, so ValidateSamplingFrequency has already used
            // OsPadding and the external clock settings before ValidateOsPadding and
            // ValidateExternalClock check them.
            if (input.Mode == "Software") ValidateSoftwareModeInputs();

            // Placed after the software-mode checks because, with an external clock, it relies on
            // ExternalClockFrequency.Valid, which ValidateExternalClock sets.
            ValidateInputFrequency();       

            if (input.Crc.Active) ValidateCrc();

            ValidateOpenDetect();

            // The non-short-circuit & evaluates both operands, and both must hold for the
            // configuration to be reported valid.
            if (errors == 0 & externalComponentsValid) outputValidation.AllInputsValid = true; else outputValidation.AllInputsValid = false;

            return outputValidation;
        }
        #endregion IInputValidator

        #region Methods
        /// <summary>
        /// Order matters here: the input range must be resolved before the common-mode, DC and AC
        /// checks, and the oversampling ratio and phase-delay register before the
        /// sampling-frequency check reads them.
        /// </summary>
        private void ValidateGeneralInputs()
        {
            ValidateMode();
            ValidateInputRange();
            ValidateOversamplingRatio();
            ValidateInputSignalCommonMode();
            ValidateInputSignalDcPlusLevel();
            ValidateInputSignalAcAmplitude();
            ValidatePhaseDelayValue();
            // With an external clock the conversion rate follows from the clock and the
            // oversampling ratio, so the sampling-frequency limit is skipped and those limits are
            // applied in ValidateOversamplingRatio and ValidateInputFrequency instead.
            if (!input.ExternalClockMode) ValidateSamplingFrequency();
        }
        /// <summary>
        /// Called only in Software mode.
        /// </summary>
        private void ValidateSoftwareModeInputs()
        {
            ValidateGainErrorCalibration();
            // Runs a second time in Software mode; because it resets and recomputes
            // PhaseDelayRegister, the register ends with the same value, and an out-of-range delay
            // is counted again.
            ValidatePhaseDelayValue();
            ValidateOffsetErrorValue();
            ValidateOsPadding();
            ValidateAutoStandby();
            ValidateExternalClock();
        }
        /// <summary>
        /// Chooses a check by interface: serial lane counts other than Eight, Four or Two fall
        /// through to the single-line check, and the register-data limit is applied only on the
        /// serial path.
        /// </summary>
        private void ValidateCrc()
        {
            if (input.Crc.Interface == CrcInterface.Serial)
            {
                if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Eight) ValidateSdo8();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four) ValidateSdo4();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two) ValidateSdo2();
                else ValidateSdo1();
                ValidateRegisterData();
            }
            else
            {
                ValidateParallel();
            }
        }
        /// <summary>
        /// Rejects a mode string missing from the mode table by throwing, not by counting an error;
        /// the rest of the class then compares Mode to the literals "Software" and "Hardware".
        /// </summary>
        private void ValidateMode()
        {
            double value = 0;
            bool success = DictionariesAd7606C_16.mode.TryGetValue(input.Mode, out value);
            if (success == false) throw new ArgumentOutOfRangeException("Mode");
        }
        /// <summary>
        /// Hardware and Software modes use separate range tables, so a key valid in one mode can
        /// throw in the other; the looked-up value is the range in volts and is stored for the
        /// later checks.
        /// </summary>
        private void ValidateInputRange()
        {
            double value = 0;
            bool success = false;
            if (input.Mode == "Hardware") success = DictionariesAd7606C_16.inputRangeHardware.TryGetValue(input.InputRangeKey, out value);
            else success = DictionariesAd7606C_16.inputRangeSoftware.TryGetValue(input.InputRangeKey, out value);
            if (success == false) throw new ArgumentOutOfRangeException("InputRangeKey");
            input.InputRange = value;

            // Classifies the range from the key's leading text, which the key must be long enough
            // for, because Substring throws otherwise; a key matching none of the three prefixes
            // leaves InputRangeType unchanged.
            if      (input.InputRangeKey.Substring(0, 4) == "SE ±") input.InputRangeType = RangeType.SEB;
            else if (input.InputRangeKey.Substring(0, 4) == "SE 0") input.InputRangeType = RangeType.SEU;
            else if (input.InputRangeKey.Substring(0, 6) == "Diff ±") input.InputRangeType = RangeType.DIFF;
        }
        private void ValidateOversamplingRatio()
        {
            //Sample rate = 1MHz / x

            outputValidation.OversamplingRatio.Checked = true;

            // The table value is the ratio itself, converted to an int below.
            double value = 0;
            bool success = false;
            if (input.Mode == "Software") success = DictionariesAd7606C_16.oversamplingRatioSoftware.TryGetValue(input.OversamplingRatioKey, out value);
            else success = DictionariesAd7606C_16.oversamplingRatioHardware.TryGetValue(input.OversamplingRatioKey, out value);
            // With the internal clock the ratio may not exceed 1 MHz divided by the sampling rate,
            // for example 1000000 / 100000 = 10, so a ratio of 16 would fail.
            double maxOversamplingRatio = 1000000 / input.SamplingFrequency;
            // With an external clock the limit becomes 1 MHz times the ratio divided by the clock;
            // for example a 1000000 Hz clock and ratio 4 give 1000000 / (1000000 / 4) = 4, which
            // passes.
            if (input.ExternalClockMode) maxOversamplingRatio = 1000000 / (input.ExternalClockFrequency / value);

            // The lookup result is checked only after both limits are computed, so on a missing
            // key the exception is thrown before any limit is used.
            if (success == false) throw new ArgumentOutOfRangeException("OversamplingRatioKey");
            try
            {
                // The checked cast truncates any fraction and throws OverflowException only when
                // the value lies outside the int range; that is rethrown as
                // ArgumentOutOfRangeException.
                input.OversamplingRatio = checked((int)value);
            }
            catch (OverflowException)
            {
                throw new ArgumentOutOfRangeException("OversamplingRatioKey is not integer!");
            }

            // An over-limit ratio is counted as an error and leaves Valid unset; it does not
            // throw.
            if (input.OversamplingRatio > maxOversamplingRatio)
            {
                errors++;
                outputValidation.OversamplingRatio.ErrorMessage = "Oversampling Ratio is too high." + Environment.NewLine +"For the given sampling frequency, choose Oversampling Ratio lower or equal to " + maxOversamplingRatio.ToString() + "," + Environment.NewLine + "or lower the value of sampling frequency.";
            }
            else outputValidation.OversamplingRatio.Valid = true;
        }
        /// <summary>
        /// The allowed window is the input range centred on the common-mode voltage; for example a
        /// range of 10 V with 1 V common mode accepts -9 V to 11 V.
        /// </summary>
        private void ValidateInputSignalDcPlusLevel()
        {
            outputValidation.InputSignalDcPlusLevel.Checked = true;
            if (outputValidation.InputSignalCommonMode.Valid)               //This check is needed because InputSignalCommonMode Validation sets limits for InputSignalDcPlusLevel
            {
                // If common mode failed, this field is marked checked but neither valid nor given
                // a message.
                if (input.InputDifferentialDcLevel < (-1 * input.InputRange + input.InputSignalDcCommonMode) || input.InputDifferentialDcLevel > (input.InputRange + input.InputSignalDcCommonMode))
                {
                    errors++;
                    outputValidation.InputSignalDcPlusLevel.ErrorMessage = "Differential DC level has to be within allowed Input Range limits (from " + (-1 * input.InputRange + input.InputSignalDcCommonMode).ToString() + " V to " + (input.InputRange + input.InputSignalDcCommonMode).ToString() + " V).";
                }
                else outputValidation.InputSignalDcPlusLevel.Valid = true;
            }
        }
        /// <summary>
        /// Must run before ValidateInputSignalDcPlusLevel, which reads this field's Valid flag.
        /// </summary>
        private void ValidateInputSignalCommonMode()
        {
            outputValidation.InputSignalCommonMode.Checked = true;
            // The limits default to -1 V and +1 V, and those defaults apply to any range type or
            // range value not listed below.
            double lowerLimit = -1.0;
            double upperLimit = 1.0;
            // The limits are chosen by range type, then by the exact range value in volts; for
            // example a single-ended bipolar range of 10 V accepts a common mode from -0.6 V to
            // 1.9 V.
            if (input.InputRangeType == RangeType.SEB)
            {
                if (input.InputRange == 12.5)
                {
                    upperLimit = 1.6;
                    lowerLimit = -1.0;
                }
                else if (input.InputRange == 10)
                {
                    upperLimit = 1.9;
                    lowerLimit = -0.6;
                }
                else if (input.InputRange == 6.25)
                {
                    upperLimit = 2.5;
                    lowerLimit = -0.4;
                }
                else if (input.InputRange == 5)
                {
                    upperLimit = 2.7;
                    lowerLimit = -0.1;
                }
                else if (input.InputRange == 2.5)
                {
                    upperLimit = 3.0;
                    lowerLimit = -0.05;
                }
            }
            else if (input.InputRangeType == RangeType.SEU)
            {
                if (input.InputRange == 12.5)
                {
                    upperLimit = 1.2;
                    lowerLimit = -6.5;
                }
                else if (input.InputRange == 10)
                {
                    upperLimit = 1.7;
                    lowerLimit = -4.9;
                }
                else if (input.InputRange == 5)
                {
                    upperLimit = 4.0;
                    lowerLimit = -2.3;
                }
            }
            else if (input.InputRangeType == RangeType.DIFF)
            {
                if (input.InputRange == 20)
                {
                    upperLimit = 10;
                    lowerLimit = -10;
                }
                else if (input.InputRange == 12.5)
                {
                    upperLimit = 7.8;
                    lowerLimit = -7.8;
                }
                else if (input.InputRange == 10)
                {
                    upperLimit = 7;
                    lowerLimit = -6;
                }
                else if (input.InputRange == 5)
                {
                    upperLimit = 5;
                    lowerLimit = -3;
                }
            }
            // Both bounds are inclusive; for example a differential range of 5 V accepts a common
            // mode from -3 V through 5 V.
            if (input.InputSignalDcCommonMode < lowerLimit || input.InputSignalDcCommonMode > upperLimit)
            {
                errors++;
                outputValidation.InputSignalCommonMode.ErrorMessage = "Input DC Common Mode voltage level for AD7606C_16 can range from " + lowerLimit.ToString() + " V to " + upperLimit.ToString() + " V.";
            }
            else outputValidation.InputSignalCommonMode.Valid = true;
        }
        /// <summary>
        /// Sets no Checked flag, unlike the neighbouring checks; only Valid or ErrorMessage is
        /// written.
        /// </summary>
        private void ValidateInputSignalAcAmplitude()
        {
            // For the unipolar single-ended type the peak-to-peak limit is the range itself, for
            // example 10 V; the other types allow twice the range, for example 20 V for a 10 V
            // range, because they swing both ways.
            if (input.InputRangeType == RangeType.SEU)
            {
                if (input.InputDifferentialAcAmplitude <= 0 || input.InputDifferentialAcAmplitude > input.InputRange )
                {
                    errors++;
                    outputValidation.InputSignalAcAmplitude.ErrorMessage = "Input Pk to Pk level has to be a positive number smaller than the current Input Voltage Range setting (currently " + input.InputRange.ToString() + " V).";
                }
                else outputValidation.InputSignalAcAmplitude.Valid = true;
            }
            else
            {
                if (input.InputDifferentialAcAmplitude <= 0 || input.InputDifferentialAcAmplitude > 2 * input.InputRange)
                {
                    errors++;
                    outputValidation.InputSignalAcAmplitude.ErrorMessage = "Input Pk to Pk level has to be a positive number smaller than twice the current Input Voltage Range setting (currently " + input.InputRange.ToString() + " V).";
                }
                else outputValidation.InputSignalAcAmplitude.Valid = true;
            }
        }
        private void ValidateSamplingFrequency()
        {
            outputValidation.SamplingFrequency.Checked = true;
            // Accepts 1 Hz through 1000000 Hz inclusive; only when that passes is the throughput
            // limit below applied.
            if (input.SamplingFrequency < 1 || input.SamplingFrequency > 1000000)
            {
                errors++;
                outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency has to be larger than" + (1).ToString() + " Hz and smaller than " + 1000 + " kHz.";
            }
            else if (input.Mode == "Software" && input.PhaseDelayCalibration && input.PhaseDelayRegister != 0)
            {
                // Phase-delay branch: the conversion time is one microsecond per register step and
                // per extra oversample, plus 1 µs; for example register 10 and ratio 1 give 11 µs,
                // plus 0.5 µs, for a limit of about 86957 Hz.
                double tOS = 0.000001 * (input.PhaseDelayRegister + (input.OversamplingRatio - 1)) + 0.000001;
                double maxThroughput = 1 / (tOS + 0.0000005);
                if (input.SamplingFrequency > maxThroughput)
                {
                    errors++;
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + maxThroughput.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency or decrease Phase Delay Value in Software Mode configuration.";
                }
                else outputValidation.SamplingFrequency.Valid = true;
            }
            else if (input.Mode == "Software" && !input.PhaseDelayCalibration && input.OversamplingRatio != 1)
            {
                // Padding branch: each extra oversample adds 1 µs, plus 0.55 µs, plus a padding
                // term proportional to OsPadding and the ratio; for example ratio 4 with padding 0
                // gives 3.55 µs, plus 0.5 µs, for a limit of about 246914 Hz.
                double tOS = 0.000001 * (input.OversamplingRatio - 1) + 0.00000055 + input.OsPadding * 0.00000007812 * input.OversamplingRatio;
                double maxThroughput = 1 / (tOS + 0.0000005);
                if (input.SamplingFrequency > maxThroughput)
                {
                    errors++;
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + maxThroughput.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency, decrease Oversampling Padding or choose a lower Oversampling Ratio.";
                }
                else outputValidation.SamplingFrequency.Valid = true;
            }
            else
            {
                // Covers Hardware mode and the remaining Software cases; PhaseDelayRegister is 0
                // here after ValidatePhaseDelayValue, so ratio 1 gives 0.55 µs and a limit of
                // about 1.82 MHz, above the 1 MHz cap already checked.
                double tOS = 0.000001 * (input.PhaseDelayRegister + (input.OversamplingRatio - 1)) + 0.00000055;
                double maxThroughput = 1 / tOS;
                if (input.SamplingFrequency > maxThroughput)
                {
                    errors++;
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + maxThroughput.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency or choose a lower Oversampling Ratio.";
                }
                else outputValidation.SamplingFrequency.Valid = true;
            }
        }
        private void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;
            if (!input.ExternalClockMode)
            {
                // With the internal clock the input must lie between 0.1 Hz and half the sampling
                // rate; for example 100000 Hz sampling allows up to 50000 Hz.
                if (input.InputFrequency < 0.1 || input.InputFrequency > (input.SamplingFrequency / 2))
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + input.SamplingFrequency / 2000 + " kHz (Fs/2)." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else outputValidation.InputFrequency.Valid = true;
            }
            else
            {
                // When the external clock frequency is not marked valid, the input frequency is
                // left checked but neither valid nor flagged, so no error is counted.
                if (outputValidation.ExternalClockFrequency.Valid)
                {
                    // For example a 1000000 Hz clock with ratio 4 allows inputs up to 1000000 / 8
                    // = 125000 Hz.
                    double maxInputFrequency = input.ExternalClockFrequency / (2 * input.OversamplingRatio);
                    if (input.InputFrequency < 0.1 || input.InputFrequency > maxInputFrequency)
                    {
                        errors++;
                        outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than " + 0.1.ToString() + " Hz and smaller than " + maxInputFrequency + " Hz (Fextclk/(2*OSR))." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                    }
                    else outputValidation.InputFrequency.Valid = true;
                }
            }
        }
        private void ValidateGainErrorCalibration()
        {
            outputValidation.GainErrorCalibration.Checked = true;
            double value = 0;
            // The key must exist in the on/off table or validation stops with an exception; after
            // that only the exact text "On" enables calibration.
            bool success = CommonDictionaries.onOff.TryGetValue(input.GainErrorCalibrationKey, out value);
            if (!success) throw new ArgumentOutOfRangeException("GainErrorCalibration");
            if (input.GainErrorCalibrationKey == "On")
            {
                input.GainErrorCalibration = true;
                if (input.FilterOrder == 1)                                    //Total resistance has to be smaller than 2^16 (=65536) Ohms (calibration range)
                {
                    if (input.ResistorR1 > 65536)
                    {
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + (65536).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        // This also overrides the resistor fields written earlier by the external
                        // RC validator, and the error count ensures the result is invalid whatever
                        // that validator returned.
                        outputValidation.ResistorR1.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + (65536).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        outputValidation.ResistorR1.Valid = false;
                    }
                    else outputValidation.GainErrorCalibration.Valid = true;
                }
                else if (input.FilterOrder == 2)                               //Total resistance has to be smaller than 2^16 (=65536) Ohms (calibration range)
                {
                    // With a second-order filter the limit applies to the sum; for example 40000
                    // and 30000 Ohms give 70000, which fails even though each resistor alone would
                    // pass.
                    if (input.ResistorR1 + input.ResistorR2 > 65536)
                    {
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + (65536).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + (65536).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR2.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + (65536).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.Valid = false;
                        outputValidation.ResistorR2.Valid = false;
                    }
                    else outputValidation.GainErrorCalibration.Valid = true;
                }
                else outputValidation.GainErrorCalibration.Valid = true;
            }
            else 
            {
                input.GainErrorCalibration = false;
                outputValidation.GainErrorCalibration.Valid = true;
            }
        }
        /// <summary>
        /// Runs in both modes; it always checks the delay range, but a nonzero register value is
        /// derived only in Software mode.
        /// </summary>
        private void ValidatePhaseDelayValue()
        {
            outputValidation.PhaseDelayValue.Checked = true;
            // the register keeps a value only while software-mode calibration sets one
            input.PhaseDelayRegister = 0;
            if (input.PhaseDelayCalibration)
            {
                // PhaseDelayValue is in seconds, so the upper bound 255 × 0.000001 is 255 µs; both
                // ends are inclusive.
                if (input.PhaseDelayValue < 0 || input.PhaseDelayValue > 255 * 0.000001)
                {
                    errors++;
                    outputValidation.PhaseDelayValue.ErrorMessage = "Insert number between " + 0 + " and " + 255 + " us.";
                }
                else
                {
                    // The register holds whole clock periods, 1 us or one external clock period,
                    // so 12.4e-6 s becomes 12 with the internal clock. The clamp keeps a rounded
                    // result within the 8-bit register range.
                    if (input.Mode == "Software") input.PhaseDelayRegister = (int)Math.Round(input.PhaseDelayValue / (input.ExternalClockMode ? (1 / input.ExternalClockFrequency) : 0.000001));
                    if (input.PhaseDelayRegister > 255) input.PhaseDelayRegister = 255;
                    outputValidation.PhaseDelayValue.Valid = true;
                }
            }
            else outputValidation.PhaseDelayValue.Valid = true;
        }
        private void ValidateOffsetErrorValue()
        {
            outputValidation.OffsetErrorValue.Checked = true;
            if (input.OffsetErrorCalibration)
            {
                // The accepted window is from -(127 × 2 × range / 2^16) to 128 × 2 × range / 2^16;
                // for example a 10 V range gives about -38.76 mV to 39.06 mV.
                double lowerLimit = ((127 * (input.InputRange*2)) / Math.Pow(2,16));
                double upperLimit = ((-128 * (input.InputRange * 2)) / Math.Pow(2, 16));
                if (input.OffsetErrorValue < -lowerLimit || input.OffsetErrorValue > -upperLimit)
                {
                    errors++;
                    outputValidation.OffsetErrorValue.ErrorMessage = "Insert an offset voltage between " + (-lowerLimit * 1000).ToString("0..##") + " mV and " + (-upperLimit * 1000).ToString("0..##") + " mV.";
                }
                else outputValidation.OffsetErrorValue.Valid = true;
            }
            else outputValidation.OffsetErrorValue.Valid = true;
        }
        private void ValidateOsPadding()
        {
            outputValidation.OversamplingPadding.Checked = true;
            // Padding must be an integer-like count from 0 through 15 inclusive.
            if (input.OsPadding > 15 || input.OsPadding < 0)
            {
                errors++;
                outputValidation.OversamplingPadding.ErrorMessage = "Insert value between " + 0 + " and " + 15 + ".";
            }
            else outputValidation.OversamplingPadding.Valid = true;
        }
        /// <summary>
        /// Only converts the on/off key into a flag; it adds nothing to the result object, and an
        /// unknown key throws.
        /// </summary>
        private void ValidateAutoStandby()
        {
            double value = 0;
            bool success = CommonDictionaries.onOff.TryGetValue(input.AutostandbyModeKey, out value);
            if (!success) throw new ArgumentOutOfRangeException("AutostandbyMode");
            if (input.AutostandbyModeKey == "On") input.AutostandbyMode = true;
            else input.AutostandbyMode = false;
        }
        private void ValidateExternalClock()
        {
            outputValidation.ExternalClockFrequency.Checked = true;
            if(input.ExternalClockMode)
            {
                // Accepts any frequency above 0 and up to 1000000 Hz; outside external-clock mode
                // the field is marked valid without looking at the frequency.
                if(input.ExternalClockFrequency > 1000000 || input.ExternalClockFrequency <= 0)
                {
                    errors++;
                    outputValidation.ExternalClockFrequency.ErrorMessage = "Insert frequency larger than 0 kHz and smaller than " + (1000).ToString() + " kHz.";
                }
                else outputValidation.ExternalClockFrequency.Valid = true;
            }
            else outputValidation.ExternalClockFrequency.Valid = true;
        }
        /// <summary>
        /// Each of the eight lanes carries one word; these CRC checks set only error messages and
        /// counts, never Checked or Valid.
        /// </summary>
        private void ValidateSdo8()
        {
            // With status append each word may use 24 bits, up to 0xFFFFFF; without it, 16 bits,
            // up to 0xFFFF.
            if (input.Crc.StatusAppend)
            {
                if(input.Crc.EightSdoA0 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoB0 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoC0 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8C.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoD0 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8D.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoE0 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8E.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoF0 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8F.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoG0 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8G.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoH0 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8H.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.EightSdoA0 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8A.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.EightSdoB0 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8B.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.EightSdoC0 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8C.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.EightSdoD0 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8D.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.EightSdoE0 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8E.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.EightSdoF0 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8F.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.EightSdoG0 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8G.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.EightSdoH0 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8H.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
            }
        }
        /// <summary>
        /// Four lanes carry two words each, and one error is counted per lane however many of its
        /// words exceed the limit.
        /// </summary>
        private void ValidateSdo4()
        {
            if (input.Crc.StatusAppend)
            {
                if (input.Crc.FourSdoA0 > 0xFFFFFF || input.Crc.FourSdoA1 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.FourSdoB0 > 0xFFFFFF || input.Crc.FourSdoB1 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.FourSdoC0 > 0xFFFFFF || input.Crc.FourSdoC1 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.FourSdoD0 > 0xFFFFFF || input.Crc.FourSdoD1 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.FourSdoA0 > 0xFFFF || input.Crc.FourSdoA1 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.FourSdoB0 > 0xFFFF || input.Crc.FourSdoB1 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.FourSdoC0 > 0xFFFF || input.Crc.FourSdoC1 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.FourSdoD0 > 0xFFFF || input.Crc.FourSdoD1 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
            }
        }
        /// <summary>
        /// Two lanes carry four words each, again with one error counted per lane.
        /// </summary>
        private void ValidateSdo2()
        {
            if (input.Crc.StatusAppend)
            {
                if (input.Crc.TwoSdoA0 > 0xFFFFFF || input.Crc.TwoSdoA1 > 0xFFFFFF || input.Crc.TwoSdoA2 > 0xFFFFFF || input.Crc.TwoSdoA3 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
                if (input.Crc.TwoSdoB0 > 0xFFFFFF || input.Crc.TwoSdoB1 > 0xFFFFFF || input.Crc.TwoSdoB2 > 0xFFFFFF || input.Crc.TwoSdoB3 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.TwoSdoA0 > 0xFFFF || input.Crc.TwoSdoA1 > 0xFFFF || input.Crc.TwoSdoA2 > 0xFFFF || input.Crc.TwoSdoA3 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
                if (input.Crc.TwoSdoB0 > 0xFFFF || input.Crc.TwoSdoB1 > 0xFFFF || input.Crc.TwoSdoB2 > 0xFFFF || input.Crc.TwoSdoB3 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
            }
        }
        /// <summary>
        /// One lane carries all eight words, so any number of over-limit words counts as a single
        /// error.
        /// </summary>
        private void ValidateSdo1()
        {
            if (input.Crc.StatusAppend)
            {
                if (input.Crc.OneSdoA0 > 0xFFFFFF || input.Crc.OneSdoA1 > 0xFFFFFF || input.Crc.OneSdoA2 > 0xFFFFFF || input.Crc.OneSdoA3 > 0xFFFFFF || input.Crc.OneSdoA4 > 0xFFFFFF || input.Crc.OneSdoA5 > 0xFFFFFF || input.Crc.OneSdoA6 > 0xFFFFFF || input.Crc.OneSdoA7 > 0xFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.OneSdoA0 > 0xFFFF || input.Crc.OneSdoA1 > 0xFFFF || input.Crc.OneSdoA2 > 0xFFFF || input.Crc.OneSdoA3 > 0xFFFF || input.Crc.OneSdoA4 > 0xFFFF || input.Crc.OneSdoA5 > 0xFFFF || input.Crc.OneSdoA6 > 0xFFFF || input.Crc.OneSdoA7 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X");
                }
            }
        }
        /// <summary>
        /// Parallel words may use 32 bits, up to 0xFFFFFFFF, with status append and 16 bits, up to
        /// 0xFFFF, without it; any over-limit word gives one error.
        /// </summary>
        private void ValidateParallel()
        {
            if (input.Crc.StatusAppend)
            {
                if (input.Crc.Parallel0 > 0xFFFFFFFF || input.Crc.Parallel1 > 0xFFFFFFFF || input.Crc.Parallel2 > 0xFFFFFFFF || input.Crc.Parallel3 > 0xFFFFFFFF || input.Crc.Parallel4 > 0xFFFFFFFF || input.Crc.Parallel5 > 0xFFFFFFFF || input.Crc.Parallel6 > 0xFFFFFFFF || input.Crc.Parallel7 > 0xFFFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data with status append is 0x" + 0xFFFFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.Parallel0 > 0xFFFF || input.Crc.Parallel1 > 0xFFFF || input.Crc.Parallel2 > 0xFFFF || input.Crc.Parallel3 > 0xFFFF || input.Crc.Parallel4 > 0xFFFF || input.Crc.Parallel5 > 0xFFFF || input.Crc.Parallel6 > 0xFFFF || input.Crc.Parallel7 > 0xFFFF)
                {
                    errors++;
                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data is 0x" + 0xFFFF.ToString("X");
                }
            }
        }
        /// <summary>
        /// Called only on the serial CRC path; the limit does not depend on status append.
        /// </summary>
        private void ValidateRegisterData()
        {
            if (input.Crc.RegisterData > 0xFFFF)
            {
                errors++;
                outputValidation.Crc.RegisterData.ErrorMessage = "Maximum value of the register data is 0x" + 0xFFFF.ToString("X");
            }
        }
        /// <summary>
        /// Always runs, in both modes and whether or not CRC is active.
        /// </summary>
        private void ValidateOpenDetect()
        {
            outputValidation.OpenDetectRegister.Checked = true;
            outputValidation.VoltageWhenOpen.Checked = true;
            // The voltage seen on an open input must lie within ±InputRange inclusive; for example
            // a 10 V range accepts -10 V to 10 V.
            if (input.VoltageWhenOpen < -1 * input.InputRange || input.VoltageWhenOpen > input.InputRange)
            {
                errors++;
                outputValidation.VoltageWhenOpen.ErrorMessage = "Input voltage between " + (-1 * input.InputRange).ToString() + " V and " + input.InputRange.ToString() + " V.";
            }
            else outputValidation.VoltageWhenOpen.Valid = true;
            // The open-detect register accepts 5 through 255 inclusive.
            if (input.OpenDetectRegister < 5 || input.OpenDetectRegister > 255)
            {
                errors++;
                outputValidation.OpenDetectRegister.ErrorMessage = "Input value between " + (5).ToString() + " and " + (255).ToString() + ".";
            }
            else outputValidation.OpenDetectRegister.Valid = true;
            // This produces only a warning: errors is not incremented, so it never changes
            // AllInputsValid.
            if (input.PulldownResistor != 20 * 1000)
            {
                outputValidation.PulldownResistor.WarningMessage = "For proper Open Detect functionality, 50 kOhm RPD resistance is recommended.";
            }
        }
        #endregion Methods
    }
}
