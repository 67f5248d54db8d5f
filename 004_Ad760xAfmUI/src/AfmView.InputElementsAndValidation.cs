/*
 * Moves values between the two chip configurations, ConfigA and ConfigB, and the form's controls,
 * and flags controls whose input is bad. RefreshInputElements copies the controller's input into
 * text boxes, checkboxes and radio buttons, scaling stored values for display.
 * RepopulateComboBoxes and FillComboBox bind the list choices from the output dictionaries.
 * ValidateInputs and the TextBoxTryParse helpers route their results through SetError, SetWarning
 * and ClearError, which share invalidControls and the state field, so the view reads Ready only
 * while no control is flagged. The CRC hex formats chosen during the refresh also set the limits
 * that the two GetCrc...MaxCharacters methods return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.Common.Utilities;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.Special;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region Overloads/Methods

        /// <summary>
        /// Configures the view's input elements and view elements based on the supplied inputs from the controller.
        /// This overload of RefreshInputElements is called when the view receives new inputs from the controller and
        /// the view needs to display one or more of its input elements that are not bound to comboboxes or listboxes.
        /// This method must refresh all elements on the view that are populated by the controller, including errors
        /// and warnings.
        /// </summary>
        private void RefreshInputElements()
        {
            #region Main Input Elements

            // Part names are written without a DataSource check, unlike the mode, range, ratio and
            // other list boxes below.
            partAComboBox.Text = input.ConfigA.Part;
            partBComboBox.Text = input.ConfigB.Part;
            
            // These combo texts are written only after FillComboBox has bound a data source, so
            // the text is matched against the bound keys; before the first binding the stored key
            // is simply not shown.
            if (modeAComboBox.DataSource != null)
            {
                modeAComboBox.Text = input.ConfigA.Mode;
            }

            if (modeBComboBox.DataSource != null)
            {
                modeBComboBox.Text = input.ConfigB.Mode;
            }

            if (inputRangeAComboBox.DataSource != null)
            {
                inputRangeAComboBox.Text = input.ConfigA.InputRangeKey;
            }

            if (inputRangeBComboBox.DataSource != null)
            {
                inputRangeBComboBox.Text = input.ConfigB.InputRangeKey;
            }

            // Common mode, AC amplitude and input frequency are displayed exactly as stored, with
            // no unit scaling.
            ainCommonModeATextBox.Text = (input.ConfigA.InputSignalDcCommonMode).ToString();
            ainCommonModeBTextBox.Text = (input.ConfigB.InputSignalDcCommonMode).ToString();
            
            inputSignalAcLevelATextBox.Text = (input.ConfigA.InputDifferentialAcAmplitude).ToString();
            inputSignalAcLevelBTextBox.Text = (input.ConfigB.InputDifferentialAcAmplitude).ToString();
            
            // The displayed value is the stored frequency divided by 1000, so a stored 200000
            // appears as 200.
            samplingFreqATextBox.Text = (input.ConfigA.SamplingFrequency/1000).ToString();
            samplingFreqBTextBox.Text = (input.ConfigB.SamplingFrequency/1000).ToString();
            
            inputFreqATextBox.Text = (input.ConfigA.InputFrequency).ToString();
            inputFreqBTextBox.Text = (input.ConfigB.InputFrequency).ToString();

            // The oversampling ratio boxes follow the same bound-only rule as the mode boxes.
            if (oversamplingRatioAComboBox.DataSource != null)
            {
                oversamplingRatioAComboBox.Text = input.ConfigA.OversamplingRatioKey;
            }

            if (oversamplingRatioBComboBox.DataSource != null)
            {
                oversamplingRatioBComboBox.Text = input.ConfigB.OversamplingRatioKey;
            }

            #endregion

            #region Input data conditioning

            // Pulldown resistance is shown divided by 1000, so a stored 10000 appears as 10.
            pulldownResistorATextBox.Text = (input.ConfigA.PulldownResistor / 1000).ToString();

            pulldownResistorBTextBox.Text = (input.ConfigB.PulldownResistor / 1000).ToString();

            // Filter order keys are written only once their boxes are bound, like the other list
            // boxes.
            if (rcFilterOrderAComboBox.DataSource != null)
            {
                rcFilterOrderAComboBox.Text = input.ConfigA.FilterOrderKey;
            }

            if (rcFilterOrderBComboBox.DataSource != null)
            {
                rcFilterOrderBComboBox.Text = input.ConfigB.FilterOrderKey;
            }

            // R1 and R2 use the same divide-by-1000 display as the pulldown, so a stored 47000
            // appears as 47.
            resistorR1ATextBox.Text = (input.ConfigA.ResistorR1 / 1000).ToString();

            resistorR1BTextBox.Text = (input.ConfigB.ResistorR1 / 1000).ToString();

            // Capacitances are displayed at 1e9 times their stored value, the opposite direction
            // from the resistor scaling.
            capacitorC1ATextBox.Text = (input.ConfigA.CapacitorC1 * 1e9).ToString();

            capacitorC1BTextBox.Text = (input.ConfigB.CapacitorC1 * 1e9).ToString();

            resistorR2ATextBox.Text = (input.ConfigA.ResistorR2 / 1000).ToString();

            resistorR2BTextBox.Text = (input.ConfigB.ResistorR2 / 1000).ToString();

            capacitorC2ATextBox.Text = (input.ConfigA.CapacitorC2 * 1e9).ToString();

            capacitorC2BTextBox.Text = (input.ConfigB.CapacitorC2 * 1e9).ToString();

            #endregion

            #region Calibration Inputs

            // Gain error calibration keys follow the bound-only rule.
            if (gainErrorCalAComboBox.DataSource != null)
            {
                gainErrorCalAComboBox.Text = input.ConfigA.GainErrorCalibrationKey;
            }

            if (gainErrorCalBComboBox.DataSource != null)
            {
                gainErrorCalBComboBox.Text = input.ConfigB.GainErrorCalibrationKey;
            }

            // One checkbox serves both chips. It is checked when either config enables phase delay
            // calibration, so A false with B true still checks it, while the A and B value boxes
            // stay separate.
            if ((input.ConfigA.PhaseDelayCalibration == true) || (input.ConfigB.PhaseDelayCalibration == true))
            {
                phaseDelayValueCheckBox.Checked = true;
            }
            else
            {
                phaseDelayValueCheckBox.Checked = false;
            }

            // The phase delay value is displayed at 1e6 times its stored value.
            phaseDelayValueATextBox.Text = (1e6 * input.ConfigA.PhaseDelayValue).ToString();
            phaseDelayValueBTextBox.Text = (1e6 * input.ConfigB.PhaseDelayValue).ToString();

            // This follows the same either-chip rule as phase delay: a single checkbox reflects
            // offset calibration on A or B.
            if ((input.ConfigA.OffsetErrorCalibration == true) || (input.ConfigB.OffsetErrorCalibration == true))
            {
                offsetErrorValueCheckBox.Checked = true;
            }
            else
            {
                offsetErrorValueCheckBox.Checked = false;
            }

            // The offset value is displayed at 1000 times its stored value, and OS padding below
            // is shown unscaled.
            offsetErrorValueATextBox.Text = (input.ConfigA.OffsetErrorValue * 1000).ToString();
            offsetErrorValueBTextBox.Text = (input.ConfigB.OffsetErrorValue * 1000).ToString();

            osPaddingATextBox.Text = (input.ConfigA.OsPadding).ToString();
            osPaddingBTextBox.Text = (input.ConfigB.OsPadding).ToString();

            #endregion

            #region Miscellaneous Inputs

            if (autostandbyModeAComboBox.DataSource != null)
            {
                autostandbyModeAComboBox.Text = input.ConfigA.AutostandbyModeKey;
            }

            if (autostandbyModeBComboBox.DataSource != null)
            {
                autostandbyModeBComboBox.Text = input.ConfigB.AutostandbyModeKey;
            }

            // The external clock checkbox is also shared and is checked if either config uses
            // external clock mode.
            if ((input.ConfigA.ExternalClockMode == true) || (input.ConfigB.ExternalClockMode == true))
            {
                externalClockCheckBox.Checked = true;
            }
            else
            {
                externalClockCheckBox.Checked = false;
            }

            // External clock frequencies are divided by 1000 like the sampling frequency, so a
            // stored 16000000 appears as 16000.
            externalClockATextBox.Text = (input.ConfigA.ExternalClockFrequency / 1000).ToString();
            externalClockBTextBox.Text = (input.ConfigB.ExternalClockFrequency / 1000).ToString();

            // All three frame-count boxes read ConfigA only, so ConfigB's frame-count keys are not
            // reflected here, and no DataSource check guards these writes.
            numberOfFramesTimeDomainComboBox.Text = input.ConfigA.TimeDomainNumberOfFramesKey;
            numberOfFramesStepResponseComboBox.Text = input.ConfigA.StepResponseNumberOfFramesKey;
            numberOfFramesTimingDiagramComboBox.Text = input.ConfigA.TimingDiagramNumberOfFramesKey;

            // CRC settings come from the first config whose Part equals the compared part string,
            // checking A before B. When neither matches, crc stays null and every CRC control,
            // including the hex format fields, keeps whatever it held before.
            CrcInputs crc = null;

            if (input.ConfigA.Part == "AD7606B")
            {
                crc = input.ConfigA.Crc;
            }
            else if (input.ConfigB.Part == "AD7606B")
            {
                crc = input.ConfigB.Crc;
            }

            if (crc != null)
            {
                // Both buttons of each radio pair are set explicitly, so exactly one button in the
                // group ends up checked.
                if (crc.Interface == CrcInterface.Parallel)
                {
                    crcParallelRadioButton.Checked = true;
                    crcSerialRadioButton.Checked = false;
                }
                else
                {
                    crcParallelRadioButton.Checked = false;
                    crcSerialRadioButton.Checked = true;
                }

                // Any value other than Four or Two falls through to the one-DOUT button.
                if (crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four)
                {
                    crc4DoutRadioButton.Checked = true;
                    crc2DoutRadioButton.Checked = false;
                    crc1DoutRadioButton.Checked = false;
                }
                else if (crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two)
                {
                    crc4DoutRadioButton.Checked = false;
                    crc2DoutRadioButton.Checked = true;
                    crc1DoutRadioButton.Checked = false;
                }
                else
                {
                    crc4DoutRadioButton.Checked = false;
                    crc2DoutRadioButton.Checked = false;
                    crc1DoutRadioButton.Checked = true;
                }

                // Status append chooses the widths stored in crcSerialHexFormatting and
                // crcParallelHexFormatting. GetCrcSerialMaxCharacters and
                // GetCrcParallelMaxCharacters read these later, so the input limits follow
                // whatever this branch last set.
                if (crc.StatusAppend == true)
                {
                    crcStatusAppendOnRadioButton.Checked = true;
                    crcStatusAppendOffRadioButton.Checked = false;

                    // With status append on, serial values print as 6 zero-padded hex digits and
                    // parallel values as 8, so 0x1A2B shows as 001A2B in a serial box and 00001A2B
                    // in a parallel box.
                    crcSerialHexFormatting = "X6";
                    crcParallelHexFormatting = "X8";
                }
                else
                {
                    crcStatusAppendOnRadioButton.Checked = false;
                    crcStatusAppendOffRadioButton.Checked = true;

                    // With status append off, both interfaces print 4 hex digits, so 0x1A2B shows
                    // as 1A2B.
                    crcSerialHexFormatting = "X4";
                    crcParallelHexFormatting = "X4";
                }

                if (crc.InterfaceCheck == true)
                {
                    crcInterfaceCheckOnRadioButton.Checked = true;
                    crcInterfaceCheckOffRadioButton.Checked = false;
                }
                else
                {
                    crcInterfaceCheckOnRadioButton.Checked = false;
                    crcInterfaceCheckOffRadioButton.Checked = true;
                }
                
                // All 24 serial boxes share the serial width: 8 for four DOUT lines, 8 for two and
                // 8 for one. The X format sets a minimum digit count, so a value wider than the
                // format is still printed in full.
                crc4DoutA0TextBox.Text = (crc.FourSdoA0).ToString(crcSerialHexFormatting);
                crc4DoutA1TextBox.Text = (crc.FourSdoA1).ToString(crcSerialHexFormatting);
                crc4DoutB0TextBox.Text = (crc.FourSdoB0).ToString(crcSerialHexFormatting);
                crc4DoutB1TextBox.Text = (crc.FourSdoB1).ToString(crcSerialHexFormatting);
                crc4DoutC0TextBox.Text = (crc.FourSdoC0).ToString(crcSerialHexFormatting);
                crc4DoutC1TextBox.Text = (crc.FourSdoC1).ToString(crcSerialHexFormatting);
                crc4DoutD0TextBox.Text = (crc.FourSdoD0).ToString(crcSerialHexFormatting);
                crc4DoutD1TextBox.Text = (crc.FourSdoD1).ToString(crcSerialHexFormatting);

                crc2DoutA0TextBox.Text = (crc.TwoSdoA0).ToString(crcSerialHexFormatting);
                crc2DoutA1TextBox.Text = (crc.TwoSdoA1).ToString(crcSerialHexFormatting);
                crc2DoutA2TextBox.Text = (crc.TwoSdoA2).ToString(crcSerialHexFormatting);
                crc2DoutA3TextBox.Text = (crc.TwoSdoA3).ToString(crcSerialHexFormatting);
                crc2DoutB0TextBox.Text = (crc.TwoSdoB0).ToString(crcSerialHexFormatting);
                crc2DoutB1TextBox.Text = (crc.TwoSdoB1).ToString(crcSerialHexFormatting);
                crc2DoutB2TextBox.Text = (crc.TwoSdoB2).ToString(crcSerialHexFormatting);
                crc2DoutB3TextBox.Text = (crc.TwoSdoB3).ToString(crcSerialHexFormatting);

                crc1DoutA0TextBox.Text = (crc.OneSdoA0).ToString(crcSerialHexFormatting);
                crc1DoutA1TextBox.Text = (crc.OneSdoA1).ToString(crcSerialHexFormatting);
                crc1DoutA2TextBox.Text = (crc.OneSdoA2).ToString(crcSerialHexFormatting);
                crc1DoutA3TextBox.Text = (crc.OneSdoA3).ToString(crcSerialHexFormatting);
                crc1DoutA4TextBox.Text = (crc.OneSdoA4).ToString(crcSerialHexFormatting);
                crc1DoutA5TextBox.Text = (crc.OneSdoA5).ToString(crcSerialHexFormatting);
                crc1DoutA6TextBox.Text = (crc.OneSdoA6).ToString(crcSerialHexFormatting);
                crc1DoutA7TextBox.Text = (crc.OneSdoA7).ToString(crcSerialHexFormatting);

                // The eight parallel boxes use the parallel width chosen above.
                crcParallelSdo0TextBox.Text = (crc.Parallel0).ToString(crcParallelHexFormatting);
                crcParallelSdo1TextBox.Text = (crc.Parallel1).ToString(crcParallelHexFormatting);
                crcParallelSdo2TextBox.Text = (crc.Parallel2).ToString(crcParallelHexFormatting);
                crcParallelSdo3TextBox.Text = (crc.Parallel3).ToString(crcParallelHexFormatting);
                crcParallelSdo4TextBox.Text = (crc.Parallel4).ToString(crcParallelHexFormatting);
                crcParallelSdo5TextBox.Text = (crc.Parallel5).ToString(crcParallelHexFormatting);
                crcParallelSdo6TextBox.Text = (crc.Parallel6).ToString(crcParallelHexFormatting);
                crcParallelSdo7TextBox.Text = (crc.Parallel7).ToString(crcParallelHexFormatting);

                // Register data always uses four hex digits, whatever the status append setting.
                crcRegisterDataTextBox.Text = (crc.RegisterData).ToString("X4");

                // With interface check on, all 32 serial and parallel CRC value boxes become
                // read-only; the register data box is not locked here.
                if (crc.InterfaceCheck == true)
                {
                    crc4DoutA0TextBox.ReadOnly = true;
                    crc4DoutA1TextBox.ReadOnly = true;
                    crc4DoutB0TextBox.ReadOnly = true;
                    crc4DoutB1TextBox.ReadOnly = true;
                    crc4DoutC0TextBox.ReadOnly = true;
                    crc4DoutC1TextBox.ReadOnly = true;
                    crc4DoutD0TextBox.ReadOnly = true;
                    crc4DoutD1TextBox.ReadOnly = true;
                    crc2DoutA0TextBox.ReadOnly = true;
                    crc2DoutA1TextBox.ReadOnly = true;
                    crc2DoutA2TextBox.ReadOnly = true;
                    crc2DoutA3TextBox.ReadOnly = true;
                    crc2DoutB0TextBox.ReadOnly = true;
                    crc2DoutB1TextBox.ReadOnly = true;
                    crc2DoutB2TextBox.ReadOnly = true;
                    crc2DoutB3TextBox.ReadOnly = true;
                    crc1DoutA0TextBox.ReadOnly = true;
                    crc1DoutA1TextBox.ReadOnly = true;
                    crc1DoutA2TextBox.ReadOnly = true;
                    crc1DoutA3TextBox.ReadOnly = true;
                    crc1DoutA4TextBox.ReadOnly = true;
                    crc1DoutA5TextBox.ReadOnly = true;
                    crc1DoutA6TextBox.ReadOnly = true;
                    crc1DoutA7TextBox.ReadOnly = true;
                    crcParallelSdo0TextBox.ReadOnly = true;
                    crcParallelSdo1TextBox.ReadOnly = true;
                    crcParallelSdo2TextBox.ReadOnly = true;
                    crcParallelSdo3TextBox.ReadOnly = true;
                    crcParallelSdo4TextBox.ReadOnly = true;
                    crcParallelSdo5TextBox.ReadOnly = true;
                    crcParallelSdo6TextBox.ReadOnly = true;
                    crcParallelSdo7TextBox.ReadOnly = true;
                }
                else
                {
                    // With interface check off, the same 32 boxes are made editable again, so the
                    // two branches must list the same controls.
                    crc4DoutA0TextBox.ReadOnly = false;
                    crc4DoutA1TextBox.ReadOnly = false;
                    crc4DoutB0TextBox.ReadOnly = false;
                    crc4DoutB1TextBox.ReadOnly = false;
                    crc4DoutC0TextBox.ReadOnly = false;
                    crc4DoutC1TextBox.ReadOnly = false;
                    crc4DoutD0TextBox.ReadOnly = false;
                    crc4DoutD1TextBox.ReadOnly = false;
                    crc2DoutA0TextBox.ReadOnly = false;
                    crc2DoutA1TextBox.ReadOnly = false;
                    crc2DoutA2TextBox.ReadOnly = false;
                    crc2DoutA3TextBox.ReadOnly = false;
                    crc2DoutB0TextBox.ReadOnly = false;
                    crc2DoutB1TextBox.ReadOnly = false;
                    crc2DoutB2TextBox.ReadOnly = false;
                    crc2DoutB3TextBox.ReadOnly = false;
                    crc1DoutA0TextBox.ReadOnly = false;
                    crc1DoutA1TextBox.ReadOnly = false;
                    crc1DoutA2TextBox.ReadOnly = false;
                    crc1DoutA3TextBox.ReadOnly = false;
                    crc1DoutA4TextBox.ReadOnly = false;
                    crc1DoutA5TextBox.ReadOnly = false;
                    crc1DoutA6TextBox.ReadOnly = false;
                    crc1DoutA7TextBox.ReadOnly = false;
                    crcParallelSdo0TextBox.ReadOnly = false;
                    crcParallelSdo1TextBox.ReadOnly = false;
                    crcParallelSdo2TextBox.ReadOnly = false;
                    crcParallelSdo3TextBox.ReadOnly = false;
                    crcParallelSdo4TextBox.ReadOnly = false;
                    crcParallelSdo5TextBox.ReadOnly = false;
                    crcParallelSdo6TextBox.ReadOnly = false;
                    crcParallelSdo7TextBox.ReadOnly = false;
                }
            }

            // Open Detect
            openDetectVoltageWhenOpenATextBox.Text = (input.ConfigA.VoltageWhenOpen).ToString();
            // Open detect fields for both chips are shown unscaled, and unlike the CRC block no
            // part check applies to them.
            openDetectRegisterATextBox.Text = (input.ConfigA.OpenDetectRegister).ToString();
            openDetectVoltageWhenOpenBTextBox.Text = (input.ConfigB.VoltageWhenOpen).ToString();
            openDetectRegisterBTextBox.Text = (input.ConfigB.OpenDetectRegister).ToString();

            #endregion

            #region Chip B of Dual-chip model inputs

            // Each histogram DC box shows its own config's differential DC level as stored.
            histogramDcInputATextBox.Text = (input.ConfigA.InputDifferentialDcLevel).ToString();
            histogramDcInputBTextBox.Text = (input.ConfigB.InputDifferentialDcLevel).ToString();

            #endregion
        }

        /// <summary>
        /// Refreshes comboboxes from the output setup.
        /// </summary>
        /// <remarks>2.0.00: This method has been simplified. It no longer removes the combobox's handler before repopulation.</remarks>
        private void RepopulateComboBoxes()
        {
            #region Main Dash Inputs

            // Each call rebinds one list and keeps the previous selection when its key survives.
            // RefreshInputElements relies on this binding before it writes these combo texts. Only
            // mode, input range and oversampling ratio are rebound here.
            FillComboBox(modeAComboBox, output.ConfigA.Dictionaries.Mode);
            FillComboBox(modeBComboBox, output.ConfigB.Dictionaries.Mode);
            FillComboBox(inputRangeAComboBox, output.ConfigA.Dictionaries.InputRange);
            FillComboBox(inputRangeBComboBox, output.ConfigB.Dictionaries.InputRange);
            FillComboBox(oversamplingRatioAComboBox, output.ConfigA.Dictionaries.OversamplingRatio);
            FillComboBox(oversamplingRatioBComboBox, output.ConfigB.Dictionaries.OversamplingRatio);

            #endregion
        }

        /// <summary>
        /// Fills a combobox with the entries from an input dictionary and disables the combobox if there is only one
        /// valid option in the dictionary.
        /// </summary>
        /// <param name="_comboBox">Combobox to refresh.</param>
        /// <param name="_dictionary">The Dictionary to use to populate the combobox.</param>
        private void FillComboBox(ComboBox _comboBox, Dictionary<string, double> _dictionary)
        {
            // changeSelection records whether the box was already bound. On the first fill nothing
            // is restored and the selection is left to the new binding.
            bool changeSelection = false;
            var itemToSelect = default(KeyValuePair<string, double>);

            if (_comboBox.DataSource != null)
            {
                changeSelection = true;
                // The old selection is captured before the DataSource is replaced, because
                // replacing it changes the selected item.
                itemToSelect = (KeyValuePair<string, double>)_comboBox.SelectedItem;
            }

            // Establish valid inputs
            _comboBox.DataSource = new BindingSource(_dictionary, null);
            // Items are KeyValuePair entries: the key is shown, and the double value becomes
            // SelectedValue.
            _comboBox.DisplayMember = "Key";
            _comboBox.ValueMember = "Value";

            // A dictionary with one entry or none leaves nothing to choose, so the box is
            // disabled; two or more entries enable it.
            if (_dictionary.Count > 1)
            {
                _comboBox.Enabled = true;
            }
            else
            {
                _comboBox.Enabled = false;
            }

            if (changeSelection)
            {
                // The old entry is restored only when the new dictionary still has its key.
                // Otherwise the box falls back to the first entry, so a key dropped from the list
                // resets the box to index 0.
                if (_dictionary.ContainsKey(itemToSelect.Key))
                {
                    _comboBox.SelectedItem = itemToSelect;
                }
                else
                {
                    _comboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Recursive search algorithm that searches a container recursively to determine if the target is one of its
        /// contents.
        /// </summary>
        /// <param name="_container">Tree to search for _target.</param>
        /// <param name="_target">Item to search for in the tree.</param>
        /// <returns>True if the tree _container contains the object _target. False, otherwise.</returns>
        private bool FindControlInControl(Control _container, Control _target)
        {
            #region Recursive search function to find whether the container contains the target.

            // Is the target on this level?
            if (_container.Contains(_target))
            {
                // Control.Contains counts any descendant but not the container itself, so a hit
                // ends the search at this level.
                return true;
            }

            // Otherwise call this function again, with any child containers in this container
            foreach (Control container in _container.Controls)
            {
                // Otherwise each child is searched depth-first, and the first true result returns
                // at once.
                if (FindControlInControl(container, _target))
                {
                    return true;
                }
            }

            // This is reached only when neither this level nor any child subtree held the target;
            // a control with no children returns false here.
            return false;

            #endregion
            
        }

        /// <summary>
        ///Verify the validity of the model inputs and indicate validity/invalidity onscreen.
        /// </summary>
        private void ValidateInputs()
        {
            // Each config's validation object supplies one ValidationOutputs per field, and
            // ValidateControl turns it into an error, a warning or a cleared state on the matching
            // control.
            ConfigInputValidation configAInputs = output.ConfigA.Validation;

            #region A Inputs

            ValidateControl(inputSignalAcLevelATextBox, configAInputs.InputSignalAcAmplitude);
            ValidateControl(samplingFreqATextBox, configAInputs.SamplingFrequency);
            ValidateControl(inputFreqATextBox, configAInputs.InputFrequency);
            // Combo boxes are flagged through the same path; SetError changes the text color only
            // for text boxes, so these keep their color.
            ValidateControl(oversamplingRatioAComboBox, configAInputs.OversamplingRatio);

            ValidateControl(ainCommonModeATextBox, configAInputs.InputSignalCommonMode);

            ValidateControl(pulldownResistorATextBox, configAInputs.PulldownResistor);
            ValidateControl(resistorR1ATextBox, configAInputs.ResistorR1);
            ValidateControl(capacitorC1ATextBox, configAInputs.CapacitorC1);
            ValidateControl(resistorR2ATextBox, configAInputs.ResistorR2);
            ValidateControl(capacitorC2ATextBox, configAInputs.CapacitorC2);
            
            ValidateControl(gainErrorCalAComboBox, configAInputs.GainErrorCalibration);
            
            ValidateControl(phaseDelayValueATextBox, configAInputs.PhaseDelayValue);
            ValidateControl(offsetErrorValueATextBox, configAInputs.OffsetErrorValue);
            ValidateControl(osPaddingATextBox, configAInputs.OversamplingPadding);

            ValidateControl(externalClockATextBox, configAInputs.ExternalClockFrequency);
            ValidateControl(openDetectVoltageWhenOpenATextBox, configAInputs.VoltageWhenOpen);
            ValidateControl(openDetectRegisterATextBox, configAInputs.OpenDetectRegister);

            // The histogram DC box is checked against InputSignalDcPlusLevel.
            ValidateControl(histogramDcInputATextBox, configAInputs.InputSignalDcPlusLevel);

            #endregion

            // The B inputs mirror the A list one for one against ConfigB's validation.
            ConfigInputValidation configBInputs = output.ConfigB.Validation;
 
            #region B Inputs

            ValidateControl(inputSignalAcLevelBTextBox, configBInputs.InputSignalAcAmplitude);
            ValidateControl(samplingFreqBTextBox, configBInputs.SamplingFrequency);
            ValidateControl(inputFreqBTextBox, configBInputs.InputFrequency);
            ValidateControl(oversamplingRatioBComboBox, configBInputs.OversamplingRatio);

            ValidateControl(ainCommonModeBTextBox, configBInputs.InputSignalCommonMode);

            ValidateControl(pulldownResistorBTextBox, configBInputs.PulldownResistor);
            ValidateControl(resistorR1BTextBox, configBInputs.ResistorR1);
            ValidateControl(capacitorC1BTextBox, configBInputs.CapacitorC1);
            ValidateControl(resistorR2BTextBox, configBInputs.ResistorR2);
            ValidateControl(capacitorC2BTextBox, configBInputs.CapacitorC2);

            ValidateControl(gainErrorCalBComboBox, configBInputs.GainErrorCalibration);

            ValidateControl(phaseDelayValueBTextBox, configBInputs.PhaseDelayValue);
            ValidateControl(offsetErrorValueBTextBox, configBInputs.OffsetErrorValue);
            ValidateControl(osPaddingBTextBox, configBInputs.OversamplingPadding);

            ValidateControl(externalClockBTextBox, configBInputs.ExternalClockFrequency);
            ValidateControl(openDetectVoltageWhenOpenBTextBox, configBInputs.VoltageWhenOpen);
            ValidateControl(openDetectRegisterBTextBox, configBInputs.OpenDetectRegister);

            ValidateControl(histogramDcInputBTextBox, configBInputs.InputSignalDcPlusLevel);

            #endregion

            // CRC validation uses the same part check as RefreshInputElements, A before B, but
            // falls back to ConfigA's validation when neither config matches.
            ConfigInputValidation inputs;

            if (input.ConfigA.Part == "AD7606B")
            {
                inputs = output.ConfigA.Validation;
            }
            else if (input.ConfigB.Part == "AD7606B")
            {
                inputs = output.ConfigB.Validation;
            }
            else
            {
                inputs = output.ConfigA.Validation;
            }

            if(inputs != null)
            {
                // CRC results are shown on the group labels, one per DOUT lane plus the parallel
                // and register labels, rather than on the individual value boxes.
                ValidateControl(crc4DoutALabel, inputs.Crc.Sdo4A);
                ValidateControl(crc4DoutBLabel, inputs.Crc.Sdo4B);
                ValidateControl(crc4DoutCLabel, inputs.Crc.Sdo4C);
                ValidateControl(crc4DoutDLabel, inputs.Crc.Sdo4D);

                ValidateControl(crc2DoutALabel, inputs.Crc.Sdo2A);
                ValidateControl(crc2DoutBLabel, inputs.Crc.Sdo2B);

                ValidateControl(crc1DoutALabel, inputs.Crc.Sdo1A);

                ValidateControl(crcParallelSdoLabel, inputs.Crc.Parallel);

                ValidateControl(crcRegisterDataLabel, inputs.Crc.RegisterData);

                // After the labels are set, every CRC value box has its error and warning cleared,
                // so parse errors earlier flagged on those boxes are removed each time validation
                // runs. Because ClearError recomputes state, the view can return to Ready here if
                // nothing else is flagged.
                ClearError(crc4DoutA0TextBox);
                ClearError(crc4DoutA1TextBox);
                        
                ClearError(crc4DoutB0TextBox);
                ClearError(crc4DoutB1TextBox);
                        
                ClearError(crc4DoutC0TextBox);
                ClearError(crc4DoutC1TextBox);
                        
                ClearError(crc4DoutD0TextBox);
                ClearError(crc4DoutD1TextBox);
                        
                ClearError(crc2DoutA0TextBox);
                ClearError(crc2DoutA1TextBox);
                ClearError(crc2DoutA2TextBox);
                ClearError(crc2DoutA3TextBox);
                        
                ClearError(crc2DoutB0TextBox);
                ClearError(crc2DoutB1TextBox);
                ClearError(crc2DoutB2TextBox);
                ClearError(crc2DoutB3TextBox);
                        
                ClearError(crc1DoutA0TextBox);
                ClearError(crc1DoutA1TextBox);
                ClearError(crc1DoutA2TextBox);
                ClearError(crc1DoutA3TextBox);
                ClearError(crc1DoutA4TextBox);
                ClearError(crc1DoutA5TextBox);
                ClearError(crc1DoutA6TextBox);
                ClearError(crc1DoutA7TextBox);
                        
                ClearError(crcParallelSdo0TextBox);
                ClearError(crcParallelSdo1TextBox);
                ClearError(crcParallelSdo2TextBox);
                ClearError(crcParallelSdo3TextBox);
                ClearError(crcParallelSdo4TextBox);
                ClearError(crcParallelSdo5TextBox);
                ClearError(crcParallelSdo6TextBox);
                ClearError(crcParallelSdo7TextBox);

                ClearError(crcRegisterDataTextBox);
            }
        }

        /// <summary>
        /// Try parsing a double (with decimal points). Log an error if parsing fails, or clear the error if it does not.
        /// </summary>
        /// <param name="_textBox">Textbox that contains the item to parse.</param>
        /// <param name="_output">Output value. If success, contains the item in _textBox. If failure, contains 0.</param>
        /// <returns>true if parsed, false otherwise.</returns>
        private bool TextBoxTryParseDouble(TextBox _textBox, out double _output)
        {
            // While suppressEvents is set, the box is neither parsed nor flagged, and the caller
            // gets false and 0, the same as for a failed parse.
            if (!suppressEvents)
            {
                double outputTemp = 0;

                // double.TryParse uses the current culture with float style, so "1e6" and "2.5"
                // parse, with the decimal separator set by the culture, while "" or "abc" fail.
                if (double.TryParse(_textBox.Text, out outputTemp))
                {
                    _output = outputTemp;

                    ClearError(_textBox);
                    
                    return true;
                }
                else
                {
                    // On failure the output is 0 and the box is flagged through SetError, which
                    // also marks the whole view Invalid.
                    _output = 0;

                    SetError(_textBox, "Input a numerical value! Decimal points and scientific notation (such as 1e6) are allowed.");

                    return false;
                }
            }
            else
            {
                _output = 0;

                return false;
            }
        }

        /// <summary>
        /// Try parsing a double (with decimal points). Log an error if parsing fails, or clear the error if it does not.
        /// </summary>
        /// <param name="_textBox">Textbox that contains the item to parse.</param>
        /// <param name="_output">Output value. If success, contains the item in _textBox. If failure, contains 0.</param>
        /// <param name="_padding">Padding of error icon</param>
        /// <returns>true if parsed, false otherwise.</returns>
        private bool TextBoxTryParseDouble(TextBox _textBox, out double _output, int _padding)
        {
            // This works like the two-argument overload, except that a failed parse also offsets
            // the error icon by _padding.
            if (!suppressEvents)
            {
                double outputTemp = 0;

                if (double.TryParse(_textBox.Text, out outputTemp))
                {
                    _output = outputTemp;

                    ClearError(_textBox);

                    return true;
                }
                else
                {
                    _output = 0;

                    SetError(_textBox, "Input a numerical value! Decimal points and scientific notation (such as 1e6) are allowed.", _padding);

                    return false;
                }
            }
            else
            {
                _output = 0;

                return false;
            }
        }

        /// <summary>
        /// Try parsing an integer.
        /// </summary>
        /// <param name="_textBox">Textbox that contains the item to parse.</param>
        /// <param name="_output">Output value. If success, contains the item in _textBox. If failure, contains 0.</param>
        /// <returns>true if parsed, false otherwise.</returns>
        private bool TextBoxTryParseInt(TextBox _textBox, out int _output)
        {
            if (!suppressEvents)
            {
                int outputTemp = 0;

                // int.TryParse accepts an optional sign and surrounding whitespace but rejects
                // "2.5" and "1e3", which get the integer error.
                if (int.TryParse(_textBox.Text, out outputTemp))
                {
                    _output = outputTemp;
                   
                    ClearError(_textBox);

                    return true;
                }
                else
                {
                    _output = 0;

                    SetError(_textBox, "Input an integer!");

                    return false;
                }
            }
            else
            {
                _output = 0;

                return false;
            }
        }

        /// <summary>
        /// Try parsing an hexadecimal value in integer format.
        /// </summary>
        /// <param name="_textBox">Textbox that contains the item to parse.</param>
        /// <param name="_chars">Maximum number of hex characters allowed.</param>
        /// <param name="_output">Output value. If success, contains the item in _textBox. If failure, contains 0.</param>
        /// <returns>true if parsed, false otherwise.</returns>
        private bool TextBoxTryParseHex(TextBox _textBox, int _chars, out int _output)
        {
            if (!suppressEvents)
            {
                int outputTemp = 0;

                // Length is checked before parsing, so "12345" with _chars 4 fails with the limit
                // message even though it is valid hex. Empty text passes this check but then fails
                // the parse.
                if (_textBox.Text.Length <= _chars)
                {
                    // AllowHexSpecifier accepts the digits and A-F in either case, but no "0x"
                    // prefix or sign. Eight digits with the top bit set, such as FFFFFFFF, come
                    // back as a negative int (-1).
                    if (int.TryParse(_textBox.Text, NumberStyles.AllowHexSpecifier, null, out outputTemp))
                    {
                        _output = outputTemp;

                        ClearError(_textBox);

                        return true;
                    }
                    else
                    {
                        _output = 0;

                        SetError(_textBox, AfmViewTooltips.notAHexNumber);

                        return false;
                    }
                }
                else
                {
                    _output = 0;

                    SetError(_textBox, "Maximum of " + _chars + " hex characters allowed for the current settings.");

                    return false;
                }
            }
            else
            {
                _output = 0;

                return false;
            }
        }

        /// <summary>
        /// Sets or clears certain controls based on the validation output from the AfmModel.
        /// </summary>
        /// <param name="_control">Control to update.</param>
        /// <param name="_validationOutputs">Validation output that holds the error state.</param>
        private void ValidateControl(Control _control, ValidationOutputs _validationOutputs)
        {
            // An error takes priority over a warning: if both messages are set, only the error is
            // shown, and with neither, ClearError removes both marks.
            if(!String.IsNullOrEmpty(_validationOutputs.ErrorMessage))
            {
                SetError(_control, _validationOutputs.ErrorMessage);
            }
            else if(!String.IsNullOrEmpty(_validationOutputs.WarningMessage))
            {
                SetWarning(_control, _validationOutputs.WarningMessage);
            }
            else
            {
                ClearError(_control);
            }
        }

        /// <summary>
        /// Sets or clears certain controls based on the validation output from the AfmModel.
        /// </summary>
        /// <param name="_control">Control to update.</param>
        /// <param name="_errorString">Validation error string from the model.</param>
        /// <param name="_padding">Padding of error icon</param>
        private void ValidateControl(Control _control, string _errorString, int _padding)
        {
            // This overload has no warning path, so a null or empty string always clears the
            // control.
            if (!String.IsNullOrEmpty(_errorString))
            {
                SetError(_control, _errorString, _padding);
            }
            else
            {
                ClearError(_control);
            }
        }

        /// <summary>
        /// Set an error on a particular control.
        /// </summary>
        /// <param name="_control">Control that contains the error.</param>
        /// <param name="_message">Message to attach to the control.</param>
        private void SetError(Control _control, string _message)
        {
            // The icon goes on the left of the control.
            errorProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
            errorProvider.SetError(_control, _message);

            // ForeColor changes only for text boxes, so labels and combo boxes keep their text
            // color.
            if (_control is TextBox)
            {
                _control.ForeColor = Color.Red;
            }

            // Any error makes the whole view Invalid. The control is added to invalidControls only
            // once, so repeated errors on it add no duplicates.
            state = State.Invalid;

            if (!invalidControls.Contains(_control))
            {
                invalidControls.Add(_control);
            }
        }

        /// <summary>
        /// Set a warning on a particular control.
        /// </summary>
        /// <param name="_control">Control that contains the warning.</param>
        /// <param name="_message">Message to attach to the control.</param>
        private void SetWarning(Control _control, string _message)
        {
            // Warnings use a separate provider and touch neither state nor invalidControls, so a
            // control with only a warning still counts as valid.
            warningProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
            warningProvider.SetError(_control, _message);
        }

        /// <summary>
        /// Set an error and padding on a particular control.
        /// </summary>
        /// <param name="_control">Control that contains the error.</param>
        /// <param name="_message">Message to attach to the control.</param>
        /// <param name="_padding">Padding of error icon</param>
        private void SetError(Control _control, string _message, int _padding)
        {
            errorProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
            errorProvider.SetError(_control, _message);
            // Padding is stored per control on the provider, and ClearError does not reset it.
            errorProvider.SetIconPadding(_control, _padding);

            if (_control is TextBox)
            {
                _control.ForeColor = Color.Red;
            }

            state = State.Invalid;

            if (!invalidControls.Contains(_control))
            {
                invalidControls.Add(_control);
            }
        }

        /// <summary>
        /// Clear an error on a particular control.
        /// </summary>
        /// <param name="_control">Control from which to clear the error.</param>
        private void ClearError(Control _control)
        {
            // Warnings are cleared every time. The error icon and color are reset only for
            // controls tracked in invalidControls, so an untracked control keeps its current
            // ForeColor.
            warningProvider.SetError(_control, String.Empty);

            if (invalidControls.Contains(_control))
            {
                errorProvider.SetError(_control, String.Empty);
                // Black is a fixed reset color, not the control's earlier color.
                _control.ForeColor = Color.Black;
                invalidControls.Remove(_control);
            }

            // State is recomputed from the whole list: with two flagged controls, clearing one
            // leaves Invalid and clearing the second gives Ready.
            if (invalidControls.Count == 0)
            {
                state = State.Ready;
            }
            else
            {
                state = State.Invalid;
            }
        }

        /// <summary>
        /// Calculates the maximum # of characters for the CRC Serial TextBoxes. If status bits is active, then
        /// the number of hex characters needed is 6 for RegisterData + CRC Calculation. If status bits is
        /// inactive, then it is 4 for RegisterData + CRC Calculation.
        /// </summary>
        private int GetCrcSerialMaxCharacters()
        {
            int output;

            // The serial limit follows the displayed CRC block's status append flag: 6 characters
            // when it is on, 4 when it is off. These match the X6 and X4 formats used for display.
            if (crcSerialHexFormatting == "X6")
            {
                // Any other value of crcSerialHexFormatting, such as X4 or a value not yet set by
                // a CRC refresh, gives 4.
                output = 6;
            }
            else
            {
                output = 4;
            }

            return output;
        }

        /// <summary>
        /// Calculates the maximum # of characters for the CRC Parallel TextBoxes. If status bits is active, then
        /// the number of hex characters needed is 8 for RegisterData + CRC Calculation + Status bits. If status bits
        /// is inactive, then it is 4 for RegisterData + CRC Calculation.
        /// </summary>
        private int GetCrcParallelMaxCharacters()
        {
            int output;

            // This mirrors the serial check: X8, set only when status append is on, gives 8, and
            // X4 or anything else gives 4.
            if (crcParallelHexFormatting == "X8")
            {
                output = 8;
            }
            else
            {
                output = 4;
            }

            return output;
        }

        /// <summary>
        /// Verifies whether any controls previously flagged as invalid are still enabled. If so, the view is kept in
        /// an invalid state. 
        /// </summary>
        private void RefreshListOfInvalidControls()
        {
            // Only flagged controls that are still enabled are counted, so a flagged but disabled
            // control does not by itself keep the view Invalid.
            int enabled = 0;

            foreach (Control item in invalidControls)
            {
                if (item.Enabled == true)
                {
                    enabled++;
                }
            }

            // This method can only set Invalid and never sets Ready; with zero enabled flagged
            // controls, state keeps its earlier value.
            if (enabled > 0)
            {
                state = State.Invalid;
            }
        }

        /// <summary>
        /// Disables controls that are not accessible.
        /// </summary>
        private void SetupGui()
        {
            // The setup steps run in this fixed sequence: software-mode tabs, sampling frequency
            // box, the three CRC tab steps, open detect tab, schematics, RC component boxes and
            // the common mode field.
            CheckSoftwareModeTabs();
            SetupSoftwareModeTabElements();
            SetupSamplingFrequencyTextBox();
            SetupCrcTab();
            SetupCrcTabInterface();
            SetupCrcTabSerial();
            SetupOpenDetectTab();
            SetupSchematicDiagrams();
            SetupRcComponentTextBoxes();
            SetupCommonModeEntryField();
        }

        #endregion
    }
}
