using System;
using System.Threading.Tasks;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B
{
    /// <summary>
    /// This class is an implementation of AD7606B InputValidator, the first validator of inputs in the applicationats. In this class all configuration inputs are validated separately for each step/test. 
    /// </summary>
    class InputValidatorAd7606B : InputValidator, IInputValidator
    {
        /// <summary>
        /// All input configuration data.
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Validation of all input configuration data.
        /// </summary>
        private ConfigInputValidation outputValidation;

        /// <summary>
        /// Counter of invalid inputs.
        /// </summary>
        private int errors;

        /// <summary>
        /// Constructor of InputValidator
        /// </summary>
        /// <param name="_externalRcComponentValidator">instance of ExternalRcComponentValidator</param>
        /// <param name="_commonInputValidator">instance of CommonInputValidator</param>
        public InputValidatorAd7606B(ExternalRcComponentValidator _externalRcComponentValidator, CommonInputValidator _commonInputValidator)
            : base(_externalRcComponentValidator, _commonInputValidator)
        {
            // Both base-class fields are reassigned here with the same instances passed to the
            // base constructor, so the base and this class share the same validators.
            externalRcComponentValidator = _externalRcComponentValidator;
            commonInputValidator = _commonInputValidator;
        }

        /// <summary>
        /// Validation of inputs for the selected application.
        /// </summary>
        /// <param name="_configInputs">All input configuration data</param>
        /// <returns>Validation of all input configuration data.</returns>
        public override ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            //save input configuration data in private variable
            input = _configInputs;

            //create new output
            this.outputValidation = new ConfigInputValidation();

            //set errors counter to zero
            errors = 0;

            //input validation for general inputs
            ValidateGeneralInputs();

            // The external RC result is kept apart from the errors counter; it feeds the final
            // AllInputsValid decision together with errors. The common validator's result is not
            // used in that decision.
            bool externalRcValid = externalRcComponentValidator.Validate(input, outputValidation);
            commonInputValidator.Validate(input, outputValidation);

            //inputs for hardware or software mode
            if (input.Mode == "Software") ValidateSoftwareModeInputs();

            //test for analog input signal frequency
            ValidateInputFrequency();

            //validate part for Crc implementation
            if (input.Crc.Active) ValidateCrc();

            // Open detect is always checked, whatever the mode or CRC setting, so VoltageWhenOpen
            // and OpenDetectRegister always get Checked set.
            ValidateOpenDetect();

            //set valid to true if there are no errors
            if (errors == 0 & externalRcValid) outputValidation.AllInputsValid = true;
            else outputValidation.AllInputsValid = false;

            //return validations of all inputs
            return this.outputValidation;
        }

        /// <summary>
        /// Input configuration validation for general part.
        /// </summary>
        private void ValidateGeneralInputs()
        {
            //test if Mode input is valid
            ValidateMode();

            //test if InputRange input is valid for Mode input
            ValidateInputRange();

            //test if OversamplingRatio input is valid for Mode and ExternalClockMode input
            ValidateOversamplingRatio();

            //test if InputSignalCommonMode input is valid
            ValidateInputSignalCommonMode();

            //test if InputSignalDcPlusLevel input is valid for InputRange input
            ValidateInputSignalDcPlusLevel();

            //test if InputSignalAcAmplitude input is valid for InputRange input
            ValidateInputSignalAcAmplitude();

            //test if PhaseDelay input is valid
            ValidatePhaseDelayValue();

            //test if SamplingFrequency input is valid for Mode and ExternalClockMode input
            if (!input.ExternalClockMode) ValidateSamplingFrequency();
        }

        /// <summary>
        /// Input configuration validation specific for inputs only available in software mode.
        /// </summary>
        private void ValidateSoftwareModeInputs()
        {
            //test if GainErrorCalibration input is valid
            ValidateGainErrorCalibration();

            //test if PhaseDelay input is valid
            ValidatePhaseDelayValue();

            //test if OffsetErrorValue input is valid
            ValidateOffsetErrorValue();

            //test if OsPadding input is valid
            ValidateOsPadding();

            //test if AutostandbyMode input is valid
            ValidateAutoStandby();

            //test if ExternalClock mode input is valid
            ValidateExternalClock();
        }

        /// <summary>
        /// Input configuration validation specific for Inputs for CRC implementation test.
        /// </summary>
        private void ValidateCrc()
        {
            // Serial CRC checks the data for the selected number of DOUT lines and then the
            // register data. Parallel CRC checks only the eight parallel words.
            if (input.Crc.Interface == CrcInterface.Serial)
            {
                // Any line count other than Four or Two falls through to the single-line check.
                if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four) ValidateSdo4();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two) ValidateSdo2();
                else ValidateSdo1();
                // Register data is checked on the serial path only.
                ValidateRegisterData();
            }
            else ValidateParallel();
        }

        /// <summary>
        /// Validation of input signal frequency (input.InputFrequency input).
        /// </summary>
        private void ValidateInputFrequency()
        {
            //mark test as checked
            outputValidation.InputFrequency.Checked = true;

            //in normal (internal clock) mode input frequency has to be smaller than Fs/2 
            if (!input.ExternalClockMode)
            {
                //test: input frequency has to be larger than 0.1Hz and smaller than Fs/2
                if (input.InputFrequency < 0.1 || input.InputFrequency > input.SamplingFrequency / 2)
                {
                    //mark errors counter
                    errors++;
                    //set input error message
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + (input.SamplingFrequency / 2000).ToString() + " kHz (Fs/2)." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else outputValidation.InputFrequency.Valid = true;
            }
            //in external clock input frequency has to be smaller than Fextclk/(2*OSR)
            else if (outputValidation.ExternalClockFrequency.Valid)
            {
                // Integer division is avoided because the frequency is a double. For example, a
                // 800000 Hz clock with OSR 4 gives 800000 / 8 = 100000 Hz. This relies on
                // OversamplingRatio already having been set by ValidateOversamplingRatio, which
                // runs earlier in Validate.
                double maxFrequency = input.ExternalClockFrequency / (2 * input.OversamplingRatio);

                //test: input frequency has to be larger than 0.1Hz and smaller than Fextclk/(2*OSR)
                if (input.InputFrequency < 0.1 || input.InputFrequency > maxFrequency)
                {
                    //mark errors counter
                    errors++;
                    //set input error message
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than " + (0.1).ToString() + " Hz and smaller than " + maxFrequency + " Hz (Fextclk/(2*OSR))." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else outputValidation.InputFrequency.Valid = true;
            }
        }

        /// <summary>
        /// Validation of Mode input (Hardware/Software).
        /// </summary>
        private void ValidateMode()
        {
            // An unknown mode throws instead of counting an error, so Validate ends before any
            // output is returned.
            if (!DictionariesAd7606B.mode.TryGetValue(input.Mode, out _)) throw new ArgumentOutOfRangeException("Mode");
        }

        /// <summary>
        /// Validation of InputRange input.
        /// </summary>
        private void ValidateInputRange()
        {
            // The range is looked up in a different table for each mode. Any mode other than
            // "Hardware" uses the software table.
            double inputRange = 0;
            bool valid = false;

            if (input.Mode == "Hardware") valid = DictionariesAd7606B.inputRangeHardware.TryGetValue(input.InputRangeKey, out inputRange);
            else valid = DictionariesAd7606B.inputRangeSoftware.TryGetValue(input.InputRangeKey, out inputRange);
            // An unknown range key throws instead of counting an error.
            if (!valid) throw new ArgumentOutOfRangeException("InputRangeKey");
            // InputRange is written back into the shared input object. The common-mode, DC level,
            // AC amplitude, offset and open detect checks all read it later, so this method must
            // run before them.
            input.InputRange = inputRange;
            input.InputRangeType = RangeType.SEB;
        }

        /// <summary>
        /// Validation of OversamplingRatio input (based on internal or external clock).
        /// </summary>
        private void ValidateOversamplingRatio()
        {
            //mark oversampling ratio as checked
            outputValidation.OversamplingRatio.Checked = true;

            // Both table lookups return doubles. The value is converted to an integer ratio below.
            double OsRatio = 0;
            bool valid = false;

            //receive decision if input was valid.
            if (input.Mode == "Software") valid = DictionariesAd7606B.oversamplingRatioSoftware.TryGetValue(input.OversamplingRatioKey, out OsRatio);
            else valid = DictionariesAd7606B.oversamplingRatioHardware.TryGetValue(input.OversamplingRatioKey, out OsRatio);

            // The limit works out to OSR <= 800000 / Fs. For example, Fs 200000 Hz allows OSR up
            // to 4. SamplingFrequency is still unvalidated at this point, so Fs of 0 gives
            // positive infinity here and the check cannot fail.
            double maxOversamplingRatio = ConstantsAd7606B.internalSamplingFrequency / input.SamplingFrequency;

            // With an external clock, the effective rate is Fextclk / OSR. For example, 800000 /
            // OSR 4 = 200000 Hz, giving a limit of 4. ExternalClockFrequency has not been
            // validated yet at this point.
            if (input.ExternalClockMode) maxOversamplingRatio = ConstantsAd7606B.internalSamplingFrequency / (input.ExternalClockFrequency / OsRatio);

            //check if selected oversampling ratio is valid
            if (!valid) throw new ArgumentOutOfRangeException("OversamplingRatioKey");

            //convert oversampling ratio to integer
            try
            {
                // checked only throws when the value is out of int range. A fractional ratio is
                // truncated without any error.
                input.OversamplingRatio = checked((int)OsRatio);
            }
            catch (OverflowException)
            {
                // This happens only when the table holds a ratio above int.MaxValue.
                throw new ArgumentOutOfRangeException("OversamplingRatioKey is not integer!");
            }

            //delay with Fs equals 0.8 MHz is 1.25 us,
            //therefore condition: Ddcon [us] < 800 000 / Fs [Hz]
            if (input.OversamplingRatio > maxOversamplingRatio)
            {
                //mark errors counter
                errors++;
                //set input error message
                outputValidation.OversamplingRatio.ErrorMessage = "Oversampling Ratio is too high." + Environment.NewLine + "For the given sampling frequency, choose Oversampling Ratio lower or equal to " + maxOversamplingRatio.ToString() + "," + Environment.NewLine + "or lower the value of sampling frequency.";
            }
            //set input as valid
            else outputValidation.OversamplingRatio.Valid = true;
        }

        /// <summary>
        /// Validation of AcInputSignalDcPlusLevel input.
        /// </summary>
        private void ValidateInputSignalDcPlusLevel()
        {
            //mark input signal dc plus level as checked
            outputValidation.InputSignalDcPlusLevel.Checked = true;

            //test if DcInputSignalAcAmplitude + InputSignalDcCommonMode should be smaller than or equal to current Input Voltage Range setting 
            if (outputValidation.InputSignalCommonMode.Valid)
                if (input.InputDifferentialDcLevel < -1 * input.InputRange + input.InputSignalDcCommonMode || input.InputDifferentialDcLevel > input.InputRange + input.InputSignalDcCommonMode)
                {
                    //mark errors counter
                    errors++;
                    //set input error message
                    outputValidation.InputSignalDcPlusLevel.ErrorMessage = "Differential DC level has to be within allowed Input Range limits (from " + (-1 * input.InputRange + input.InputSignalDcCommonMode).ToString() + " V to " + (input.InputRange + input.InputSignalDcCommonMode).ToString() + " V).";
                }
                else outputValidation.InputSignalDcPlusLevel.Valid = true;
        }

        /// <summary>
        /// Validation of InputSignalCommonMode input.
        /// </summary>
        private void ValidateInputSignalCommonMode()
        {
            //mark input signal common mode as checked
            outputValidation.InputSignalCommonMode.Checked = true;

            // The allowed common-mode window depends on the range resolved in ValidateInputRange.
            // Any range other than 10 or 5 uses the widest upper limit.
            double maxVoltage;
            double minVoltage;

            //test if InputSignalCommonMode input is in allowed voltage range
            if (input.InputRange == 10)
            {
                maxVoltage = ConstantsAd7606B.commonModeMax10V;
                minVoltage = ConstantsAd7606B.commonModeMin10V;
            }
            else if (input.InputRange == 5)
            {
                maxVoltage = ConstantsAd7606B.commonModeMax5V;
                minVoltage = ConstantsAd7606B.commonModeMin5V;
            }
            else
            {
                maxVoltage = ConstantsAd7606B.commonModeMax2V5;
                minVoltage = ConstantsAd7606B.commonModeMin2V5;
            }
            // The bounds are inclusive: a value exactly at minVoltage or maxVoltage is valid.
            if (input.InputSignalDcCommonMode < minVoltage || input.InputSignalDcCommonMode > maxVoltage)
            {
                //mark errors counter
                errors++;
                //set input error message
                outputValidation.InputSignalCommonMode.ErrorMessage = "Input DC Common Mode voltage level for AD7606B can range from " + minVoltage.ToString() + " V to " + maxVoltage.ToString() + " V.";
            }
            else outputValidation.InputSignalCommonMode.Valid = true;
        }

        /// <summary>
        /// Validation of InputSignalAcAmplitude input.
        /// </summary>
        private void ValidateInputSignalAcAmplitude()
        {
            //mark ac input signal amplitude as checked
            outputValidation.InputSignalAcAmplitude.Checked = true;

            //test if current InputSignalAcAmplitude setting is in range <0, 2 * Input Range>
            if (input.InputDifferentialAcAmplitude <= 0 || input.InputDifferentialAcAmplitude > 2 * input.InputRange)
            {
                //mark errors counter
                errors++;
                //set input error message
                outputValidation.InputSignalAcAmplitude.ErrorMessage = "Input Pk to Pk level has to be a positive number smaller than twice the current Input Voltage Range setting (currently " + input.InputRange.ToString() + " V).";
            }
            else outputValidation.InputSignalAcAmplitude.Valid = true;
        }

        /// <summary>
        /// Validation of SamplingFrequency input (only for internal clock configuration).
        /// </summary>
        private void ValidateSamplingFrequency()
        {
            //mark sampling frequency as checked
            outputValidation.SamplingFrequency.Checked = true;

            //test if selected sampling frequency is at least 1 Hz and not larger than 800kHz.
            if (input.SamplingFrequency < 1 || input.SamplingFrequency > 800000)
            {
                //mark errors counter
                errors++;
                //set input error message
                outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency has to be larger than " + 1.ToString() + " Hz and smaller than " + 800 + " kHz.";
            }
            else if (input.Mode == "Software" && input.PhaseDelayCalibration && input.PhaseDelayRegister != 0)
            {
                //check throughput
                double Thconv = 1.25E-06 * (input.PhaseDelayRegister + (input.OversamplingRatio - 1)) + 1.25E-06;
                // An extra 0.5 us is added to the conversion time here. For example, register 8
                // and OSR 1 give Thconv 11.25 us, so MaxTh = 1 / 11.75 us ≈ 85106 Hz.
                double MaxTh = 1 / (Thconv + 0.5E-06);

                // The register value comes from ValidatePhaseDelayValue, which runs earlier in
                // ValidateGeneralInputs.
                if (input.SamplingFrequency > MaxTh)
                {
                    //mark errors counter
                    errors++;
                    //set input error message
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + MaxTh.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency or decrease Phase Delay Value in Software Mode configuration.";
                }
                else outputValidation.SamplingFrequency.Valid = true;
            }
            else if (input.Mode == "Software" && !input.PhaseDelayCalibration && input.OversamplingRatio != 1)
            {
                //check throughput
                double Thconv = ConstantsAd7606B.oversamplingTime * (input.OversamplingRatio - 1) + ConstantsAd7606B.conversionTime + input.OsPadding * ConstantsAd7606B.oversamplingPaddingClockPeriod * input.OversamplingRatio;
                // Padding adds 78.12 ns for each OSR step. For example, OSR 4 and padding 2 give
                // 3.75 + 0.725 + 0.625 = 5.1 us, plus 0.5 us, so MaxTh ≈ 178571 Hz.
                double MaxTh = 1 / (Thconv + 0.5E-06);

                // OsPadding is only range-checked later, in ValidateSoftwareModeInputs, so an
                // out-of-range padding still affects this limit.
                if (input.SamplingFrequency > MaxTh)
                {
                    //mark errors counter
                    errors++;
                    //set input error message
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + MaxTh.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency, decrease Oversampling Padding or choose a lower Oversampling Ratio.";
                }
                else outputValidation.SamplingFrequency.Valid = true;
            }
            else
            {
                //check throughput
                double Thconv = ConstantsAd7606B.oversamplingTime * (input.PhaseDelayRegister + (input.OversamplingRatio - 1)) + ConstantsAd7606B.conversionTime;
                // This is the hardware-mode path, and the case of software mode with OSR 1 and no
                // phase calibration. There is no 0.5 us margin here. For example, OSR 1 gives 1 /
                // 0.725 us ≈ 1379310 Hz, which is above the 800 kHz cap.
                double MaxTh = 1 / Thconv;

                if (input.SamplingFrequency > MaxTh)
                {
                    //mark errors counter
                    errors++;
                    //set input error message
                    outputValidation.SamplingFrequency.ErrorMessage = "Sampling frequency is higher than max Throughput (" + MaxTh.ToString("0..#") + " Hz)." + Environment.NewLine + "Choose lower value of Sampling Frequency or choose a lower Oversampling Ratio.";
                }
                else outputValidation.SamplingFrequency.Valid = true;
            }
        }

        /// <summary>
        /// Validation of GainErrorCalibration input (only for software mode).
        /// </summary>
        private void ValidateGainErrorCalibration()
        {
            //mark gain error calibration as checked
            outputValidation.GainErrorCalibration.Checked = true;

            // Only the key's presence is tested; the looked-up value is ignored, and only the
            // exact key "On" enables calibration.
            double gainerr = 0;

            //check if selected gain error calibration is valid
            if (!CommonDictionaries.onOff.TryGetValue(input.GainErrorCalibrationKey, out gainerr)) throw new ArgumentOutOfRangeException("GainErrorCalibration");

            //check selected gain error option
            if (input.GainErrorCalibrationKey == "On")
            {
                //set input value
                input.GainErrorCalibration = true;

                // The resistance limit is checked only for filter orders 1 and 2. Any other order
                // accepts calibration without a resistor check.
                if (input.FilterOrder == 1)
                {
                    //test if resistor r1 has resistance less than 65536 ohms.
                    if (input.ResistorR1 > 65536)
                    {
                        //mark errors counter
                        errors++;
                        //set input error message
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        // The resistor field is forced invalid so that the error also shows on R1,
                        // overriding the RC validator's result for it.
                        outputValidation.ResistorR1.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        outputValidation.ResistorR1.Valid = false;
                    }
                    //set input as valid
                    else outputValidation.GainErrorCalibration.Valid = true;
                }
                else if (input.FilterOrder == 2)
                {
                    //test if total resistance of input signal sampling stage (R1+R2) is smaller than 65536 Ohms
                    if (input.ResistorR1 + input.ResistorR2 > 65536)
                    {
                        //mark errors counter
                        errors++;
                        //set input error message
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        // Both resistor fields are flagged, because it is their sum that exceeds
                        // the limit.
                        outputValidation.ResistorR1.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.Valid = false;
                        outputValidation.ResistorR2.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR2.Valid = false;
                    }
                    //set input as valid
                    else outputValidation.GainErrorCalibration.Valid = true;
                }
                else outputValidation.GainErrorCalibration.Valid = true;
            }
            else
            {
                //set input value
                input.GainErrorCalibration = false;
                //set input as valid
                outputValidation.GainErrorCalibration.Valid = true;
            }
        }

        /// <summary>
        /// Validation of PhaseDelayValue input (software mode).
        /// </summary>
        private void ValidatePhaseDelayValue()
        {
            //mark phase delay value as checked
            outputValidation.PhaseDelayValue.Checked = true;
            // the register keeps a value only while software-mode calibration sets one
            input.PhaseDelayRegister = 0;

            //test if phase delay calibration is on
            if (input.PhaseDelayCalibration)
            {
                //test if phase delay calibration value is in range <0, 255 * 1.25us>
                if (input.PhaseDelayValue < 0 || input.PhaseDelayValue > 0.00031875)
                {
                    //mark errors counter
                    errors++;
                    //set input error message
                    outputValidation.PhaseDelayValue.ErrorMessage = "Insert number between " + 0 + " and " + 31.875 * 10 + " us.";
                }
                else
                {
                    //set register values
                    if (input.Mode == "Software") input.PhaseDelayRegister = (int)Math.Round(input.PhaseDelayValue / (input.ExternalClockMode ? 1 / input.ExternalClockFrequency : ConstantsAd7606B.phaseDelayCalibrationResolution));
                    // Rounding can only reach 255 at the upper bound, so this clamp keeps the
                    // register within 8 bits. For example, 10 us gives a register value of 8.
                    if (input.PhaseDelayRegister > ConstantsAd7606B.phaseDelayRegisterMaxValue) input.PhaseDelayRegister = ConstantsAd7606B.phaseDelayRegisterMaxValue;

                    //set input as valid
                    outputValidation.PhaseDelayValue.Valid = true;
                }
            }
            //set input as valid
            else outputValidation.PhaseDelayValue.Valid = true;
        }

        /// <summary>
        /// Validation of OffsetErrorValue input (software mode only).
        /// </summary>
        private void ValidateOffsetErrorValue()
        {
            //mark offset error value as checked
            outputValidation.OffsetErrorValue.Checked = true;

            //if offset error calibration is enabled
            if (input.OffsetErrorCalibration)
            {
                // Ain_uvmax is the max Vin to 127 bits, Ain_uvmin to -128 
                double Ain_uvmax = ((127 * (input.InputRange * 2)) / Math.Pow(2, 16));
                double Ain_uvmin = ((-128 * (input.InputRange * 2)) / Math.Pow(2, 16));

                if (input.OffsetErrorValue < -Ain_uvmax || input.OffsetErrorValue > -Ain_uvmin)
                {
                    //mark errors counter
                    errors++;

                    //set input error message
                    outputValidation.OffsetErrorValue.ErrorMessage = "Insert an offset voltage between " + (-Ain_uvmax * 1000).ToString("0..##") + " mV and " + (-Ain_uvmin * 1000).ToString("0..##") + " mV.";
                }
                else outputValidation.OffsetErrorValue.Valid = true;
            }
            else outputValidation.OffsetErrorValue.Valid = true;
        }

        /// <summary>
        /// Validation of OsPadding input (software mode only).
        /// </summary>
        private void ValidateOsPadding()
        {
            // The accepted range is 0 to 15 inclusive.
            outputValidation.OversamplingPadding.Checked = true;
            if (input.OsPadding > 15 || input.OsPadding < 0)
            {
                errors++;
                outputValidation.OversamplingPadding.ErrorMessage = "Insert value between " + 0 + " and " + 15 + ".";
            }
            else outputValidation.OversamplingPadding.Valid = true;
        }

        /// <summary>
        /// Validation of AutostandbyMode input (software mode only).
        /// </summary>
        private void ValidateAutoStandby()
        {
            // This sets the flag only. No Checked or Valid state is recorded for it, and an
            // unknown key throws.
            double outvalue = 0;

            //check if selected auto standby mode is valid
            if (!CommonDictionaries.onOff.TryGetValue(input.AutostandbyModeKey, out outvalue)) throw new ArgumentOutOfRangeException("AutostandbyMode");

            //check selected auto standby option
            if (input.AutostandbyModeKey == "On") input.AutostandbyMode = true;
            else input.AutostandbyMode = false;
        }

        /// <summary>
        /// Validation of ExternalClock input (software mode only).
        /// </summary>
        private void ValidateExternalClock()
        {
            //mark external clock frequency as checked
            outputValidation.ExternalClockFrequency.Checked = true;

            //if External clock mode is selected
            if (input.ExternalClockMode)
            {
                //check if selected frequency is smaller than 800kHz and larger than zero
                if (input.ExternalClockFrequency > 800000 || input.ExternalClockFrequency <= 0)
                {
                    //mark errors counter
                    errors++;

                    //set input error message
                    outputValidation.ExternalClockFrequency.ErrorMessage = "Insert frequency larger than 0 kHz and smaller than " + 800.ToString() + " kHz.";
                }
                else outputValidation.ExternalClockFrequency.Valid = true;
            }
            else outputValidation.ExternalClockFrequency.Valid = true;
        }

        /// <summary>
        /// For Crc implementation - SDO-4 Interface
        /// </summary>
        private void ValidateSdo4()
        {
            // With status append, each serial word may carry 24 bits instead of 16.
            if (input.Crc.StatusAppend)
            {
                // Each channel pair is checked as one field, so an error in either word flags the
                // whole field.
                if (input.Crc.FourSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.FourSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                {
                    errors++;
                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data with status append is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
                if (input.Crc.FourSdoB0 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.FourSdoB1 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                {
                    errors++;
                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data with status append is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
                if (input.Crc.FourSdoC0 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.FourSdoC1 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                {
                    errors++;
                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data with status append is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
                if (input.Crc.FourSdoD0 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.FourSdoD1 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                {
                    errors++;
                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data with status append is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
            }
            else
            {
                if (input.Crc.FourSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.FourSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                {
                    errors++;
                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
                if (input.Crc.FourSdoB0 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.FourSdoB1 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                {
                    errors++;
                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
                if (input.Crc.FourSdoC0 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.FourSdoC1 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                {
                    errors++;
                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
                if (input.Crc.FourSdoD0 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.FourSdoD1 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                {
                    errors++;
                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
            }
        }
        /// <summary>
        /// For Crc implementation - SDO-2 Interface
        /// </summary>
        private void ValidateSdo2()
        {
            if (input.Crc.StatusAppend)
            {
                if (input.Crc.TwoSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.TwoSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.TwoSdoA2 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.TwoSdoA3 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                {
                    errors++;
                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data with status append is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
                if (input.Crc.TwoSdoB0 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.TwoSdoB1 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.TwoSdoB2 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.TwoSdoB3 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                {
                    errors++;
                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data with status append is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
            }
            else
            {
                if (input.Crc.TwoSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.TwoSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.TwoSdoA2 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.TwoSdoA3 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                {
                    errors++;
                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
                if (input.Crc.TwoSdoB0 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.TwoSdoB1 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.TwoSdoB2 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.TwoSdoB3 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                {
                    errors++;
                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
            }
        }

        /// <summary>
        /// For Crc implementation - SDO-1 Interface
        /// </summary>
        private void ValidateSdo1()
        {
            if (input.Crc.StatusAppend)
            {
                if (input.Crc.OneSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.OneSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.OneSdoA2 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.OneSdoA3 > ConstantsAd7606B.crcMaximumSerialStatusOn
                                                                      || input.Crc.OneSdoA4 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.OneSdoA5 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.OneSdoA6 > ConstantsAd7606B.crcMaximumSerialStatusOn || input.Crc.OneSdoA7 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                {
                    errors++;
                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data with status append is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
            }
            else
            {
                if (input.Crc.OneSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.OneSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.OneSdoA2 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.OneSdoA3 > ConstantsAd7606B.crcMaximumSerialStatusOff
                                                                      || input.Crc.OneSdoA4 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.OneSdoA5 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.OneSdoA6 > ConstantsAd7606B.crcMaximumSerialStatusOff || input.Crc.OneSdoA7 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                {
                    errors++;
                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data is 0x" + ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
            }
        }
        /// <summary>
        /// For Crc implementation - parallel implementation
        /// </summary>
        private void ValidateParallel()
        {
            if (input.Crc.StatusAppend)
            {
                // With status append, a parallel word may use up to 32 bits; otherwise 16 bits are
                // allowed.
                if (input.Crc.Parallel0 > ConstantsAd7606B.crcMaximumParallelStatusOn || input.Crc.Parallel1 > ConstantsAd7606B.crcMaximumParallelStatusOn || input.Crc.Parallel2 > ConstantsAd7606B.crcMaximumParallelStatusOn || input.Crc.Parallel3 > ConstantsAd7606B.crcMaximumParallelStatusOn
                                             || input.Crc.Parallel4 > ConstantsAd7606B.crcMaximumParallelStatusOn || input.Crc.Parallel5 > ConstantsAd7606B.crcMaximumParallelStatusOn || input.Crc.Parallel6 > ConstantsAd7606B.crcMaximumParallelStatusOn || input.Crc.Parallel7 > ConstantsAd7606B.crcMaximumParallelStatusOn)
                {
                    errors++;
                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data with status append is 0x" + ConstantsAd7606B.crcMaximumParallelStatusOn.ToString("X");
                }
            }
            else
            {
                if (input.Crc.Parallel0 > ConstantsAd7606B.crcMaximumParallelStatusOff || input.Crc.Parallel1 > ConstantsAd7606B.crcMaximumParallelStatusOff || input.Crc.Parallel2 > ConstantsAd7606B.crcMaximumParallelStatusOff || input.Crc.Parallel3 > ConstantsAd7606B.crcMaximumParallelStatusOff
                                             || input.Crc.Parallel4 > ConstantsAd7606B.crcMaximumParallelStatusOff || input.Crc.Parallel5 > ConstantsAd7606B.crcMaximumParallelStatusOff || input.Crc.Parallel6 > ConstantsAd7606B.crcMaximumParallelStatusOff || input.Crc.Parallel7 > ConstantsAd7606B.crcMaximumParallelStatusOff)
                {
                    errors++;
                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data is 0x" + ConstantsAd7606B.crcMaximumParallelStatusOff.ToString("X");
                }
            }
        }

        /// <summary>
        /// Validation of register data
        /// </summary>
        private void ValidateRegisterData()
        {
            // The register data is limited to 16 bits. Only an upper bound is checked.
            if (input.Crc.RegisterData > ConstantsAd7606B.crcMaximumRegisterData)
            {
                errors++;
                outputValidation.Crc.RegisterData.ErrorMessage = "Maximum value of the register data is 0x" + ConstantsAd7606B.crcMaximumRegisterData.ToString("X");
            }
        }

        /// <summary>
        /// Validation of VoltageWhenOpen and OpenDetectRegister user inputs
        /// </summary>
        private void ValidateOpenDetect()
        {
            //mark open detect register and voltage when open as checked
            outputValidation.OpenDetectRegister.Checked = true;
            // Both open-detect fields are marked as checked before testing, so they report their
            // status even when invalid.
            outputValidation.VoltageWhenOpen.Checked = true;

            //Test if supplied differential voltage is correct
            if (input.VoltageWhenOpen < -1 * input.InputRange || input.VoltageWhenOpen > input.InputRange)
            {
                //mark errors counter
                errors++;
                //set input error message
                outputValidation.VoltageWhenOpen.ErrorMessage = "Input voltage between " + (-1 * input.InputRange).ToString() + " V and " + input.InputRange.ToString() + " V.";
            }
            else outputValidation.VoltageWhenOpen.Valid = true;

            //test if selected open detect register value is correct
            if (input.OpenDetectRegister < ConstantsAd7606B.openDetectRegisterMinimum || input.OpenDetectRegister > ConstantsAd7606B.openDetectRegisterMaximum)
            {
                //mark errors counter
                errors++;
                //set input error message
                outputValidation.OpenDetectRegister.ErrorMessage = "Input value between " + ConstantsAd7606B.openDetectRegisterMinimum.ToString() + " and " + ConstantsAd7606B.openDetectRegisterMaximum.ToString() + ".";
            }
            else outputValidation.OpenDetectRegister.Valid = true;

            //simple warning if resistor differs from 50kOhm
            if (input.PulldownResistor != ConstantsAd7606B.recommendedPulldownResistance)
            {
                // This is only a warning. It does not add to errors and does not change
                // AllInputsValid.
                outputValidation.PulldownResistor.WarningMessage = "For proper Open Detect functionality, 50 kOhm RPD resistance is recommended.";
            }
        }
    }
}
