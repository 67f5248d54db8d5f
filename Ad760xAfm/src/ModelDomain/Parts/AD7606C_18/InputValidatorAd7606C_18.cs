/*
 * Checks a device configuration and returns a ConfigInputValidation that marks each field as
 * Checked, Valid, or carrying an error or warning message. Validate resets three per-call fields
 * and then runs its checks in a fixed order: general inputs, the external RC and common
 * validators, software-mode inputs, input frequency, optional CRC data, and open detect. Several
 * checks write derived values back into the input object, such as InputRange, InputRangeType,
 * OversamplingRatio and PhaseDelayRegister, and later checks read them, so the call order matters.
 * A value out of range adds to an error count and sets a message. A key missing from a lookup
 * table throws ArgumentOutOfRangeException out of Validate.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18
{
    internal class InputValidatorAd7606C_18 : InputValidator, IInputValidator
    {
        /// <summary>
        /// externalRcComponentValidator and commonInputValidator are not declared in this class, so
        /// they come from the InputValidator base. Validate calls both of them on every run.
        /// </summary>
        public InputValidatorAd7606C_18(ExternalRcComponentValidator _externalRcComponentValidator, CommonInputValidator _commonInputValidator)
            : base(_externalRcComponentValidator, _commonInputValidator)
        {
            this.externalRcComponentValidator = _externalRcComponentValidator;
            this.commonInputValidator = _commonInputValidator;
        }

        /// <summary>
        /// These three fields are per-call state. Validate resets all of them at the start, and
        /// every private check reads input, writes outputValidation and increments errors. Because
        /// of this, calls on one instance must not overlap, and results from a previous call are
        /// replaced, not merged.
        /// </summary>
        ConfigInputs input;
        ConfigInputValidation outputValidation;
        int errors;
        public override ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            // The input object is shared and is changed in place. Derived fields such as
            // InputRange and PhaseDelayRegister are written back to it during validation.
            input = _configInputs;
            outputValidation = new ConfigInputValidation();
            errors = 0;

            // This must run first because it fills InputRange, InputRangeType, OversamplingRatio
            // and PhaseDelayRegister, which the later checks and the external validators read.
            ValidateGeneralInputs();
            // The external RC validator writes into the same outputValidation object. Its boolean
            // result is kept for the final AllInputsValid decision.
            bool externalRcComponentsValid = externalRcComponentValidator.Validate(input, outputValidation);
            // The result of the common validator is not returned, so it contributes only through
            // whatever it writes into outputValidation.
            commonInputValidator.Validate(input, outputValidation);
            // The comparison is an exact, case-sensitive match on "Software". ValidateMode has
            // already thrown for keys that are not in the mode table.
            if (input.Mode == "Software")
                ValidateSoftwareModeInputs();
            ValidateInputFrequency();
            // The CRC data checks run only when CRC is active. Otherwise no Crc entries in
            // outputValidation are touched.
            if (input.Crc.Active) ValidateCrc();
            ValidateOpenDetect();


            // Both operands are plain booleans that are already computed, so the non-short-circuit
            // & behaves like && here. A warning, such as the pulldown resistor message, never
            // makes the result false.
            if (errors == 0 & externalRcComponentsValid)
            {
                outputValidation.AllInputsValid = true;
            }
            else
            {
                outputValidation.AllInputsValid = false;
            }

            return outputValidation;
        }

        private void ValidateGeneralInputs()
        {
            // The order inside this method matters. Common mode must be validated before the DC
            // level check, which reads its Valid flag. OversamplingRatio and PhaseDelayRegister
            // must be set before ValidateSamplingFrequency uses them.
            ValidateMode();
            ValidateInputRange();
            ValidateOversamplingRatio();
            ValidateInputSignalCommonMode();
            ValidateInputSignalDcPlusLevel();
            ValidateInputSignalAcAmplitude();
            ValidatePhaseDelayValue();
            // With an external clock, the sampling frequency is not checked, so
            // SamplingFrequency.Checked stays unset. ValidateInputFrequency then uses the external
            // clock limit instead.
            if (!input.ExternalClockMode) ValidateSamplingFrequency();
        }

        private void ValidateSoftwareModeInputs()
        {
            // This runs after the external RC validator, so any resistor flags that
            // ValidateGainErrorCalibration sets override the ones that validator wrote.
            ValidateGainErrorCalibration();
            ValidatePhaseDelayValue();
            ValidateOffsetErrorValue();
            // ValidateSamplingFrequency, called earlier from ValidateGeneralInputs, has already
            // used OsPadding in its throughput formula before this range check runs.
            ValidateOsPadding();
            ValidateAutoStandby();
            // This sets ExternalClockFrequency.Valid, which ValidateInputFrequency reads next.
            // Within this class, no other method sets that flag.
            ValidateExternalClock();
        }

        private void ValidateCrc()
        {
            // Any interface other than Serial takes the parallel path. RegisterData is checked
            // only on the serial path.
            if (input.Crc.Interface == CrcInterface.Serial)
            {
                // Each DOUT line count has its own field set. Eight lines carry one word each,
                // four carry two, two carry four and one carries eight, so every case covers eight
                // words. Any count other than eight, four or two falls to the one-line check.
                if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Eight)
                    ValidateSdo8();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four)
                    ValidateSdo4();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two)
                    ValidateSdo2();
                else
                    ValidateSdo1();

                ValidateRegisterData();
            }
            else
            {
                ValidateParallel();
            }
        }

        private void ValidateMode()
        {
            double temp;
            // Only membership in the mode table matters here. The looked-up value is discarded.
            bool success = DictionariesAd7606C_18.mode.TryGetValue(input.Mode, out temp);
            if (!success) throw new ArgumentOutOfRangeException("Mode");
        }

        private void ValidateInputRange()
        {
            double inputRange = 0;
            bool success = false;

            // Only the exact string "Hardware" selects the hardware table. Every other mode string
            // uses the software table.
            if (input.Mode == "Hardware")
                success = DictionariesAd7606C_18.inputRangeHardware.TryGetValue(input.InputRangeKey, out inputRange);
            else
                success = DictionariesAd7606C_18.inputRangeSoftware.TryGetValue(input.InputRangeKey, out inputRange);

            if (!success) throw new ArgumentOutOfRangeException("InputRangeKey");

            // InputRange is written back so that later checks, the external validators and the
            // error messages can use the numeric range.
            input.InputRange = inputRange;

            // Keys starting with "SE ±" map to SEB, keys starting with "SE 0" map to SEU, and keys
            // starting with "Diff ±" map to DIFF. A key matching none of these prefixes leaves
            // InputRangeType as the caller set it.
            if (input.InputRangeKey.Substring(0, 4) == "SE ±")
                input.InputRangeType = RangeType.SEB;
            else if (input.InputRangeKey.Substring(0, 4) == "SE 0")
                input.InputRangeType = RangeType.SEU;
            else if (input.InputRangeKey.Substring(0, 6) == "Diff ±")
                input.InputRangeType = RangeType.DIFF;
        }

        private void ValidateOversamplingRatio()
        {
            // Checked is set before the lookup. A throw therefore leaves this entry marked as
            // Checked, but the whole result is lost anyway because the exception leaves Validate.
            outputValidation.OversamplingRatio.Checked = true;
            double oversamplingRatio = 0;
            bool success = false;
            // This test is the reverse of the one in ValidateInputRange. Only "Software" selects
            // the software table, and every other mode string uses the hardware table.
            if (input.Mode == "Software")
                success = DictionariesAd7606C_18.oversamplingRatioSoftware.TryGetValue(input.OversamplingRatioKey, out oversamplingRatio);
            else
                success = DictionariesAd7606C_18.oversamplingRatioHardware.TryGetValue(input.OversamplingRatioKey, out oversamplingRatio);

            // The limit is one internal 1 MHz period per conversion step. For example, a sampling
            // frequency of 100000 Hz gives a maximum of 10, so a ratio of 16 is rejected.
            // SamplingFrequency has not been range-checked yet at this point.
            double maxOversamplingRatio = 1000000 / input.SamplingFrequency;
            // With an external clock, the limit comes from the clock divided by the chosen ratio
            // instead. A 1000000 Hz clock with a ratio of 4 gives 1000000 / 250000 = 4. If the key
            // lookup failed, oversamplingRatio is still 0 here, but the throw below happens before the result
            // is used.
            if (input.ExternalClockMode) maxOversamplingRatio = 1000000 / (input.ExternalClockFrequency / oversamplingRatio);

            if (!success) throw new ArgumentOutOfRangeException("OversamplingRatioKey");

            try
            {
                // The checked cast throws only when oversamplingRatio lies outside the int range. A fractional
                // dictionary value is truncated, not rejected.
                input.OversamplingRatio = checked((int)oversamplingRatio);
            }
            catch (OverflowException)
            {
                throw new ArgumentOutOfRangeException("OversamplingRatioKey is not integer!");
            }
            // The comparison uses the truncated integer ratio against a limit that may be
            // fractional. For example, a limit of 3.3 accepts a ratio of 2 and rejects a ratio of
            // 4.
            if (input.OversamplingRatio > maxOversamplingRatio)
            {
                errors++;
                outputValidation.OversamplingRatio.ErrorMessage = "Oversampling Ratio is too high." + Environment.NewLine + "For the given sampling frequency, choose Oversampling Ratio lower or equal to " + maxOversamplingRatio.ToString() + "," + Environment.NewLine + "or lower the value of sampling frequency.";
            }
            else
            {
                outputValidation.OversamplingRatio.Valid = true;
            }
        }

        private void ValidateInputSignalDcPlusLevel()
        {
            outputValidation.InputSignalDcPlusLevel.Checked = true;
            // If common mode failed, this check is skipped. The entry then stays Checked with
            // neither Valid set nor an error message, but the common-mode error already counts
            // against the result.
            if (outputValidation.InputSignalCommonMode.Valid)
            {
                // The allowed window is InputRange shifted by the common mode. For example, with
                // InputRange 10 and common mode 2, DC levels from -8 V to 12 V pass.
                if (input.InputDifferentialDcLevel < -(input.InputRange) + input.InputSignalDcCommonMode || input.InputDifferentialDcLevel > input.InputRange + input.InputSignalDcCommonMode)
                {
                    errors++;
                    outputValidation.InputSignalDcPlusLevel.ErrorMessage = "Differential DC level has to be within allowed Input Range limits (from " + (-(input.InputRange) + input.InputSignalDcCommonMode).ToString() + " V to " + (input.InputRange + input.InputSignalDcCommonMode).ToString() + " V).";
                }
                else
                {
                    outputValidation.InputSignalDcPlusLevel.Valid = true;
                }
            }
        }

        private void ValidateInputSignalCommonMode()
        {
            outputValidation.InputSignalCommonMode.Checked = true;
            // These ±1 V defaults apply whenever the type and range pair matches no branch below.
            // An example is SEU with 6.25, because SEU lists only 12.5, 10 and 5.
            double lowerBound = -1;
            double upperBound = 1;

            if (input.InputRangeType == RangeType.SEB)
            {
                // These are exact floating-point comparisons against values taken from the range
                // tables. A range that differs only slightly from a listed value falls through to
                // the defaults.
                if (input.InputRange == 12.5)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax12p5V_SEB;
                    lowerBound = ConstantsAd7606C_18.commonModeMin12p5V_SEB;
                }
                else if (input.InputRange == 10.0)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax10V_SEB;
                    lowerBound = ConstantsAd7606C_18.commonModeMin10V_SEB;
                }
                else if (input.InputRange == 6.25)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax6p25V_SEB;
                    lowerBound = ConstantsAd7606C_18.commonModeMin6p25V_SEB;
                }
                else if (input.InputRange == 5.0)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax5V_SEB;
                    lowerBound = ConstantsAd7606C_18.commonModeMin5V_SEB;
                }
                else if (input.InputRange == 2.5)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax2p5V_SEB;
                    lowerBound = ConstantsAd7606C_18.commonModeMin2p5V_SEB;
                }
            }
            else if (input.InputRangeType == RangeType.SEU)
            {
                if (input.InputRange == 12.5)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax12p5V_SEU;
                    lowerBound = ConstantsAd7606C_18.commonModeMin12p5V_SEU;
                }
                else if (input.InputRange == 10.0)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax10V_SEU;
                    lowerBound = ConstantsAd7606C_18.commonModeMin10V_SEU;
                }
                else if (input.InputRange == 5.0)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax5V_SEU;
                    lowerBound = ConstantsAd7606C_18.commonModeMin5V_SEU;
                }
            }
            else if (input.InputRangeType == RangeType.DIFF)
            {
                if (input.InputRange == 20.0)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax20V_DIFF;
                    lowerBound = ConstantsAd7606C_18.commonModeMin20V_DIFF;
                }
                else if (input.InputRange == 12.5)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax12p5V_DIFF;
                    lowerBound = ConstantsAd7606C_18.commonModeMin12p5V_DIFF;
                }
                else if (input.InputRange == 10.0)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax10V_DIFF;
                    lowerBound = ConstantsAd7606C_18.commonModeMin10V_DIFF;
                }
                else if (input.InputRange == 5.0)
                {
                    upperBound = ConstantsAd7606C_18.commonModeMax5V_DIFF;
                    lowerBound = ConstantsAd7606C_18.commonModeMin5V_DIFF;
                }
            }
            // The bounds are inclusive. A common mode exactly equal to lowerBound or upperBound is
            // accepted.
            if (input.InputSignalDcCommonMode < lowerBound || input.InputSignalDcCommonMode > upperBound)
            {
                errors++;
                outputValidation.InputSignalCommonMode.ErrorMessage = "Input DC Common Mode voltage level for AD7606C_18 can range from " + lowerBound.ToString() + " V to " + upperBound.ToString() + " V.";
            }
            else
            {
                outputValidation.InputSignalCommonMode.Valid = true;
            }
        }

        private void ValidateInputSignalAcAmplitude()
        {
            outputValidation.InputSignalAcAmplitude.Checked = true;
            // For SEU, the peak-to-peak amplitude may reach InputRange. Every other range type
            // allows twice InputRange. For example, a range of 10 gives the window (0, 10] for SEU
            // and (0, 20] otherwise.
            if (input.InputRangeType == RangeType.SEU)
            {
                if (input.InputDifferentialAcAmplitude <= 0 || input.InputDifferentialAcAmplitude > input.InputRange)
                {
                    errors++;
                    outputValidation.InputSignalAcAmplitude.ErrorMessage = "Input Pk to Pk level has to be a positive number smaller than the current Input Voltage Range setting (currently " + input.InputRange.ToString() + " V).";
                }
                else
                {
                    outputValidation.InputSignalAcAmplitude.Valid = true;
                }
            }
            else
            {
                if (input.InputDifferentialAcAmplitude <= 0 || input.InputDifferentialAcAmplitude > 2 * input.InputRange)
                {
                    errors++;
                    outputValidation.InputSignalAcAmplitude.ErrorMessage = "Input Pk to Pk level has to be a positive number smaller than twice the current Input Voltage Range setting (currently " + input.InputRange.ToString() + " V).";
                }
                else
                {
                    outputValidation.InputSignalAcAmplitude.Valid = true;
                }
            }
        }

        private void ValidateSamplingFrequency()
        {
            outputValidation.SamplingFrequency.Checked = true;
            // The accepted window is 1 Hz to 1 MHz inclusive. A frequency outside it skips the
            // throughput calculations below.
            if (input.SamplingFrequency < 1 || input.SamplingFrequency > 1000000)
            {
                errors++;
                outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency has to be larger than" + 1.ToString() + " Hz and smaller than " + 1000 + " kHz.";
            }
            else if (input.Mode == "Software" && input.PhaseDelayCalibration && input.PhaseDelayRegister != 0)
            {
                // This branch covers software mode with phase delay calibration and a non-zero
                // register. For example, with register 10 and OSR 4, the total is 1e-6 × 13 + 1e-6
                // = 14 µs. Adding 0.5 µs gives a maximum throughput of about 68966 Hz.
                double totalDelayTime = .000001 * (input.PhaseDelayRegister + ((double)input.OversamplingRatio - 1)) + .000001;
                double maxThroughput = 1 / (totalDelayTime + .0000005);
                if (input.SamplingFrequency > maxThroughput)
                {
                    errors++;
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + maxThroughput.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency or decrease Phase Delay Value in Software Mode configuration.";
                }
                else
                {
                    outputValidation.SamplingFrequency.Valid = true;
                }
            }
            else if (input.Mode == "Software" && !input.PhaseDelayCalibration && input.OversamplingRatio != 1)
            {
                // This branch covers software mode without phase calibration and OSR other than 1,
                // where padding adds 78.12 ns per step per OSR. For example, with OSR 4 and
                // padding 2, the total is 3 µs + 0.55 µs + 0.62496 µs = 4.17496 µs. Adding 0.5 µs
                // gives about 213906 Hz.
                double totalDelayTime = .000001 * ((double)input.OversamplingRatio - 1) + .00000055 + input.OsPadding * .00000007812 * input.OversamplingRatio;
                double maxThroughput = 1 / (totalDelayTime + .0000005);
                if (input.SamplingFrequency > maxThroughput)
                {
                    errors++;
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + maxThroughput.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency, decrease Oversampling Padding or choose a lower Oversampling Ratio.";
                }
                else
                {
                    outputValidation.SamplingFrequency.Valid = true;
                }
            }
            else
            {
                // PhaseDelayRegister is always 0 when this branch is reached, because
                // ValidatePhaseDelayValue sets it to a non-zero value only for calibrated software
                // mode. For example, OSR 4 gives 3.55 µs and about 281690 Hz. OSR 1 gives about
                // 1818182 Hz, which is above the 1 MHz range limit, so that case never fails here.
                double totalDelayTime = .000001 * (input.PhaseDelayRegister + ((double)input.OversamplingRatio - 1)) + .00000055;
                double maxThroughput = 1 / (totalDelayTime);
                if (input.SamplingFrequency > maxThroughput)
                {
                    errors++;
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + maxThroughput.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency or choose a lower Oversampling Ratio.";
                }
                else
                {
                    outputValidation.SamplingFrequency.Valid = true;
                }
            }
        }

        private void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;
            if (!input.ExternalClockMode)
            {
                // The input frequency must be at least 0.1 Hz and no more than half the sampling
                // frequency. For example, with a sampling frequency of 100000 Hz, the upper limit
                // is 50000 Hz, which the message shows as 50 kHz.
                if (input.InputFrequency < .1 || input.InputFrequency > input.SamplingFrequency / 2)
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + input.SamplingFrequency / 2e3 + " kHz (Fs/2)." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else
                {
                    outputValidation.InputFrequency.Valid = true;
                }
            }
            else if (outputValidation.ExternalClockFrequency.Valid)
            {
                // This branch runs only when the external clock was already accepted. Otherwise,
                // InputFrequency stays Checked with neither Valid set nor an error message. For
                // example, a 1000000 Hz clock with OSR 4 gives a limit of 125000 Hz.
                double maxFrequency = input.ExternalClockFrequency / (2 * input.OversamplingRatio);

                if (input.InputFrequency < .1 || input.InputFrequency > maxFrequency)
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than " + .1.ToString() + " Hz and smaller than " + maxFrequency + " Hz (Fextclk/(2*OSR))." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else
                {
                    outputValidation.InputFrequency.Valid = true;
                }
            }
        }

        private void ValidateGainErrorCalibration()
        {
            outputValidation.GainErrorCalibration.Checked = true;
            double temp = 0;
            // The lookup only confirms that the key is in the on/off table. The value is
            // discarded, and only the exact key "On" enables calibration.
            bool success = CommonDictionaries.onOff.TryGetValue(input.GainErrorCalibrationKey, out temp);
            if (!success) throw new ArgumentOutOfRangeException("GainErrorCalibration");

            if (input.GainErrorCalibrationKey == "On")
            {
                input.GainErrorCalibration = true;
                // The compensable limit is 2^16 = 65536 Ω. First order checks R1 alone, second
                // order checks R1 + R2, and any other filter order passes without a resistor
                // check.
                if (input.FilterOrder == 1)
                {
                    if (input.ResistorR1 > Math.Pow(2, 16))
                    {
                        errors++;
                        // On failure, the same message is set on the resistor entries and their
                        // Valid flags are cleared. This lets the resistor fields show the
                        // conflict, but only one error is counted.
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + Math.Pow(2, 16).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        outputValidation.ResistorR1.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + Math.Pow(2, 16).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        outputValidation.ResistorR1.Valid = false;
                    }
                    else
                    {
                        outputValidation.GainErrorCalibration.Valid = true;
                    }
                }
                else if (input.FilterOrder == 2)
                {
                    if (input.ResistorR1 + input.ResistorR2 > Math.Pow(2, 16))
                    {
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + Math.Pow(2, 16).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + Math.Pow(2, 16).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.Valid = false;
                        outputValidation.ResistorR2.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + Math.Pow(2, 16).ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR2.Valid = false;
                    }
                    else
                    {
                        outputValidation.GainErrorCalibration.Valid = true;
                    }
                }
                else
                {
                    outputValidation.GainErrorCalibration.Valid = true;
                }
            }
            else
            {
                input.GainErrorCalibration = false;
                outputValidation.GainErrorCalibration.Valid = true;
            }
        }

        private void ValidatePhaseDelayValue()
        {
            outputValidation.PhaseDelayValue.Checked = true;
            // the register keeps a value only while software-mode calibration sets one
            input.PhaseDelayRegister = 0;

            if (input.PhaseDelayCalibration)
            {
                // The delay must be from 0 to 255 µs inclusive, expressed in seconds. Outside that
                // window, PhaseDelayRegister stays 0.
                if (input.PhaseDelayValue < 0 || input.PhaseDelayValue > (256 - 1) * .000001)
                {
                    errors++;
                    outputValidation.PhaseDelayValue.ErrorMessage = "Insert number between " + 0 + " and " + 255 + " us.";
                }
                else
                {
                    // The register holds whole clock periods, 1 µs or one external clock period.
                    // 12.4 µs rounds to 12 with the internal clock. The clamp keeps
                    // floating-point rounding near 255 µs from exceeding 255.
                    if (input.Mode == "Software") input.PhaseDelayRegister = (int)Math.Round(input.PhaseDelayValue / (input.ExternalClockMode ? 1.0 / input.ExternalClockFrequency : .000001));
                    // With an external clock, one register step is one clock period. For example,
                    // at 500000 Hz, 12 µs becomes 12e-6 × 500000 = 6 steps.
                    if (input.PhaseDelayRegister > 255) input.PhaseDelayRegister = 255;

                    outputValidation.PhaseDelayValue.Valid = true;
                }
            }
            else
            {
                outputValidation.PhaseDelayValue.Valid = true;
            }
        }

        private void ValidateOffsetErrorValue()
        {
            outputValidation.OffsetErrorValue.Checked = true;
            if (input.OffsetErrorCalibration)
            {
                // One step of the offset register is twice InputRange divided by 2^18, which
                // allows signed steps from -128 to 127. For example, with InputRange 10,
                // maxSetting is about 9.69 mV and minSetting is about -9.77 mV.
                double maxSetting = 127 * (input.InputRange * 2) / Math.Pow(2, 18);
                double minSetting = -128 * (input.InputRange * 2) / Math.Pow(2, 18);

                // The accepted window is the register span with its sign flipped. With InputRange
                // 10, offsets from about -9.69 mV to 9.77 mV pass.
                if (input.OffsetErrorValue < -maxSetting || input.OffsetErrorValue > -minSetting)
                {
                    errors++;
                    outputValidation.OffsetErrorValue.ErrorMessage = "Insert an offset voltage between " + (-maxSetting * 1000).ToString("0..##") + " mV and " + (-minSetting * 1000).ToString("0..##") + " mV.";
                }
                else
                {
                    outputValidation.OffsetErrorValue.Valid = true;
                }
            }
            else
            {
                outputValidation.OffsetErrorValue.Valid = true;
            }
        }

        private void ValidateOsPadding()
        {
            outputValidation.OversamplingPadding.Checked = true;
            // The accepted values are 0 to 15 inclusive.
            if (input.OsPadding > 15 || input.OsPadding < 0)
            {
                errors++;
                outputValidation.OversamplingPadding.ErrorMessage = "Insert value between " + 0 + " and " + 15 + ".";
            }
            else
            {
                outputValidation.OversamplingPadding.Valid = true;
            }
        }

        private void ValidateAutoStandby()
        {
            double temp = 0;
            // This method only enforces membership in the on/off table and sets the flag. It
            // records no Checked or Valid state and never counts an error.
            bool success = CommonDictionaries.onOff.TryGetValue(input.AutostandbyModeKey, out temp);
            if (!success) throw new ArgumentOutOfRangeException("AutostandbyMode");
            if (input.AutostandbyModeKey == "On")
                input.AutostandbyMode = true;
            else
                input.AutostandbyMode = false;
        }

        private void ValidateExternalClock()
        {
            outputValidation.ExternalClockFrequency.Checked = true;
            if (input.ExternalClockMode)
            {
                // The accepted window is above 0 Hz and up to 1 MHz inclusive. When external clock
                // mode is off, the entry is marked valid without checking the frequency value.
                if (input.ExternalClockFrequency > 1000000 || input.ExternalClockFrequency <= 0)
                {
                    errors++;
                    outputValidation.ExternalClockFrequency.ErrorMessage = "Insert frequency larger than 0 kHz and smaller than " + 1000.ToString() + " kHz.";
                }
                else
                {
                    outputValidation.ExternalClockFrequency.Valid = true;
                }
            }
            else
            {
                outputValidation.ExternalClockFrequency.Valid = true;
            }
        }

        private void ValidateSdo8()
        {
            // Without status append, each word must fit 18 bits, with a maximum of 0x3FFFF. Status
            // append widens the limit by 8 bits to 0x3FFFFFF. Each line gets its own error message
            // and adds one to the count.
            if (input.Crc.StatusAppend)
            {
                if (input.Crc.EightSdoA0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoB0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoC0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8C.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoD0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8D.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoE0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8E.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoF0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8F.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoG0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8G.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.EightSdoH0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8H.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.EightSdoA0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8A.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.EightSdoB0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8B.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.EightSdoC0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8C.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.EightSdoD0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8D.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.EightSdoE0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8E.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.EightSdoF0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8F.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.EightSdoG0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8G.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.EightSdoH0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8H.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
            }
        }

        private void ValidateSdo4()
        {
            if (input.Crc.StatusAppend)
            {
                // Each line carries two words. If either word exceeds the limit, one error is
                // counted for that line, not one error per word.
                if (input.Crc.FourSdoA0 > 0x3FFFFFF || input.Crc.FourSdoA1 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.FourSdoB0 > 0x3FFFFFF || input.Crc.FourSdoB1 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.FourSdoC0 > 0x3FFFFFF || input.Crc.FourSdoC1 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.FourSdoD0 > 0x3FFFFFF || input.Crc.FourSdoD1 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.FourSdoA0 > 0x3FFFF || input.Crc.FourSdoA1 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.FourSdoB0 > 0x3FFFF || input.Crc.FourSdoB1 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.FourSdoC0 > 0x3FFFF || input.Crc.FourSdoC1 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.FourSdoD0 > 0x3FFFF || input.Crc.FourSdoD1 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
            }
        }

        private void ValidateSdo2()
        {
            if (input.Crc.StatusAppend)
            {
                // Each of the two lines carries four words. One error is counted per line, no
                // matter how many of its words exceed the limit.
                if (input.Crc.TwoSdoA0 > 0x3FFFFFF || input.Crc.TwoSdoA1 > 0x3FFFFFF || input.Crc.TwoSdoA2 > 0x3FFFFFF || input.Crc.TwoSdoA3 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
                if (input.Crc.TwoSdoB0 > 0x3FFFFFF || input.Crc.TwoSdoB1 > 0x3FFFFFF || input.Crc.TwoSdoB2 > 0x3FFFFFF || input.Crc.TwoSdoB3 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.TwoSdoA0 > 0x3FFFF || input.Crc.TwoSdoA1 > 0x3FFFF || input.Crc.TwoSdoA2 > 0x3FFFF || input.Crc.TwoSdoA3 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
                if (input.Crc.TwoSdoB0 > 0x3FFFF || input.Crc.TwoSdoB1 > 0x3FFFF || input.Crc.TwoSdoB2 > 0x3FFFF || input.Crc.TwoSdoB3 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
            }
        }

        private void ValidateSdo1()
        {
            if (input.Crc.StatusAppend)
            {
                // All eight words share one line, so any number of oversized words produces a
                // single error.
                if (input.Crc.OneSdoA0 > 0x3FFFFFF || input.Crc.OneSdoA1 > 0x3FFFFFF || input.Crc.OneSdoA2 > 0x3FFFFFF || input.Crc.OneSdoA3 > 0x3FFFFFF || input.Crc.OneSdoA4 > 0x3FFFFFF || input.Crc.OneSdoA5 > 0x3FFFFFF || input.Crc.OneSdoA6 > 0x3FFFFFF || input.Crc.OneSdoA7 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0x3FFFFFF.ToString("X");
                }
            }
            else
            {
                if (input.Crc.OneSdoA0 > 0x3FFFF || input.Crc.OneSdoA1 > 0x3FFFF || input.Crc.OneSdoA2 > 0x3FFFF || input.Crc.OneSdoA3 > 0x3FFFF || input.Crc.OneSdoA4 > 0x3FFFF || input.Crc.OneSdoA5 > 0x3FFFF || input.Crc.OneSdoA6 > 0x3FFFF || input.Crc.OneSdoA7 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data is 0x" + 0x3FFFF.ToString("X");
                }
            }
        }

        private void ValidateParallel()
        {
            // Both branches use the same 0xFFFFFFFF limit and differ only in the message text. All
            // eight words together produce at most one error.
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
                if (input.Crc.Parallel0 > 0xFFFFFFFF || input.Crc.Parallel1 > 0xFFFFFFFF || input.Crc.Parallel2 > 0xFFFFFFFF || input.Crc.Parallel3 > 0xFFFFFFFF || input.Crc.Parallel4 > 0xFFFFFFFF || input.Crc.Parallel5 > 0xFFFFFFFF || input.Crc.Parallel6 > 0xFFFFFFFF || input.Crc.Parallel7 > 0xFFFFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data is 0x" + 0xFFFFFFFF.ToString("X");
                }
            }
        }

        private void ValidateRegisterData()
        {
            // The register data limit is 16 bits, 0xFFFF. This check runs only for the serial
            // interface.
            if (input.Crc.RegisterData > 0xFFFF)
            {
                errors++;
                outputValidation.Crc.RegisterData.ErrorMessage = "Maximum value of the register data is 0x" + 0xFFFF.ToString("X");
            }
        }

        private void ValidateOpenDetect()
        {
            outputValidation.OpenDetectRegister.Checked = true;
            outputValidation.VoltageWhenOpen.Checked = true;

            // The voltage when open must lie within ±InputRange inclusive, using the value that
            // ValidateInputRange stored earlier.
            if (input.VoltageWhenOpen < -(input.InputRange) || input.VoltageWhenOpen > (input.InputRange))
            {
                errors++;
                outputValidation.VoltageWhenOpen.ErrorMessage = "Input voltage between " + (-(input.InputRange)).ToString() + " V and " + (input.InputRange).ToString() + " V.";
            }
            else
            {
                outputValidation.VoltageWhenOpen.Valid = true;
            }

            // The register bounds come from ConstantsAd7606C_18 and are inclusive at both ends.
            if (input.OpenDetectRegister < ConstantsAd7606C_18.openDetectRegisterMinimum || input.OpenDetectRegister > ConstantsAd7606C_18.openDetectRegisterMaximum)
            {
                errors++;
                outputValidation.OpenDetectRegister.ErrorMessage = "Input value between " + ConstantsAd7606C_18.openDetectRegisterMinimum.ToString() + " and " + ConstantsAd7606C_18.openDetectRegisterMaximum.ToString() + ".";
            }
            else
            {
                outputValidation.OpenDetectRegister.Valid = true;
            }

            // A pulldown resistor different from the recommended value only sets a warning. It
            // neither counts as an error nor marks PulldownResistor as Checked or Valid.
            if (input.PulldownResistor != ConstantsAd7606C_18.recommendedPulldownResistance)
            {
                outputValidation.PulldownResistor.WarningMessage = "For proper Open Detect functionality, 50 kOhm RPD resistance is recommended.";
            }
        }
    }
}
