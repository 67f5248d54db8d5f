/*
 * Builds the register-map tab on a real shown form and checks its behaviour through the controls a
 * user would touch. The constructor wires the stub view, the model controller, the presenter and
 * the adapter controller into a RegisterMapModule, then lets Setup build the grid inside the
 * panel. The helpers Grid, Row, Value and Editor locate cells by their grid positions: column 0
 * holds names, column 1 holds nested field editors, and column 2 holds the register value. Each
 * test gets a fresh instance and temp folder, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.ModelDomain.Parts;
using Ad760x.Afm.Presenters;
using Ad760x.RegisterMapUi;
using Xunit;
using static Ad760x.Tests.Dialogs;

namespace Ad760x.RegisterMapUi.Tests
{
    // The register-map tab, joined as Program.cs joins it, driven through its controls. Modal
    // dialogs (message boxes, file pickers) are answered by a timer that finds them among the
    // open forms.
    public class RegisterMapModuleTests : IDisposable
    {
        const string MapFile = @"Resources\ad7606c_memmap.space";

        // The window side of the program: its inputs, and the event that runs the model.
        class View : IAfmView
        {
            public UserInputs Input { get; } = new UserInputs();
            public event EventHandler RecalculateModel;
            /// <summary>
            /// Subscriptions to RefreshModel are dropped, so nothing the module attaches there is
            /// ever called.
            /// </summary>
            public event EventHandler RefreshModel { add { } remove { } }
            public void RefreshOutputData(ModelOutputs _modelOutputs) { }
            public void RefreshAndPrint(ModelOutputs _modelOutputs) { }
            public void SetToDefault() { }
            /// <summary>
            /// The event is raised without a null check, so a handler must already be attached when
            /// the import tests call Run.
            /// </summary>
            public void Run() => RecalculateModel(this, EventArgs.Empty);
        }

        readonly View view = new View();
        readonly RegisterMapModule module;
        /// <summary>
        /// The fixed client size gives the docked panel a bounded area, which means the grid has
        /// something to scroll in GridScrollsToTheLastRegister.
        /// </summary>
        readonly Form form = new Form { ClientSize = new Size(1374, 693) };
        readonly UserControl panel = new UserControl { Margin = new Padding(0), Dock = DockStyle.Fill };
        /// <summary>
        /// A GUID in the name keeps each test's folder apart, and Dispose deletes it recursively
        /// along with the files Save and Load used.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "regmap-" + Guid.NewGuid().ToString("N"));

        public RegisterMapModuleTests()
        {
            IModelController modelController = new ModelController(new PartFactory(), new ModelOutputs());
            new AfmPresenter(view, modelController);
            var controller = new AfmToRegisterMapAdapterController(view, modelController, new AfmToRegMapAdapterAd7606B());
            module = new RegisterMapModule(controller, MapFile);
            form.Controls.Add(panel);
            module.Setup(panel, MapFile);
            // Showing the form creates the handles and runs layout, and the bounds and scroll
            // checks depend on both.
            form.Show();
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The grid is the only auto-scrolling table inside the panel, and Single fails if Setup
        /// builds none or more than one.
        /// </summary>
        TableLayoutPanel Grid => All(panel).OfType<TableLayoutPanel>().Single(t => t.AutoScroll);
        List<Label> RegisterNames => Grid.Controls.OfType<Label>().Where(l => Grid.GetColumn(l) == 0).OrderBy(l => Grid.GetRow(l)).ToList();
        /// <summary>
        /// Matching the name followed by a newline keeps a register whose name is a prefix of
        /// another from matching two rows.
        /// </summary>
        int Row(string register) => Grid.GetRow(RegisterNames.Single(l => l.Text.StartsWith(register + Environment.NewLine)));
        string Value(string register) => Grid.GetControlFromPosition(2, Row(register)).Text;
        Color ValueColor(string register) => Grid.GetControlFromPosition(2, Row(register)).ForeColor;
        Button Button(string text) => All(panel).OfType<Button>().Single(b => b.Text == text);

        // The editor under a field's name in a register's row.
        T Editor<T>(string register, string field) where T : Control
        {
            var cell = (TableLayoutPanel)Grid.GetControlFromPosition(1, Row(register));
            var name = cell.Controls.OfType<Label>().Single(l => l.Text == field);
            // Inside a field cell, row 0 holds the field labels and row 1 holds a container per
            // column whose first child is the editor.
            return (T)cell.GetControlFromPosition(cell.GetColumn(name), 1).Controls[0];
        }

        [Fact]
        public void GridShowsEveryRegisterOfTheMapWithItsValue()
        {
            string[] map = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "ad7606c_memmap.space"));
            // Each REG line splits on semicolons into the address at index 1 and the name at index
            // 2, and the label text repeats them as name, newline, address.
            var registers = map.Where(l => l.StartsWith("REG;")).Select(l => l.Split(';')).ToList();

            Assert.Equal(registers.Select(r => r[2] + Environment.NewLine + r[1]), RegisterNames.Select(l => l.Text.Substring(0, l.Text.IndexOf(" ("))));
            Assert.Equal("STATUS" + Environment.NewLine + "0x01 (R)", RegisterNames[0].Text);
            var values = new Dictionary<string, string> { ["CONFIG"] = "0x08", ["RANGE_CH7_CH8"] = "0x33", ["OVERSAMPLING"] = "0x00", ["CH8_OFFSET"] = "0x80", ["DIGITAL_DIAG_ENABLE"] = "0x01", ["ID"] = "0x32" };
            foreach (var v in values) Assert.Equal(v.Value, Value(v.Key));
            // Splitting on the line-break characters leaves the register name as the first
            // element, which Value then looks up.
            Assert.All(RegisterNames, l => Assert.StartsWith("0x", Value(l.Text.Split('\r', '\n')[0])));
            var config = (TableLayoutPanel)Grid.GetControlFromPosition(1, Row("CONFIG"));
            Assert.Equal(new[] { "RESERVED", "STATUS_EN", "RESERVED", "DOUT_FORMAT", "EXT_OS_CLOCK", "OPERATION_MODE" },
                config.Controls.OfType<Label>().OrderBy(config.GetColumn).Select(l => l.Text));
        }

        [Fact]
        public void GridScrollsToTheLastRegister()
        {
            Label last = RegisterNames.Last();
            Grid.AutoScrollPosition = new Point(0, last.Bottom);
            // DoEvents lets the scroll and layout messages run before the bounds are compared.
            Application.DoEvents();
            Assert.True(Grid.ClientRectangle.Contains(last.Bounds), last.Bounds + " outside " + Grid.ClientRectangle);
        }

        [Fact]
        public void EditingFieldsChangesTheRegisterValueAndFlagsBadHex()
        {
            // CONFIG starts at 0x08, and checking STATUS_EN makes it 0x48, so that field adds
            // 0x40; a value that differs from the default is shown in green.
            Editor<CheckBox>("CONFIG", "STATUS_EN").Checked = true;
            Assert.Equal("0x48", Value("CONFIG"));
            Assert.Equal(Color.Green, ValueColor("CONFIG"));
            // The index chosen is the code written, so index 3 gives 0x03.
            Editor<ComboBox>("OVERSAMPLING", "OS_RATIO").SelectedIndex = 3;
            Assert.Equal("0x03", Value("OVERSAMPLING"));
            var gain = Editor<MaskedTextBox>("CH1_GAIN", "CH1_GAIN");
            gain.Text = "0x2A";
            Assert.Equal("0x2A", Value("CH1_GAIN"));
            // Text that is not hex, or hex outside the field's range, replaces the value with a
            // message shown in red.
            gain.Text = "0xZZ";
            Assert.Equal("Not a HEX number", Value("CH1_GAIN"));
            Assert.Equal(Color.Red, ValueColor("CH1_GAIN"));
            gain.Text = "0x7F";
            Assert.Equal("Input out of range", Value("CH1_GAIN"));
        }

        [Fact]
        public void DefaultRegisterSettingsRestoresTheDefaults()
        {
            // BANDWIDTH goes from 0x00 to 0x04, a CH2_RANGE index is chosen, and CH4_OFFSET is
            // made invalid, so the reset must undo a checkbox, a combo box and a bad entry.
            Editor<CheckBox>("BANDWIDTH", "CH3_BW").Checked = true;
            Editor<ComboBox>("RANGE_CH1_CH2", "CH2_RANGE").SelectedIndex = 11;
            Editor<MaskedTextBox>("CH4_OFFSET", "CH4_OFFSET").Text = "0xZZ";
            Assert.Equal("0x04", Value("BANDWIDTH"));

            Button("Default Register Settings").PerformClick();

            Assert.Equal(new[] { "0x00", "0x33", "0x80" }, new[] { Value("BANDWIDTH"), Value("RANGE_CH1_CH2"), Value("CH4_OFFSET") });
            // Black shows that the invalid mark from 0xZZ is gone and the value is back at its
            // default.
            Assert.Equal(Color.Black, ValueColor("CH4_OFFSET"));
            Assert.False(Editor<CheckBox>("BANDWIDTH", "CH3_BW").Checked);
        }

        [Fact]
        public void ImportConfigFromModelWritesTheConfigIntoTheRegisters()
        {
            ConfigInputs a = view.Input.ConfigA;
            a.OversamplingRatioKey = "8";
            a.InputRangeKey = "Diff ±20";
            a.AutostandbyModeKey = "On";
            a.Crc.StatusAppend = true;
            a.GainErrorCalibrationKey = "On";
            a.FilterOrderKey = "1";
            a.ResistorR1 = 10240;
            // The model is recalculated before importing so that the adapter reads outputs for
            // these inputs.
            view.Run();

            // Yes picks config A, as the second caption shows, and OK closes the result box.
            var captions = Answering(() => Button("Import Config from Model").PerformClick(), Click("Yes"), Click("OK"));

            Assert.Equal(new[] { "Import Config from Model", "Import Config A from Model" }, captions);
            Assert.Equal(new[] { "0x4A", "0xBB", "0xBB", "0x03", "0x0A", "0x0A", "0x80", "0x05" },
                new[] { "CONFIG", "RANGE_CH1_CH2", "RANGE_CH7_CH8", "OVERSAMPLING", "CH1_GAIN", "CH8_GAIN", "CH1_OFFSET", "OPEN_DETECT_QUEUE" }.Select(Value));
        }

        [Fact]
        public void ImportReportsConfigsTheMapCannotTake()
        {
            // This edit makes BANDWIDTH 0x01 before the import, so an unchanged value afterwards
            // shows that the failed import wrote nothing.
            Editor<CheckBox>("BANDWIDTH", "CH1_BW").Checked = true;
            view.Input.ConfigB.Mode = "Hardware";
            // No picks config B, whose Hardware mode the map cannot take, and the dialog that
            // follows carries config B's caption.
            var captions = Answering(() => Button("Import Config from Model").PerformClick(), Click("No"), Click("OK"));
            Assert.Equal("Import Config B from Model", captions[1]);
            Assert.Equal("0x01", Value("BANDWIDTH"));

            // OS_PAD is 4 bits wide: 16 cannot be written.
            view.Input.ConfigA.OsPadding = 16;
            captions = Answering(() => Button("Import Config from Model").PerformClick(), Click("Yes"), Click("OK"));
            Assert.Equal("Import Config from Model Error", captions[1]);
        }

        [Fact]
        public void SaveAndLoadWriteAndReadTheRegisterValues()
        {
            string file = Path.Combine(folder, "registers.txt");
            Editor<ComboBox>("OVERSAMPLING", "OS_RATIO").SelectedIndex = 4;
            Editor<MaskedTextBox>("CH2_PHASE", "CH2_PHASE_OFFSET").Text = "0x12";

            // SaveToTextFile is called directly, Pick answers the file dialog with the path, and
            // OK closes the success box.
            var captions = Answering(module.SaveToTextFile, Pick(file), Click("OK"));

            Assert.Equal("Save Register Map Data Success", captions[1]);
            string[] lines = File.ReadAllLines(file);
            Assert.Contains("AD7606C_18", lines);
            // Under the Non-Default Values heading, address–value pairs are listed up to the first
            // blank line: OVERSAMPLING at 0x08 set to 0x04, and CH2_PHASE at 0x1A set to 0x12.
            Assert.Equal(new[] { "0x08 0x04", "0x1A 0x12" }, lines.SkipWhile(l => l != "// Non-Default Values:").Skip(1).TakeWhile(l => l != "").ToArray());
            Assert.Contains("0x11 0x80", lines);
            // The file holds other lines such as 0x11 0x80, but none starts with address 0x2F.
            Assert.DoesNotContain(lines, l => l.StartsWith("0x2F"));

            // Resetting first shows that the values checked after loading come from the file,
            // while CH1_PHASE keeps its default of 0x00.
            Button("Default Register Settings").PerformClick();
            captions = Answering(module.LoadFromTextFile, Pick(file), Click("OK"));

            Assert.Equal("Load Register Map Data Success", captions[1]);
            Assert.Equal(new[] { "0x04", "0x12", "0x00" }, new[] { Value("OVERSAMPLING"), Value("CH2_PHASE"), Value("CH1_PHASE") });
        }

        [Fact]
        public void SaveRefusesInvalidFields()
        {
            Editor<MaskedTextBox>("CH1_GAIN", "CH1_GAIN").Text = "0xZZ";
            // Only one dialog appears, because the invalid field stops the save before any file
            // picker opens.
            var captions = Answering(module.SaveToTextFile, Click("OK"));
            Assert.Equal(new[] { "Save Register Map Data Error" }, captions);
        }

        [Fact]
        public void LoadRejectsFilesForAnotherPartOrInAWrongFormat()
        {
            Editor<CheckBox>("OPEN_DETECT_ENABLE", "CH2_OPEN_DETECT_EN").Checked = true;
            // Each content fails in its own way: the part name differs, the resolution differs, or
            // a pair lacks its value.
            foreach (string content in new[] { "AD7606B\n0x08 0x03", "AD7606C_16\n0x08 0x03", "AD7606C_18\n0x08" })
            {
                string file = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".txt");
                File.WriteAllText(file, content.Replace("\n", Environment.NewLine));
                var captions = Answering(module.LoadFromTextFile, Pick(file), Click("OK"));
                Assert.Equal("Load Register Map Data Error", captions[1]);
                Assert.Equal("0x00", Value("OVERSAMPLING"));
                // OPEN_DETECT_ENABLE keeps the 0x02 from the CH2 checkbox, so a rejected file
                // leaves every register as it was.
                Assert.Equal("0x02", Value("OPEN_DETECT_ENABLE"));
            }
        }

        [Fact]
        public void FillRejectsValuesTheFieldsCannotHold()
        {
            RegisterMapAggregate map = module.RegisterMapAggregate;
            // Bit 7 of CONFIG is reserved.
            Assert.Equal("Wrong final register value!", Assert.Throws<Exception>(() => map.Fill(new List<Tuple<int, int>> { Tuple.Create(0x02, 0x88) })).Message);
            // OS_RATIO offers the codes 0 to 8 only.
            Assert.Equal("Wrong final register value!", Assert.Throws<Exception>(() => map.Fill(new List<Tuple<int, int>> { Tuple.Create(0x08, 0x09) })).Message);
            // STATUS_EN and OS_RATIO are the fields these two values alter, while the unknown
            // address 0x99 adds no name and raises no error.
            Assert.Equal("STATUS_EN, OS_RATIO", map.Fill(new List<Tuple<int, int>> { Tuple.Create(0x02, 0x48), Tuple.Create(0x08, 0x08), Tuple.Create(0x99, 0x01) }));
            Assert.Equal(new[] { "0x48", "0x08" }, new[] { Value("CONFIG"), Value("OVERSAMPLING") });
        }

        [Fact]
        public void PartSelectorKeepsTheAd7606C18MapForPartsWithoutOne()
        {
            // The part selector is the one combo box whose items are PartsWithRegisterMap values.
            var part = All(panel).OfType<ComboBox>().Single(c => c.Items.Count > 0 && c.Items[0] is PartsWithRegisterMap);
            Assert.Equal(new object[] { PartsWithRegisterMap.AD7606C_18, PartsWithRegisterMap.AD7606C_16, PartsWithRegisterMap.AD7606B }, part.Items.Cast<object>());
            Assert.Equal(PartsWithRegisterMap.AD7606C_18, part.SelectedItem);
            Editor<CheckBox>("CONFIG", "EXT_OS_CLOCK").Checked = true;

            // Choosing AD7606B brings up a single message, and the selector then keeps the
            // AD7606C_18 map.
            var captions = Answering(() => part.SelectedItem = PartsWithRegisterMap.AD7606B, Click("OK"));

            Assert.Single(captions);
            Assert.Equal(47, RegisterNames.Count);
            // CONFIG's 0x08 default plus EXT_OS_CLOCK gives 0x0C, and the edit survives because
            // the map was not replaced.
            Assert.Equal("0x0C", Value("CONFIG"));
            Assert.Equal(PartsWithRegisterMap.AD7606C_18, module.RegisterMapAggregate.Part);
        }
    }
}
