/*
 * Checks AD7606 configuration inputs and records a Checked, Valid and ErrorMessage result for each
 * field in a ConfigInputValidation. Validate resets the error counter, runs the part-specific
 * checks and then the external RC and common validators. It marks all inputs valid only when no
 * part-specific check failed and the RC check passed. Unknown keys for mode, input range or
 * oversampling ratio throw instead of being counted. ValidateInputRange and
 * ValidateOversamplingRatio write InputRange and OversamplingRatio back into the inputs, and later
 * checks and calculations read those values.
 */
using System;

using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606
{
	internal class InputValidatorAd7606 : InputValidator, IInputValidator
	{
		private ConfigInputs input;
		private ConfigInputValidation outputValidation;
		private int errors;

		public InputValidatorAd7606(ExternalRcComponentValidator _externalRcComponentValidator,
										CommonInputValidator _commonInputValidator)
			: base(_externalRcComponentValidator, _commonInputValidator)
		{
			// The same validators are stored again in the inherited fields that Validate uses.
			externalRcComponentValidator = _externalRcComponentValidator;
			commonInputValidator = _commonInputValidator;
		}

		public override ConfigInputValidation Validate(ConfigInputs _configInputs)
		{
			input = _configInputs;
			outputValidation = new ConfigInputValidation();
			errors = 0;

			ValidateGeneralInputs();
			bool externalRc = externalRcComponentValidator.Validate(input, outputValidation);
			commonInputValidator.Validate(input, outputValidation);

			// AllInputsValid is decided here from the error counter and the RC result, overwriting
			// any value set earlier in this run.
			if (errors == 0 & externalRc)
				outputValidation.AllInputsValid = true;
			else
				outputValidation.AllInputsValid = false;

			return outputValidation;
		}

		private void ValidateGeneralInputs()
		{
			ValidateMode();
			ValidateInputRange();
			ValidateOversamplingRatio();

			// Common mode must run before the DC level check, because that check is skipped unless
			// common mode was found valid.
			ValidateInputSignalCommonMode();
			ValidateInputSignalDcPlusLevel();
			ValidateInputSignalAcAmplitude();

			ValidateSamplingFrequency();
			ValidateInputFrequency();
		}

		private void ValidateMode()
		{
			double mode = 0;
			bool result;
			// An unknown mode key throws rather than counting an error.
			result = DictionariesAd7606.mode.TryGetValue(input.Mode, out mode);
			if (!result)
				throw new ArgumentOutOfRangeException("Mode");
		}

		private void ValidateInputRange()
		{
			double inputRange = 0;
			bool result = false;
			result = DictionariesAd7606.inputRange.TryGetValue(input.InputRangeKey, out inputRange);
			if (!result)
			{
				throw new ArgumentOutOfRangeException("InputRangeKey");
			}
			// The range value (5 or 10) and the SEB range type are written back into the inputs
			// for the checks and calculations that follow.
			input.InputRange = inputRange;
			input.InputRangeType = RangeType.SEB;
		}

		private void ValidateOversamplingRatio()
		{
			outputValidation.OversamplingRatio.Checked = true;
			double ratio = 0;
			// The ratio limit falls as sampling frequency rises: at 50 kHz the limit is 4, so a
			// ratio of 8 is flagged. A sampling frequency of 0 gives an infinite limit, which
			// leaves that case to the sampling frequency check.
			double maxRatio = 200000.0 / input.SamplingFrequency;
			bool result = DictionariesAd7606.oversamplingRatio.TryGetValue(input.OversamplingRatioKey, out ratio);
			if (!result)
			{
				outputValidation.AllInputsValid = false;
				throw new ArgumentOutOfRangeException("OversamplingRatioKey incorrect!");
			}

			try
			{
				// A checked cast throws only when the value is outside the int range; a fractional
				// value would be truncated.
				input.OversamplingRatio = checked((int) ratio);
				
			}
			catch (OverflowException)
			{
				throw new ArgumentOutOfRangeException("OversamplingRatioKey is not integer!");
			}

			if (input.OversamplingRatio > maxRatio)
			{
				errors++;
				outputValidation.OversamplingRatio.ErrorMessage = "Oversampling Ratio is too high." + Environment.NewLine +
				                                                  "For the given sampling frequency, choose Oversampling Ratio lower or equal to " +
				                                                  maxRatio.ToString() + "," + Environment.NewLine + "or lower the value of sampling frequency.";
			}
			else
			{
				outputValidation.OversamplingRatio.Valid = true;
			}
		}

		private void ValidateInputSignalDcPlusLevel()
		{
			// Runs only when common mode passed; otherwise the DC level field stays unchecked. The
			// allowed window is centred on common mode, so the ±10 range with 1 V common mode
			// allows −9 V to 11 V.
			if (outputValidation.InputSignalCommonMode.Valid == true)
			{
				outputValidation.InputSignalDcPlusLevel.Checked = true;
				if (input.InputDifferentialDcLevel < (-1 * input.InputRange + input.InputSignalDcCommonMode) ||
				    input.InputDifferentialDcLevel > (input.InputRange + input.InputSignalDcCommonMode))
				{
					errors++;
					outputValidation.InputSignalDcPlusLevel.ErrorMessage = "Differential DC level has to be within allowed Input Range limits (from " + (-1 * input.InputRange + input.InputSignalDcCommonMode).ToString() + " V to " + (input.InputRange + input.InputSignalDcCommonMode).ToString() + " V).";
				}
				else
					outputValidation.InputSignalDcPlusLevel.Valid = true;
			}
		}

		private void ValidateInputSignalCommonMode()
		{
			outputValidation.InputSignalCommonMode.Checked = true;
			double max;
			double min;
			// Any range other than exactly 10.0 uses the 5 V common-mode limits.
			if (input.InputRange == 10.0)
			{
				max = ConstantsAd7606.commonModeMax10V;
				min = ConstantsAd7606.commonModeMin10V;
			}
			else
			{
				max = ConstantsAd7606.commonModeMax5V;
				min = ConstantsAd7606.commonModeMin5V;
			}
			if (input.InputSignalDcCommonMode < min || input.InputSignalDcCommonMode > max)
			{
				errors++;
				outputValidation.InputSignalCommonMode.ErrorMessage = "Input DC Common Mode voltage level for AD7606 can range from " + min.ToString() + " V to " + max.ToString() + " V.";
			}
			else
				outputValidation.InputSignalCommonMode.Valid = true;
		}

		private void ValidateInputSignalAcAmplitude()
		{
			outputValidation.InputSignalAcAmplitude.Checked = true;
			// The peak-to-peak limit is twice the range, so the ±10 range allows up to 20 V. Zero
			// or negative amplitudes fail.
			if (input.InputDifferentialAcAmplitude <= 0 || input.InputDifferentialAcAmplitude > 2 * input.InputRange)
			{
				errors++;
				outputValidation.InputSignalAcAmplitude.ErrorMessage = "Input Pk to Pk level has to be a positive number smaller than twice the current Input Voltage Range setting (currently " + input.InputRange.ToString() + " V).";
			}
			else
				outputValidation.InputSignalAcAmplitude.Valid = true;
		}

		private void ValidateSamplingFrequency()
		{
			outputValidation.SamplingFrequency.Checked = true;
			double minFrequency = 1;
			double maxFrequency = 200000;

			// Valid sampling frequencies are 1 Hz to 200 kHz, both ends included.
			if (input.SamplingFrequency < minFrequency || input.SamplingFrequency > maxFrequency)
			{
				errors++;
				outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency has to be larger than " +
																minFrequency.ToString() + " Hz and smaller than " +
																(maxFrequency / 1000).ToString() + " kHz.";
			}
			else
				outputValidation.SamplingFrequency.Valid = true;
		}

		private void ValidateInputFrequency()
		{
			outputValidation.InputFrequency.Checked = true;
			// The upper bound is half the sampling frequency, so sampling at 200 kHz allows inputs
			// up to 100 kHz. Anything below 0.1 Hz fails, and the message points the user to the
			// DC histogram.
			if (input.InputFrequency < 0.1 || input.InputFrequency >(input.SamplingFrequency / 2))
			{
				errors++;
				outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than " +
																"0.1 Hz and smaller than " +
																(input.SamplingFrequency / 2000).ToString() +
																" kHz (Fs/2)." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
			}
			else
				outputValidation.InputFrequency.Valid = true;

		}
	}
}
