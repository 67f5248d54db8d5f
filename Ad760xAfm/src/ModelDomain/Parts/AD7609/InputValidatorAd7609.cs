/*
 * Validates the AD7609 configuration inputs. This class runs the general checks, then the external
 * RC component and common validators, and combines the results in one ConfigInputValidation. Each
 * general check marks its field Checked and then either sets Valid, or sets an ErrorMessage and
 * increments the error count. Invalid dictionary keys for mode, input range and oversampling ratio
 * throw instead. Some checks write resolved values back into the inputs, and later checks read
 * them, so the order of checks matters.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609
{
    using System;
    using DataTransferObjects;
    using FunctionInterfaces;

    internal class InputValidatorAd7609 : InputValidator, IInputValidator
    {
        /// <summary>
        /// Working state for one Validate call; errors counts the failed general checks.
        /// </summary>
        private ConfigInputs input;
        private ConfigInputValidation outputValidation;
        private int errors;

        /// <summary>
        /// The validators go to the base constructor and are also stored in the fields that
        /// Validate calls.
        /// </summary>
        public InputValidatorAd7609(ExternalRcComponentValidator _externalRcComponentValidator, CommonInputValidator _commonInputValidator) : base(_externalRcComponentValidator, _commonInputValidator)
        {
            this.externalRcComponentValidator = _externalRcComponentValidator;
            this.commonInputValidator = _commonInputValidator;
        }

        public override ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            this.input = _configInputs;
            this.outputValidation = new ConfigInputValidation();

            // Reset so that counts from an earlier call do not carry over.
            this.errors = 0;

            this.ValidateGeneralInputs();
            bool correctRcSetup = this.externalRcComponentValidator.Validate(this.input, this.outputValidation);
            this.commonInputValidator.Validate(this.input, this.outputValidation);


            // AllInputsValid requires zero general-check errors and a correct RC setup. The
            // non-short-circuit & evaluates both sides.
            if (this.errors == 0 & correctRcSetup)
                this.outputValidation.AllInputsValid = true;
            else
                this.outputValidation.AllInputsValid = false;

            return this.outputValidation;
        }

        private void ValidateGeneralInputs()
        {
            // Order matters: InputRange is resolved before the checks that read it, and common
            // mode is checked before the DC level check, which depends on its result. The
            // oversampling check reads SamplingFrequency before that value is validated.
            this.ValidateMode();
            this.ValidateInputRange();
            this.ValidateOversamplingRatio();
            this.ValidateInputSignalCommonMode();
            this.ValidateInputSignalDcPlusLevel();
            this.ValidateInputSignalAcAmplitude();
            this.ValidateSamplingFrequency();
            this.ValidateInputFrequency();
        }

        private void ValidateMode()
        {
            double value;
            // An unknown mode key throws instead of adding a validation message; the looked-up
            // value is not used.
            bool keyIsValid = DictionariesAd7609.mode.TryGetValue(this.input.Mode, out value);

            if (!keyIsValid)
                throw new ArgumentOutOfRangeException("Mode");
        }

        private void ValidateInputRange()
        {
            double value = 0;

            bool keyIsValid = false;

            keyIsValid = DictionariesAd7609.inputRange.TryGetValue(this.input.InputRangeKey, out value);


            if (!keyIsValid)
                throw new ArgumentOutOfRangeException("InputRangeKey");

            // The resolved range is written back into the inputs, and the range type is set to
            // differential.
            this.input.InputRange = value;
            this.input.InputRangeType = Afm.CommonTypes.RangeType.DIFF;
        }

        private void ValidateOversamplingRatio()
        {
            // Checked is set before the key lookup, so it stays set even when the lookup throws.
            this.outputValidation.OversamplingRatio.Checked = true;

            double value = 0;

            // The OSR limit falls as the sampling frequency rises. Example: 50 kHz gives 200000 /
            // 50000 = 4.
            double maxOSR = 200000 / this.input.SamplingFrequency;

            bool keyIsValid = false;

            keyIsValid = DictionariesAd7609.oversamplingRatio.TryGetValue(this.input.OversamplingRatioKey, out value);


            // A missing key counts an error and then throws, so that count is seen only by a
            // caller that catches the exception.
            if (!keyIsValid)
            {
                this.errors++;
                throw new ArgumentOutOfRangeException();
            }
            else
            {
                try
                {
                    // A value outside the int range raises OverflowException, which is rethrown as
                    // ArgumentOutOfRangeException.
                    this.input.OversamplingRatio = checked((int)value);
                }
                catch (OverflowException)
                {
                    throw new ArgumentOutOfRangeException("OversamplingRatioKey is not integer!");
                }
            }

            // Example: at 50 kHz, an OSR of 8 exceeds 4 and is reported, with the limit included
            // in the message.
            if (this.input.OversamplingRatio > maxOSR)
            {
                this.errors++;
                this.outputValidation.OversamplingRatio.ErrorMessage = "Oversampling Ratio is too high." + Environment.NewLine +
                                                                       "For the given sampling frequency, choose Oversampling Ratio lower or equal to " + maxOSR + "," + Environment.NewLine +
                                                                       "or lower the value of sampling frequency.";
            }
            else
                this.outputValidation.OversamplingRatio.Valid = true;
        }

        private void ValidateInputSignalDcPlusLevel()
        {
            // Checked only when common mode passed, because the allowed window is centred on it;
            // otherwise the field stays unchecked.
            if (this.outputValidation.InputSignalCommonMode.Valid)
            {
                this.outputValidation.InputSignalDcPlusLevel.Checked = true;

                // The allowed window is common mode ± InputRange. Example: range 10 and common
                // mode 0 give -10 V to 10 V.
                if (this.input.InputDifferentialDcLevel < (-1) * this.input.InputRange + this.input.InputSignalDcCommonMode ||
                    this.input.InputDifferentialDcLevel > this.input.InputRange + this.input.InputSignalDcCommonMode)
                {
                    this.errors++;
                    this.outputValidation.InputSignalDcPlusLevel.ErrorMessage = "Differential DC level has to be within allowed Input Range limits (from " +
                                                                                ((-1) * this.input.InputRange + this.input.InputSignalDcCommonMode) + " V to " + (this.input.InputRange + this.input.InputSignalDcCommonMode) +
                                                                                " V).";
                }
                else
                    this.outputValidation.InputSignalDcPlusLevel.Valid = true;
            }
        }

        private void ValidateInputSignalCommonMode()
        {
            this.outputValidation.InputSignalCommonMode.Checked = true;

            double maxCommonMode;
            double minCommonMode;
            double maxAbsoluteInput;
            double minAbsoluteInput;

            // The 20 range uses the 20 V limits; any other range uses the 10 V limits.
            if (this.input.InputRange == 20)
            {
                maxCommonMode = ConstantsAd7609.commonModeMax20V;
                minCommonMode = ConstantsAd7609.commonModeMin20V;

                maxAbsoluteInput = ConstantsAd7609.absoluteVoltageLimitMax20V;
                minAbsoluteInput = ConstantsAd7609.absoluteVoltageLimitMin20V;
            }
            else
            {
                maxCommonMode = ConstantsAd7609.commonModeMax10V;
                minCommonMode = ConstantsAd7609.commonModeMin10V;

                maxAbsoluteInput = ConstantsAd7609.absoluteVoltageLimitMax10V;
                minAbsoluteInput = ConstantsAd7609.absoluteVoltageLimitMin10V;
            }
            // Only the first failing check sets a message: first the common-mode window, then the
            // upper absolute limit, then the lower one. The peaks are common mode ± a quarter of
            // the differential peak-to-peak level. Example: 1 V with 20 V pk-pk gives 6 V and -4
            // V.
            if (this.input.InputSignalDcCommonMode < minCommonMode ||
                this.input.InputSignalDcCommonMode > maxCommonMode)
            {
                this.errors++;
                this.outputValidation.InputSignalCommonMode.ErrorMessage = "Input DC Common Mode voltage level for AD7609 can range from " + minCommonMode + " V to " + maxCommonMode + " V.";
            }
            else if (this.input.InputSignalDcCommonMode + 0.25 * this.input.InputDifferentialAcAmplitude > maxAbsoluteInput)
            {
                this.errors++;
                this.outputValidation.InputSignalCommonMode.ErrorMessage = "An input signal sine wave with an amplitude of " + this.input.InputDifferentialAcAmplitude / 2 + " V and with a DC offset of " + this.input.InputSignalDcCommonMode +
                                                                           " V" + Environment.NewLine + "would exceed the maximum absolute voltage input limit for this Input Voltage Range setting (absolute max " + maxAbsoluteInput + " V)." +
                                                                           Environment.NewLine +
                                                                           "Please set smaller Input Diff. Amplitude and/or smaller Input DC common mode.";
            }
            else if (this.input.InputSignalDcCommonMode - 0.25 * this.input.InputDifferentialAcAmplitude < minAbsoluteInput)
            {
                this.errors++;
                this.outputValidation.InputSignalCommonMode.ErrorMessage = "An input signal sine wave with an amplitude of " + this.input.InputDifferentialAcAmplitude / 2 + " V and with a DC offset of " + this.input.InputSignalDcCommonMode +
                                                                           " V" + Environment.NewLine + "would exceed the minimum absolute voltage input limit for this Input Voltage Range setting (absolute min " + minAbsoluteInput + " V)." +
                                                                           Environment.NewLine +
                                                                           "Please set smaller Input Diff. Amplitude and/or smaller Input DC common mode.";
            }
            else
                this.outputValidation.InputSignalCommonMode.Valid = true;
        }

        private void ValidateInputSignalAcAmplitude()
        {
            this.outputValidation.InputSignalAcAmplitude.Checked = true;


            double maxAbsoluteInput;
            double minAbsoluteInput;

            if (this.input.InputRange == 20)
            {
                maxAbsoluteInput = ConstantsAd7609.absoluteVoltageLimitMax20V;
                minAbsoluteInput = ConstantsAd7609.absoluteVoltageLimitMin20V;
            }
            else
            {
                maxAbsoluteInput = ConstantsAd7609.absoluteVoltageLimitMax10V;
                minAbsoluteInput = ConstantsAd7609.absoluteVoltageLimitMin10V;
            }

            // The peak-to-peak level must be positive and at most twice the range. Example: range
            // 10 allows up to 20 V.
            if (this.input.InputDifferentialAcAmplitude <= 0 || this.input.InputDifferentialAcAmplitude > 2 * this.input.InputRange)
            {
                this.errors++;
                this.outputValidation.InputSignalAcAmplitude.ErrorMessage = "Input Pk to Pk level has to be a positive number smaller than twice the" +
                                                                            " current Input Voltage Range setting (currently " + this.input.InputRange + " V).";
            }
            else if (this.input.InputSignalDcCommonMode + 0.25 * this.input.InputDifferentialAcAmplitude > maxAbsoluteInput)
            {
                // This is the same absolute-limit check as for common mode, repeated so that this
                // field gets its own message.
                this.errors++;
                this.outputValidation.InputSignalAcAmplitude.ErrorMessage = "An input signal sine wave with an amplitude of " + this.input.InputDifferentialAcAmplitude / 2 +
                                                                            " V and with a DC offset of " + this.input.InputSignalDcCommonMode + " V" + Environment.NewLine +
                                                                            "would exceed the maximum absolute voltage input limit for this Input Voltage Range setting (absolute max: " + maxAbsoluteInput + " V)." +
                                                                            Environment.NewLine +
                                                                            "Please set smaller Input Diff. Amplitude and/or smaller Input DC common mode.";
            }
            else if (this.input.InputSignalDcCommonMode - 0.25 * this.input.InputDifferentialAcAmplitude < minAbsoluteInput)
            {
                this.errors++;
                this.outputValidation.InputSignalAcAmplitude.ErrorMessage = "An input signal sine wave with an amplitude of " + this.input.InputDifferentialAcAmplitude / 2 +
                                                                            " V and with a DC offset of " + this.input.InputSignalDcCommonMode + " V" + Environment.NewLine +
                                                                            "would exceed the minimum absolute voltage input limit for this Input Voltage Range setting (absolute min: " + minAbsoluteInput + " V)." +
                                                                            Environment.NewLine +
                                                                            "Please set smaller Input Diff. Amplitude and/or smaller Input DC Common Mode.";
            }
            else
                this.outputValidation.InputSignalAcAmplitude.Valid = true;
        }

        private void ValidateSamplingFrequency()
        {
            this.outputValidation.SamplingFrequency.Checked = true;

            // The accepted range is 1 Hz to 200000 Hz inclusive; the message states the upper
            // bound as 200 kHz.
            if (this.input.SamplingFrequency < 1d || this.input.SamplingFrequency > 200000)
            {
                this.errors++;
                this.outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency has to be larger than " + 1.ToString() + " and smaller than " + 200 + " kHz.";
            }
            else
                this.outputValidation.SamplingFrequency.Valid = true;
        }

        private void ValidateInputFrequency()
        {
            this.outputValidation.InputSignalAcAmplitude.Checked = true;

            // The input frequency must lie between 0.1 Hz and Fs/2. The message divides Fs by 2000
            // to show the limit in kHz. Example: Fs 100000 gives 50 kHz.
            if (this.input.InputFrequency < 0.1 || this.input.InputFrequency > this.input.SamplingFrequency / 2)
            {
                this.errors++;
                this.outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + this.input.SamplingFrequency / 2000 + " kHz (Fs/2)." +
                                                                    Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
            }
            else
                this.outputValidation.InputFrequency.Valid = true;
        }
    }
}
