using System;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608
{
    /// <summary>
    /// Validates AD7608 inputs. Key lookups that fail throw exceptions, while range problems are
    /// counted and reported as messages.
    /// </summary>
    class InputValidatorAd7608 : InputValidator, IInputValidator
    {

        //Input and output packages
        private ConfigInputs input;
        private ConfigInputValidation outputValidation;

        private int errors;

        public InputValidatorAd7608(ExternalRcComponentValidator _externalRcComponentValidator, 
            CommonInputValidator _commonInputValidator) : base(_externalRcComponentValidator, _commonInputValidator)
        {
            this.externalRcComponentValidator = _externalRcComponentValidator;
            this.commonInputValidator = _commonInputValidator;
        }

        /// <summary>
        /// Validates the inputs taken from the GUI in the ConfigInputs object.
        /// In this class, first the AD7608 specific parameters are validated: mode, input range, 
        /// oversampling ratio. Then the resistor and capacitor values are validated,
        /// and the global input validation is finished.
        /// </summary>
        /// <param name="_configInputs">The current ConfigInputs object from GUI</param>
        /// <returns>The ConfigInputValidation object with validation results.</returns>
        public override ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            outputValidation = new ConfigInputValidation();
            errors = 0;

            ValidateGeneralInputs();
            // Runs the RC and common validators even after general errors, so that every field
            // gets a message.
            bool externalRcOk = externalRcComponentValidator.Validate(input, outputValidation);
            commonInputValidator.Validate(input, outputValidation);

            // Any errors in any validations will mean that output to validation is false.
            if ((errors == 0) & externalRcOk) outputValidation.AllInputsValid = true;
            else outputValidation.AllInputsValid = false;

            return outputValidation;
        }

        private void ValidateGeneralInputs()
        {
            // Validating AD7608 specific options
            ValidateMode();
            // Must run before the common-mode, DC and AC checks, which read the InputRange written
            // here.
            ValidateInputRange();
            ValidateOversamplingRatio();

            // General parameter validation, not depending on a part.
            ValidateInputSignalCommonMode();
            ValidateInputSignalDcPlusLevel();
            ValidateInputSignalAcAmplitude();
            ValidateSamplingFrequency();
            ValidateInputFrequency();

        }

        /// <summary>
        /// For the chosen input Mode, determines if software or hardware associated with
        /// the chosen Mode is available for calculations.
        /// </summary>
        private void ValidateMode()
        {
            double mode;
            bool exists = DictionariesAd7608.mode.TryGetValue(input.Mode, out mode);
            if (!exists) throw new ArgumentOutOfRangeException("Mode");
        }

        /// <summary>
        /// Validates the current input range by updating ConfigInputs object
        /// with accurate values. 
        /// </summary>
        private void ValidateInputRange()
        {
            double inputRange = default(double);
            bool exists = default(bool);
            exists = DictionariesAd7608.inputRange.TryGetValue(input.InputRangeKey, out inputRange);
            if (!exists) throw new ArgumentOutOfRangeException("InputRangeKey");
            input.InputRange = inputRange;
            input.InputRangeType = RangeType.SEB;
        }

        /// <summary>
        /// For a given input sampling frequency and input curently selected oversampling ratio,
        /// validates if the ADC can correctly oversample the analog input.
        /// </summary>
        private void ValidateOversamplingRatio()
        {
            outputValidation.OversamplingRatio.Checked = true;
            double value = 0;
            // The AD7608 converts at up to 200 kHz, so the ratio times Fs must fit within that.
            // For example Fs 10 kHz allows up to 20, which excludes 32 and 64. If Fs is 0 the
            // result is infinity and every ratio passes.
            double maxOversamplingRatio = 200000 / input.SamplingFrequency;

            var dataIsThere = DictionariesAd7608.oversamplingRatio.TryGetValue(input.OversamplingRatioKey, out value);
            if (!dataIsThere) 
            { 
                errors++; 
                throw new ArgumentOutOfRangeException(); 
            }
            try
            {
                // Rejects dictionary values too large for an int. Fractional values would be
                // truncated without an error.
                input.OversamplingRatio = checked((int)value);
            }
            catch (OverflowException)
            {
                throw new ArgumentOutOfRangeException("OversamplingRatioKey is not integer!");
            }

            if (input.OversamplingRatio > maxOversamplingRatio)
            {
                errors++;
                outputValidation.OversamplingRatio.ErrorMessage = "Oversampling Ratio is too high."
                    + Environment.NewLine + "For the given sampling frequency, "
                    + "choose Oversampling Ratio lower or equal to " + maxOversamplingRatio.ToString() + ","
                    + Environment.NewLine + "or lower the value of sampling frequency.";
            }
            else outputValidation.OversamplingRatio.Valid = true;
        }

        /// <summary>
        /// Checks in current DC level is acceptable with respect to input range and common mode, 
        /// from GUI.
        /// </summary>
        private void ValidateInputSignalDcPlusLevel()
        {
            // Skipped entirely when common mode fails, and it is then left unchecked.
            if (outputValidation.InputSignalCommonMode.Valid)
            {
                outputValidation.InputSignalDcPlusLevel.Checked = true;
                if (input.InputDifferentialDcLevel < (-1 * input.InputRange + input.InputSignalDcCommonMode) ||
                        input.InputDifferentialDcLevel > (input.InputRange + input.InputSignalDcCommonMode))
                {
                    errors++;
                    outputValidation.InputSignalDcPlusLevel.ErrorMessage =
                        "Differential DC level has to be within allowed Input Range limits (from "
                        + (-1 * input.InputRange + input.InputSignalDcCommonMode).ToString() + " V to "
                        + (input.InputRange + input.InputSignalDcCommonMode).ToString() +
                        " V).";
                }
                else outputValidation.InputSignalDcPlusLevel.Valid = true;
            }
        }

        /// <summary>
        /// For the current choice of input range, checks if the DC common mode voltage is inside the range
        /// specified in datasheet (specified separately for +-10 and +-5 V).
        /// </summary>
        private void ValidateInputSignalCommonMode()
        {
            // Common Mode must be higher than -0.7, and lower than 1.9 for +-10V input range.
            // Common Mode must be higher than -0.1, and lower than 2.7 for +-5V input range.
            outputValidation.InputSignalCommonMode.Checked = true;

            double maxVoltage;
            double minVoltage;

            // Any range other than 10 uses the ±5 limits.
            if (input.InputRange == 10) // SE ±10
            {
                maxVoltage = ConstantsAd7608.commonModeMax10V;
                minVoltage = ConstantsAd7608.commonModeMin10V;
            }
            else // SE ±5
            {
                maxVoltage = ConstantsAd7608.commonModeMax5V;
                minVoltage = ConstantsAd7608.commonModeMin5V;
            }

            if (((input.InputSignalDcCommonMode < minVoltage)) || (input.InputSignalDcCommonMode > maxVoltage))
            {
                errors++;
                outputValidation.InputSignalCommonMode.ErrorMessage =
                    "Input DC Common Mode voltage level for AD7608 can range from "
                    + minVoltage.ToString()
                    + " V to " + maxVoltage.ToString() + " V.";
            }
            else outputValidation.InputSignalCommonMode.Valid = true;
        }

        /// <summary>
        /// Checks if Input AC Amplitude defined by user in GUIs is OK with resepct to the
        /// chosen input range.
        /// </summary>
        private void ValidateInputSignalAcAmplitude()
        {
            outputValidation.InputSignalAcAmplitude.Checked = true;
            // Peak to peak may be up to twice the range, which is a full-scale swing from -range
            // to +range.
            if (input.InputDifferentialAcAmplitude <= 0 || input.InputDifferentialAcAmplitude > (2 * input.InputRange))
            {
                errors++;
                outputValidation.InputSignalAcAmplitude.ErrorMessage =
                    "Input Pk to Pk level has to be a positive number smaller than twice the current Input Voltage Range setting" 
                    + " (currently " + input.InputRange.ToString() + " V).";
            }
            else outputValidation.InputSignalAcAmplitude.Valid = true;
        }

        /// <summary>
        /// Checks if sampling frequency is within limits.
        /// </summary>
        private void ValidateSamplingFrequency()
        {
            outputValidation.SamplingFrequency.Checked = true;
            if (input.SamplingFrequency < 1.0 || input.SamplingFrequency > 200000)
            {
                errors++;
                outputValidation.SamplingFrequency.ErrorMessage =
                    "Sampling frequency has to be larger than "
                    + 1.0.ToString() + " Hz and smaller than "
                    + 200.0 + " kHz.";
            }
            else outputValidation.SamplingFrequency.Valid = true;
        }

        /// <summary>
        /// Checks if input AC frequency, defined by the user, is within limits 
        /// with respect to the user-defined sampling frequency.
        /// </summary>
        private void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;
            // Must run after the sampling frequency check, because the upper limit is Nyquist. The
            // message gives Fs/2 in kHz by dividing by 2000.
            if (input.InputFrequency < 0.1 || input.InputFrequency > (input.SamplingFrequency / 2))
            {
                errors++;
                outputValidation.InputFrequency.ErrorMessage =
                    "Input signal frequency has to be larger than 0.1"
                    + " Hz and smaller than "
                    + (input.SamplingFrequency / 2000).ToString()
                    + " kHz (Fs/2)."
                    + Environment.NewLine
                    + "To evaluate DC input signals, go to DC Histogram tab.";
            }
            else outputValidation.InputFrequency.Valid = true;
        }
    }
}
