/*
 * Drives the evaluation-model window through its input controls and checks how running the model,
 * restoring defaults, changing parts and entering values show up in the results text boxes,
 * charts, error flags and run button color. Printed turns every results tab and chart of one
 * configuration into strings, so tests compare whole before/after dictionaries instead of single
 * values. Each test works inside Window.Run on the live window, and Type, Pick and Do set controls
 * directly so the form's change handlers fire as they would for a user. The run button color is
 * the state being checked: light blue after a change, light green after a clean run, light pink
 * while an entry is flagged.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts;
using Xunit;

namespace Ad760x.Afm.UI.Tests
{
    /// <summary>Run Model, Default Settings, part change, input fields.</summary>
    public class InputJobsTests
    {
        // Results tabs (text box name stems) and chart tabs (chart, series) per configuration.
        static readonly Dictionary<string, string[]> Tabs = new Dictionary<string, string[]>
        {
            ["General"] = new[] { "resolution", "snr", "conversionTime", "phaseDelay", "idd", "gainErrorResult", "bandwidth", "settlingTime" },
            ["Anti-Aliasing"] = new[] { "internalSampling", "finAliasFreq", "aaRejection", "oversamplingEfficiency" },
            ["Software Mode"] = new[] { "gainErrorReg", "phaseDelayReg", "offsetErrorReg" },
        };
        /// <summary>
        /// Each entry is a format string filled with the configuration letter; a ":" splits off a
        /// series name, so the frequency and phase charts, which hold both configurations, are read
        /// only for that configuration's series, while the other charts are read whole.
        /// </summary>
        static readonly string[] Charts = { "inputSignal{0}Chart", "freqResponseChart:Config {0}", "phaseResponseChart:Config {0}", "timeDomainChart{0}", "stepResponseChart{0}", "timingDiagram{0}Chart", "histogramChart{0}", "openDetect{0}Chart" };

        /// <summary>
        /// Returns one string per results tab, made of its text boxes joined by spaces in the order
        /// of Tabs, and one per chart, made of its points as X/Y1/Y2 joined by ";". The letter c is
        /// appended to each stem, so "resolution" with "A" reads resolutionATextBox.
        /// </summary>
        static Dictionary<string, string> Printed(Window w, string c)
        {
            var shown = Tabs.ToDictionary(t => t.Key, t => string.Join(" ", t.Value.Select(n => w.Get<TextBox>(n + c + "TextBox").Text)));
            // Splitting gives one element for a per-configuration chart and two for a shared one;
            // name.Length == 1 keeps every series of the chart.
            foreach (var name in Charts.Select(n => string.Format(n, c).Split(':')))
                shown[name[0]] = string.Join(";", w.Get<Chart>(name[0]).Series.Where(s => name.Length == 1 || s.Name == name[1])
                    .SelectMany(s => s.Points.Select(p => p.XValue + "/" + string.Join("/", p.YValues))));
            return shown;
        }

        /// <summary>
        /// Setting Text raises the box's change handlers just as typing would.
        /// </summary>
        static void Type(Window w, string box, string text) => w.Get<TextBox>(box).Text = text;
        /// <summary>
        /// Setting SelectedIndex runs the selection handlers; an index outside the item list
        /// throws.
        /// </summary>
        static void Pick(Window w, string box, int index) => w.Get<ComboBox>(box).SelectedIndex = index;
        static Button Run(Window w) => w.Get<Button>("runModelButton");

        [Fact]
        public void RunModelRecalculatesBothConfigsAndPrintsEveryResultsAndChartTab()
        {
            Window.Run(w =>
            {
                // Snapshots are taken before any change, index 0 for configuration A and 1 for B.
                var before = "AB".Select(c => Printed(w, c.ToString())).ToList();
                foreach (var c in "AB")
                {
                    // The same changes go into both configurations, so after one run every results
                    // tab and chart of each must print something different.
                    Pick(w, "oversamplingRatio" + c + "ComboBox", 2);
                    Pick(w, "rcFilterOrder" + c + "ComboBox", 1);
                    Pick(w, "gainErrorCal" + c + "ComboBox", 1);
                    Type(w, "inputSignalAcLevel" + c + "TextBox", "10");
                }
                // A single click has to recalculate both configurations.
                Run(w).PerformClick();
                var after = "AB".Select(c => Printed(w, c.ToString())).ToList();
                // Every place, whether a results tab or a chart, must differ; one that stays the
                // same fails with its configuration letter and name.
                for (int i = 0; i < 2; i++)
                    foreach (var place in before[i].Keys)
                        Assert.True(before[i][place] != after[i][place], "AB"[i] + ": " + place + " not reprinted");
                // LightGreen marks a run that finished with no flagged entry.
                Assert.Equal(Color.LightGreen, Run(w).BackColor);

                // The frequencies change after the run, and Enter goes through the form's
                // AcceptButton; the alias results asserted next can only appear if that press ran
                // the model again with these frequencies.
                Type(w, "inputFreqATextBox", "100");
                Type(w, "inputFreqBTextBox", "200");
                w.View.AcceptButton.PerformClick(); // Enter
                Assert.Equal("999.9", w.Get<TextBox>("finAliasFreqATextBox").Text);
                Assert.Equal("999.8", w.Get<TextBox>("finAliasFreqBTextBox").Text);
            });
        }

        [Fact]
        public void DefaultSettingsBringsBothConfigsBackAndRecalculates()
        {
            Window.Run(w =>
            {
                // Default values printed at start, used later to prove Default Settings restores
                // them.
                var start = "AB".Select(c => Printed(w, c.ToString())).ToList();
                // Config B gets another part and config A another frequency and ratio, so the
                // restore has real changes to undo.
                Pick(w, "partBComboBox", 3);
                Type(w, "inputFreqATextBox", "100");
                Pick(w, "oversamplingRatioAComboBox", 3);
                Run(w).PerformClick();
                // The run must have used the part picked for B, as its printed resolution shows.
                Assert.Equal("16", w.Get<TextBox>("resolutionBTextBox").Text);

                // Default Settings must put the controls back and also recalculate, so the printed
                // results match the starting ones.
                w.Get<Button>("defaultSettingsButton").PerformClick();
                Assert.Equal("AD7606C-18", w.Get<ComboBox>("partBComboBox").Text);
                Assert.Equal("10", w.Get<TextBox>("inputFreqATextBox").Text);
                Assert.Equal("1", w.Get<ComboBox>("oversamplingRatioAComboBox").Text);
                var now = "AB".Select(c => Printed(w, c.ToString())).ToList();
                // Only the results tabs, the shared frequency chart and the configuration's own
                // time-domain chart have to match the start.
                for (int i = 0; i < 2; i++)
                    foreach (var place in Tabs.Keys.Concat(new[] { "freqResponseChart", "timeDomainChart" + "AB"[i] }))
                        Assert.Equal(start[i][place], now[i][place]);
            });
        }

        [Theory]
        [InlineData(0, "18")]
        [InlineData(1, "16")]
        [InlineData(2, "16")]
        [InlineData(3, "16")]
        [InlineData(4, "18")]
        [InlineData(5, "18")]
        public void PartChangeRebuildsTheListsResetsTheSignalAndRunsThatPart(int part, string bits)
        {
            Window.Run(w =>
            {
                foreach (var c in "AB")
                {
                    // Picking a different part first makes the later pick of part a real change
                    // that fires the handler; (part + 1) % 6 wraps, so part 5 starts from index 0.
                    Pick(w, "part" + c + "ComboBox", (part + 1) % 6);
                    // The signal level and common mode get non-default values so the reset made by
                    // the part change can be seen.
                    Type(w, "inputSignalAcLevel" + c + "TextBox", "1");
                    Type(w, "ainCommonMode" + c + "TextBox", "0.5");
                    Pick(w, "part" + c + "ComboBox", part);

                    var name = w.Get<ComboBox>("part" + c + "ComboBox").Text;
                    // The expected lists come from PartFactory for the chosen part and current
                    // mode, so the combo boxes are checked against the domain's own dictionaries.
                    var expected = new PartFactory().CreatePart(name).GetDictionaries(new ConfigInputs { Part = name, Mode = w.Get<ComboBox>("mode" + c + "ComboBox").Text });
                    Assert.Equal(expected.Mode.Keys, Keys(w, "mode" + c + "ComboBox"));
                    Assert.Equal(expected.InputRange.Keys, Keys(w, "inputRange" + c + "ComboBox"));
                    Assert.Equal(expected.OversamplingRatio.Keys, Keys(w, "oversamplingRatio" + c + "ComboBox"));
                    // Range items are name/value pairs; the signal level resets to the range
                    // value, doubled unless the name contains "SE 0", so a value of 5 with a name
                    // lacking "SE 0" expects 10.
                    var range = (KeyValuePair<string, double>)w.Get<ComboBox>("inputRange" + c + "ComboBox").SelectedItem;
                    Assert.Equal((range.Key.Contains("SE 0") ? 1 : 2) * range.Value, double.Parse(w.Get<TextBox>("inputSignalAcLevel" + c + "TextBox").Text));
                    Assert.Equal("0", w.Get<TextBox>("ainCommonMode" + c + "TextBox").Text);
                    // The common-mode box is disabled for exactly the two part names given here
                    // and enabled for every other part.
                    Assert.Equal(name != "AD7606" && name != "AD7608", w.Get<TextBox>("ainCommonMode" + c + "TextBox").Enabled);
                }
                // One run after both configurations are set, so both resolution boxes come from
                // the same run.
                Run(w).PerformClick();
                Assert.Equal(bits, w.Get<TextBox>("resolutionATextBox").Text);
                Assert.Equal(bits, w.Get<TextBox>("resolutionBTextBox").Text);
                Assert.Equal(Color.LightGreen, Run(w).BackColor);
            });
        }

        /// <summary>
        /// Reads a combo box's item names; the cast throws if any item is not a string/double pair.
        /// </summary>
        static IEnumerable<string> Keys(Window w, string box) => w.Get<ComboBox>(box).Items.Cast<KeyValuePair<string, double>>().Select(k => k.Key);

        /// <summary>
        /// Each row gives the field, the bad text, the tab page holding that field and the start of
        /// the expected message.
        /// </summary>
        [Theory]
        [InlineData("inputFreqATextBox", "", "generalConfigTabPage", "Input a numerical value!")]
        [InlineData("inputFreqBTextBox", "1e9", "generalConfigTabPage", "Input signal frequency has to be larger than")]
        [InlineData("pulldownResistorATextBox", "-1", "externalRCTabPage", "Pulldown resistance cannot be negative.")]
        [InlineData("osPaddingBTextBox", "99", "originalSoftwareModeTabPage", "Insert value between 0 and 15.")]
        public void AChangeMarksTheRunButtonAndABadEntryIsFlaggedAndShownInsteadOfRunning(string box, string text, string tab, string message)
        {
            Window.Run(w =>
            {
                var before = Printed(w, "A");
                Type(w, box, text);
                var field = w.Get<TextBox>(box);
                var error = w.Get<ErrorProvider>("errorProvider");
                // Some entries are flagged as soon as the text is set; others only when a run
                // checks them, so then the button must first show light blue and a click starts
                // the check.
                if (error.GetError(field) == "")
                {
                    Assert.Equal(Color.LightBlue, Run(w).BackColor); // changed, not yet run
                    Run(w).PerformClick();
                }
                // StartsWith, because some messages go on after the fixed text.
                Assert.StartsWith(message, error.GetError(field));
                Assert.Equal(Color.LightPink, Run(w).BackColor);

                var tabs = w.Get<TabControl>("configTabControl");
                // A tab other than the field's page is selected, so the later Assert.Same shows
                // that the click brought the flagged field's page forward.
                tabs.SelectedIndex = tab == "generalConfigTabPage" ? 1 : 0;
                int runs = 0;
                // Counting RecalculateModel raises shows that a click while an entry is flagged
                // never starts a model run.
                w.View.RecalculateModel += (s, e) => runs++;
                Run(w).PerformClick();
                Assert.Equal(0, runs);
                Assert.Same(w.Get<TabPage>(tab), tabs.SelectedTab);
                // The General results must still be the ones printed before the bad entry.
                Assert.Equal(before["General"], Printed(w, "A")["General"]);
            });
        }

        // Steps "field=value": a TextBox gets the text, a ComboBox the index; a CheckBox is ticked, a Button clicked.
        static void Do(Window w, string steps)
        {
            // Steps split on spaces and then on "=", so values can hold neither;
            // "inputFreqBTextBox=" gives an empty text.
            foreach (var step in steps.Split(' ').Select(x => x.Split('=')))
            {
                // The control is looked up by name whatever its type, and its type then decides
                // what happens.
                var f = w.Get<object>(step[0]);
                // For a CheckBox or Button the value after "=" is ignored; anything that is not a
                // TextBox, ComboBox or CheckBox is cast to Button and throws if it is not one.
                if (f is TextBox t) t.Text = step[1];
                else if (f is ComboBox b) b.SelectedIndex = int.Parse(step[1]);
                else if (f is CheckBox k) k.Checked = true;
                else ((Button)f).PerformClick();
            }
        }

        // Each row goes through the handler that releases a flag: a field clearing its partners
        // (Fs -> OSR, R1 -> gain calibration, external clock -> OSR), a range or part change
        // resetting the signal, and Default Settings.
        [Theory]
        [InlineData("samplingFreqATextBox=200 oversamplingRatioAComboBox=8", "samplingFreqATextBox=1", "oversamplingRatioAComboBox")]
        [InlineData("rcFilterOrderBComboBox=1 gainErrorCalBComboBox=1 resistorR1BTextBox=100", "resistorR1BTextBox=10", "gainErrorCalBComboBox")]
        [InlineData("externalClockCheckBox=on externalClockATextBox=2000", "externalClockATextBox=500", "oversamplingRatioAComboBox")]
        [InlineData("ainCommonModeATextBox=50", "inputRangeAComboBox=1", "ainCommonModeATextBox")]
        [InlineData("inputSignalAcLevelBTextBox=100", "partBComboBox=3", "inputSignalAcLevelBTextBox")]
        [InlineData("inputFreqBTextBox=", "defaultSettingsButton=click", "inputFreqBTextBox")]
        public void AFlaggedEntryIsReleasedByTheInputThatMendsIt(string bad, string mend, string flagged)
        {
            Window.Run(w =>
            {
                var error = w.Get<ErrorProvider>("errorProvider");
                // The bad steps are followed by a run so that entries checked only at run time get
                // flagged as well.
                Do(w, bad);
                Run(w).PerformClick();
                Assert.NotEqual("", error.GetError(w.Get<Control>(flagged)));
                Assert.Equal(Color.LightPink, Run(w).BackColor);

                // Both configurations' General results are joined, so a change in either one
                // counts.
                var before = Printed(w, "A")["General"] + Printed(w, "B")["General"];
                Do(w, mend);
                // The mending input alone must clear the flag, with no run in between.
                Assert.Equal("", error.GetError(w.Get<Control>(flagged)));
                Assert.NotEqual(Color.LightPink, Run(w).BackColor);
                Run(w).PerformClick();
                Assert.Equal(Color.LightGreen, Run(w).BackColor);
                // Except after Default Settings, the run after mending must print different
                // General results in at least one configuration.
                if (!mend.StartsWith("default")) Assert.NotEqual(before, Printed(w, "A")["General"] + Printed(w, "B")["General"]);
            });
        }

        [Fact]
        public void OffsetCalibrationTypedInMillivoltsStaysMillivoltsWhenTheRangeChanges()
        {
            Window.Run(w =>
            {
                // With the box ticked the offset is typed as a value (2 here) rather than as a
                // register code.
                w.Get<CheckBox>("offsetErrorValueCheckBox").Checked = true;
                Type(w, "offsetErrorValueATextBox", "2");
                Run(w).PerformClick();
                // The register code printed for the first range, kept to compare after the range
                // change.
                var register = w.Get<TextBox>("offsetErrorRegATextBox").Text;
                Pick(w, "inputRangeAComboBox", 1);   // SE ±5: offsets within about ±4.9 mV
                Assert.Equal("SE ±5", w.Get<ComboBox>("inputRangeAComboBox").Text);
                Run(w).PerformClick();
                // The typed offset must stay valid in the new range and not be flagged.
                Assert.Equal("", w.Get<ErrorProvider>("errorProvider").GetError(w.Get<TextBox>("offsetErrorValueATextBox")));
                Assert.Equal(Color.LightGreen, Run(w).BackColor);
                // The same typed value gives a different register code once the range has changed.
                Assert.NotEqual(register, w.Get<TextBox>("offsetErrorRegATextBox").Text);
            });
        }

        [Fact]
        public void SoftwareModeTabsAndFieldsFollowTheModes()
        {
            Window.Run(w =>
            {
                var config = w.Get<TabControl>("configTabControl");
                var results = w.Get<TabControl>("resultsTabControl").TabPages.Cast<TabPage>();
                var shown = w.Get<TabPage>("originalSoftwareModeResultsTabPage");
                var page = w.Get<TabPage>("originalSoftwareModeTabPage");
                // With A at mode index 0, A's padding field is hidden on the software-mode page
                // while B's stays visible.
                Pick(w, "modeAComboBox", 0);
                config.SelectedTab = page;
                Assert.False(w.Get<TextBox>("osPaddingATextBox").Visible);
                Assert.True(w.Get<TextBox>("osPaddingBTextBox").Visible);
                // Once both configurations are at mode index 0, the software-mode pages leave both
                // tab controls, and selecting index 1 for B brings them back.
                Pick(w, "modeBComboBox", 0);
                Assert.DoesNotContain(page, config.TabPages.Cast<TabPage>());
                Assert.DoesNotContain(shown, results);
                Pick(w, "modeBComboBox", 1);
                Assert.Contains(page, config.TabPages.Cast<TabPage>());
                Assert.Contains(shown, results);
            });
        }
    }
}
