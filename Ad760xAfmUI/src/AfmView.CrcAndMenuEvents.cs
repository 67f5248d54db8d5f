/*
 * Handles the CRC tab and the menu bar of the main form. Every CRC control writes one setting into
 * both ConfigA and ConfigB, clears the error mark on its label when the entry parses, and updates
 * the button icon. Radio-button groups also redo the tab layout under suppressEvents and set the
 * state to Ready when no control is invalid. The menu handlers open data sheets, save input with
 * BinaryFormatter and restore it through UserInputsBinder, forward register-map files to
 * RegisterMapModule, and toggle the schematic row or redraw the step-response chart.
 */
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.UI.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// View class for the AD760x-Family Software Model Application.
    /// </summary>
    public partial class AfmView : Form, IAfmView
    {
        #region CRC tab

        /// <summary>
        /// The handler checks which button in the group is checked rather than looking at sender.
        /// So whichever button raised the event, the stored line count matches the group's current
        /// state.
        /// </summary>
        private void crcNumberOfDoutsRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents)
                return;

            // The buttons are tested from eight lines down to two; a group with none of those
            // checked falls through to One.
            if (this.crc8DoutRadioButton.Checked)
            {
                this.input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Eight;
                this.input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Eight;
            }
            else if (this.crc4DoutRadioButton.Checked)
            {
                this.input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Four;
                this.input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Four;
            }
            else if (this.crc2DoutRadioButton.Checked)
            {
                this.input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                this.input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
            }
            else
            {
                this.input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.One;
                this.input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.One;
            }
            // suppressEvents stays raised while the serial section is rebuilt and refilled.
            // Without it, the text boxes those calls touch would fire their own handlers part-way
            // through.
            this.suppressEvents = true;
            this.SetupCrcTabSerial();
            this.RefreshInputElements();
            this.suppressEvents = false;
            // State becomes Ready only when invalidControls is empty. When errors remain, the
            // state is left as it was.
            if (this.invalidControls.Count == 0) this.state = State.Ready;
            this.SetButtonIcon();
        }

        /// <summary>
        /// Serial is stored when crcSerialRadioButton is checked; every other case, including the
        /// parallel button, stores Parallel.
        /// </summary>
        private void crcInterfaceRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents)
                return;

            if (this.crcSerialRadioButton.Checked)
            {
                this.input.ConfigA.Crc.Interface = CrcInterface.Serial;
                this.input.ConfigB.Crc.Interface = CrcInterface.Serial;
            }
            else
            {
                this.input.ConfigA.Crc.Interface = CrcInterface.Parallel;
                this.input.ConfigB.Crc.Interface = CrcInterface.Parallel;
            }

            // The three setup calls run from the whole tab down to the serial section. Values are
            // refilled only after that, by RefreshInputElements, and unlike the line-count handler
            // this sequence runs without raising suppressEvents.
            this.SetupCrcTab();
            this.SetupCrcTabInterface();
            this.SetupCrcTabSerial();
            this.RefreshInputElements();

            if (this.invalidControls.Count == 0) this.state = State.Ready;
            this.SetButtonIcon();
        }

        /// <summary>
        /// The eight-line group has one box per letter A to H, and each box stores the matching
        /// EightSdo?0 property. Each box has its own label, whose error mark is cleared only after
        /// a successful parse under the serial limit.
        /// </summary>
        private void crc8DoutATextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.EightSdoA0 = x;
                this.input.ConfigB.Crc.EightSdoA0 = x;

                // A failed parse leaves this label alone, so any error shown for it stays visible.
                ClearError(this.crc8DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box B stores EightSdoB0 and clears crc8DoutBLabel.
        /// </summary>
        private void crc8DoutBTextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.EightSdoB0 = x;
                this.input.ConfigB.Crc.EightSdoB0 = x;

                ClearError(this.crc8DoutBLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box C stores EightSdoC0 and clears crc8DoutCLabel.
        /// </summary>
        private void crc8DoutCTextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.EightSdoC0 = x;
                this.input.ConfigB.Crc.EightSdoC0 = x;

                ClearError(this.crc8DoutCLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box D stores EightSdoD0 and clears crc8DoutDLabel.
        /// </summary>
        private void crc8DoutDTextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.EightSdoD0 = x;
                this.input.ConfigB.Crc.EightSdoD0 = x;

                ClearError(this.crc8DoutDLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box E stores EightSdoE0 and clears crc8DoutELabel.
        /// </summary>
        private void crc8DoutETextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.EightSdoE0 = x;
                this.input.ConfigB.Crc.EightSdoE0 = x;

                ClearError(this.crc8DoutELabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box F stores EightSdoF0 and clears crc8DoutFLabel.
        /// </summary>
        private void crc8DoutFTextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.EightSdoF0 = x;
                this.input.ConfigB.Crc.EightSdoF0 = x;

                ClearError(this.crc8DoutFLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box G stores EightSdoG0 and clears crc8DoutGLabel.
        /// </summary>
        private void crc8DoutGTextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.EightSdoG0 = x;
                this.input.ConfigB.Crc.EightSdoG0 = x;

                ClearError(this.crc8DoutGLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box H stores EightSdoH0, the last box of the eight-line group.
        /// </summary>
        private void crc8DoutHTextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.EightSdoH0 = x;
                this.input.ConfigB.Crc.EightSdoH0 = x;

                ClearError(this.crc8DoutHLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// The four-line group has two boxes per letter, numbered 1 and 2, which store the
        /// properties indexed 0 and 1. A1 therefore stores FourSdoA0. Both boxes of a letter share
        /// one label.
        /// </summary>
        private void crc4DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.FourSdoA0 = x;
                this.input.ConfigB.Crc.FourSdoA0 = x;

                ClearError(this.crc4DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// This box shares crc4DoutALabel with box A1, so a valid entry in either box clears that
        /// label.
        /// </summary>
        private void crc4DoutA2TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.FourSdoA1 = x;
                this.input.ConfigB.Crc.FourSdoA1 = x;

                ClearError(this.crc4DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box B1 stores FourSdoB0 and clears crc4DoutBLabel.
        /// </summary>
        private void crc4DoutB1TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.FourSdoB0 = x;
                this.input.ConfigB.Crc.FourSdoB0 = x;

                ClearError(this.crc4DoutBLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box B2 stores FourSdoB1 and clears the shared crc4DoutBLabel.
        /// </summary>
        private void crc4DoutB2TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.FourSdoB1 = x;
                this.input.ConfigB.Crc.FourSdoB1 = x;

                ClearError(this.crc4DoutBLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box C1 stores FourSdoC0 and clears crc4DoutCLabel.
        /// </summary>
        private void crc4DoutC1TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.FourSdoC0 = x;
                this.input.ConfigB.Crc.FourSdoC0 = x;

                ClearError(this.crc4DoutCLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box C2 stores FourSdoC1 and clears the shared crc4DoutCLabel.
        /// </summary>
        private void crc4DoutC2TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.FourSdoC1 = x;
                this.input.ConfigB.Crc.FourSdoC1 = x;

                ClearError(this.crc4DoutCLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box D1 stores FourSdoD0 and clears crc4DoutDLabel.
        /// </summary>
        private void crc4DoutD1TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.FourSdoD0 = x;
                this.input.ConfigB.Crc.FourSdoD0 = x;

                ClearError(this.crc4DoutDLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box D2 stores FourSdoD1 and clears the shared crc4DoutDLabel.
        /// </summary>
        private void crc4DoutD2TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.FourSdoD1 = x;
                this.input.ConfigB.Crc.FourSdoD1 = x;

                ClearError(this.crc4DoutDLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// The two-line group has four boxes per letter, numbered 1 to 4, which store TwoSdo?0 to
        /// TwoSdo?3. All four boxes of a letter clear the same label.
        /// </summary>
        private void crc2DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.TwoSdoA0 = x;
                this.input.ConfigB.Crc.TwoSdoA0 = x;

                ClearError(this.crc2DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A2 stores TwoSdoA1 and clears the shared crc2DoutALabel.
        /// </summary>
        private void crc2DoutA2TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.TwoSdoA1 = x;
                this.input.ConfigB.Crc.TwoSdoA1 = x;

                ClearError(this.crc2DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A3 stores TwoSdoA2 and clears the shared crc2DoutALabel.
        /// </summary>
        private void crc2DoutA3TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.TwoSdoA2 = x;
                this.input.ConfigB.Crc.TwoSdoA2 = x;

                ClearError(this.crc2DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A4 stores TwoSdoA3 and clears the shared crc2DoutALabel.
        /// </summary>
        private void crc2DoutA4TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.TwoSdoA3 = x;
                this.input.ConfigB.Crc.TwoSdoA3 = x;

                ClearError(this.crc2DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Boxes B1 to B4 store TwoSdoB0 to TwoSdoB3 and all clear crc2DoutBLabel.
        /// </summary>
        private void crc2DoutB1TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.TwoSdoB0 = x;
                this.input.ConfigB.Crc.TwoSdoB0 = x;

                ClearError(this.crc2DoutBLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box B2 stores TwoSdoB1.
        /// </summary>
        private void crc2DoutB2TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.TwoSdoB1 = x;
                this.input.ConfigB.Crc.TwoSdoB1 = x;

                ClearError(this.crc2DoutBLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box B3 stores TwoSdoB2.
        /// </summary>
        private void crc2DoutB3TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.TwoSdoB2 = x;
                this.input.ConfigB.Crc.TwoSdoB2 = x;

                ClearError(this.crc2DoutBLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box B4 stores TwoSdoB3.
        /// </summary>
        private void crc2DoutB4TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.TwoSdoB3 = x;
                this.input.ConfigB.Crc.TwoSdoB3 = x;

                ClearError(this.crc2DoutBLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// The one-line group has eight boxes, A1 to A8, which store OneSdoA0 to OneSdoA7. All
        /// eight share crc1DoutALabel, so a good entry in any of them clears that label.
        /// </summary>
        private void crc1DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.OneSdoA0 = x;
                this.input.ConfigB.Crc.OneSdoA0 = x;

                ClearError(this.crc1DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A2 stores OneSdoA1.
        /// </summary>
        private void crc1DoutA2TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.OneSdoA1 = x;
                this.input.ConfigB.Crc.OneSdoA1 = x;

                ClearError(this.crc1DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A3 stores OneSdoA2.
        /// </summary>
        private void crc1DoutA3TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.OneSdoA2 = x;
                this.input.ConfigB.Crc.OneSdoA2 = x;

                ClearError(this.crc1DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A4 stores OneSdoA3.
        /// </summary>
        private void crc1DoutA4TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.OneSdoA3 = x;
                this.input.ConfigB.Crc.OneSdoA3 = x;

                ClearError(this.crc1DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A5 stores OneSdoA4.
        /// </summary>
        private void crc1DoutA5TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.OneSdoA4 = x;
                this.input.ConfigB.Crc.OneSdoA4 = x;

                ClearError(this.crc1DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A6 stores OneSdoA5.
        /// </summary>
        private void crc1DoutA6TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.OneSdoA5 = x;
                this.input.ConfigB.Crc.OneSdoA5 = x;

                ClearError(this.crc1DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A7 stores OneSdoA6.
        /// </summary>
        private void crc1DoutA7TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.OneSdoA6 = x;
                this.input.ConfigB.Crc.OneSdoA6 = x;

                ClearError(this.crc1DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Box A8 stores OneSdoA7.
        /// </summary>
        private void crc1DoutA8TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.OneSdoA7 = x;
                this.input.ConfigB.Crc.OneSdoA7 = x;

                ClearError(this.crc1DoutALabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// The parallel boxes Sdo1 to Sdo8 store Parallel0 to Parallel7. They parse under
        /// GetCrcParallelMaxCharacters(), and all eight share crcParallelSdoLabel.
        /// </summary>
        private void crcParallelSdo1TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.Parallel0 = x;
                this.input.ConfigB.Crc.Parallel0 = x;

                this.ClearError(this.crcParallelSdoLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 2 stores Parallel1.
        /// </summary>
        private void crcParallelSdo2TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.Parallel1 = x;
                this.input.ConfigB.Crc.Parallel1 = x;

                this.ClearError(this.crcParallelSdoLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 3 stores Parallel2.
        /// </summary>
        private void crcParallelSdo3TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.Parallel2 = x;
                this.input.ConfigB.Crc.Parallel2 = x;

                this.ClearError(this.crcParallelSdoLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 4 stores Parallel3.
        /// </summary>
        private void crcParallelSdo4TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.Parallel3 = x;
                this.input.ConfigB.Crc.Parallel3 = x;

                this.ClearError(this.crcParallelSdoLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 5 stores Parallel4.
        /// </summary>
        private void crcParallelSdo5TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.Parallel4 = x;
                this.input.ConfigB.Crc.Parallel4 = x;

                this.ClearError(this.crcParallelSdoLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 6 stores Parallel5.
        /// </summary>
        private void crcParallelSdo6TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.Parallel5 = x;
                this.input.ConfigB.Crc.Parallel5 = x;

                this.ClearError(this.crcParallelSdoLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 7 stores Parallel6.
        /// </summary>
        private void crcParallelSdo7TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.Parallel6 = x;
                this.input.ConfigB.Crc.Parallel6 = x;

                this.ClearError(this.crcParallelSdoLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 8 stores Parallel7.
        /// </summary>
        private void crcParallelSdo8TextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            if (this.TextBoxTryParseHex((TextBox)sender, GetCrcParallelMaxCharacters(), out x))
            {
                this.input.ConfigA.Crc.Parallel7 = x;
                this.input.ConfigB.Crc.Parallel7 = x;

                this.ClearError(this.crcParallelSdoLabel);
            }

            this.SetButtonIcon();
        }

        private void crcRegisterDataTextBox_TextChanged(object sender, EventArgs e)
        {
            int x;

            // The length limit for register data comes from
            // CommonConstants.crcMaxRegisterDataCharacters, not from the serial or parallel
            // limits.
            if (this.TextBoxTryParseHex((TextBox)sender, CommonConstants.crcMaxRegisterDataCharacters, out x))
            {
                this.input.ConfigA.Crc.RegisterData = x;
                this.input.ConfigB.Crc.RegisterData = x;

                this.ClearError(this.crcRegisterDataLabel);
            }

            this.SetButtonIcon();
        }

        /// <summary>
        /// The value is read from the On button, so the events from both buttons of the pair store
        /// the same value.
        /// </summary>
        private void crcStatusAppendRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents)
                return;

            this.input.ConfigA.Crc.StatusAppend = this.crcStatusAppendOnRadioButton.Checked;
            this.input.ConfigB.Crc.StatusAppend = this.crcStatusAppendOnRadioButton.Checked;
            
            // Raising the flag around RefreshInputElements stops the refill from re-entering this
            // handler or the other CRC handlers.
            this.suppressEvents = true;
            this.RefreshInputElements();
            this.suppressEvents = false;

            if (this.invalidControls.Count == 0) this.state = State.Ready;
            this.SetButtonIcon();
        }

        private void crcInterfaceCheckRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents)
                return;

            // The On button decides the value, so both buttons of the pair store the same setting.
            this.input.ConfigA.Crc.InterfaceCheck = this.crcInterfaceCheckOnRadioButton.Checked;
            this.input.ConfigB.Crc.InterfaceCheck = this.crcInterfaceCheckOnRadioButton.Checked;
            
            this.RefreshInputElements();

            if (this.invalidControls.Count == 0) this.state = State.Ready;
            this.SetButtonIcon();
        }
        #endregion CRC tab



        #region menu items

        /// <summary>
        /// Process.Start opens the link with the system's default handler. Any exception is caught
        /// and ignored, so a failed open shows nothing to the user.
        /// </summary>
        private void ad7606ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://datasheets.example/media/en/technical-documentation/data-sheets/ad7606_7606-6_7606-4.pdf");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This opens the matching data sheet. Failures are ignored.
        /// </summary>
        private void ad7606BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://datasheets.example/media/en/technical-documentation/data-sheets/AD7606B.pdf");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This opens the matching data sheet. Failures are ignored.
        /// </summary>
        private void ad7606C_18ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://datasheets.example/media/en/technical-documentation/data-sheets/AD7606C-18.pdf");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This opens the matching data sheet. Failures are ignored.
        /// </summary>
        private void ad7606C_16ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://datasheets.example/media/en/technical-documentation/data-sheets/AD7606C-16.pdf");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This opens the matching data sheet. Failures are ignored.
        /// </summary>
        private void ad7608ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://datasheets.example/media/en/technical-documentation/data-sheets/ad7608.pdf");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This opens the matching data sheet. Failures are ignored.
        /// </summary>
        private void ad7609ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://datasheets.example/media/en/technical-documentation/data-sheets/ad7609.pdf");
            }
            catch (Exception)
            {
            }
        }

        private void saveEvaluationModelStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reading the controls first means the saved file matches what the form shows, even if
            // some handler did not store a value.
            GetUserInputs();

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "AD7606_Family_Software_Model_Saved_State.ser";
            saveFileDialog.Filter = "Serialized Object | *.ser";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file with the same name.
                using (Stream stream = File.Open(saveFileDialog.FileName, FileMode.Create))
                {
                    var binaryFormatter = new BinaryFormatter();
                    // The whole input graph, including both configurations, is written as one
                    // object. The load handler expects exactly this root type.
                    binaryFormatter.Serialize(stream, this.input);
                    stream.Close();
                }
            }
        }

        private void loadEvaluationModelStateFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Serialized Object | *.ser";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Opening, deserializing, the cast and every refresh step below all sit inside
                    // the try block, so any of them failing ends at the generic error message.
                    using (Stream stream = File.Open(openFileDialog.FileName, FileMode.Open))
                    {
                        Cursor = Cursors.WaitCursor;

                        var binaryFormatter = new BinaryFormatter();
                        // Only types that pass IsAllowed can be created. Anything else throws
                        // SerializationException and is reported by the catch block.
                        binaryFormatter.Binder = new UserInputsBinder();
                        // The cast also throws if the root object is a different allowed type.
                        var retrievedObj = (UserInputs)binaryFormatter.Deserialize(stream);
                        // The file is accepted only when its version string matches this one
                        // exactly. Otherwise input is left unchanged and a message is shown.
                        if (retrievedObj.version == "Version 2.1")
                        {
                            this.suppressEvents = true;

                            // From here on, the form's state comes from the file. The controls are
                            // first filled from it with their handlers muted.
                            this.input = retrievedObj;
                            this.RefreshInputElements();
                            // Listeners are notified after the first fill, so they see the loaded
                            // input.
                            this.RefreshModel?.Invoke(this, EventArgs.Empty);

                            // The flag is set again before combo boxes are repopulated. The lists
                            // that depend on the loaded selections are rebuilt with handlers
                            // muted, whatever the earlier calls did to the flag.
                            this.suppressEvents = true;
                            this.RepopulateComboBoxes();
                            this.RefreshInputElements();
                            // This reads the controls back into input so the object matches the
                            // repopulated lists before the model is recalculated.
                            this.GetUserInputs();
                            this.RecalculateModel?.Invoke(this, EventArgs.Empty);

                            // The flag is raised once more before SetupGui, so the layout changes
                            // it makes do not reach the handlers.
                            this.suppressEvents = true;
                            this.SetupGui();

                            this.SetButtonIcon();
                            this.ValidateInputs();

                            // Handlers are re-enabled only after validation, once the whole
                            // restore is complete.
                            this.suppressEvents = false;

                            MessageBox.Show("Configuration loaded successfully.",
                                "Load Configuration",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // The message quotes the version found in the file next to the version
                            // this code accepts.
                            MessageBox.Show("Cannot use the selected configuration!" + Environment.NewLine +
                                "The selected configuratioon was generated by an incompatible version of the software (" + retrievedObj.version + ")." + Environment.NewLine +
                                " Current version: Version 2.1",
                                "Load Configuration Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }

                        Cursor = Cursors.Default;
                    }
                }
                catch (Exception)
                {
                    // The cursor is restored here because an exception skips the reset on the
                    // normal path.
                    Cursor = Cursors.Default;

                    MessageBox.Show("Could not read selected file!" + Environment.NewLine +
                        "The selected file is either not a valid Serialized Object" + Environment.NewLine +
                        "comes from an incompatible older version of the software, or has been corrupted.",
                        "Load Configuration Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Limits the types that may be read from a saved-state file.
        /// </summary>
        private sealed class UserInputsBinder : SerializationBinder
        {
            /// <summary>
            /// BinaryFormatter calls this method for every type named in the stream. Returning a
            /// type permits it, and throwing stops the whole load.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes Type.GetType return null for a name it cannot resolve, so
                // unknown and refused types end in the same exception.
                var type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Unexpected type in saved state: " + typeName);
                return type;
            }

            /// <summary>
            /// An array is judged by its element type, and a generic type must have every argument
            /// allowed before the type itself is considered. For example, List&lt;double[]&gt;
            /// passes: double[] passes via double, and List&lt;&gt; is a generic type in
            /// System.Collections.Generic.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                // A single refused argument rejects the whole generic type. Dictionary<string,
                // Form> fails because of Form.
                if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed))
                    return false;
                // Value-like framework types are accepted directly: primitives, enums, string,
                // decimal, DateTime and TimeSpan.
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) ||
                    type == typeof(DateTime) || type == typeof(TimeSpan))
                    return true;
                // Types without a namespace get an empty string here, which fails the prefix test
                // below.
                string ns = type.Namespace ?? string.Empty;
                // Namespaces are matched by prefix without a trailing dot.
                // System.Collections.Generic types and Nullable<T> are accepted only in their
                // generic form, so Nullable<int> passes but a non-generic type from that namespace
                // does not.
                return ns.StartsWith("Ad760x.Afm") ||
                    (type.IsGenericType && (ns == "System.Collections.Generic" || type.GetGenericTypeDefinition() == typeof(Nullable<>)));
            }
        }

        private void saveRegisterMapDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form only forwards the click to RegisterMapModule; nothing in input changes
            // here.
            this.RegisterMapModule.SaveToTextFile();
        }

        private void loadRegisterMapDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loading is likewise left entirely to RegisterMapModule.
            this.RegisterMapModule.LoadFromTextFile();
        }

        private void showSchematicsMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // When the item is unchecked, row 1 of the right-side layout shrinks to a fixed height
            // of 1. When it is checked, the row returns to AutoSize and takes the height of its
            // content.
            if (!this.showSchematicsMenuItem.Checked)   
                this.evalModelRightSideTLP.RowStyles[1] = new RowStyle(SizeType.Absolute, 1);
            else
                this.evalModelRightSideTLP.RowStyles[1] = new RowStyle(SizeType.AutoSize);
        }

        private void sameAxisStepResponseCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            // The chart is redrawn only for user changes, not while the form is setting controls
            // itself.
            if (this.suppressEvents)
                return;

            this.PrintStepResponseChart();
        }
        #endregion menu items

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates whether to dispose.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the explicit dispose path, when disposing
            // is true. The base class then cleans up the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
