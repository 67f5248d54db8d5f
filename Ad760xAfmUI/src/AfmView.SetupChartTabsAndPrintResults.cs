/*
 * Adapts the AfmView tabs to the selected configurations and writes computed results into the
 * form's controls. The Setup methods read the part, mode and input range of input.ConfigA and
 * input.ConfigB. They enable, disable or swap controls to match, and put dependent fields of input
 * back to the values in defaultInput when a feature does not apply. The CRC tab is rearranged by
 * changing absolute row heights in two table layout panels. Each CRC setup step first calls
 * ClearCrcErrorsAndResetToDefault, so any change there discards the CRC entries and their error
 * marks. PrintOutputs copies each result block of output.ConfigA and output.ConfigB into text
 * boxes and charts, scaling and formatting the numbers, and skips any block whose Valid flag is
 * false, leaving the old text in place.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.RegisterMapUi;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Decides, separately for configuration A and B, whether the open detect chart and its
        /// entry controls are usable, and swaps the chart for a full-cell notice label when they
        /// are not.
        /// </summary>
        private void SetupOpenDetectTab()
        {
            // Old time-to-error warnings are removed first, because PrintOpenDetectOutputs sets
            // them again only for configurations whose open detect result is valid.
            warningProvider.SetError(openDetectTimeToErrorATextBox, string.Empty);
            warningProvider.SetError(openDetectTimeToErrorBTextBox, string.Empty);

            // The zoom box is shared by both configurations: it starts disabled and is re-enabled
            // if either A or B qualifies, so it stays off only when neither does.
            openDetectZoomCheckBox.Enabled = false;

            // Open detect applies only to AD7606B in software mode, or to AD7606C-16/18 in
            // software mode with a single-ended bipolar (SEB) range. Every other case shows the disabled label in
            // place of the chart.
            if ((input.ConfigA.Part == "AD7606B" && input.ConfigA.Mode == "Software") || //AD7606B
                (input.ConfigA.Part == "AD7606C-16" && input.ConfigA.Mode == "Software" && input.ConfigA.InputRangeType == RangeType.SEB) || // AD7606C-16 SE bipolar range
                (input.ConfigA.Part == "AD7606C-18" && input.ConfigA.Mode == "Software" && input.ConfigA.InputRangeType == RangeType.SEB))
            {
                // The notice leaves cell (0,0) so the chart takes the cell again.
                openDetectATableLayoutPanel.Controls.Remove(openDetectDisabledALabel);
                // The Contains check keeps the chart from being added a second time when this
                // method runs again with a configuration that already qualified.
                if (!openDetectATableLayoutPanel.Contains(openDetectAChart)) openDetectATableLayoutPanel.Controls.Add(openDetectAChart, 0, 0);
                openDetectDisabledALabel.Visible = false;
                openDetectControlsATableLayoutPanel.Enabled = true;
                openDetectZoomCheckBox.Enabled = true;
            }
            else
            {

                //ad7606a/b or ad7606c-16 range=5V or ad7606c-18 range=5V or hardware mode not enabled
                if (openDetectATableLayoutPanel.Contains(openDetectAChart)) openDetectATableLayoutPanel.Controls.Remove(openDetectAChart);
                // When open detect does not apply, the label takes cell (0,0) and fills it, and
                // the entry controls are disabled so no values can be typed for A.
                openDetectDisabledALabel.Visible = true;
                openDetectControlsATableLayoutPanel.Enabled = false;
                openDetectATableLayoutPanel.Controls.Add(openDetectDisabledALabel, 0, 0);
                openDetectDisabledALabel.Dock = DockStyle.Fill;


                // The voltage-when-open and register inputs go back to their defaults, so values
                // typed while A qualified do not stay in input after A stops qualifying.
                input.ConfigA.VoltageWhenOpen = defaultInput.ConfigA.VoltageWhenOpen;
                input.ConfigA.OpenDetectRegister = defaultInput.ConfigA.OpenDetectRegister;

                // Error marks on the two hidden entry boxes are cleared, since their values were
                // just replaced and the boxes can no longer be edited.
                ClearError(openDetectVoltageWhenOpenATextBox);
                ClearError(openDetectRegisterATextBox);
            }

            // Same test as for A, applied to configuration B; each configuration is judged on its
            // own, so A can show the chart while B shows the notice.
            if ((input.ConfigB.Part == "AD7606B" && input.ConfigB.Mode == "Software") || //AD7606B
                (input.ConfigB.Part == "AD7606C-16" && input.ConfigB.Mode == "Software" && input.ConfigB.InputRangeType == RangeType.SEB) ||  //AD7606-16  
                (input.ConfigB.Part == "AD7606C-18" && input.ConfigB.Mode == "Software" && input.ConfigB.InputRangeType == RangeType.SEB))
            {
                openDetectBTableLayoutPanel.Controls.Remove(openDetectDisabledBLabel);
                if (!openDetectBTableLayoutPanel.Contains(openDetectBChart)) openDetectBTableLayoutPanel.Controls.Add(openDetectBChart, 0, 0);
                openDetectDisabledBLabel.Visible = false;
                openDetectControlsBTableLayoutPanel.Enabled = true;
                openDetectZoomCheckBox.Enabled = true;
            }
            else
            {
                //ad7606a/b or ad7606c-16 range=5V or ad7606c-18 range=5V or hardware mode not enabled
                if (openDetectBTableLayoutPanel.Contains(openDetectBChart)) openDetectBTableLayoutPanel.Controls.Remove(openDetectBChart);
                openDetectDisabledBLabel.Visible = true;
                openDetectControlsBTableLayoutPanel.Enabled = false;
                openDetectBTableLayoutPanel.Controls.Add(openDetectDisabledBLabel, 0, 0);
                openDetectDisabledBLabel.Dock = DockStyle.Fill;


                // B's open detect fields are reset here in the same way as A's, before its error
                // marks are cleared.
                input.ConfigB.VoltageWhenOpen = defaultInput.ConfigA.VoltageWhenOpen;
                input.ConfigB.OpenDetectRegister = defaultInput.ConfigA.OpenDetectRegister;

                ClearError(openDetectVoltageWhenOpenBTextBox);
                ClearError(openDetectRegisterBTextBox);

            }
        }

        /// <summary>
        /// Enables the CRC tab when at least one configuration is an AD7606B, AD7606C-16 or
        /// AD7606C-18 in software mode, and limits the part radio buttons to the parts actually in
        /// use.
        /// </summary>
        private void SetupCrcTab()
        {
            // Resetting first means every call starts from the default CRC settings of both
            // configurations, whatever was entered before.
            ClearCrcErrorsAndResetToDefault();

            // Unlike open detect, the input range plays no part here: either configuration alone
            // is enough to enable the whole tab.
            if ((input.ConfigA.Part == "AD7606B" && input.ConfigA.Mode == "Software") ||
                (input.ConfigB.Part == "AD7606B" && input.ConfigB.Mode == "Software") ||
                (input.ConfigA.Part == "AD7606C-16" && input.ConfigA.Mode == "Software") ||
                (input.ConfigB.Part == "AD7606C-16" && input.ConfigB.Mode == "Software") ||
                (input.ConfigA.Part == "AD7606C-18" && input.ConfigA.Mode == "Software") ||
                (input.ConfigB.Part == "AD7606C-18" && input.ConfigB.Mode == "Software")) //AD7606B/AD7606C
            {
                crcPartGroupBox.Enabled = true;
                crcRegisterDataGroupBox.Enabled = true;
                crcReadingAdcGroupBox.Enabled = true;
                crcInterfaceGroupBox.Enabled = true;

                if ((input.ConfigA.Part == "AD7606B" && input.ConfigA.Mode == "Software") ||
                    (input.ConfigB.Part == "AD7606B" && input.ConfigB.Mode == "Software")) //AD7606B
                {
                    crcAd7606BRadioButton.Enabled = true;
                }
                else
                {
                    // A part that neither configuration uses is disabled and also unchecked, so a
                    // stale selection cannot remain on a disabled button.
                    crcAd7606BRadioButton.Enabled = false;
                    crcAd7606BRadioButton.Checked = false;
                }

                if ((input.ConfigA.Part == "AD7606C-16" && input.ConfigA.Mode == "Software") ||
                    (input.ConfigB.Part == "AD7606C-16" && input.ConfigB.Mode == "Software")) //AD7606C-16
                {
                    crcAd7606C16RadioButton.Enabled = true;
                }
                else
                {
                    crcAd7606C16RadioButton.Enabled = false;
                    crcAd7606C16RadioButton.Checked = false;
                }

                if ((input.ConfigA.Part == "AD7606C-18" && input.ConfigA.Mode == "Software") ||
                    (input.ConfigB.Part == "AD7606C-18" && input.ConfigB.Mode == "Software")) //AD7606C-18
                {
                    crcAd7606C18RadioButton.Enabled = true;
                }
                else
                {
                    crcAd7606C18RadioButton.Enabled = false;
                    crcAd7606C18RadioButton.Checked = false;
                }

                // If the unchecking above left no part selected, the first enabled part in the
                // order B, C-16, C-18 is chosen. The outer condition guarantees at least one of
                // the three is enabled, so the final else is reached only when C-18 is the enabled
                // one. Example: A is AD7606C-18 in software mode and B is AD7606: only the C-18
                // button is enabled, so it becomes checked.
                if (!crcAd7606BRadioButton.Checked && !crcAd7606C18RadioButton.Checked && !crcAd7606C16RadioButton.Checked) //Check if no chip selection was done
                {
                    if (crcAd7606BRadioButton.Enabled) crcAd7606BRadioButton.Checked = true;
                    else if (crcAd7606C16RadioButton.Enabled) crcAd7606C16RadioButton.Checked = true;
                    else crcAd7606C18RadioButton.Checked = true;
                }

                // With AD7606B selected the 8 DOUT option is disabled; any configuration set to
                // eight lines is moved to two, and the 2 DOUT button is checked so the form
                // matches input.
                if (crcAd7606BRadioButton.Checked) //AD7606B
                {
                    crc8DoutRadioButton.Enabled = false;

                    if (input.ConfigA.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Eight)
                    {
                        input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                        crc2DoutRadioButton.Checked = true;
                    }
                    if (input.ConfigB.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Eight)
                    {
                        input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                        crc2DoutRadioButton.Checked = true;
                    }
                }
                else
                {
                    crc8DoutRadioButton.Enabled = true;
                }
            }
            else
            {
                // No configuration supports CRC, so the four group boxes are disabled and both
                // configurations keep their default CRC settings.
                crcPartGroupBox.Enabled = false;
                crcRegisterDataGroupBox.Enabled = false;
                crcReadingAdcGroupBox.Enabled = false;
                crcInterfaceGroupBox.Enabled = false;

                input.ConfigA.Crc = defaultInput.ConfigA.Crc;
                input.ConfigB.Crc = defaultInput.ConfigB.Crc;
            }

            // Runs after the part radio buttons have reached their final checked state.
            SetActiveCrc();

            return;
        }

        /// <summary>
        /// Switches the CRC tab layout between the parallel and the serial interface by setting row
        /// heights; a height of 0 hides a row, and rows not named here keep their current heights.
        /// </summary>
        private void SetupCrcTabInterface()
        {
            ClearCrcErrorsAndResetToDefault();

            if (crcParallelRadioButton.Checked)    //8-bit parallel
            {
                //Rows
                crcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0); //Crc Interface        
                crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 205); //Crc Reading Adc

                // Of the reading-ADC rows, only row 6 (80 high) stays visible in parallel mode;
                // rows 0, 3, 4 and 5 are hidden.
                crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 80);
            }
            else    //SPI or I2C
            {
                //Rows
                crcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 80); //CRC Interface
                crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 335); //CRC Reading Adc

                crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 50);
                crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 160);
                crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);

            }
        }

        /// <summary>
        /// Picks which DOUT-line row of the reading-ADC panel is shown when the serial interface is
        /// selected; with the parallel interface it only resets the CRC entries.
        /// </summary>
        private void SetupCrcTabSerial()
        {
            ClearCrcErrorsAndResetToDefault();

            if (crcSerialRadioButton.Checked)    //SPI or I2C
            {
                // Exactly one of rows 3 to 7 gets a nonzero height, and the outer reading-ADC row
                // is always that height plus 175: 270+175=445 for 8 DOUT, 160+175=335 for 4,
                // 105+175=280 for 2, and 80+175=255 otherwise. Rows 0 to 2 are not touched here
                // and sit inside those 175 units.
                if (crc8DoutRadioButton.Checked)    //8 DOUT lines CRC
                {
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[7] = new RowStyle(SizeType.Absolute, 270);

                    crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 445);     //CRC Reading Adc

                }
                else if (crc4DoutRadioButton.Checked)
                {
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 160);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[7] = new RowStyle(SizeType.Absolute, 0);

                    crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 335);    //CRC Reading Adc
                }
                else if (crc2DoutRadioButton.Checked)
                {
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 105);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[7] = new RowStyle(SizeType.Absolute, 0);

                    crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 280);    //CRC Reading Adc
                }
                else
                {
                    // When none of the 8, 4 or 2 DOUT buttons is checked, row 5 is shown at 80.
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 80);
                    crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[7] = new RowStyle(SizeType.Absolute, 0);

                    crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 255);    //CRC Reading Adc

                }
            }
        }

        /// <summary>
        /// Sets the hex digit count and format string used to display CRC values for the serial and
        /// parallel interfaces. The digit count depends on whether the CRC status is appended or
        /// replaced and on whether AD7606C-18 is the selected part.
        /// </summary>
        private void SetupCrcFormatting()
        {
            // Each format string is the X specifier padded to the matching length, so "X6" prints
            // 6 hex digits and the value 0xABCD shows as "00ABCD"; the length field and the format
            // must be kept in step when either is changed.
            if (crcStatusAppendOnRadioButton.Checked)   //Crc Status Appended On
            {
                if (!crcAd7606C18RadioButton.Checked)   //AD7606B/C
                {
                    crcSerialHexFormatting = "X6";
                    crcSerialLength = 6;
                    crcParallelHexFormatting = "X8";
                    crcParallelLength = 8;
                }
                else    //AD7606C18
                {
                    // Compared with AD7606B/C, AD7606C-18 uses one more serial digit (7 instead of
                    // 6); the parallel width stays 8.
                    crcSerialHexFormatting = "X7";
                    crcSerialLength = 7;
                    crcParallelHexFormatting = "X8";
                    crcParallelLength = 8;
                }
            }
            else    //Crc Status Replaced By
            {
                if (!crcAd7606C18RadioButton.Checked)   //AD7606B/C
                {
                    // With the status replaced, AD7606B/C uses 4 digits on both interfaces, so
                    // 0xAB shows as "00AB".
                    crcSerialHexFormatting = "X4";
                    crcSerialLength = 4;
                    crcParallelHexFormatting = "X4";
                    crcParallelLength = 4;
                }
                else    //AD7606C18
                {
                    // AD7606C-18 keeps 8 parallel digits even when the status is replaced, while
                    // its serial width drops to 5.
                    crcSerialHexFormatting = "X5";
                    crcSerialLength = 5;
                    crcParallelHexFormatting = "X8";
                    crcParallelLength = 8;
                }
            }
        }

        /// <summary>
        /// Puts both configurations' CRC settings back to defaultInput and removes the error mark
        /// from every CRC entry box: the 8, 4, 2 and 1 DOUT groups, the parallel SDO boxes and the
        /// register data box.
        /// </summary>
        private void ClearCrcErrorsAndResetToDefault()
        {
            // Both configurations are reset, so changing the part, interface or DOUT count
            // discards CRC values entered for either one.
            input.ConfigA.Crc = defaultInput.ConfigA.Crc;
            input.ConfigB.Crc = defaultInput.ConfigB.Crc;

            ClearError(crc8DoutATextBox);
            ClearError(crc8DoutBTextBox);
            ClearError(crc8DoutCTextBox);
            ClearError(crc8DoutDTextBox);
            ClearError(crc8DoutETextBox);
            ClearError(crc8DoutFTextBox);
            ClearError(crc8DoutGTextBox);
            ClearError(crc8DoutHTextBox);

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

        /// <summary>
        /// Disables the DC common-mode entry for AD7606 and AD7608 parts and resets that value for
        /// them, one configuration at a time.
        /// </summary>
        private void SetupCommonModeEntryField()
        {
            if (input.ConfigA.Part == "AD7606" || input.ConfigA.Part == "AD7608")
            {
                ainCommonModeATextBox.Enabled = false;
                // The input value goes back to the default while the box is made to show "0";
                // these are two separate assignments, so the text is not derived from the default.
                input.ConfigA.InputSignalDcCommonMode = defaultInput.ConfigA.InputSignalDcCommonMode;
                ainCommonModeATextBox.Text = "0";
                // The error mark is cleared because the box is now disabled and can no longer be
                // corrected by the user.
                ClearError(ainCommonModeATextBox); 
            }
            else
            {
                // Other parts re-enable the box but keep whatever value and text it already had.
                ainCommonModeATextBox.Enabled = true;
            }

            if (input.ConfigB.Part == "AD7606" || input.ConfigB.Part == "AD7608")
            {
                ainCommonModeBTextBox.Enabled = false;
                input.ConfigB.InputSignalDcCommonMode = defaultInput.ConfigB.InputSignalDcCommonMode;
                ainCommonModeBTextBox.Text = "0";
                ClearError(ainCommonModeBTextBox);
            }
            else
            {
                ainCommonModeBTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Refreshes every result display from output, one block after another; each Print method
        /// checks its own Valid flags, so an invalid block leaves its controls unchanged instead of
        /// blanking them.
        /// </summary>
        private void PrintOutputs()
        {
            PrintInputSignalSetup();
            PrintResolution();
            PrintGainResponseChart();
            PrintPhaseResponseChart();
            PrintBandwidth();
            PrintPhaseDelay();
            PrintSnr();
            PrintConversionTime();
            PrintIdd();
            PrintInternalSamplingFrequency();
            PrintAliasingFrequency();
            PrintRejectionAtAliasingFrequency();
            PrintOversamplingEfficiency();
            PrintGainError();
            PrintPhaseDelayRegister();
            PrintOffsetRegister();
            PrintTimeDomainChart();
            PrintStepResponseChart();
            PrintSettlingTime();
            PrintHistogram();
            PrintCrc();
            PrintTimingDiagram();
            PrintOpenDetectOutputs();
            PrintOpenDetectCharts();
        }

        /// <summary>
        /// Shows the bit count only when the resolution and SNR block is valid.
        /// </summary>
        private void PrintResolution()
        {
            if (output.ConfigA.Data.ResolutionAndSnr.Valid) resolutionATextBox.Text = output.ConfigA.Data.ResolutionAndSnr.NumberOfBits.ToString();
            if (output.ConfigB.Data.ResolutionAndSnr.Valid) resolutionBTextBox.Text = output.ConfigB.Data.ResolutionAndSnr.NumberOfBits.ToString();
        }

        private void PrintBandwidth()
        {
            // The bandwidth frequency is divided by 1000 before display, so 20000 shows as 20.
            if (output.ConfigA.Data.TransferFunction.Valid) bandwidthATextBox.Text = (output.ConfigA.Data.TransferFunction.BandwidthPoint.Item1 / 1000).ToString("0..##");
            if (output.ConfigB.Data.TransferFunction.Valid) bandwidthBTextBox.Text = (output.ConfigB.Data.TransferFunction.BandwidthPoint.Item1 / 1000).ToString("0..##");
            // The input-frequency warnings are updated even when the transfer function is not
            // valid, so a warning set by the model still appears in that case.
            SetWarning(inputFreqATextBox, output.ConfigA.Data.TransferFunction.WarningMessage);
            SetWarning(inputFreqBTextBox, output.ConfigB.Data.TransferFunction.WarningMessage);
        }

        private void PrintPhaseDelay()
        {
            // The delay is multiplied by 1E06; 0.0000025 shows as "2.5", and "0.##" keeps at most
            // two decimals.
            if (output.ConfigA.Data.TransferFunction.Valid) phaseDelayATextBox.Text = (output.ConfigA.Data.TransferFunction.TimeDelayAtInputFrequency * 1E06).ToString("0.##");
            if (output.ConfigB.Data.TransferFunction.Valid) phaseDelayBTextBox.Text = (output.ConfigB.Data.TransferFunction.TimeDelayAtInputFrequency * 1E06).ToString("0.##");
        }

        private void PrintSnr()
        {
            // The SNR is printed with at most two decimals and no extra scaling.
            if (output.ConfigA.Data.ResolutionAndSnr.Valid) snrATextBox.Text = output.ConfigA.Data.ResolutionAndSnr.Snr.ToString("0.##");
            if (output.ConfigB.Data.ResolutionAndSnr.Valid) snrBTextBox.Text = output.ConfigB.Data.ResolutionAndSnr.Snr.ToString("0.##");
        }

        private void PrintConversionTime()
        {
            // Scaled by 1E06 like the phase delay, so 0.000004 shows as "4".
            if (output.ConfigA.Data.ConversionTime.Valid) conversionTimeATextBox.Text = (output.ConfigA.Data.ConversionTime.ConversionTime * 1E06).ToString("0.##");
            if (output.ConfigB.Data.ConversionTime.Valid) conversionTimeBTextBox.Text = (output.ConfigB.Data.ConversionTime.ConversionTime * 1E06).ToString("0.##");
        }

        private void PrintIdd()
        {
            // Multiplied by 1000 before display; 0.0125 shows as "12.5".
            if (output.ConfigA.Data.Idd.Valid) iddATextBox.Text = (output.ConfigA.Data.Idd.Idd * 1000).ToString("0.##");
            if (output.ConfigB.Data.Idd.Valid) iddBTextBox.Text = (output.ConfigB.Data.Idd.Idd * 1000).ToString("0.##");
        }

        private void PrintInternalSamplingFrequency()
        {
            // Divided by 1000; 1600000 shows as "1600".
            if (output.ConfigA.Data.AntiAliasing.Valid) internalSamplingATextBox.Text = (output.ConfigA.Data.AntiAliasing.InternalSamplingFrequency / 1000).ToString("0.##");
            if (output.ConfigB.Data.AntiAliasing.Valid) internalSamplingBTextBox.Text = (output.ConfigB.Data.AntiAliasing.InternalSamplingFrequency / 1000).ToString("0.##");
        }

        private void PrintAliasingFrequency()
        {
            // Item1 of the aliasing pair is the frequency and is divided by 1000 like the sampling
            // frequency; Item2 is used by PrintRejectionAtAliasingFrequency.
            if (output.ConfigA.Data.AntiAliasing.Valid) finAliasFreqATextBox.Text = (output.ConfigA.Data.AntiAliasing.InputSignalAliasing.Item1 / 1000).ToString("0.##");
            if (output.ConfigB.Data.AntiAliasing.Valid) finAliasFreqBTextBox.Text = (output.ConfigB.Data.AntiAliasing.InputSignalAliasing.Item1 / 1000).ToString("0.##");
        }

        private void PrintRejectionAtAliasingFrequency()
        {
            // The rejection (Item2) is shown as stored, rounded to two decimals.
            if (output.ConfigA.Data.AntiAliasing.Valid) aaRejectionATextBox.Text = output.ConfigA.Data.AntiAliasing.InputSignalAliasing.Item2.ToString("0.##");
            if (output.ConfigB.Data.AntiAliasing.Valid) aaRejectionBTextBox.Text = output.ConfigB.Data.AntiAliasing.InputSignalAliasing.Item2.ToString("0.##");
        }

        private void PrintOversamplingEfficiency()
        {
            // The efficiency is multiplied by 100 and shown as a percentage, so 0.8731 becomes
            // "87.31".
            if (output.ConfigA.Data.AntiAliasing.Valid) oversamplingEfficiencyATextBox.Text = (output.ConfigA.Data.AntiAliasing.OversamplingEfficiency * 100).ToString("0.##");
            if (output.ConfigB.Data.AntiAliasing.Valid) oversamplingEfficiencyBTextBox.Text = (output.ConfigB.Data.AntiAliasing.OversamplingEfficiency * 100).ToString("0.##");
        }

        /// <summary>
        /// Shows the gain error and its register value together, both controlled by the same Valid
        /// flag.
        /// </summary>
        private void PrintGainError()
        {
            if (output.ConfigA.Data.GainError.Valid)
            {
                gainErrorResultATextBox.Text = output.ConfigA.Data.GainError.GainError.ToString("0.##");
                // "X2" pads to at least two uppercase hex digits, so 10 shows as "0x0A"; larger
                // values print more digits.
                gainErrorRegATextBox.Text = "0x" + output.ConfigA.Data.GainError.RegisterValue.ToString("X2");
            }

            if (output.ConfigB.Data.GainError.Valid)
            {
                gainErrorResultBTextBox.Text = output.ConfigB.Data.GainError.GainError.ToString("0.##");
                gainErrorRegBTextBox.Text = "0x" + output.ConfigB.Data.GainError.RegisterValue.ToString("X2");
            }
        }

        private void PrintPhaseDelayRegister()
        {
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                // The phase delay register is controlled by the transfer-function Valid flag, the
                // same flag used by PrintBandwidth and PrintPhaseDelay.
                phaseDelayRegATextBox.Text = "0x" + output.ConfigA.Data.TransferFunction.PhaseDelayRegister.ToString("X2");
            }

            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                phaseDelayRegBTextBox.Text = "0x" + output.ConfigB.Data.TransferFunction.PhaseDelayRegister.ToString("X2");
            }
        }

        private void PrintOffsetRegister()
        {
            if (output.ConfigA.Data.OffsetError.Valid)
            {
                // Only the offset register is printed here, formatted as "0x" plus at least two
                // hex digits.
                offsetErrorRegATextBox.Text = "0x" + output.ConfigA.Data.OffsetError.RegisterValue.ToString("X2");
            }

            if (output.ConfigB.Data.OffsetError.Valid)
            {
                offsetErrorRegBTextBox.Text = "0x" + output.ConfigB.Data.OffsetError.RegisterValue.ToString("X2");
            }
        }

        private void PrintSettlingTime()
        {
            // The settling time is scaled by 1E06 like the other time values in this part of the
            // form.
            if (output.ConfigA.Data.StepResponse.Valid) settlingTimeATextBox.Text = (output.ConfigA.Data.StepResponse.SettlingTime * 1E06).ToString("0.##");
            if (output.ConfigB.Data.StepResponse.Valid) settlingTimeBTextBox.Text = (output.ConfigB.Data.StepResponse.SettlingTime * 1E06).ToString("0.##");
        }

        /// <summary>
        /// Prints the time and number of conversions until open detect reports an error, and shows
        /// the model's status message as a warning icon on the time box.
        /// </summary>
        private void PrintOpenDetectOutputs()
        {
            if (output.ConfigA.Data.OpenDetect.Valid)
            {
                // Multiplied by 1000; 0.0042 shows as "4.2".
                openDetectTimeToErrorATextBox.Text = (output.ConfigA.Data.OpenDetect.TimeToError * 1000).ToString("0.##");
                openDetectNumberOfConversionsATextBox.Text = output.ConfigA.Data.OpenDetect.ConversionsToError.ToString();
                
                // A non-empty status message puts a warning icon at the left of the time box; an
                // empty or null message removes the mark, so an old warning does not stay after a
                // run that produced none.
                if (!string.IsNullOrEmpty(output.ConfigA.Data.OpenDetect.StatusMessage))
                {
                    warningProvider.SetError(openDetectTimeToErrorATextBox, output.ConfigA.Data.OpenDetect.StatusMessage);
                    warningProvider.SetIconAlignment(openDetectTimeToErrorATextBox, ErrorIconAlignment.MiddleLeft);
                }
                else ClearError(openDetectTimeToErrorATextBox);
            }

            if (output.ConfigB.Data.OpenDetect.Valid)
            {
                // Configuration B is scaled and formatted the same way as A.
                openDetectTimeToErrorBTextBox.Text = (output.ConfigB.Data.OpenDetect.TimeToError * 1000 ).ToString("0.##");
                openDetectNumberOfConversionsBTextBox.Text = output.ConfigB.Data.OpenDetect.ConversionsToError.ToString();

                if (!string.IsNullOrEmpty(output.ConfigB.Data.OpenDetect.StatusMessage))
                {
                    // For B the warning is set through SetWarning instead of calling
                    // warningProvider directly; an empty message again clears the mark.
                    SetWarning(openDetectTimeToErrorBTextBox, output.ConfigB.Data.OpenDetect.StatusMessage);
                }
                else ClearError(openDetectTimeToErrorBTextBox);
            }
        }
    }
}
