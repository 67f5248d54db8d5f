/*
 * Keeps the form's input model, its default copy and its latest model outputs in step with the
 * window's controls, for two parallel configurations, A and B. SetToDefault resets the input model
 * and rebuilds the defaults. It then raises RefreshModel, refills and refreshes the controls,
 * raises RecalculateModel, rebuilds the GUI and revalidates, all while suppressEvents is raised.
 * The run button raises RecalculateModel unless state is Invalid; when it is, the button beeps and
 * brings the tab holding the first invalid control to the front. GetUserInputs copies combo box
 * keys and parsed text box values into input, scaling some entries to base units and sharing CRC
 * and frame settings across both configurations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Media;

using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.CommonErrorTypes;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, Ad760x.Afm.CommonInterfaces.IAfmView
    {
        /// <summary>
        /// Only stores the reference in output; no control or chart is updated by this method
        /// itself.
        /// </summary>
        public void RefreshOutputData(ModelOutputs _modelOutputs) 
        {
            this.output = _modelOutputs;
        }

        public void SetToDefault() 
        {
            // The flag is raised before any control is touched and cleared only at the very end,
            // so every change made during the reset happens while suppressEvents is true.
            suppressEvents = true;
            // Resets input and builds a fresh defaultInput before any listener is notified, so
            // RefreshModel subscribers see the reset values.
            DefaultInputs();
            // Raised with the null-conditional operator, so the reset still goes ahead when nobody
            // has subscribed; the same holds for RecalculateModel below.
            RefreshModel?.Invoke(this, EventArgs.Empty);
            // The combo box lists are refilled before the input elements are refreshed, so the
            // refresh works against the current list contents.
            RepopulateComboBoxes();
            RefreshInputElements();
            // Recalculation is requested only after the controls have been refreshed from the
            // default input.
            RecalculateModel?.Invoke(this, EventArgs.Empty);
            // Sets the flag to true again before SetupGui, so it is raised for the GUI setup and
            // validation even if one of the calls above cleared it.
            suppressEvents = true;
            SetupGui();
            // Validation runs last, after SetupGui, so it checks the controls as they stand after
            // the whole reset.
            ValidateInputs();
            // Events are allowed again only once the model, the controls and validation have all
            // been brought to the defaults.
            suppressEvents = false;
        }

        /// <summary>
        /// Runs the model when state is anything other than Invalid. Otherwise it beeps and
        /// switches to the first tab that contains the first entry of invalidControls.
        /// </summary>
        private void runModelButton_Click(object sender, EventArgs e) 
        {
            if (state != State.Invalid) 
            {
                // The wait cursor is shown only for the synchronous RecalculateModel call and is
                // put back to the default cursor right after it returns.
                Cursor = Cursors.WaitCursor;
                RecalculateModel?.Invoke(this, EventArgs.Empty);
                Cursor = Cursors.Default;
                return;
            }
            // From here on the inputs are invalid: the beep always plays, even when
            // invalidControls is empty and no tab gets switched.
            SystemSounds.Exclamation.Play();
            // Only invalidControls.First() is searched for; any later invalid controls do not
            // affect which tab is shown.
            if (invalidControls.Count > 0) 
            {
                // The pages are checked in a fixed order, three configuration pages and then three
                // chart pages, and the first match wins and returns. If no listed page contains
                // the control, only the beep happens.
                if (FindControlInControl(generalConfigTabPage, invalidControls.First())) 
                {
                    configTabControl.SelectedTab = generalConfigTabPage;
                    return;
                }
                if (FindControlInControl(externalRCTabPage, invalidControls.First())) 
                {
                    configTabControl.SelectedTab = externalRCTabPage;
                    return;
                }
                if (FindControlInControl(softwareModeTabPageCopy, invalidControls.First())) 
                {
                    configTabControl.SelectedTab = softwareModeTabPageCopy;
                    return;
                }
                // From this page on, the chart tab control is switched instead of the
                // configuration tab control.
                if (FindControlInControl(histogramTabPage, invalidControls.First())) 
                {
                    chartTabControl.SelectedTab = histogramTabPage;
                    return;
                }
                if (FindControlInControl(openDetectTabPage, invalidControls.First())) 
                {
                    chartTabControl.SelectedTab = openDetectTabPage;
                    return;
                }
                if (FindControlInControl(crcTabPage, invalidControls.First())) 
                {
                    chartTabControl.SelectedTab = crcTabPage;
                    return;
                }
            }
        }

        /// <summary>
        /// Restores every input to its defaults through the same path as the public SetToDefault,
        /// then moves keyboard focus to the run button.
        /// </summary>
        private void defaultSettingsButton_Click(object sender, EventArgs e) 
        {
            SetToDefault();
            runModelButton.Focus();
        }

        /// <summary>
        /// Copies the state of the controls into input.ConfigA and input.ConfigB. Each combo box
        /// item is unboxed as KeyValuePair&lt;string, double&gt;, and only its Key is stored. An
        /// unselected combo box, or an item of another type, makes the cast throw. A text box whose
        /// text fails to parse leaves the matching input field at its previous value, so input can
        /// mix new and earlier values.
        /// </summary>
        private void GetUserInputs() 
        {
            input.ConfigA.Part = ((KeyValuePair<string, double>)partAComboBox.SelectedItem).Key;
            input.ConfigB.Part = ((KeyValuePair<string, double>)partBComboBox.SelectedItem).Key;
            input.ConfigA.Mode = ((KeyValuePair<string, double>)modeAComboBox.SelectedItem).Key;
            input.ConfigB.Mode = ((KeyValuePair<string, double>)modeBComboBox.SelectedItem).Key;
            input.ConfigA.InputRangeKey = ((KeyValuePair<string, double>)inputRangeAComboBox.SelectedItem).Key;
            input.ConfigB.InputRangeKey = ((KeyValuePair<string, double>)inputRangeBComboBox.SelectedItem).Key;
            // Shared out variable for every double parse. A field is assigned only inside the
            // success branch, so a failed parse never writes a stale value.
            double value;
            if (TextBoxTryParseDouble(ainCommonModeATextBox, out value))
            {
                input.ConfigA.InputSignalDcCommonMode = value;
            }
            if (TextBoxTryParseDouble(ainCommonModeBTextBox, out value)) 
            {
                input.ConfigB.InputSignalDcCommonMode = value;
            }
            if (TextBoxTryParseDouble(inputSignalAcLevelATextBox, out value)) 
            {
                input.ConfigA.InputDifferentialAcAmplitude = value;
            }
            if (TextBoxTryParseDouble(inputSignalAcLevelBTextBox, out value)) 
            {
                input.ConfigB.InputDifferentialAcAmplitude = value;
            }
            // Scaled by 1000 on the way in. For example, typing 250 stores a SamplingFrequency of
            // 250000.
            if (TextBoxTryParseDouble(samplingFreqATextBox, out value)) 
            {
                input.ConfigA.SamplingFrequency = 1000.0 * value;
            }
            if (TextBoxTryParseDouble(samplingFreqBTextBox, out value)) 
            {
                input.ConfigB.SamplingFrequency = 1000.0 * value;
            }
            // Input frequency is stored as typed, unlike the sampling frequency above, which is
            // multiplied by 1000.
            if (TextBoxTryParseDouble(inputFreqATextBox, out value)) 
            {
                input.ConfigA.InputFrequency = value;
            }
            if (TextBoxTryParseDouble(inputFreqBTextBox, out value)) 
            {
                input.ConfigB.InputFrequency = value;
            }
            // Oversampling ratio, filter order and similar combo boxes store their string key, not
            // the paired double value.
            input.ConfigA.OversamplingRatioKey = ((KeyValuePair<string, double>)oversamplingRatioAComboBox.SelectedItem).Key;
            input.ConfigB.OversamplingRatioKey = ((KeyValuePair<string, double>)oversamplingRatioBComboBox.SelectedItem).Key;
            // Pulldown resistor text is multiplied by 1000, so 10 becomes 10000.
            if (TextBoxTryParseDouble(pulldownResistorATextBox, out value)) 
            {
                input.ConfigA.PulldownResistor = 1000.0 * value;
            }
            if (TextBoxTryParseDouble(pulldownResistorBTextBox, out value)) 
            {
                input.ConfigB.PulldownResistor = 1000.0 * value;
            }
            input.ConfigA.FilterOrderKey = ((KeyValuePair<string, double>)rcFilterOrderAComboBox.SelectedItem).Key;
            input.ConfigB.FilterOrderKey = ((KeyValuePair<string, double>)rcFilterOrderBComboBox.SelectedItem).Key;
            // Filter order "1" reads only R1 and C1. Order "2" also reads R2 and C2. Any other key
            // reads no filter component, so those fields keep whatever they held before.
            if (input.ConfigA.FilterOrderKey == "1") 
            {
                if (TextBoxTryParseDouble(resistorR1ATextBox, out value)) 
                {
                    // Resistor text is scaled by 1000 and capacitor text by 1E-09. For example, R1
                    // = 4.7 gives 4700 and C1 = 2.2 gives 2.2E-09.
                    input.ConfigA.ResistorR1 = 1000.0 * value;
                }
                if (TextBoxTryParseDouble(capacitorC1ATextBox, out value)) 
                {
                    input.ConfigA.CapacitorC1 = 1E-09 * value;
                }
            }
            else if (input.ConfigA.FilterOrderKey == "2") 
            {
                if (TextBoxTryParseDouble(resistorR1ATextBox, out value)) 
                {
                    input.ConfigA.ResistorR1 = 1000.0 * value;
                }
                if (TextBoxTryParseDouble(capacitorC1ATextBox, out value)) 
                {
                    input.ConfigA.CapacitorC1 = 1E-09 * value;
                }
                if (TextBoxTryParseDouble(resistorR2ATextBox, out value)) 
                {
                    input.ConfigA.ResistorR2 = 1000.0 * value;
                }
                if (TextBoxTryParseDouble(capacitorC2ATextBox, out value)) 
                {
                    input.ConfigA.CapacitorC2 = 1E-09 * value;
                }
            }
            // Same rules for configuration B, read from its own B text boxes.
            if (input.ConfigB.FilterOrderKey == "1") 
            {
                if (TextBoxTryParseDouble(resistorR1BTextBox, out value)) 
                {
                    input.ConfigB.ResistorR1 = 1000.0 * value;
                }
                if (TextBoxTryParseDouble(capacitorC1BTextBox, out value)) 
                {
                    input.ConfigB.CapacitorC1 = 1E-09 * value;
                }
            }
            else if (input.ConfigB.FilterOrderKey == "2") 
            {
                if (TextBoxTryParseDouble(resistorR1BTextBox, out value)) 
                {
                    input.ConfigB.ResistorR1 = 1000.0 * value;
                }
                if (TextBoxTryParseDouble(capacitorC1BTextBox, out value)) 
                {
                    input.ConfigB.CapacitorC1 = 1E-09 * value;
                }
                if (TextBoxTryParseDouble(resistorR2BTextBox, out value)) 
                {
                    input.ConfigB.ResistorR2 = 1000.0 * value;
                }
                if (TextBoxTryParseDouble(capacitorC2BTextBox, out value)) 
                {
                    input.ConfigB.CapacitorC2 = 1E-09 * value;
                }
            }
            // Shared out variable for every integer and hex parse below; as with value, a field is
            // written only on success.
            int intValue;
            // The software-mode settings are read only when configuration A's mode key is exactly
            // "Software"; in any other mode these fields keep their previous values.
            if (input.ConfigA.Mode == "Software") 
            {
                input.ConfigA.GainErrorCalibrationKey = ((KeyValuePair<string, double>)gainErrorCalAComboBox.SelectedItem).Key;
                // A and B both read phaseDelayValueCheckBox, offsetErrorValueCheckBox and
                // externalClockCheckBox, while the numeric values come from per-configuration text
                // boxes.
                input.ConfigA.PhaseDelayCalibration = phaseDelayValueCheckBox.Checked;
                // Thanks to the && short-circuit, the phase delay text box is parsed only when the
                // check box is ticked. Its text is multiplied by 1E-06, so 3 gives 3E-06.
                if (input.ConfigA.PhaseDelayCalibration && TextBoxTryParseDouble(phaseDelayValueATextBox, out value)) 
                {
                    input.ConfigA.PhaseDelayValue = 1E-06 * value;
                }
                input.ConfigA.OffsetErrorCalibration = offsetErrorValueCheckBox.Checked;
                if (input.ConfigA.OffsetErrorCalibration && TextBoxTryParseDouble(offsetErrorValueATextBox, out value)) 
                {
                    // Offset error is stored unscaled.
                    input.ConfigA.OffsetErrorValue = value;
                }
                if (TextBoxTryParseInt(osPaddingATextBox, out intValue)) 
                {
                    input.ConfigA.OsPadding = intValue;
                }
                input.ConfigA.AutostandbyModeKey = ((KeyValuePair<string, double>)autostandbyModeAComboBox.SelectedItem).Key;
                input.ConfigA.ExternalClockMode = externalClockCheckBox.Checked;
                // The external clock text is scaled by 1000 and parsed only when the external
                // clock check box is ticked, so 8000 gives 8000000.
                if (input.ConfigA.ExternalClockMode && TextBoxTryParseDouble(externalClockATextBox, out value)) 
                {
                    input.ConfigA.ExternalClockFrequency = 1000.0 * value;
                }
            }
            // Same software-mode rules for configuration B; its Mode key is checked on its own, so
            // A and B can differ.
            if (input.ConfigB.Mode == "Software") 
            {
                input.ConfigB.GainErrorCalibrationKey = ((KeyValuePair<string, double>)gainErrorCalBComboBox.SelectedItem).Key;
                input.ConfigB.PhaseDelayCalibration = phaseDelayValueCheckBox.Checked;
                if (input.ConfigB.PhaseDelayCalibration && TextBoxTryParseDouble(phaseDelayValueBTextBox, out value)) 
                {
                    input.ConfigB.PhaseDelayValue = 1E-06 * value;
                }
                input.ConfigB.OffsetErrorCalibration = offsetErrorValueCheckBox.Checked;
                if (input.ConfigB.OffsetErrorCalibration && TextBoxTryParseDouble(offsetErrorValueBTextBox, out value)) 
                {
                    input.ConfigB.OffsetErrorValue = value;
                }
                if (TextBoxTryParseInt(osPaddingBTextBox, out intValue)) 
                {
                    input.ConfigB.OsPadding = intValue;
                }
                input.ConfigB.AutostandbyModeKey = ((KeyValuePair<string, double>)autostandbyModeBComboBox.SelectedItem).Key;
                input.ConfigB.ExternalClockMode = externalClockCheckBox.Checked;
                if (input.ConfigB.ExternalClockMode && TextBoxTryParseDouble(externalClockBTextBox, out value)) 
                {
                    input.ConfigB.ExternalClockFrequency = 1000.0 * value;
                }
            }
            // Each number-of-frames combo box is shared: the same key goes to both configurations.
            input.ConfigA.TimeDomainNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimeDomainComboBox.SelectedItem).Key;
            input.ConfigB.TimeDomainNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimeDomainComboBox.SelectedItem).Key;
            input.ConfigA.StepResponseNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesStepResponseComboBox.SelectedItem).Key;
            input.ConfigB.StepResponseNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesStepResponseComboBox.SelectedItem).Key;
            input.ConfigA.TimingDiagramNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimingDiagramComboBox.SelectedItem).Key;
            input.ConfigB.TimingDiagramNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimingDiagramComboBox.SelectedItem).Key;
            // Every CRC setting is shared, so each parsed value is written to both ConfigA.Crc and
            // ConfigB.Crc. The serial radio button picks between the serial and parallel branches.
            if (crcSerialRadioButton.Checked) 
            {
                input.ConfigA.Crc.Interface = CrcInterface.Serial;
                input.ConfigB.Crc.Interface = CrcInterface.Serial;
                // The count of DOUT lines comes from the radio buttons. Only the text boxes of the
                // chosen count are parsed, and the fields for the other counts keep their earlier
                // values.
                if (crc4DoutRadioButton.Checked) 
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Four;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Four;
                    // Each hex field is parsed with the length limit from
                    // GetCrcSerialMaxCharacters, which is called again for every text box.
                    if (TextBoxTryParseHex(crc4DoutA0TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.FourSdoA0 = intValue;
                        input.ConfigB.Crc.FourSdoA0 = intValue;
                    }
                    if (TextBoxTryParseHex(crc4DoutA1TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.FourSdoA1 = intValue;
                        input.ConfigB.Crc.FourSdoA1 = intValue;
                    }
                    if (TextBoxTryParseHex(crc4DoutB0TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.FourSdoB0 = intValue;
                        input.ConfigB.Crc.FourSdoB0 = intValue;
                    }
                    if (TextBoxTryParseHex(crc4DoutB1TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.FourSdoB1 = intValue;
                        input.ConfigB.Crc.FourSdoB1 = intValue;
                    }
                    if (TextBoxTryParseHex(crc4DoutC0TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.FourSdoC0 = intValue;
                        input.ConfigB.Crc.FourSdoC0 = intValue;
                    }
                    if (TextBoxTryParseHex(crc4DoutC1TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.FourSdoC1 = intValue;
                        input.ConfigB.Crc.FourSdoC1 = intValue;
                    }
                    if (TextBoxTryParseHex(crc4DoutD0TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.FourSdoD0 = intValue;
                        input.ConfigB.Crc.FourSdoD0 = intValue;
                    }
                    if (TextBoxTryParseHex(crc4DoutD1TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.FourSdoD1 = intValue;
                        input.ConfigB.Crc.FourSdoD1 = intValue;
                    }
                }
                else if (crc2DoutRadioButton.Checked) 
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                    if (TextBoxTryParseHex(crc2DoutA0TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.TwoSdoA0 = intValue;
                        input.ConfigB.Crc.TwoSdoA0 = intValue;
                    }
                    if (TextBoxTryParseHex(crc2DoutA1TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.TwoSdoA1 = intValue;
                        input.ConfigB.Crc.TwoSdoA1 = intValue;
                    }
                    if (TextBoxTryParseHex(crc2DoutA2TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.TwoSdoA2 = intValue;
                        input.ConfigB.Crc.TwoSdoA2 = intValue;
                    }
                    if (TextBoxTryParseHex(crc2DoutA3TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.TwoSdoA3 = intValue;
                        input.ConfigB.Crc.TwoSdoA3 = intValue;
                    }
                    if (TextBoxTryParseHex(crc2DoutB0TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.TwoSdoB0 = intValue;
                        input.ConfigB.Crc.TwoSdoB0 = intValue;
                    }
                    if (TextBoxTryParseHex(crc2DoutB1TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.TwoSdoB1 = intValue;
                        input.ConfigB.Crc.TwoSdoB1 = intValue;
                    }
                    if (TextBoxTryParseHex(crc2DoutB2TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.TwoSdoB2 = intValue;
                        input.ConfigB.Crc.TwoSdoB2 = intValue;
                    }
                    if (TextBoxTryParseHex(crc2DoutB3TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.TwoSdoB3 = intValue;
                        input.ConfigB.Crc.TwoSdoB3 = intValue;
                    }
                }
                else 
                {
                    // Falls through to one DOUT line whenever neither the four-line nor the
                    // two-line radio button is checked.
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.One;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.One;
                    if (TextBoxTryParseHex(crc1DoutA0TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.OneSdoA0 = intValue;
                        input.ConfigB.Crc.OneSdoA0 = intValue;
                    }
                    if (TextBoxTryParseHex(crc1DoutA1TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.OneSdoA1 = intValue;
                        input.ConfigB.Crc.OneSdoA1 = intValue;
                    }
                    if (TextBoxTryParseHex(crc1DoutA2TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.OneSdoA2 = intValue;
                        input.ConfigB.Crc.OneSdoA2 = intValue;
                    }
                    if (TextBoxTryParseHex(crc1DoutA3TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.OneSdoA3 = intValue;
                        input.ConfigB.Crc.OneSdoA3 = intValue;
                    }
                    if (TextBoxTryParseHex(crc1DoutA4TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.OneSdoA4 = intValue;
                        input.ConfigB.Crc.OneSdoA4 = intValue;
                    }
                    if (TextBoxTryParseHex(crc1DoutA5TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.OneSdoA5 = intValue;
                        input.ConfigB.Crc.OneSdoA5 = intValue;
                    }
                    if (TextBoxTryParseHex(crc1DoutA6TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.OneSdoA6 = intValue;
                        input.ConfigB.Crc.OneSdoA6 = intValue;
                    }
                    if (TextBoxTryParseHex(crc1DoutA7TextBox, GetCrcSerialMaxCharacters(), out intValue)) 
                    {
                        input.ConfigA.Crc.OneSdoA7 = intValue;
                        input.ConfigB.Crc.OneSdoA7 = intValue;
                    }
                }
                // The register data is parsed as hex with up to 4 characters.
                if (TextBoxTryParseHex(crcRegisterDataTextBox, 4, out intValue)) 
                {
                    input.ConfigA.Crc.RegisterData = intValue;
                    input.ConfigB.Crc.RegisterData = intValue;
                }
            }
            else 
            {
                // Parallel is chosen whenever the serial radio button is not checked, and its
                // eight fields use the GetCrcParallelMaxCharacters limit instead of the serial
                // one.
                input.ConfigA.Crc.Interface = CrcInterface.Parallel;
                input.ConfigB.Crc.Interface = CrcInterface.Parallel;
                if (TextBoxTryParseHex(crcParallelSdo0TextBox, GetCrcParallelMaxCharacters(), out intValue)) 
                {
                    input.ConfigA.Crc.Parallel0 = intValue;
                    input.ConfigB.Crc.Parallel0 = intValue;
                }
                if (TextBoxTryParseHex(crcParallelSdo1TextBox, GetCrcParallelMaxCharacters(), out intValue)) 
                {
                    input.ConfigA.Crc.Parallel1 = intValue;
                    input.ConfigB.Crc.Parallel1 = intValue;
                }
                if (TextBoxTryParseHex(crcParallelSdo2TextBox, GetCrcParallelMaxCharacters(), out intValue)) 
                {
                    input.ConfigA.Crc.Parallel2 = intValue;
                    input.ConfigB.Crc.Parallel2 = intValue;
                }
                if (TextBoxTryParseHex(crcParallelSdo3TextBox, GetCrcParallelMaxCharacters(), out intValue)) 
                {
                    input.ConfigA.Crc.Parallel3 = intValue;
                    input.ConfigB.Crc.Parallel3 = intValue;
                }
                if (TextBoxTryParseHex(crcParallelSdo4TextBox, GetCrcParallelMaxCharacters(), out intValue)) 
                {
                    input.ConfigA.Crc.Parallel4 = intValue;
                    input.ConfigB.Crc.Parallel4 = intValue;
                }
                if (TextBoxTryParseHex(crcParallelSdo5TextBox, GetCrcParallelMaxCharacters(), out intValue)) 
                {
                    input.ConfigA.Crc.Parallel5 = intValue;
                    input.ConfigB.Crc.Parallel5 = intValue;
                }
                if (TextBoxTryParseHex(crcParallelSdo6TextBox, GetCrcParallelMaxCharacters(), out intValue)) 
                {
                    input.ConfigA.Crc.Parallel6 = intValue;
                    input.ConfigB.Crc.Parallel6 = intValue;
                }
                if (TextBoxTryParseHex(crcParallelSdo7TextBox, GetCrcParallelMaxCharacters(), out intValue)) 
                {
                    input.ConfigA.Crc.Parallel7 = intValue;
                    input.ConfigB.Crc.Parallel7 = intValue;
                }
            }
            // Status append mirrors the On radio button; any other selection, including none,
            // stores false for both configurations.
            if (crcStatusAppendOnRadioButton.Checked) 
            {
                input.ConfigA.Crc.StatusAppend = true;
                input.ConfigB.Crc.StatusAppend = true;
            }
            else 
            {
                input.ConfigA.Crc.StatusAppend = false;
                input.ConfigB.Crc.StatusAppend = false;
            }
            // Interface check follows the same rule: true only when its On radio button is
            // checked.
            if (crcInterfaceCheckOnRadioButton.Checked) 
            {
                input.ConfigA.Crc.InterfaceCheck = true;
                input.ConfigB.Crc.InterfaceCheck = true;
            }
            else 
            {
                input.ConfigA.Crc.InterfaceCheck = false;
                input.ConfigB.Crc.InterfaceCheck = false;
            }
            // The open-detect values are parsed as integers and kept per configuration, unlike the
            // shared CRC settings.
            if (TextBoxTryParseInt(openDetectVoltageWhenOpenATextBox, out intValue)) 
            {
                input.ConfigA.VoltageWhenOpen = intValue;
            }
            if (TextBoxTryParseInt(openDetectRegisterATextBox, out intValue)) 
            {
                input.ConfigA.OpenDetectRegister = intValue;
            }
            if (TextBoxTryParseInt(openDetectVoltageWhenOpenBTextBox, out intValue)) 
            {
                input.ConfigB.VoltageWhenOpen = intValue;
            }
            if (TextBoxTryParseInt(openDetectRegisterBTextBox, out intValue)) 
            {
                input.ConfigB.OpenDetectRegister = intValue;
            }
            // The histogram DC input is stored unscaled as the differential DC level of each
            // configuration.
            if (TextBoxTryParseDouble(histogramDcInputATextBox, out value)) 
            {
                input.ConfigA.InputDifferentialDcLevel = value;
            }
            if (TextBoxTryParseDouble(histogramDcInputBTextBox, out value)) 
            {
                input.ConfigB.InputDifferentialDcLevel = value;
            }
        }

        /// <summary>
        /// Resets input by calling its own SetToDefault, and replaces defaultInput with a new
        /// UserInputs. Its two configurations are filled by separate methods, DefaultConfigA and
        /// DefaultConfigB.
        /// </summary>
        private void DefaultInputs()
        {
            input.SetToDefault();
            defaultInput = new UserInputs();
            defaultInput.ConfigA.DefaultConfigA();
            defaultInput.ConfigB.DefaultConfigB();
        }
    }
}
