/*
 * Drives the real window's menu items and Register Map tab through the Window and Dialogs helpers,
 * answering each dialog a click opens with an action passed per dialog. Each test gets its own
 * temp folder, made in the constructor and deleted with its contents in Dispose, to hold state
 * files, register dumps and link scripts. Read records a message box's text by reflection before
 * pressing OK. Two tests reach into static state: the datasheet test puts the temp folder first on
 * PATH, and the schematics test swaps the generated Resources class's manager so images carry
 * their names. Both restore it in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Tests;
using Xunit;

namespace Ad760x.Afm.UI.Tests
{
    // The menu bar's jobs and the Register Map tab, run in the window Program.Main builds; the
    // dialogs the handlers open are answered by the test.
    public class MenuJobsTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "menus-" + Guid.NewGuid().ToString("N"));

        public MenuJobsTests() { Directory.CreateDirectory(folder); }

        public void Dispose() { Directory.Delete(folder, true); }

        /// <summary>
        /// PerformClick runs the item's handler at once, as a user's click would.
        /// </summary>
        static void Click(Window w, string item) => w.Get<ToolStripMenuItem>(item).PerformClick();

        // Answers a message box with OK after noting its text.
        static Action<Form> Read(List<string> texts) => dialog =>
        {
            // The message-box form keeps its text in this private field, which only reflection can
            // read.
            texts.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
            Dialogs.Click("OK")(dialog);
        };

        /// <summary>
        /// The value label text of the one register at address; Single throws if none or several
        /// match.
        /// </summary>
        static string Register(Window w, int address) => w.View.RegisterMapModule.RegisterMapAggregate.Registers.Single(r => r.Address == address).ValueLabel.Text;

        // Presses the Register Map tab's Import Config from Model and answers which config to take; returns the captions.
        static List<string> Import(Window w, string answer, List<string> texts)
        {
            var tab = w.Get<TabPage>("registerMapTabPage");
            w.Get<TabControl>("mainTabControl").SelectedTab = tab;
            var import = Dialogs.All(tab).OfType<Button>().Single(b => b.Text == "Import Config from Model");
            return Dialogs.Answering(import.PerformClick, Dialogs.Click(answer), Read(texts));
        }

        // The program's images carry the name they were loaded under, so a test can tell which one a picture box shows.
        class NamingResources : ResourceManager
        {
            /// <summary>
            /// Uses the generated Resources class's own base name and assembly, so it loads the
            /// same resources the program does.
            /// </summary>
            public NamingResources(Type resources) : base(resources.FullName, resources.Assembly) { }

            public override object GetObject(string name, CultureInfo culture)
            {
                object o = base.GetObject(name, culture);
                // Images are tagged with the name they were loaded under; other objects pass
                // through unchanged.
                if (o is Image image) image.Tag = name;
                return o;
            }
        }

        [Fact]
        public void EvaluationModelStateSavedAndLoadedRestoresTheInputs()
        {
            string file = Path.Combine(folder, "state.ser");
            Window.Run(w =>
            {
                ComboBox part = w.Get<ComboBox>("partAComboBox"), range = w.Get<ComboBox>("inputRangeAComboBox");
                TextBox fin = w.Get<TextBox>("inputFreqATextBox"), register = w.Get<TextBox>("crcRegisterDataTextBox");
                part.Text = "AD7606";
                fin.Text = "123";
                register.Text = "1234";
                var ranges = range.Items.Cast<object>().Select(range.GetItemText).ToList();
                // Saving must show nothing after the file picker, so no message follows a
                // successful save.
                Assert.Empty(Dialogs.Answering(() => Click(w, "saveEvaluationModelStateToolStripMenuItem"), Dialogs.Pick(file)).Skip(1));
                // Defaults switch the part to AD7606C-18 with a different range list, so the
                // restore can be seen.
                w.Get<Button>("defaultSettingsButton").PerformClick();
                Assert.Equal("AD7606C-18", part.Text);
                Assert.NotEqual(ranges, range.Items.Cast<object>().Select(range.GetItemText));

                var captions = Dialogs.Answering(() => Click(w, "loadEvaluationModelStateFromFileToolStripMenuItem"), Dialogs.Pick(file), Dialogs.Click("OK"));

                Assert.Equal("Load Configuration", captions[1]);
                Assert.Equal(new[] { "AD7606", "123", "1234" }, new[] { part.Text, fin.Text, register.Text });
                Assert.Equal(ranges, range.Items.Cast<object>().Select(range.GetItemText));
                // A resolution of 16 shows the outputs were worked out again for the restored
                // AD7606.
                Assert.Equal("16", w.Get<TextBox>("resolutionATextBox").Text);
            });
        }

        [Fact]
        public void LoadRefusesAStateOfAnotherVersionAndAFileThatIsNoState()
        {
            var old = new UserInputs();
            old.ConfigA.InputFrequency = 77;
            // Written into the saved object by reflection, so the file claims another version.
            typeof(UserInputs).GetField("version").SetValue(old, "Version 2.0");
            string oldFile = Path.Combine(folder, "old.ser"), textFile = Path.Combine(folder, "text.ser");
            using (Stream stream = File.Create(oldFile)) new BinaryFormatter().Serialize(stream, old);
            File.WriteAllText(textFile, "not a state");
            Window.Run(w =>
            {
                var texts = new List<string>();
                foreach (string file in new[] { oldFile, textFile })
                    Assert.Equal("Load Configuration Error", Dialogs.Answering(() => Click(w, "loadEvaluationModelStateFromFileToolStripMenuItem"), Dialogs.Pick(file), Read(texts))[1]);

                Assert.Contains("(Version 2.0)", texts[0]);
                Assert.StartsWith("Could not read selected file!", texts[1]);
                // Neither refused file changes anything: Fin stays 10 in both the box and the
                // model.
                Assert.Equal("10", w.Get<TextBox>("inputFreqATextBox").Text);
                Assert.Equal(10, w.View.Input.ConfigA.InputFrequency);
            });
        }

        [Fact]
        public void RegisterMapDataSavedAndLoadedThroughTheFileMenu()
        {
            string file = Path.Combine(folder, "registers.txt");
            Window.Run(w =>
            {
                var osRatio = (ComboBox)w.View.RegisterMapModule.RegisterMapAggregate.Registers.Single(r => r.Address == 0x08).BitFields.Single(f => f.BitField.Name == "OS_RATIO").Control;
                // Index 4 of OS_RATIO must save as the line "0x08 0x04", address then value.
                osRatio.SelectedIndex = 4;
                Assert.Equal("Save Register Map Data Success", Dialogs.Answering(() => Click(w, "saveRegisterMapDataToolStripMenuItem"), Dialogs.Pick(file), Dialogs.Click("OK"))[1]);
                Assert.Contains("0x08 0x04", File.ReadAllLines(file));
                // Setting index 0 shows 0x00, so only the load can bring back 0x04.
                osRatio.SelectedIndex = 0;
                Assert.Equal("0x00", Register(w, 0x08));

                var captions = Dialogs.Answering(() => Click(w, "loadRegisterMapDataToolStripMenuItem"), Dialogs.Pick(file), Dialogs.Click("OK"));

                Assert.Equal("Load Register Map Data Success", captions[1]);
                Assert.Equal("0x04", Register(w, 0x08));
            });
        }

        [Fact]
        public void ImportConfigFromModelTakesConfigAOfTheDefaultRun()
        {
            Window.Run(w =>
            {
                // The part box is found by the "Part" label next to it, and it lists three parts.
                var part = Dialogs.All(w.Get<TabPage>("registerMapTabPage")).OfType<ComboBox>().Single(c => c.Parent.Controls.OfType<Label>().Any(l => l.Text == "Part"));
                Assert.Equal(3, part.Items.Count);
                Assert.Equal("AD7606C_18", part.Text);
                // Register 0x21 reads 0x01 and 0x2C reads 0x00 before the import.
                Assert.Equal(new[] { "0x01", "0x00" }, new[] { Register(w, 0x21), Register(w, 0x2C) });

                var texts = new List<string>();
                var captions = Import(w, "Yes", texts);

                Assert.Equal("Import Config A from Model", captions[1]);
                // Both configs model an AD7606C-18 in Software mode; the CRC goes to A, and the open-detect queue is 5.
                Assert.Equal(new[] { "0x05", "0x05" }, new[] { Register(w, 0x21), Register(w, 0x2C) });
                // The message names the fields changed, ending with these two.
                Assert.EndsWith("INT_CRC_ERR_EN, OPEN_DETECT_QUEUE", texts[0]);
            });
        }

        [Fact]
        public void ImportLeavesTheRegistersAloneForAPartTheMapDoesNotShow()
        {
            Window.Run(w =>
            {
                w.Get<ComboBox>("partAComboBox").Text = "AD7606B";
                var texts = new List<string>();

                Import(w, "Yes", texts);

                // The part does not match, so the message says so and register 0x2C stays at 0x00.
                Assert.Equal("The configuration models AD7606B but the Register Map shows AD7606C_18.", texts[0]);
                Assert.Equal("0x00", Register(w, 0x2C));
            });
        }

        [Fact]
        public void DatasheetsOpenEachPartsLink()
        {
            // Mono's Process.Start(url) tries the URL as a program on PATH first (its fallback finds
            // xdg-open but never runs it), so each link is made a script that notes it was opened.
            string record = Path.Combine(folder, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH");
            // Each link becomes a script path under the temp folder, and the folder goes first on
            // PATH, so a click runs the script, which appends its own path ($0) to record.
            var links = new[] { "ad7606_7606-6_7606-4", "AD7606B", "AD7606C-18", "AD7606C-16", "ad7608", "ad7609" }
                .Select(n => "https://datasheets.example/media/en/technical-documentation/data-sheets/" + n + ".pdf").ToList();
            foreach (string link in links)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, link)));
                File.WriteAllText(Path.Combine(folder, link), "#!/bin/sh\necho \"$0\" >> '" + record + "'\n");
                // The shell runs the script only once it is executable; WaitForExit makes sure of
                // that before any click.
                Process.Start("chmod", "+x '" + Path.Combine(folder, link) + "'").WaitForExit();
            }
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                Window.Run(w =>
                {
                    var items = w.Get<ToolStripMenuItem>("datasheetsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().ToList();
                    Assert.Equal(new[] { "AD7606", "AD7606B", "AD7606C-18", "AD7606C-16", "AD7608", "AD7609" }, items.Select(i => i.Text));
                    for (int i = 0; i < items.Count; i++)
                    {
                        items[i].PerformClick();
                        // The launch does not wait, so messages are pumped for up to 5 s until
                        // record holds i + 1 lines.
                        var clock = Stopwatch.StartNew();
                        while ((!File.Exists(record) || File.ReadAllLines(record).Length <= i) && clock.Elapsed.TotalSeconds < 5) Window.Pump();
                    }
                    // The record must hold one line for each item, in menu order.
                    Assert.Equal(links.Select(l => Path.Combine(folder, l)), File.ReadAllLines(record));
                });
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }

        [Fact]
        public void SchematicsFollowPartFilterOrderAndPullDownAndHideWithTheViewMenu()
        {
            Type resources = typeof(AfmView).Assembly.GetType("Ad760x.Afm.UI.Properties.Resources");
            // resourceMan is where the generated Resources class caches its manager. Setting it
            // makes the program load through NamingResources, and null in finally lets the class
            // build its own again.
            FieldInfo manager = resources.GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
            manager.SetValue(null, new NamingResources(resources));
            try
            {
                Window.Run(w =>
                {
                    var picture = w.Get<PictureBox>("schematicAPictureBox");
                    w.Get<ComboBox>("partAComboBox").Text = "AD7606B";
                    // The schematic is chosen by part, then filter order, then a pull-down of 0
                    // adds the NoRPD form.
                    Assert.Equal("AD7606B", picture.Image.Tag);
                    w.Get<ComboBox>("rcFilterOrderAComboBox").Text = "2";
                    Assert.Equal("AD7606B2ndOrder", picture.Image.Tag);
                    w.Get<TextBox>("pulldownResistorATextBox").Text = "0";
                    Assert.Equal("AD7606B2ndOrderNoRPD", picture.Image.Tag);
                    w.Get<ComboBox>("partBComboBox").Text = "AD7609";
                    Assert.Equal("AD7609", w.Get<PictureBox>("schematicBPictureBox").Image.Tag);

                    var rows = w.Get<TableLayoutPanel>("evalModelRightSideTLP");
                    Click(w, "showSchematicsMenuItem");
                    Window.Pump();
                    // Pump lets the layout run; hidden schematics shrink row 1 to 1 pixel, and
                    // showing them again brings back more than 100.
                    Assert.Equal(1, rows.GetRowHeights()[1]);
                    Click(w, "showSchematicsMenuItem");
                    Window.Pump();
                    Assert.True(rows.GetRowHeights()[1] > 100);
                });
            }
            finally { manager.SetValue(null, null); }
        }

        [Fact]
        public void AboutOpensAWindowWithTheProgramsNameAndVersion()
        {
            Window.Run(w =>
            {
                Click(w, "aboutToolStripMenuItem");
                var about = Application.OpenForms.Cast<Form>().Single(f => f.Text == "About");
                Assert.True(about.Visible);
                var texts = Dialogs.All(about).OfType<Label>().Select(l => l.Text).ToList();
                // Closed before the assertions, so a failing check does not leave the window open.
                about.Close();

                Assert.Contains("AD7606 Family Software Model", texts);
                Assert.Contains("Version 2.1", texts);
            });
        }
    }
}
