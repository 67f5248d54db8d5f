/*
 * Keeps the CRC settings in the shared input object in step with the CRC tab's text boxes and
 * radio buttons, opens data sheets from the help menu, and saves or restores the whole input
 * object as a binary file. Each CRC handler reads or parses its control, writes the same value
 * into both ConfigA and ConfigB, and then calls SetButtonIcon so the button reflects the edit. The
 * suppressEvents flag is shared with the rest of the form: while a loaded state is pushed into the
 * controls, the flag is raised so these handlers do not write half-updated values back into input.
 * A load goes through a file dialog, then deserialization restricted by UserInputsBinder, then a
 * version check, and finally a fixed sequence of refreshes, model events and validation.
 */
using System;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.RegisterMapUi;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region Event Handlers

        /// <summary>
        /// The two-line A group has four boxes numbered 1 to 4, and they write the properties
        /// indexed 0 to 3, so box 1 goes to TwoSdoA0 and box 4 to TwoSdoA3. Every CRC box in this
        /// file numbers its boxes one higher than the property it writes. A value is stored only
        /// when TextBoxTryParseHex succeeds under the GetCrcSerialMaxCharacters() limit. Otherwise
        /// input keeps the last good value.
        /// </summary>
        private void crc2DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                // ConfigA and ConfigB always receive the same CRC value here, and every handler in
                // this file keeps the two configurations identical for CRC settings.
                input.ConfigA.Crc.TwoSdoA0 = value;
                input.ConfigB.Crc.TwoSdoA0 = value;
            }

            // This runs whether or not the parse succeeded, so the button state is also refreshed
            // after a rejected entry.
            SetButtonIcon();
        }

        /// <summary>
        /// Box 2 of the two-line A group stores TwoSdoA1 in both configurations. The parse and
        /// limit are the same as for box 1.
        /// </summary>
        private void crc2DoutA2TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.TwoSdoA1 = value;
                input.ConfigB.Crc.TwoSdoA1 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box 3 of the two-line A group stores TwoSdoA2.
        /// </summary>
        private void crc2DoutA3TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.TwoSdoA2 = value;
                input.ConfigB.Crc.TwoSdoA2 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box 4 of the two-line A group stores TwoSdoA3, the last of that group.
        /// </summary>
        private void crc2DoutA4TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.TwoSdoA3 = value;
                input.ConfigB.Crc.TwoSdoA3 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// The two-line B group mirrors the A group: boxes B1 to B4 store TwoSdoB0 to TwoSdoB3
        /// under the same serial character limit.
        /// </summary>
        private void crc2DoutB1TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.TwoSdoB0 = value;
                input.ConfigB.Crc.TwoSdoB0 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box B2 stores TwoSdoB1.
        /// </summary>
        private void crc2DoutB2TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.TwoSdoB1 = value;
                input.ConfigB.Crc.TwoSdoB1 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box B3 stores TwoSdoB2.
        /// </summary>
        private void crc2DoutB3TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.TwoSdoB2 = value;
                input.ConfigB.Crc.TwoSdoB2 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box B4 stores TwoSdoB3.
        /// </summary>
        private void crc2DoutB4TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.TwoSdoB3 = value;
                input.ConfigB.Crc.TwoSdoB3 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// The one-line group has eight boxes, A1 to A8, which store OneSdoA0 to OneSdoA7. It uses
        /// the same serial limit and the same rule of storing only on a successful parse.
        /// </summary>
        private void crc1DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.OneSdoA0 = value;
                input.ConfigB.Crc.OneSdoA0 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box A2 of the one-line group stores OneSdoA1.
        /// </summary>
        private void crc1DoutA2TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.OneSdoA1 = value;
                input.ConfigB.Crc.OneSdoA1 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box A3 stores OneSdoA2.
        /// </summary>
        private void crc1DoutA3TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.OneSdoA2 = value;
                input.ConfigB.Crc.OneSdoA2 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box A4 stores OneSdoA3.
        /// </summary>
        private void crc1DoutA4TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.OneSdoA3 = value;
                input.ConfigB.Crc.OneSdoA3 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box A5 stores OneSdoA4.
        /// </summary>
        private void crc1DoutA5TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.OneSdoA4 = value;
                input.ConfigB.Crc.OneSdoA4 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box A6 stores OneSdoA5.
        /// </summary>
        private void crc1DoutA6TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.OneSdoA5 = value;
                input.ConfigB.Crc.OneSdoA5 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box A7 stores OneSdoA6.
        /// </summary>
        private void crc1DoutA7TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.OneSdoA6 = value;
                input.ConfigB.Crc.OneSdoA6 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Box A8 stores OneSdoA7, the last box of the one-line group.
        /// </summary>
        private void crc1DoutA8TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcSerialMaxCharacters(), out value))
            {
                input.ConfigA.Crc.OneSdoA7 = value;
                input.ConfigB.Crc.OneSdoA7 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// The parallel boxes Sdo1 to Sdo8 store Parallel0 to Parallel7. They pass
        /// GetCrcParallelMaxCharacters() instead of the serial limit, so parallel and serial
        /// entries can allow different lengths.
        /// </summary>
        private void crcParallelSdo1TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcParallelMaxCharacters(), out value))
            {
                input.ConfigA.Crc.Parallel0 = value;
                input.ConfigB.Crc.Parallel0 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 2 stores Parallel1.
        /// </summary>
        private void crcParallelSdo2TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcParallelMaxCharacters(), out value))
            {
                input.ConfigA.Crc.Parallel1 = value;
                input.ConfigB.Crc.Parallel1 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 3 stores Parallel2.
        /// </summary>
        private void crcParallelSdo3TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcParallelMaxCharacters(), out value))
            {
                input.ConfigA.Crc.Parallel2 = value;
                input.ConfigB.Crc.Parallel2 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 4 stores Parallel3.
        /// </summary>
        private void crcParallelSdo4TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcParallelMaxCharacters(), out value))
            {
                input.ConfigA.Crc.Parallel3 = value;
                input.ConfigB.Crc.Parallel3 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 5 stores Parallel4.
        /// </summary>
        private void crcParallelSdo5TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcParallelMaxCharacters(), out value))
            {
                input.ConfigA.Crc.Parallel4 = value;
                input.ConfigB.Crc.Parallel4 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 6 stores Parallel5.
        /// </summary>
        private void crcParallelSdo6TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcParallelMaxCharacters(), out value))
            {
                input.ConfigA.Crc.Parallel5 = value;
                input.ConfigB.Crc.Parallel5 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 7 stores Parallel6.
        /// </summary>
        private void crcParallelSdo7TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcParallelMaxCharacters(), out value))
            {
                input.ConfigA.Crc.Parallel6 = value;
                input.ConfigB.Crc.Parallel6 = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Parallel box 8 stores Parallel7.
        /// </summary>
        private void crcParallelSdo8TextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (TextBoxTryParseHex((TextBox) sender, GetCrcParallelMaxCharacters(), out value))
            {
                input.ConfigA.Crc.Parallel7 = value;
                input.ConfigB.Crc.Parallel7 = value;
            }

            SetButtonIcon();
        }

        private void crcRegisterDataTextBox_TextChanged(object sender, EventArgs e)
        {
            int value;
            // The register data limit is the fixed 4, not a serial or parallel limit. If the
            // digits are read as hex, four of them reach at most 0xFFFF (65535).
            if (TextBoxTryParseHex((TextBox) sender, 4, out value))
            {
                input.ConfigA.Crc.RegisterData = value;
                input.ConfigB.Crc.RegisterData = value;
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Both buttons of the pair raise CheckedChanged: one as it turns off and one as it turns
        /// on. The handler reads crcStatusAppendOnRadioButton rather than sender, so both calls
        /// store the same value.
        /// </summary>
        private void crcStatusAppendRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            // The handler does nothing while the form itself is setting controls under
            // suppressEvents, so programmatic changes do not write back into input.
            if (suppressEvents == false)
            {
                input.ConfigA.Crc.StatusAppend = crcStatusAppendOnRadioButton.Checked;
                input.ConfigB.Crc.StatusAppend = crcStatusAppendOnRadioButton.Checked;
                // The controls are refilled from input after the change, so other fields on the
                // form reflect the new setting.
                RefreshInputElements();

                // State moves to Ready only when no control is listed as invalid. Otherwise the
                // state is left as it was.
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }

        /// <summary>
        /// This follows the same pattern as the status-append pair. The value comes from
        /// crcInterfaceCheckOnRadioButton, so either button's event stores the same setting.
        /// </summary>
        private void crcInterfaceCheckRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigA.Crc.InterfaceCheck = crcInterfaceCheckOnRadioButton.Checked;
                input.ConfigB.Crc.InterfaceCheck = crcInterfaceCheckOnRadioButton.Checked;
                RefreshInputElements();

                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The link is handed to Process.Start, which opens it with the system's default handler.
        /// Any exception is caught and ignored, so a failure to open leaves the click with no
        /// visible effect.
        /// </summary>
        private void ad7606ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://docs.example/media/en/technical-documentation/" +
                                                 "data-sheets/ad7606_7606-6_7606-4.pdf");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This opens the matching data sheet in the same way as the handler above, and its
        /// failures are ignored in the same way.
        /// </summary>
        private void ad7606BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://docs.example/media/en/technical-documentation/data-sheets/AD7606B.pdf");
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
                System.Diagnostics.Process.Start("https://docs.example/media/en/technical-documentation/data-sheets/ad7608.pdf");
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
                System.Diagnostics.Process.Start("https://docs.example/media/en/technical-documentation/data-sheets/ad7609.pdf");
            }
            catch (Exception)
            {
            }
        }

        private void saveEvaluationModelStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // GetUserInputs runs first so that input holds what the controls currently show before
            // the object is written.
            GetUserInputs();
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.FileName = "AD7606_Family_Software_Model_Saved_State.ser";
            fileDialog.Filter = "Serialized Object | *.ser";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces any existing file of the chosen name.
                using (System.IO.Stream fileStream = System.IO.File.Open(fileDialog.FileName, System.IO.FileMode.Create))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bin = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The entire input object graph, including both configurations and their CRC
                    // settings, is written in one go. The load handler reads the file back as a
                    // single UserInputs.
                    bin.Serialize(fileStream, input);
                    fileStream.Close();
                }
            }
        }

        private void loadEvaluationModelStateFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Serialized Object | *.ser";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Open throws if the file has gone missing after the dialog. That
                    // exception lands in the catch block below like any other read error.
                    using (System.IO.Stream fileStream = System.IO.File.Open(fileDialog.FileName, System.IO.FileMode.Open))
                    {
                        // The wait cursor is reset on both normal paths: after a successful load
                        // or a version mismatch, and also in the catch block.
                        this.Cursor = Cursors.WaitCursor;
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bin =
                            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // The binder allows the formatter to build only types that IsAllowed
                        // accepts. Any other type throws SerializationException, which reaches the
                        // catch block below.
                        bin.Binder = new UserInputsBinder();
                        // The cast throws if the file's root object is some other allowed type,
                        // and that exception is also handled by the catch.
                        UserInputs result = (UserInputs) bin.Deserialize(fileStream);

                        // Check to see if selected file was compatible with the current version 
                        // of the software.
                        if (result.version == "Version 2.0")
                        {
                            // Set to inputs gotten from file.
                            suppressEvents = true;
                            // input is replaced only after the version check passes, so a rejected
                            // file leaves the current settings untouched.
                            input = result;

                            RefreshInputElements();
                            // The invoke is skipped when nothing is subscribed. When something is
                            // subscribed, it runs after the first refresh so listeners see the
                            // loaded input.
                            RefreshModel?.Invoke(this, EventArgs.Empty);
                            // Populates with the proper lists with what got loaded.
                            suppressEvents = true;
                            RepopulateComboBoxes();

                            // Get new view elements that changed as a result of the
                            // RefreshModel() function call.
                            RefreshInputElements();

                            // Get user inputs again to ensure the Afm object has all of the
                            // correct values.
                            GetUserInputs();

                            // The model is recalculated only after GetUserInputs has read the
                            // controls back, so it works on the values the form ended up showing.
                            RecalculateModel?.Invoke(this, EventArgs.Empty);

                            // The flag is raised once more before SetupGui and validation so that
                            // control changes they cause do not reach the handlers. It is lowered
                            // only after the whole sequence has finished.
                            suppressEvents = true;
                            SetupGui();
                            SetButtonIcon();
                            ValidateInputs();
                            suppressEvents = false;

                            MessageBox.Show("Configuration loaded successfully.", "Load Configuration", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        else
                        {
                            // The message includes the version string read from the file, which
                            // does not match the single version this code accepts.
                            MessageBox.Show("Cannot use the selected configuration!" + Environment.NewLine +
                                            "The selected configuratioon was generated by an incompatible version of " +
                                            "the software (" + result.version + ")." + Environment.NewLine +
                                            " Current version: Version 2.0",
                                "Load Configuration Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                        this.Cursor = Cursors.Default;
                    }
                }
                catch (Exception)
                {
                    // This catch block covers opening the file, deserializing, the cast and the
                    // whole refresh sequence. Any exception from those steps restores the cursor
                    // and shows the same generic error.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Could not read selected file!" + Environment.NewLine +
                                    "The selected file is either not a valid Serialized Object" + Environment.NewLine +
                                    "comes from an incompatible older version of the software, or has " +
                                    "been corrupted.",
                        "Load Configuration Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region File Saving/Loading Utilities

        /// <summary>
        /// The binder is consulted by BinaryFormatter for every type named in the file, and it
        /// decides whether that type may be created.
        /// </summary>
        private sealed class UserInputsBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError set to false, an unknown name returns null. As a result,
                // unresolvable types and disallowed types both end in the same
                // SerializationException.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new System.Runtime.Serialization.SerializationException("Unexpected type in file: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// The check runs recursively: an array is judged by its element type, and a generic
            /// type is judged by each type argument and then by its open definition. For example,
            /// int[][] passes via int, and List&lt;string&gt; passes because string passes and
            /// List&lt;&gt; is in System.Collections.Generic.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    foreach (Type argument in type.GetGenericArguments())
                    {
                        if (!IsAllowed(argument))
                        {
                            return false;
                        }
                    }
                    // Once the arguments have passed, the remaining tests look at the open
                    // definition, so List<int> is judged as List<>.
                    type = type.GetGenericTypeDefinition();
                }
                // Accepted types are those from the UserInputs assembly, those whose namespace
                // starts with "Ad760x.", primitives, enums, string, decimal, DateTime, and
                // anything in System.Collections.Generic. A type such as System.IO.FileInfo
                // matches none of these and is refused.
                return type.Assembly == typeof(UserInputs).Assembly ||
                       (type.Namespace != null && type.Namespace.StartsWith("Ad760x.", StringComparison.Ordinal)) ||
                       type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) ||
                       type == typeof(DateTime) || type.Namespace == "System.Collections.Generic";
            }
        }

        private void saveRegisterMapDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The click is only forwarded to RegisterMapModule; this handler does not touch input.
            RegisterMapModule.SaveToTextFile();
        }

        private void loadRegisterMapDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The click is forwarded to RegisterMapModule's text-file loader.
            RegisterMapModule.LoadFromTextFile();
        }

        #endregion

        #region Form Initialization

        /// <summary>
        /// Designer components are disposed only on the explicit dispose path, when disposing is
        /// true. The base Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
