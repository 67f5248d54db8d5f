/*
 * Keeps the input screen's controls and the model input in step with each configuration's part,
 * mode and filter order, and writes computed results into the output text boxes. Most Setup
 * methods handle configuration A and configuration B side by side: they enable or disable controls
 * and, where a feature no longer applies, copy the matching value from defaultInput back into
 * input and clear the error shown on the affected text boxes, so stale entries and messages do not
 * carry into the next calculation. The CRC setup methods share ClearCrcErrorsAndResetToDefault and
 * resize table rows so only the fields for the selected interface are visible. PrintOutputs runs
 * the Print methods in a fixed sequence, and each Print method shown writes a value only when its
 * output block is marked Valid, so a text box otherwise keeps its earlier contents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Reads the filter order key from each configuration's combo box and enables only the R
        /// and C fields that order uses: key "0" disables all four, "1" enables R1 and C1 only, and
        /// any other key enables all four. Fields that become disabled also get their model values
        /// reset from defaultInput and their errors cleared, so an entry the user can no longer
        /// edit cannot affect a later calculation. The casts require SelectedItem to be a
        /// KeyValuePair&lt;string, double&gt;; unboxing a null item throws.
        /// </summary>
        private void SetupRcComponentTextBoxes()
        {
            //Disables R1, C1, R2, or C2 text boxes on the input screen

            if (((KeyValuePair<string, double>)rcFilterOrderAComboBox.SelectedItem).Key == "0")
            {
                resistorR1ATextBox.Enabled = false;
                capacitorC1ATextBox.Enabled = false;
                resistorR2ATextBox.Enabled = false;
                capacitorC2ATextBox.Enabled = false;

                // All four values are reset because the disabled boxes no longer let the user
                // correct them; configuration A falls back to its defaults.
                input.ConfigA.ResistorR1 = defaultInput.ConfigA.ResistorR1;
                input.ConfigA.CapacitorC1 = defaultInput.ConfigA.CapacitorC1;
                input.ConfigA.ResistorR2 = defaultInput.ConfigA.ResistorR2;
                input.ConfigA.CapacitorC2 = defaultInput.ConfigA.CapacitorC2;

                // Errors are cleared only on the boxes just disabled, since a disabled box would
                // otherwise keep showing a message the user cannot act on.
                ClearError(resistorR1ATextBox);
                ClearError(capacitorC1ATextBox);
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            else if (((KeyValuePair<string, double>)rcFilterOrderAComboBox.SelectedItem).Key == "1")
            {
                resistorR1ATextBox.Enabled = true;
                capacitorC1ATextBox.Enabled = true;
                resistorR2ATextBox.Enabled = false;
                capacitorC2ATextBox.Enabled = false;

                // Only R2 and C2 are reset here; R1 and C1 keep the user's entries because their
                // boxes stay enabled.
                input.ConfigA.ResistorR2 = defaultInput.ConfigA.ResistorR2;
                input.ConfigA.CapacitorC2 = defaultInput.ConfigA.CapacitorC2;

                // Clearing these two errors matters when the order drops from a higher key to "1"
                // while R2 or C2 held an invalid entry.
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            else
            {
                // Any key other than "0" or "1" lands here and enables all four boxes; no model
                // values are changed in this branch, and no errors are cleared.
                resistorR1ATextBox.Enabled = true;
                capacitorC1ATextBox.Enabled = true;
                resistorR2ATextBox.Enabled = true;
                capacitorC2ATextBox.Enabled = true;
            }

            // Configuration B applies the same three-way rule to its own combo box, boxes and
            // model values, independent of what A selected.
            if (((KeyValuePair<string, double>)rcFilterOrderBComboBox.SelectedItem).Key == "0")
            {
                resistorR1BTextBox.Enabled = false;
                capacitorC1BTextBox.Enabled = false;
                resistorR2BTextBox.Enabled = false;
                capacitorC2BTextBox.Enabled = false;

                input.ConfigB.ResistorR1 = defaultInput.ConfigB.ResistorR1;
                input.ConfigB.CapacitorC1 = defaultInput.ConfigB.CapacitorC1;
                input.ConfigB.ResistorR2 = defaultInput.ConfigB.ResistorR2;
                input.ConfigB.CapacitorC2 = defaultInput.ConfigB.CapacitorC2;

                ClearError(resistorR1BTextBox);
                ClearError(capacitorC1BTextBox);
                ClearError(resistorR2BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            else if (((KeyValuePair<string, double>)rcFilterOrderBComboBox.SelectedItem).Key == "1")
            {
                resistorR1BTextBox.Enabled = true;
                capacitorC1BTextBox.Enabled = true;
                resistorR2BTextBox.Enabled = false;
                capacitorC2BTextBox.Enabled = false;

                input.ConfigB.ResistorR2 = defaultInput.ConfigB.ResistorR2;
                input.ConfigB.CapacitorC2 = defaultInput.ConfigB.CapacitorC2;

                ClearError(resistorR2BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            else
            {
                resistorR1BTextBox.Enabled = true;
                capacitorC1BTextBox.Enabled = true;
                resistorR2BTextBox.Enabled = true;
                capacitorC2BTextBox.Enabled = true;
            }
        }

        //Changes Input Screen schematic diagrams
        private void SetupSchematicDiagrams()
        {
            //Config A schematic setups

            if (input.ConfigA.PulldownResistor == 0)
            {
                // The image for configuration A depends on three things: whether PulldownResistor
                // is exactly zero (which selects the NoRPD images), the filter order key "0", "1"
                // or "2", and the part string. It reads FilterOrderKey from input, not from the
                // combo box, so input must already hold the current selection when this runs. If
                // the key or part matches none of the listed strings, no branch runs and the
                // picture box keeps its previous image.
                if (input.ConfigA.FilterOrderKey == "0")
                {
                    // Part strings are compared with exact, case-sensitive equality, so a part
                    // value with different casing or extra spaces matches nothing.
                    if (input.ConfigA.Part == "AD7606B")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7606BNoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7606")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7606NoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7608")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7608NoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7609")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7609NoRPD;
                    }
                }
                else if (input.ConfigA.FilterOrderKey == "1")
                {
                    if (input.ConfigA.Part == "AD7606B")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7606B1stOrderNoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7606")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76061stOrderNoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7608")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76081stOrderNoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7609")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76091stOrderNoRPD;
                    }
                }
                else if (input.ConfigA.FilterOrderKey == "2")
                {
                    if (input.ConfigA.Part == "AD7606B")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7606B2ndOrderNoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7606")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76062ndOrderNoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7608")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76082ndOrderNoRPD;
                    }
                    else if (input.ConfigA.Part == "AD7609")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76092ndOrderNoRPD;
                    }
                }
            }
            else
            {
                // Any non-zero PulldownResistor, including a negative value, selects the images
                // without the NoRPD suffix.
                if (input.ConfigA.FilterOrderKey == "0")
                {
                    if (input.ConfigA.Part == "AD7606B")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7606B;
                    }
                    else if (input.ConfigA.Part == "AD7606")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7606;
                    }
                    else if (input.ConfigA.Part == "AD7608")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7608;
                    }
                    else if (input.ConfigA.Part == "AD7609")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7609;
                    }
                }
                else if (input.ConfigA.FilterOrderKey == "1")
                {
                    if (input.ConfigA.Part == "AD7606B")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7606B1stOrder;
                    }
                    else if (input.ConfigA.Part == "AD7606")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76061stOrder;
                    }
                    else if (input.ConfigA.Part == "AD7608")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76081stOrder;
                    }
                    else if (input.ConfigA.Part == "AD7609")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76091stOrder;
                    }
                }
                else if (input.ConfigA.FilterOrderKey == "2")
                {
                    if (input.ConfigA.Part == "AD7606B")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD7606B2ndOrder;
                    }
                    else if (input.ConfigA.Part == "AD7606")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76062ndOrder;
                    }
                    else if (input.ConfigA.Part == "AD7608")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76082ndOrder;
                    }
                    else if (input.ConfigA.Part == "AD7609")
                    {
                        schematicAPictureBox.Image = Properties.Resources.AD76092ndOrder;
                    }
                }
            }


            //Config B schematic setups

            if (input.ConfigB.PulldownResistor == 0)
            {
                // Configuration B runs the same lookup on input.ConfigB and writes
                // schematicBPictureBox, so the two diagrams can show different parts and orders.
                if (input.ConfigB.FilterOrderKey == "0")
                {
                    if (input.ConfigB.Part == "AD7606B")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7606BNoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7606")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7606NoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7608")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7608NoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7609")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7609NoRPD;
                    }
                }
                else if (input.ConfigB.FilterOrderKey == "1")
                {
                    if (input.ConfigB.Part == "AD7606B")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7606B1stOrderNoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7606")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76061stOrderNoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7608")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76081stOrderNoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7609")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76091stOrderNoRPD;
                    }
                }
                else if (input.ConfigB.FilterOrderKey == "2")
                {
                    if (input.ConfigB.Part == "AD7606B")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7606B2ndOrderNoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7606")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76062ndOrderNoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7608")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76082ndOrderNoRPD;
                    }
                    else if (input.ConfigB.Part == "AD7609")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76092ndOrderNoRPD;
                    }
                }
            }
            else
            {
                if (input.ConfigB.FilterOrderKey == "0")
                {
                    if (input.ConfigB.Part == "AD7606B")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7606B;
                    }
                    else if (input.ConfigB.Part == "AD7606")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7606;
                    }
                    else if (input.ConfigB.Part == "AD7608")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7608;
                    }
                    else if (input.ConfigB.Part == "AD7609")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7609;
                    }
                }
                else if (input.ConfigB.FilterOrderKey == "1")
                {
                    if (input.ConfigB.Part == "AD7606B")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7606B1stOrder;
                    }
                    else if (input.ConfigB.Part == "AD7606")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76061stOrder;
                    }
                    else if (input.ConfigB.Part == "AD7608")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76081stOrder;
                    }
                    else if (input.ConfigB.Part == "AD7609")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76091stOrder;
                    }
                }
                else if (input.ConfigB.FilterOrderKey == "2")
                {
                    if (input.ConfigB.Part == "AD7606B")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD7606B2ndOrder;
                    }
                    else if (input.ConfigB.Part == "AD7606")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76062ndOrder;
                    }
                    else if (input.ConfigB.Part == "AD7608")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76082ndOrder;
                    }
                    else if (input.ConfigB.Part == "AD7609")
                    {
                        schematicBPictureBox.Image = Properties.Resources.AD76092ndOrder;
                    }
                }
            }
        }

        /// <summary>
        /// Open-detect applies to a configuration only when its Part equals the one part string
        /// tested and its Mode is "Software"; A and B are decided separately, each swapping its
        /// chart for a disabled message when it does not qualify.
        /// </summary>
        private void SetupOpenDetectTab()
        {
            //Clear error and then determine relevant warnings

            warningProvider.SetError(openDetectTimeToErrorATextBox, string.Empty);
            // Both warning icons are cleared first, so a warning from an earlier setup does not
            // remain after the configuration changes.
            warningProvider.SetError(openDetectTimeToErrorBTextBox, string.Empty);
            // The zoom check box starts disabled and is re-enabled by either qualifying
            // configuration, so it stays usable when only one of A or B supports open-detect.
            openDetectZoomCheckBox.Enabled = false;

            if (input.ConfigA.Part == "AD7606B" && input.ConfigA.Mode == "Software")
            {
                // The Contains check keeps the chart from being added a second time when this runs
                // repeatedly with the feature still enabled.
                if (!openDetectATableLayoutPanel.Contains(openDetectAChart))
                {
                    openDetectATableLayoutPanel.Controls.Add(openDetectAChart, 0, 0);
                }

                // The disabled label is hidden here rather than removed from the panel.
                openDetectDisabledALabel.Visible = false;
                openDetectControlsATableLayoutPanel.Enabled = true;
                openDetectZoomCheckBox.Enabled = true;
            }
            else
            {
                if (openDetectATableLayoutPanel.Contains(openDetectAChart))
                {
                    // The chart is removed only if present, so calling this repeatedly with the
                    // feature off does not fail.
                    openDetectATableLayoutPanel.Controls.Remove(openDetectAChart);
                }

                openDetectDisabledALabel.Visible = true;
                openDetectControlsATableLayoutPanel.Enabled = false;
                openDetectATableLayoutPanel.Controls.Add(openDetectDisabledALabel, 0, 0);
                // Fill docking makes the message cover the whole cell the chart vacated.
                openDetectDisabledALabel.Dock = DockStyle.Fill;

                // Open-detect inputs for A return to defaults and their errors are cleared, since
                // the controls that edit them are now disabled.
                input.ConfigA.VoltageWhenOpen = defaultInput.ConfigA.VoltageWhenOpen;
                input.ConfigA.OpenDetectRegister = defaultInput.ConfigA.OpenDetectRegister;

                ClearError(openDetectVoltageWhenOpenATextBox);
                ClearError(openDetectRegisterATextBox);
            }

            if (input.ConfigB.Part == "AD7606B" && input.ConfigB.Mode == "Software")
            {
                if (!openDetectBTableLayoutPanel.Contains(openDetectBChart))
                {
                    openDetectBTableLayoutPanel.Controls.Add(openDetectBChart, 0, 0);
                }

                openDetectDisabledBLabel.Visible = false;
                openDetectControlsBTableLayoutPanel.Enabled = true;
                openDetectZoomCheckBox.Enabled = true;
            }
            else
            {
                if (openDetectBTableLayoutPanel.Contains(openDetectBChart))
                {
                    openDetectBTableLayoutPanel.Controls.Remove(openDetectBChart);
                }

                openDetectDisabledBLabel.Visible = true;
                openDetectControlsBTableLayoutPanel.Enabled = false;
                openDetectBTableLayoutPanel.Controls.Add(openDetectDisabledBLabel, 0, 0);
                openDetectDisabledBLabel.Dock = DockStyle.Fill;

                // When B does not qualify, its open-detect values are overwritten from
                // defaultInput and its two errors are cleared, as for A.
                input.ConfigB.VoltageWhenOpen = defaultInput.ConfigA.VoltageWhenOpen;
                input.ConfigB.OpenDetectRegister = defaultInput.ConfigA.OpenDetectRegister;

                ClearError(openDetectVoltageWhenOpenBTextBox);
                ClearError(openDetectRegisterBTextBox);
            }
        }

        /// <summary>
        /// Unlike open-detect, the CRC group boxes are shared by both configurations: they are
        /// enabled if either qualifies with the tested part in "Software" mode, and disabled only
        /// when neither does.
        /// </summary>
        private void SetupCrcTab()
        {
            // Every call begins by resetting both configurations' Crc and clearing all CRC field
            // errors, so changing part or mode discards earlier CRC entries even when the tab
            // stays enabled.
            ClearCrcErrorsAndResetToDefault();

            if ((input.ConfigA.Part == "AD7606B" && input.ConfigA.Mode == "Software") ||
                 (input.ConfigB.Part == "AD7606B" && input.ConfigB.Mode == "Software"))
            {
                crcRegisterDataGroupBox.Enabled = true;
                crcReadingAdcGroupBox.Enabled = true;
                crcInterfaceGroupBox.Enabled = true;
            }
            else
            {
                crcRegisterDataGroupBox.Enabled = false;
                crcReadingAdcGroupBox.Enabled = false;
                crcInterfaceGroupBox.Enabled = false;

                // These two assignments repeat the reset already done at the start of this method.
                input.ConfigA.Crc = defaultInput.ConfigA.Crc;
                input.ConfigB.Crc = defaultInput.ConfigB.Crc;
            }
        }

        /// <summary>
        /// Switches the CRC tab between the parallel and serial layouts by setting absolute row
        /// heights; a height of 0 hides a row without removing its controls. Both branches index
        /// fixed rows, so crcTableLayoutPanel needs at least four row styles and
        /// crcReadingAdcTableLayoutPanel at least seven, or the indexer throws.
        /// </summary>
        private void SetupCrcTabInterface()
        {
            ClearCrcErrorsAndResetToDefault();

            if (crcParallelRadioButton.Checked)
            {
                // Parallel collapses outer row 3 and sets row 2 to 205; inside, only row 6 stays
                // visible at 80. The 205 follows from the serial sizes: serial shows rows 0 and 3
                // at 50 + 160 = 210 under an outer 335, parallel shows 80, and 335 − (210 − 80) =
                // 205.
                crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                crcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 205);

                crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 80);
            }
            else
            {
                // Serial opens outer row 3 to 80 and sets row 2 to 335; inside, row 0 gets 50 and
                // row 3 gets 160, the same sizes SetupCrcTabSerial uses for crc4DoutRadioButton.
                // This method sets row 3 regardless of which DOUT button is checked.
                crcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 80);
                crcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 335);

                crcReadingAdcTableLayoutPanel.RowStyles[0] = new RowStyle(SizeType.Absolute, 50);
                crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 160);
                crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
            }
        }

        /// <summary>
        /// Chooses which of rows 3, 4 or 5 in the reading-ADC panel is visible from the DOUT radio
        /// buttons and sizes outer row 2 to fit. The layout changes only while crcSerialRadioButton
        /// is checked, but the CRC reset at the top runs on every call.
        /// </summary>
        private void SetupCrcTabSerial()
        {
            ClearCrcErrorsAndResetToDefault();

            if (crcSerialRadioButton.Checked)
            {
                // crc4DoutRadioButton shows row 3 at 160 with outer row 2 at 335; each other
                // branch shrinks the outer row by the same amount its visible row is smaller than
                // 160: 160 − 105 = 55 = 335 − 280, and 160 − 80 = 80 = 335 − 255.
                if (crc4DoutRadioButton.Checked)
                {
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 160);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                    crcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 335);
                }
                else if (crc2DoutRadioButton.Checked)
                {
                    // Row 3 is collapsed here so the two-DOUT fields in row 4 take its place.
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 105);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                    crcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 280);
                }
                else
                {
                    // Reached when neither crc4DoutRadioButton nor crc2DoutRadioButton is checked;
                    // row 5 is shown at 80.
                    crcReadingAdcTableLayoutPanel.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                    crcReadingAdcTableLayoutPanel.RowStyles[5] = new RowStyle(SizeType.Absolute, 80);
                    crcReadingAdcTableLayoutPanel.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                    crcTableLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 255);
                }
            }
        }

        /// <summary>
        /// Restores both configurations' Crc from defaultInput and clears the error on all 33 CRC
        /// text boxes, including those in rows currently collapsed to height 0, so a hidden field
        /// cannot keep an error from a layout the user has left.
        /// </summary>
        private void ClearCrcErrorsAndResetToDefault()
        {
            input.ConfigA.Crc = defaultInput.ConfigA.Crc;
            input.ConfigB.Crc = defaultInput.ConfigB.Crc;

            // The crc4Dout group: eight boxes, A0/A1 through D0/D1.
            ClearError(crc4DoutA0TextBox);
            ClearError(crc4DoutA1TextBox);
            ClearError(crc4DoutB0TextBox);
            ClearError(crc4DoutB1TextBox);
            ClearError(crc4DoutC0TextBox);
            ClearError(crc4DoutC1TextBox);
            ClearError(crc4DoutD0TextBox);
            ClearError(crc4DoutD1TextBox);

            // The crc2Dout group: A0 to A3 and B0 to B3.
            ClearError(crc2DoutA0TextBox);
            ClearError(crc2DoutA1TextBox);
            ClearError(crc2DoutA2TextBox);
            ClearError(crc2DoutA3TextBox);
            ClearError(crc2DoutB0TextBox);
            ClearError(crc2DoutB1TextBox);
            ClearError(crc2DoutB2TextBox);
            ClearError(crc2DoutB3TextBox);

            // The crc1Dout group: A0 to A7.
            ClearError(crc1DoutA0TextBox);
            ClearError(crc1DoutA1TextBox);
            ClearError(crc1DoutA2TextBox);
            ClearError(crc1DoutA3TextBox);
            ClearError(crc1DoutA4TextBox);
            ClearError(crc1DoutA5TextBox);
            ClearError(crc1DoutA6TextBox);
            ClearError(crc1DoutA7TextBox);

            // The parallel SDO0 to SDO7 boxes, followed by the register data box.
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
        /// For the two part strings tested, the common-mode box is disabled, the model value is
        /// reset from defaultInput and the box text is set to "0"; for any other part the box is
        /// enabled and neither text nor value is changed.
        /// </summary>
        private void SetupCommonModeEntryField()
        {
            if (input.ConfigA.Part == "AD7606" || input.ConfigA.Part == "AD7608")
            {
                ainCommonModeATextBox.Enabled = false;

                input.ConfigA.InputSignalDcCommonMode = defaultInput.ConfigA.InputSignalDcCommonMode;
                // The text is set to the literal "0", not formatted from the default value.
                ainCommonModeATextBox.Text = "0";

                ClearError(ainCommonModeATextBox);
            }
            else
            {
                // Enabling does not restore earlier text, so the box still shows "0" if it was set
                // while the box was disabled.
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
        /// Refreshes every output display after a calculation by calling each Print method once in
        /// a fixed sequence; the Print methods read the output field, so it must already hold the
        /// new results.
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
        /// Writes the bit count for each configuration only when ResolutionAndSnr is Valid; an
        /// invalid result leaves the previous text in place rather than clearing it.
        /// </summary>
        private void PrintResolution()
        {
            if (output.ConfigA.Data.ResolutionAndSnr.Valid)
            {
                resolutionATextBox.Text = output.ConfigA.Data.ResolutionAndSnr.NumberOfBits.ToString();
            }

            if (output.ConfigB.Data.ResolutionAndSnr.Valid)
            {
                resolutionBTextBox.Text = output.ConfigB.Data.ResolutionAndSnr.NumberOfBits.ToString();
            }
        }
        
        /// <summary>
        /// BandwidthPoint.Item1 is divided by 1000 before formatting, so 22000 becomes 22.
        /// </summary>
        private void PrintBandwidth()
        {
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                bandwidthATextBox.Text = (output.ConfigA.Data.TransferFunction.BandwidthPoint.Item1 / 1000).ToString("0..##");
            }

            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                bandwidthBTextBox.Text = (output.ConfigB.Data.TransferFunction.BandwidthPoint.Item1 / 1000).ToString("0..##");
            }

            // Warnings are set whether or not the transfer function is valid, and they attach to
            // the input-frequency boxes rather than the bandwidth boxes.
            SetWarning(inputFreqATextBox, output.ConfigA.Data.TransferFunction.WarningMessage);
            SetWarning(inputFreqBTextBox, output.ConfigB.Data.TransferFunction.WarningMessage);
        }

        /// <summary>
        /// TimeDelayAtInputFrequency is multiplied by 1E6 and shown with up to two decimals; for
        /// example 0.0000125 gives 12.5.
        /// </summary>
        private void PrintPhaseDelay()
        {
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                phaseDelayATextBox.Text = (output.ConfigA.Data.TransferFunction.TimeDelayAtInputFrequency * 1E6).ToString("0.##");
            }

            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                phaseDelayBTextBox.Text = (output.ConfigB.Data.TransferFunction.TimeDelayAtInputFrequency * 1E6).ToString("0.##");
            }
        }

        /// <summary>
        /// Uses the same Valid flag as PrintResolution, so resolution and SNR update together or
        /// not at all.
        /// </summary>
        private void PrintSnr()
        {
            if (output.ConfigA.Data.ResolutionAndSnr.Valid)
            {
                snrATextBox.Text = output.ConfigA.Data.ResolutionAndSnr.Snr.ToString("0.##");
            }

            if (output.ConfigB.Data.ResolutionAndSnr.Valid)
            {
                snrBTextBox.Text = output.ConfigB.Data.ResolutionAndSnr.Snr.ToString("0.##");
            }
        }

        /// <summary>
        /// ConversionTime is scaled by 1E6; 0.000004 displays as 4 because the "0.##" format drops
        /// trailing zeros.
        /// </summary>
        private void PrintConversionTime()
        {
            if (output.ConfigA.Data.ConversionTime.Valid)
            {
                conversionTimeATextBox.Text = (output.ConfigA.Data.ConversionTime.ConversionTime * 1E6).ToString("0.##");
            }

            if (output.ConfigB.Data.ConversionTime.Valid)
            {
                conversionTimeBTextBox.Text = (output.ConfigB.Data.ConversionTime.ConversionTime * 1E6).ToString("0.##");
            }
        }

        /// <summary>
        /// Idd is scaled by 1000, so 0.0215 shows as 21.5.
        /// </summary>
        private void PrintIdd()
        {
            if (output.ConfigA.Data.Idd.Valid)
            {
                iddATextBox.Text = (output.ConfigA.Data.Idd.Idd * 1000).ToString("0.##");
            }

            if (output.ConfigB.Data.Idd.Valid)
            {
                iddBTextBox.Text = (output.ConfigB.Data.Idd.Idd * 1000).ToString("0.##");
            }
        }

        /// <summary>
        /// InternalSamplingFrequency is divided by 1000, so 800000 shows as 800.
        /// </summary>
        private void PrintInternalSamplingFrequency()
        {
            if (output.ConfigA.Data.AntiAliasing.Valid)
            {
                internalSamplingATextBox.Text = (output.ConfigA.Data.AntiAliasing.InternalSamplingFrequency / 1000).ToString("0.##");
            }

            if (output.ConfigB.Data.AntiAliasing.Valid)
            {
                internalSamplingBTextBox.Text = (output.ConfigB.Data.AntiAliasing.InternalSamplingFrequency / 1000).ToString("0.##");
            }
        }

        /// <summary>
        /// Item1 of InputSignalAliasing is divided by 1000 before display, so 195500 becomes 195.5.
        /// </summary>
        private void PrintAliasingFrequency()
        {
            if (output.ConfigA.Data.AntiAliasing.Valid)
            {
                finAliasFreqATextBox.Text = (output.ConfigA.Data.AntiAliasing.InputSignalAliasing.Item1 / 1000).ToString("0.##");
            }

            if (output.ConfigB.Data.AntiAliasing.Valid)
            {
                finAliasFreqBTextBox.Text = (output.ConfigB.Data.AntiAliasing.InputSignalAliasing.Item1 / 1000).ToString("0.##");
            }
        }

        /// <summary>
        /// Item2 of the same tuple is shown unscaled with up to two decimals, e.g. -40.256 becomes
        /// -40.26; this and the two methods above share one AntiAliasing Valid flag, so all three
        /// update together.
        /// </summary>
        private void PrintRejectionAtAliasingFrequency()
        {
            if (output.ConfigA.Data.AntiAliasing.Valid)
            {
                aaRejectionATextBox.Text = output.ConfigA.Data.AntiAliasing.InputSignalAliasing.Item2.ToString("0.##");
            }

            if (output.ConfigB.Data.AntiAliasing.Valid)
            {
                aaRejectionBTextBox.Text = output.ConfigB.Data.AntiAliasing.InputSignalAliasing.Item2.ToString("0.##");
            }

        }
    }
}
