/*
 * Builds and runs a Windows Forms editor for a register map of eight-bit registers. Setup lays out
 * a fixed column header, a scrolling grid and a bottom bar with buttons and a part selector, then
 * calls LoadRegisterMap. LoadRegisterMap reads the map through MemoryMapFactory and adds one grid
 * row per register. For each register, ParseColumns splits bits 7..0 into field and reserved
 * columns and keeps them in shared scratch fields, which AddBitfields reads right away to make a
 * label and an editor for each column and hand them to the register's RegisterAggregate. Edits,
 * default resets, model imports and text-file loads all go through RegisterMapAggregate, and
 * SaveToTextFile writes the same line format that LoadFromTextFile parses.
 */
using AnalogDevices.Csa.Evaluation.Devices.Parameters;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using AnalogDevices.Csa.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// Setup must run before any other public method, since they all use the grid, the tooltip or
    /// the aggregate that Setup creates through LoadRegisterMap.
    /// </summary>
    public class RegisterMapModule
    {
        /// <summary>
        /// A new instance is made on every LoadRegisterMap. It holds one RegisterAggregate per
        /// register in map order, and AddBitfields and the save loops look these up by position.
        /// </summary>
        public RegisterMapAggregate RegisterMapAggregate { get; private set; }
        private ContainerControl container;
        private MemoryMapFactory memoryMapFactory = new MemoryMapFactory();
        IRegisterMap registerMap;
        private ToolTip toolTip;
        private ComboBox part_comboBox;
        private AfmToRegisterMapAdapterController adapterController;
        /// <summary>
        /// These three fields are scratch results of ParseColumns for the register being built, and
        /// AddBitfields reads them straight after. Index 0 is the column at the lowest bits. The
        /// arrays hold eight entries, one per bit, so a register can have at most eight columns.
        /// </summary>
        private int numberOfColumns = 0;
        private int[] columnWidths = new int[8];
        private bool[] reserved = new bool[8];
        private DBTableLayoutPanel registerMap_tableLayoutPanel;
        /// <summary>
        /// This is the part whose map is shown. It selects the part line written to and accepted
        /// from text files, and it is passed to each new RegisterMapAggregate.
        /// </summary>
        private PartsWithRegisterMap currentPart;
        /// <summary>
        /// Only the controller is stored here; no controls exist until Setup runs.
        /// </summary>
        public RegisterMapModule(AfmToRegisterMapAdapterController _adapterController, string _fileName)
        {
            adapterController = _adapterController;

        }

        /// <summary>
        /// Builds the whole control tree inside _container and then loads the map from _fileName,
        /// so the grid and the tooltip already exist when register rows are added.
        /// </summary>
        public void Setup(ContainerControl _container, string _fileName)
        {
            container = _container;
            // One tooltip is shared by every control, including those that LoadRegisterMap adds
            // for each register.
            toolTip = new ToolTip { AutoPopDelay = 15000, ShowAlways = true, InitialDelay = 200, ReshowDelay = 200, UseAnimation = true };
            //base top layout
            DBTableLayoutPanel baseLayoutPanel = new DBTableLayoutPanel { Margin = new Padding(0) };
            container.Controls.Add(baseLayoutPanel);
            baseLayoutPanel.Dock = DockStyle.Fill;
            baseLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            baseLayoutPanel.RowStyles.Clear();
            baseLayoutPanel.ColumnStyles.Clear();
            // There are three rows: a 54-pixel column header, the register grid taking the
            // remaining height, and a 60-pixel button bar.
            baseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 54));
            baseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            baseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60));
            //bottom layout
            DBTableLayoutPanel bottomLayoutPanel = new DBTableLayoutPanel { Margin = new Padding(0) };
            bottomLayoutPanel.RowStyles.Clear();
            bottomLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            bottomLayoutPanel.ColumnStyles.Clear();
            Font font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            Button defaultSettings_button = new Button { Margin = new Padding(3), Text = "Default Register Settings", Font = font, BackColor = Color.LightGray };
            Button importSettings_button = new Button { Margin = new Padding(3), Text = "Import Config from Model", Font = font, BackColor = Color.LightGray };
            defaultSettings_button.Click += defaultSettings_button_click;
            importSettings_button.Click += importSettings_button_click;
            toolTip.SetToolTip(defaultSettings_button, RegisterMapTooltips.defaultSettingsButton);
            toolTip.SetToolTip(importSettings_button, RegisterMapTooltips.importSettingsButton);
            baseLayoutPanel.Controls.Add(bottomLayoutPanel, 0, 2);
            bottomLayoutPanel.Dock = DockStyle.Fill;
            bottomLayoutPanel.BackColor = Color.PowderBlue;
            // The columns are 200, 200 and 125 pixels for the two buttons and the part selector,
            // and a filler label takes the rest of the width.
            bottomLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            bottomLayoutPanel.Controls.Add(defaultSettings_button, 0, 0);
            bottomLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            bottomLayoutPanel.Controls.Add(importSettings_button, 1, 0);
            bottomLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125));
            bottomLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Label empty_label = new Label();
            bottomLayoutPanel.Controls.Add(empty_label, 3, 0);
            defaultSettings_button.Dock = DockStyle.Fill;
            importSettings_button.Dock = DockStyle.Fill;
            DBTableLayoutPanel partComboBoxLayout = new DBTableLayoutPanel { Margin = new Padding(0) };
            partComboBoxLayout.RowStyles.Clear();
            partComboBoxLayout.ColumnStyles.Clear();
            partComboBoxLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            partComboBoxLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            Label part_label = new Label { Text = "Part" };
            part_comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, };
            toolTip.SetToolTip(part_label, "Select which part's register map to show from a list of available options");
            toolTip.SetToolTip(part_comboBox, "Select which part's register map to show from a list of available options");
            // The list holds every PartsWithRegisterMap value. The first selection is made before
            // the handler is attached. The later assignment selects the same part, so even if the
            // handler ran, the selected part would equal currentPart and nothing would load.
            part_comboBox.DataSource = System.Enum.GetValues(typeof(PartsWithRegisterMap));
            part_comboBox.SelectedValue = PartsWithRegisterMap.AD7606C_18;
            part_comboBox.SelectedIndexChanged += part_comboBox_selectedIndexChanged;
            currentPart = PartsWithRegisterMap.AD7606C_18;
            part_comboBox.SelectedValue = currentPart;
            partComboBoxLayout.Controls.Add(part_label, 0, 0);
            partComboBoxLayout.Controls.Add(part_comboBox, 0, 1);
            part_label.Dock = DockStyle.Fill;
            part_label.TextAlign = ContentAlignment.MiddleLeft;
            part_comboBox.Dock = DockStyle.Fill;
            bottomLayoutPanel.Controls.Add(partComboBoxLayout, 2, 0);
            partComboBoxLayout.Dock = DockStyle.Fill;
            //register map layout
            registerMap_tableLayoutPanel = new DBTableLayoutPanel { Margin = new Padding(0) };
            baseLayoutPanel.Controls.Add(registerMap_tableLayoutPanel, 0, 1);
            registerMap_tableLayoutPanel.Dock = DockStyle.Fill;
            registerMap_tableLayoutPanel.AutoScroll = true;
            registerMap_tableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            // AddRows lets the grid grow as LoadRegisterMap adds a row per register, and
            // AutoScroll lets rows below the window height be reached.
            registerMap_tableLayoutPanel.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            registerMap_tableLayoutPanel.RowStyles.Clear();
            registerMap_tableLayoutPanel.ColumnStyles.Clear();
            // The grid columns are 12 percent for the register name, 82 percent for the bit fields
            // and 6 percent for the register value. labelLayout repeats these percentages so the
            // header lines up with the grid.
            registerMap_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12));
            registerMap_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 82));
            registerMap_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6));
            registerMap_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 54));
            // The column header goes in the base panel's top row, outside the scrolling grid, so
            // it stays visible while the registers scroll.
            DBTableLayoutPanel labelLayout = new DBTableLayoutPanel { Margin = new Padding(0) };
            labelLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            labelLayout.RowStyles.Clear();
            labelLayout.ColumnStyles.Clear();
            labelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 54));
            labelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12));
            labelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 82));
            labelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6));
            // This extra column is as wide as a vertical scroll bar. When the grid shows its
            // scroll bar, the header's three columns keep the same widths as the grid's columns.
            labelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, SystemInformation.VerticalScrollBarWidth));
            Font registerBitFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            Font valueFont = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            Label registerDetails_label = new Label { Text = "Register details", Font = registerBitFont };
            Label registerValue_label = new Label { Text = "Register" + Environment.NewLine + "value", Font = valueFont };
            Panel registerDetails_panel = new Panel { Margin = new Padding(0), BackColor = Color.PowderBlue };
            Panel value_panel = new Panel { Margin = new Padding(0), BackColor = Color.PowderBlue };
            registerDetails_panel.Controls.Add(registerDetails_label);
            value_panel.Controls.Add(registerValue_label);
            Label scrollBarSpace_label = new Label();
            labelLayout.Controls.Add(scrollBarSpace_label, 3, 0);
            Label bit_label = new Label { Text = "Bit #", Font = registerBitFont };
            DBTableLayoutPanel bitLayout = new DBTableLayoutPanel { Margin = new Padding(0) };
            bitLayout.RowStyles.Clear();
            bitLayout.ColumnStyles.Clear();
            bitLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            bitLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            Panel top_bit_label_panel = new Panel { Margin = new Padding(0) };
            bitLayout.Controls.Add(top_bit_label_panel, 0, 0);
            top_bit_label_panel.Controls.Add(bit_label);
            top_bit_label_panel.Dock = DockStyle.Fill;
            top_bit_label_panel.BackColor = Color.PowderBlue;
            bit_label.Dock = DockStyle.Fill;
            bit_label.TextAlign = ContentAlignment.MiddleCenter;
            DBTableLayoutPanel secondBitLayout = new DBTableLayoutPanel { Margin = new Padding(0) };
            secondBitLayout.RowStyles.Clear();
            secondBitLayout.ColumnStyles.Clear();
            secondBitLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            secondBitLayout.Margin = new Padding(0);
            Panel bitPanel = new Panel { Margin = new Padding(0) };
            bitPanel.Controls.Add(secondBitLayout);
            bitLayout.Controls.Add(bitPanel, 0, 1);
            bitPanel.Dock = DockStyle.Fill;
            bitPanel.BackColor = Color.PowderBlue;
            secondBitLayout.Dock = DockStyle.Fill;
            // The header labels run from 7 down to 0, left to right. Each column gets 100 / 8 = 12
            // percent after integer division, so all eight are equal. The per-register columns are
            // added in the same high-to-low order.
            for (int i = 0; i < 8; i++)
            {
                Label bit = new Label { Text = (7 - i).ToString(), Font = registerBitFont };
                bit.Dock = DockStyle.Fill;
                bit.TextAlign = ContentAlignment.MiddleCenter;
                secondBitLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / 8));
                secondBitLayout.Controls.Add(bit, i, 0);
            }
            labelLayout.Controls.Add(registerDetails_panel, 0, 0);
            labelLayout.Controls.Add(value_panel, 2, 0);
            labelLayout.Controls.Add(bitLayout, 1, 0);
            registerDetails_label.Dock = DockStyle.Fill;
            registerValue_label.Dock = DockStyle.Fill;
            registerDetails_panel.Dock = DockStyle.Fill;
            value_panel.Dock = DockStyle.Fill;
            registerDetails_label.TextAlign = ContentAlignment.MiddleCenter;
            registerValue_label.TextAlign = ContentAlignment.MiddleCenter;
            bitLayout.Dock = DockStyle.Fill;
            baseLayoutPanel.Controls.Add(labelLayout, 0, 0);
            labelLayout.Dock = DockStyle.Fill;

            LoadRegisterMap(_fileName);

        }



        /// <summary>
        /// Row i of the grid is built for register i: the name and address in column 0, a two-row
        /// bit-field grid in column 1 and the value label in column 2. The aggregate is created
        /// first so that each register can be added to it before its bit fields. Defaults are
        /// applied only once every row exists.
        /// </summary>
        public void LoadRegisterMap(string _fileName)
        {
            registerMap = memoryMapFactory.GetRegisterMap(_fileName);
            RegisterMapAggregate = new RegisterMapAggregate(registerMap, registerMap_tableLayoutPanel, currentPart);
            for (int i = 0; i < registerMap.Registers.Count(); i++)
            {

                IRegister register = registerMap.Registers.ElementAt(i);
                // AddBitfields calls this again with the same argument and relies on the fields
                // coming back in the same order, which also matches the order of register.Slices.
                var bitFields = register.GetBitFieldsWithinElement(true);
                string mode = "R";
                bool readOnly = true;
                // The register counts as RW, with readOnly false, if any field's access mode is
                // not ReadOnly. A register whose only non-read-only field is write-only or
                // write-one-to-clear is still labelled RW. A register with no fields stays R.
                foreach (IBitField bitfield in bitFields)
                {
                    if (bitfield.AccessMode != BitAccessMode.ReadOnly)
                    {
                        mode = "RW";
                        readOnly = false;
                    }
                }

                var bitSlices = register.Slices;

                // For example, a register at address 0x02 with one writable field shows its name
                // and then 0x02 (RW) on the next line.
                Label registerName_label = new Label { Text = register.Name + Environment.NewLine + "0x" + register.Address.ToString("X2") + " (" + mode + ")" };
                toolTip.SetToolTip(registerName_label, RegisterMapTooltips.registerName);
                Label registerValue_label = new Label();
                toolTip.SetToolTip(registerValue_label, RegisterMapTooltips.registerValue);
                // Each register gets one 52-pixel row. The inner grid's two 26-pixel rows hold the
                // field names and the editors.
                registerMap_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 52));
                registerMap_tableLayoutPanel.Controls.Add(registerName_label, 0, i);
                registerMap_tableLayoutPanel.Controls.Add(registerValue_label, 2, i);
                registerName_label.Dock = DockStyle.Fill;
                registerName_label.TextAlign = ContentAlignment.MiddleCenter;
                registerValue_label.Dock = DockStyle.Fill;
                registerValue_label.TextAlign = ContentAlignment.MiddleCenter;
                // This local variable hides the field of the same name. It is the register's own
                // two-row grid of field names and editors.
                var container = new DBTableLayoutPanel();
                container.RowStyles.Clear();
                container.ColumnStyles.Clear();
                container.Margin = new Padding(0);
                container.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                container.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                container.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                registerMap_tableLayoutPanel.Controls.Add(container, 1, i);
                container.Dock = DockStyle.Fill;
                // The container passed here is what anyBitFieldControl_change later matches
                // against a changed control's grandparent to find its register.
                RegisterMapAggregate.AddRegister(register, readOnly, container, registerName_label, registerValue_label);

                // Column styles are added from the highest parsed index down, so the left column
                // holds the top bits and matches the 7..0 header. The widths are bit counts, so a
                // 3-bit field gets weight 3 beside a 1-bit reserved column's weight 1.
                ParseColumns(bitFields, bitSlices);
                for (int c = numberOfColumns - 1; c >= 0; c--)
                {
                    container.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, columnWidths[c]));
                }
                // Element i is taken to be the aggregate that AddRegister just added. This call
                // must follow ParseColumns, because it reads the scratch fields ParseColumns
                // filled for this register.
                AddBitfields(RegisterMapAggregate.Registers.ElementAt(i), container);

            }
            // This runs after every row has its controls, so the reset reaches all the editors
            // just built.
            RegisterMapAggregate.SetToDefault();
            // Mono leaves Fill-docked cells out of the scrollable area, so the grid's height is given.
            registerMap_tableLayoutPanel.AutoScrollMinSize = new Size(0, registerMap_tableLayoutPanel.GetPreferredSize(Size.Empty).Height);
        }


        /// <summary>
        /// The controller writes model settings into the current aggregate, so LoadRegisterMap must
        /// already have run.
        /// </summary>
        public void ImportFromModel()
        {
            adapterController.ImportAfmSettings(RegisterMapAggregate);
            RegisterMapAggregate.Refresh();
        }

        /// <summary>
        /// Writes header comment lines, the part name, and then address and value pairs for
        /// registers that are not read-only. Nothing is written when the aggregate is not Valid
        /// after Refresh, and an error box is shown instead.
        /// </summary>
        public void SaveToTextFile()
        {
            RegisterMapAggregate.Refresh();
            if (RegisterMapAggregate.Valid)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = "AD7606C_Register_Data.txt";
                saveFileDialog.Filter = "Text File | *.txt";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    StatusPopUp statusUpdate = new StatusPopUp { Text = "Writing to file..." };
                    statusUpdate.Show();
                    StreamWriter outputFile = new StreamWriter(saveFileDialog.OpenFile());
                    outputFile.WriteLine("// List of register addresses and register values for AD7606C-16 or AD7606C-18");
                    outputFile.WriteLine("// This file can be read by the AD7606 Family Software Model to set the Register Map");
                    outputFile.WriteLine("// Do not modify the contents of this file to ensure its backwards readability");
                    outputFile.WriteLine("// Only ReadWrite registers are printed");
                    outputFile.WriteLine("// First number is the address, second number is the register value");
                    outputFile.WriteLine("");
                    outputFile.WriteLine("// Part:");
                    // Only the two AD7606C parts write a part line. For any other currentPart this
                    // section stays empty.
                    if (currentPart == PartsWithRegisterMap.AD7606C_18) outputFile.WriteLine("AD7606C_18");
                    else if (currentPart == PartsWithRegisterMap.AD7606C_16) outputFile.WriteLine("AD7606C_16");
                    outputFile.WriteLine("");
                    outputFile.WriteLine("// Non-Default Values:");
                    // Read-only registers are never written. Each writable register falls into
                    // exactly one of the two loops: values different from the default come first,
                    // then values equal to it.
                    for (int i = 0; i < RegisterMapAggregate.RegisterCount; i++)
                    {
                        RegisterAggregate aggregate = RegisterMapAggregate.Registers.ElementAt(i);
                        if (aggregate.Value != aggregate.DefaultValue && !aggregate.ReadOnly)
                        {
                            string address = "0x" + aggregate.Register.Address.ToString("X2");
                            string value = aggregate.Value.ToString("X2");
                            // A value longer than two hex digits loses its first digit. For
                            // example, 0x1A5 formats as 1A5 and is written as 0xA5, while 0x7
                            // formats as 07 and is written as 0x07.
                            if (value.Length > 2) value = value.Substring(1, value.Length - 1);
                            value = "0x" + value;
                            outputFile.WriteLine(address + " " + value);
                        }
                    }
                    outputFile.WriteLine("");
                    outputFile.WriteLine("// Default Values:");
                    for (int i = 0; i < RegisterMapAggregate.RegisterCount; i++)
                    {
                        RegisterAggregate aggregate = RegisterMapAggregate.Registers.ElementAt(i);
                        if (aggregate.Value == aggregate.DefaultValue && !aggregate.ReadOnly)
                        {
                            string address = "0x" + aggregate.Register.Address.ToString("X2");
                            string value = aggregate.Value.ToString("X2");
                            if (value.Length > 2) value = value.Substring(1, value.Length - 1);
                            value = "0x" + value;
                            outputFile.WriteLine(address + " " + value);
                        }
                    }
                    outputFile.Dispose();
                    outputFile.Close();
                    statusUpdate.Dispose();
                    MessageBox.Show("Register Map Data written successfully to path" + Environment.NewLine + saveFileDialog.FileName, "Save Register Map Data Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Some of the Register Map bit fields are set to invalid values!" + Environment.NewLine + "Please ensure all register values are valid before saving.", "Save Register Map Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a file in the SaveToTextFile format and collects one address and value pair per
        /// data line, in file order. The whole list is then passed to Fill, which returns the text
        /// naming the updated fields. Any exception while reading or parsing is caught and shown as
        /// one generic error message.
        /// </summary>
        public void LoadFromTextFile()
        {
            string text;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text File | *.txt";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (StreamReader inputFile = new StreamReader(openFileDialog.FileName))
                    {
                        text = inputFile.ReadToEnd();
                        // Lines are split on the platform newline, the same newline
                        // StreamWriter.WriteLine uses when SaveToTextFile writes on that platform.
                        string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        int address = -1;
                        int value = -1;
                        // The pairs keep file order, so Fill receives them in the order they were
                        // written.
                        List<Tuple<int, int>> addressValueList = new List<Tuple<int, int>>();
                        foreach (string line in lines)
                        {
                            address = -1;
                            value = -1;
                            // Comment lines and empty lines are skipped.
                            if (!line.StartsWith("//") && line.Length > 0)
                            {
                                // A part line is accepted only when it names currentPart. A part
                                // line for another part, such as AD7606C_16 while AD7606C_18 is
                                // shown, has no 0x token, so matchMem[0] throws and the catch
                                // reports the error.
                                if (line == "AD7606C_16" && currentPart == PartsWithRegisterMap.AD7606C_16)
                                {
                                    continue;
                                }
                                if (line == "AD7606C_18" && currentPart == PartsWithRegisterMap.AD7606C_18)
                                {
                                    continue;
                                }
                                if (line == "AD7606B")
                                {
                                    throw new Exception("Invalid Generic!");
                                }
                                // A data line needs at least two 0x tokens with two hex digits
                                // each: the first is the address, the second is the value, and any
                                // further tokens are ignored. For 0x03 0x1F this gives address 3
                                // and value 31. A line with fewer than two tokens throws when
                                // matchMem is indexed.
                                string memRegEx = @"0x[a-fA-F0-9]{2}";
                                Regex regex = new Regex(memRegEx);
                                MatchCollection matchMem = regex.Matches(line);
                                // Substring(2) drops the 0x prefix so that the two digits are
                                // parsed as hex.
                                bool parseSuccess = int.TryParse(matchMem[0].Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out int parsevalue);
                                if (!parseSuccess) throw new Exception("Wrong address!");
                                address = parsevalue;
                                parseSuccess = int.TryParse(matchMem[1].Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out parsevalue);
                                if (!parseSuccess) throw new Exception("Wrong value!");
                                value = parsevalue;
                                if (address != -1 && value != -1) addressValueList.Add(new Tuple<int, int>(address, value));
                            }
                        }
                        // Fill runs only after every line has parsed, so a line that fails to
                        // parse means nothing from the file is applied.
                        string updatedBitfieldsText = RegisterMapAggregate.Fill(addressValueList);

                        MessageBox.Show("Register Map Data loaded successfully. Following bitfields were updated with new values:" + Environment.NewLine + updatedBitfieldsText, "Load Register Map Data Success", MessageBoxButtons.OK, MessageBoxIcon.Information);


                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Could not read selected file!" + Environment.NewLine + "The selected file either contains Register Data for a different part, does not contain Register Data in a valid format, comes from an incompatible older version of the software, or has been corrupted.", "Load Register Map Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Walks the fields from bit 0 upward and splits the eight bits into columns. A gap between
        /// the current bit and the next field's low bit becomes a reserved column, each field
        /// becomes a column of its own width, and bits left above the last field become a final
        /// reserved column. Slices and fields are expected in the same order, rising by low bit.
        /// Example: fields at bits 0-1 and 4-6 give widths 2, 2 reserved, 3 and 1 reserved, with
        /// numberOfColumns 4.
        /// </summary>
        private void ParseColumns(IEnumerable<IBitField> _bitFields, IEnumerable<IBitSlice> _bitSlices)
        {
            var bitFields = _bitFields;
            var bitSlices = _bitSlices;
            // These are reset here so results from the previous register do not carry over.
            numberOfColumns = 0;
            columnWidths = new int[8];
            reserved = new bool[8];
            int currentBit = 0, nextBit = 0, reservedWidth = 0;
            int numberOfBitfields = bitFields.Count();
            int columnIndex = 0, columnWidthSum = 0;
            for (int bitIndex = 0; bitIndex < numberOfBitfields;)
            {
                nextBit = bitSlices.ElementAt(bitIndex).TargetBinding.LowBitPosition;
                // On a gap, bitIndex is not advanced. On the next pass currentBit equals the
                // field's low bit, so the field itself is added.
                if (currentBit != nextBit)
                {
                    reservedWidth = nextBit - currentBit;
                    numberOfColumns++;
                    currentBit += reservedWidth;
                    reserved[columnIndex] = true;
                    columnWidths[columnIndex] = reservedWidth;
                    columnWidthSum += reservedWidth;
                    columnIndex++;
                }
                else
                {
                    numberOfColumns++;
                    reserved[columnIndex] = false;
                    columnWidths[columnIndex] = bitFields.ElementAt(bitIndex).Width;
                    currentBit += bitFields.ElementAt(bitIndex).Width;
                    columnWidthSum += bitFields.ElementAt(bitIndex).Width;
                    bitIndex++;
                    columnIndex++;
                    // The top reserved column is added only after the last field, so a register
                    // with no fields gets no columns. A field sum of 7 gives a 1-bit reserved
                    // column here.
                    if (bitIndex == numberOfBitfields)
                    {
                        if (columnWidthSum < 8)
                        {
                            columnWidths[columnIndex] = 8 - columnWidthSum;
                            numberOfColumns++;
                            reserved[columnIndex] = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Goes through the grid columns from right to left, so the parsed index numberOfColumns -
        /// 1 - i runs from 0 upward, the same order ParseColumns used. parameterIndex therefore
        /// advances through fields and slices in step with the non-reserved columns. With four
        /// columns, grid column 3 (the rightmost) gets parsed column 0, the field at bit 0.
        /// </summary>
        private void AddBitfields(RegisterAggregate registerAggregate, DBTableLayoutPanel container)
        {
            int parameterIndex = 0;
            for (int i = numberOfColumns - 1; i >= 0; i--)
            {
                Label bitfieldLabel = new Label { Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular) };
                Panel bitfieldControlPanel = new Panel { Margin = new Padding(0) };
                if (reserved[numberOfColumns - 1 - i])
                {
                    bitfieldLabel.Text = "RESERVED";
                    bitfieldLabel.ForeColor = Color.Gray;
                    toolTip.SetToolTip(bitfieldLabel, RegisterMapTooltips.reservedField);
                }
                else
                {
                    // Reserved columns do not advance parameterIndex, so it counts only fields and
                    // picks the field and slice at the same position.
                    var bitField = registerAggregate.Register.GetBitFieldsWithinElement(true).ElementAt(parameterIndex);
                    var bitSlice = registerAggregate.Register.Slices.ElementAt(parameterIndex);
                    bitfieldLabel.Text = bitField.Name.ToUpper();
                    string description = bitField.Description;
                    // Long descriptions get line breaks at spaces for the tooltip: two breaks
                    // above 150 characters, near one third and two thirds, and one break near the
                    // middle above 50. Each break first tries the space at a fraction of the space
                    // count and uses it only if it lies past that fraction of the length.
                    // Otherwise it takes a later space: 2/5 instead of 1/3, 3/4 instead of 2/3, or
                    // 2/3 instead of 1/2.
                    if (description.Length > 150)
                    {
                        int numberOfSpaces = description.Count(f => f == ' ');
                        int spaceIndex = GetNthIndex(description, ' ', numberOfSpaces / 3);
                        if (spaceIndex > description.Length / 3)
                            description = description.Substring(0, spaceIndex) + Environment.NewLine + description.Substring(spaceIndex + 1);
                        else
                        {
                            spaceIndex = GetNthIndex(description, ' ', 2 * numberOfSpaces / 5);
                            description = description.Substring(0, spaceIndex) + Environment.NewLine + description.Substring(spaceIndex + 1);
                        }
                        // The second break counts spaces in text that already holds the first
                        // break, where one space has been replaced by a newline.
                        spaceIndex = GetNthIndex(description, ' ', 2 * numberOfSpaces / 3);
                        if (spaceIndex > 2 * description.Length / 3)
                            description = description.Substring(0, spaceIndex) + Environment.NewLine + description.Substring(spaceIndex + 1);
                        else
                        {
                            spaceIndex = GetNthIndex(description, ' ', 3 * numberOfSpaces / 4);
                            description = description.Substring(0, spaceIndex) + Environment.NewLine + description.Substring(spaceIndex + 1);
                        }
                    }
                    else if (description.Length > 50)
                    {
                        int numberOfSpaces = description.Count(f => f == ' ');
                        // Example: an 80-character description with 12 spaces tries the 6th space.
                        // If it lies past index 40 it is used; otherwise the 8th space is used.
                        int spaceIndex = GetNthIndex(description, ' ', numberOfSpaces / 2);
                        if (spaceIndex > description.Length / 2)
                            description = description.Substring(0, spaceIndex) + Environment.NewLine + description.Substring(spaceIndex + 1);
                        else
                        {
                            spaceIndex = GetNthIndex(description, ' ', 2 * numberOfSpaces / 3);
                            description = description.Substring(0, spaceIndex) + Environment.NewLine + description.Substring(spaceIndex + 1);
                        }
                    }
                    // This label is used only in the tooltip. Only ReadWrite fields get an editor
                    // below, and every other mode, including RW1C, W1C and W, gets the grey R
                    // label.
                    string rw;
                    if (bitField.AccessMode == BitAccessMode.ReadWrite) rw = "RW";
                    else if (bitField.AccessMode == BitAccessMode.ReadWriteSticky) rw = "RW1C";
                    else if (bitField.AccessMode == BitAccessMode.WriteOneToClear) rw = "W1C";
                    else if (bitField.AccessMode == BitAccessMode.WriteOnly) rw = "W";
                    else rw = "R";
                    string tooltip = bitfieldLabel.Text + " (" + rw + ")" + Environment.NewLine + description;
                    if (tooltip[tooltip.Length - 1] != '.') tooltip += ".";
                    if (bitField.AccessMode == BitAccessMode.ReadWrite)
                    {
                        if (bitField.Widget == Widgets.HexBox)
                        {
                            MaskedTextBox maskedTextBox = new MaskedTextBox { BackColor = Color.White };
                            maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                            // The mask shows a literal 0x followed by two required alphanumeric
                            // positions, or one position for fields of four bits or fewer. With
                            // ExcludePromptAndLiterals, Text holds only the typed characters,
                            // without 0x. The upper bound is 2^width - 1, so a 6-bit field reads
                            // up to 0x3F and a 3-bit field up to 0x7.
                            if (bitField.Width > 4)
                            {
                                maskedTextBox.Mask = "\\0xAA";
                                tooltip += Environment.NewLine + "Input hexadecimal value between 0x00 and 0x" + ((int)(Math.Pow(2, bitField.Width) - 1)).ToString("X2") + ".";
                            }
                            else
                            {
                                maskedTextBox.Mask = "\\0xA";
                                tooltip += Environment.NewLine + "Input hexadecimal value between 0x0 and 0x" + ((int)(Math.Pow(2, bitField.Width) - 1)).ToString("X1") + ".";
                            }
                            maskedTextBox.TextAlign = HorizontalAlignment.Center;
                            bitfieldControlPanel.Controls.Add(maskedTextBox);
                            maskedTextBox.Dock = DockStyle.Fill;
                            Font textboxFont = new Font("Microsoft Sans Serif", 11, FontStyle.Regular);
                            maskedTextBox.Font = textboxFont;
                            maskedTextBox.TextChanged += anyBitFieldControl_change;
                            registerAggregate.AddBitField(bitField, bitSlice, maskedTextBox, bitfieldLabel);
                            if (bitField.Width > 4) toolTip.SetToolTip(maskedTextBox, "Input hexadecimal value between 0x00 and 0x" + ((int)(Math.Pow(2, bitField.Width) - 1)).ToString("X2"));
                            else toolTip.SetToolTip(maskedTextBox, "Input hexadecimal value between 0x0 and 0x" + ((int)(Math.Pow(2, bitField.Width) - 1)).ToString("X1"));
                        }
                        else if (bitField.Widget == Widgets.DropList)
                        {
                            // Display strings and numeric values are paired by position, so the
                            // two enumerations must be in the same order.
                            List<KeyValuePair<string, int>> sampleSetPairs = new List<KeyValuePair<string, int>>();
                            for (int valueIndex = 0; valueIndex < bitField.GetEnumDisplayValues().Count(); valueIndex++)
                            {
                                KeyValuePair<string, int> pair = new KeyValuePair<string, int>(bitField.GetEnumDisplayValues().ElementAt(valueIndex), (int)bitField.GetEnumValues().ElementAt(valueIndex));
                                sampleSetPairs.Add(pair);
                            }
                            ComboBox comboBox = new ComboBox { Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular) };
                            bitfieldControlPanel.Controls.Add(comboBox);
                            // The panel is placed in the grid before DataSource is set, so the
                            // combo box is already inside a parented control when binding happens.
                            // It is added again at the same cell after the editor is built.
                            container.Controls.Add(bitfieldControlPanel, i, 1);
                            comboBox.CreateControl();
                            comboBox.DisplayMember = "Key";
                            comboBox.ValueMember = "Value";
                            comboBox.DataSource = sampleSetPairs;
                            comboBox.Dock = DockStyle.Fill;
                            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                            // Index 3 is selected before the change handler is attached, so it
                            // does not trigger Recalculate. A field with fewer than four options
                            // gets its last option instead.
                            comboBox.SelectedIndex = Math.Min(3, sampleSetPairs.Count - 1);
                            comboBox.SelectedIndexChanged += anyBitFieldControl_change;
                            registerAggregate.AddBitField(bitField, bitSlice, comboBox, bitfieldLabel);
                            toolTip.SetToolTip(comboBox, RegisterMapTooltips.comboBox);
                        }
                        else if (bitField.Widget == Widgets.CheckBox)
                        {
                            // Dock Fill stretches the box across the whole panel, and CheckAlign
                            // keeps the tick mark centred in it.
                            CheckBox checkBox = new CheckBox();
                            checkBox.Text = string.Empty;
                            bitfieldControlPanel.Controls.Add(checkBox);
                            checkBox.Anchor = AnchorStyles.None;
                            checkBox.CheckAlign = ContentAlignment.MiddleCenter;
                            checkBox.Dock = DockStyle.Fill;
                            checkBox.CheckedChanged += anyBitFieldControl_change;
                            registerAggregate.AddBitField(bitField, bitSlice, checkBox, bitfieldLabel);
                            toolTip.SetToolTip(checkBox, RegisterMapTooltips.checkBox);
                        }
                    }
                    else
                    {
                        // Non-ReadWrite fields still go through AddBitField, as every field does,
                        // with a grey R label as their control.
                        Label readOnlyLabel = new Label();
                        bitfieldControlPanel.Controls.Add(readOnlyLabel);
                        readOnlyLabel.Dock = DockStyle.Fill;
                        readOnlyLabel.TextAlign = ContentAlignment.MiddleCenter;
                        readOnlyLabel.Text = "R";
                        readOnlyLabel.ForeColor = Color.Gray;
                        registerAggregate.AddBitField(bitField, bitSlice, readOnlyLabel, bitfieldLabel);
                        toolTip.SetToolTip(readOnlyLabel, RegisterMapTooltips.readOnlyField);
                    }
                    toolTip.SetToolTip(bitfieldLabel, tooltip);
                    parameterIndex++;
                }
                // Row 0 holds the field name and row 1 holds the editor. For drop lists the panel
                // was already placed in this cell and is added again here.
                container.Controls.Add(bitfieldLabel, i, 0);
                container.Controls.Add(bitfieldControlPanel, i, 1);
                bitfieldLabel.Dock = DockStyle.Fill;
                bitfieldLabel.TextAlign = ContentAlignment.MiddleCenter;
                bitfieldControlPanel.Dock = DockStyle.Fill;
            }



        }

        /// <summary>
        /// Returns the index of the n-th occurrence of t, counting from 1. It returns -1 for n
        /// below 1 or when there are fewer than n occurrences. For example, in "a b c" with t a
        /// space and n 2, it returns 3.
        /// </summary>
        private int GetNthIndex(string s, char t, int n)
        {
            int count = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == t)
                {
                    count++;
                    if (count == n)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// A status window stays open while SetToDefault runs and is disposed afterwards.
        /// </summary>
        private void defaultSettings_button_click(object sender, EventArgs e)
        {
            StatusPopUp update = new StatusPopUp { Text = "Setting registers to default..." };
            update.Show();
            RegisterMapAggregate.SetToDefault();
            update.Dispose();

        }

        /// <summary>
        /// Finds the register whose bit-field grid holds the changed control. Each editor sits in a
        /// panel and that panel sits in the register's grid, so Parent.Parent is compared with each
        /// TableLayoutPanel. Only the matching register is recalculated, and nothing happens when
        /// no grid matches, as when the panel is not yet placed.
        /// </summary>
        private void anyBitFieldControl_change(object sender, EventArgs e)
        {
            Control control = sender as Control;
            Control parent = control.Parent.Parent;
            foreach (RegisterAggregate registerAggregate in RegisterMapAggregate.Registers)
            {
                if (parent == registerAggregate.TableLayoutPanel)
                {
                    registerAggregate.Recalculate();
                    break;
                }
            }
        }

        private void importSettings_button_click(object sender, EventArgs e)
        {
            ImportFromModel();
        }

        /// <summary>
        /// Only a switch to AD7606C_18 reloads, from the fixed resource file. For AD7606B and
        /// AD7606C_16 a message is shown and currentPart keeps its value, so the file format and
        /// the part check in LoadFromTextFile stay with the part still loaded.
        /// </summary>
        private void part_comboBox_selectedIndexChanged(object sender, EventArgs e)
        {
            PartsWithRegisterMap parsed;
            var success = System.Enum.TryParse(part_comboBox.SelectedValue.ToString(), out parsed);
            if (parsed != currentPart)
            {
                if (parsed == PartsWithRegisterMap.AD7606B)
                {
                    MessageBox.Show("Software currently only allows loading of Register Map for AD7606C-18 Generic It does not allow loading of AD7606B Register Map. We plan to fix this in the future.");
                }
                else if (parsed == PartsWithRegisterMap.AD7606C_16)
                {
                    MessageBox.Show("Software currently only allows loading of Register Map for AD7606C-18 Generic It does not allow loading of AD7606C-16 Register Map. We plan to fix this in the future.");
                }
                else if (parsed == PartsWithRegisterMap.AD7606C_18)
                {
                    currentPart = parsed;
                    LoadRegisterMap("Resources\\ad7606c_memmap.space");
                }
            }
        }
    }
}
