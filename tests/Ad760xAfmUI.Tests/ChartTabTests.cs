/*
 * Exercises the real window's chart tabs end to end. Each test selects a tab, changes controls
 * through the helpers at the bottom, presses Run Model, and reads back the charts' series, axes
 * and text boxes. The helpers find controls by name with w.Get and call Window.Pump after every
 * change, before any check. Config A and Config B run side by side, so many checks compare the two
 * or their shared axes. Expected values rest on start-up settings the tests count on, such as 5
 * kS/s, a ±10 V range and a 10 Hz input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Ad760x.Afm.UI.Tests
{
    /// <summary>The chart tabs: a tab's controls, Run Model, then what its charts and boxes show.</summary>
    public class ChartTabTests
    {
        [Fact]
        public void InputSignalDrawsBothLegsAgainstTheRangeLimits() => Window.Run(w =>
        {
            Show(w, "inputSignalSetupTabPage");
            // A gets a differential range and B a unipolar one, so the two charts cover both leg
            // layouts.
            Pick(w, "inputRangeAComboBox", "Diff ±10");
            Pick(w, "inputRangeBComboBox", "SE 0->10");
            Run(w);
            Chart a = C(w, "inputSignalAChart"), b = C(w, "inputSignalBChart");
            Assert.Equal(("Config A Input Signal", "Config B Input Signal"), (a.Titles[0].Text, b.Titles[0].Text));
            // Differential 20 V pk-pk: legs of ±5 V (Vx- the inverse), limits ±10 V, axis a volt beyond.
            // Unipolar 0->10: amplitude reset to the range, 0..10 V over a lower limit of 0.
            foreach (var (chart, leg, limits, axis) in new[] { (a, (-5.0, 5.0), (-10.0, 10.0), (-11.0, 11.0)), (b, (0.0, 10.0), (0.0, 10.0), (-1.0, 11.0)) })
            {
                // Rounding to whole volts absorbs sampled sine points that fall short of the true
                // peak.
                Assert.Equal(leg, (Math.Round(Min(chart, "Vx+")), Math.Round(Max(chart, "Vx+"))));
                // Both limit series are flat, so each one's maximum is the limit itself.
                Assert.Equal(limits, (Max(chart, "Lower Diff. Limit"), Max(chart, "Upper Diff. Limit")));
                Assert.Equal(axis, Y(chart));
            }
            // Checked on A only: Vx- mirrors Vx+, peaking at 5 and bottoming at -5.
            Assert.Equal((5.0, -5.0), (Math.Round(Max(a, "Vx-")), Math.Round(Min(a, "Vx-"))));
        });

        [Fact]
        public void FrequencyResponseShowsTheGainAndReadsAPointOnHover() => Window.Run(w =>
        {
            Show(w, "freqResponseTabPage");
            // Oversampling on A only, so A's bandwidth must fall below B's.
            Pick(w, "oversamplingRatioAComboBox", "4");
            Run(w);
            Chart chart = C(w, "freqResponseChart");
            Axis x = chart.ChartAreas[0].AxisX, y = chart.ChartAreas[0].AxisY;
            // Logarithmic X axis from 10 Hz to 1 MHz.
            Assert.Equal((true, 10.0, 1e6), (x.IsLogarithmic, x.Minimum, x.Maximum));
            // Each curve crosses -3 dB at the printed bandwidth (kHz); oversampling narrows A.
            double bwA = double.Parse(Text(w, "bandwidthATextBox")), bwB = double.Parse(Text(w, "bandwidthBTextBox"));
            Assert.True(bwA < bwB);
            foreach (var (series, bw) in new[] { ("Config A", bwA), ("Config B", bwB) })
                Assert.InRange(chart.Series[series].Points.First(p => p.YValues[0] < -3).XValue / 1000, bw, bw * 1.02);
            // Hover over a point of A (apart from B), placed through the chart's value->pixel mapping.
            DataPoint point = chart.Series["Config A"].Points[900];
            // OnMouseMove is protected, so it is invoked by reflection. The pixel position comes
            // from rounding the axes' value-to-pixel mapping of the chosen point.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { new MouseEventArgs(
                MouseButtons.None, 0, (int)Math.Round(x.ValueToPixelPosition(point.XValue)), (int)Math.Round(y.ValueToPixelPosition(point.YValues[0])), 0) });
            // ToolTip keeps its window non-public, so the field tooltip_window is read by name to
            // check visibility and text.
            var tip = (Control)typeof(ToolTip).GetField("tooltip_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w.Get<ToolTip>("freqResponsePointTooltip"));
            Assert.True(tip.Visible);
            // X gets thousands separators and at most one decimal, Y at most one decimal. For
            // example, "X=1,234.5 Hz, Y=-3.1 dB".
            Assert.Equal("X=" + point.XValue.ToString("##,0.#") + " Hz, Y=" + point.YValues[0].ToString("0.#") + " dB", tip.Text);
        });

        [Fact]
        public void PhaseDelayShowsTheDelayCurveThatTheResultReadsAtFin() => Window.Run(w =>
        {
            Show(w, "phaseDelayTabPage");
            Pick(w, "oversamplingRatioAComboBox", "4");
            Run(w);
            Chart chart = C(w, "phaseResponseChart");
            Assert.Equal(("Phase Delay [us]", true), (chart.ChartAreas[0].AxisY.Title, chart.ChartAreas[0].AxisX.IsLogarithmic));
            DataPointCollection a = chart.Series["Config A"].Points, b = chart.Series["Config B"].Points;
            // The curve (µs) starts at Fin, 10 Hz, where the Phase Delay result reads it; oversampling delays A.
            Assert.Equal(10, a[0].XValue);
            // The result boxes must show the curves' first points to at most two decimals, A then
            // B, joined by a space.
            Assert.Equal(T(w, "phaseDelayATextBox", "phaseDelayBTextBox"), a[0].YValues[0].ToString("0.##") + " " + b[0].YValues[0].ToString("0.##"));
            // A must lag B by more than 1 us, the extra delay from its oversampling.
            Assert.True(a[0].YValues[0] > b[0].YValues[0] + 1);
        });

        [Fact]
        public void TimeDomainSpansTheChosenConvstFrames() => Window.Run(w =>
        {
            Show(w, "timeDomainTabPage");
            // At 5 kS/s a frame is 200 µs; Fs/Fin frames hold a whole 10 Hz period of the ±10 V input.
            foreach (var (frames, span, peak) in new[] { ("1", 200.0, 0.2), ("Fs/Fin", 1e5, 10), ("2", 400.0, 0.3) })
            {
                Pick(w, "numberOfFramesTimeDomainComboBox", frames);
                // The button's colour is checked after the pick and before the run.
                Assert.Equal(Color.LightBlue, w.Get<Button>("runModelButton").BackColor);
                Run(w);
                foreach (Chart chart in new[] { C(w, "timeDomainChartA"), C(w, "timeDomainChartB") })
                {
                    Assert.Equal((0, span), X(chart));
                    Assert.InRange(Max(chart, "Input Signal"), peak / 2, peak);
                    // Fs/Fin gives 5000 / 10 = 500 frames, so only the fixed counts are matched
                    // point for point.
                    if (frames != "Fs/Fin") Assert.Equal(int.Parse(frames), chart.Series["Digital Output"].Points.Count);
                }
            }
        });

        [Fact]
        public void StepResponseShowsTheFramesOnOneOrOwnXAxes() => Window.Run(w =>
        {
            Show(w, "stepResponseTabPage");
            // At 10 kS/s, B's frames are half as long, so its 5 frames take half of A's time.
            Type(w, "samplingFreqBTextBox", "10");
            Pick(w, "numberOfFramesStepResponseComboBox", "5");
            Run(w);
            Chart a = C(w, "stepResponseChartA"), b = C(w, "stepResponseChartB");
            Assert.Equal((5, 5), (a.Series["Digital Output"].Points.Count, b.Series["Digital Output"].Points.Count));
            // Same X-Axis (ticked at start): both span A's step, twice B's (5 frames at 5 against 10 kS/s).
            Assert.Equal(X(a), X(b));
            // A's step runs to within 5 axis units of the shared axis end.
            Assert.InRange(Last(a, "Input Signal"), X(a).Item2 - 5, X(a).Item2);
            // B's step stops near the middle of the shared axis.
            Assert.True(Last(b, "Input Signal") < X(b).Item2 / 2 + 5);
            // Unticking gives B its own axis, which its step then fills.
            Tick(w, "sameAxisStepResponseCheckBox", false);
            Assert.InRange(Last(b, "Input Signal"), X(b).Item2 - 5, X(b).Item2);
            // A run the model refuses for A leaves A without a step; ticking the box redraws B on its own axis.
            Type(w, "samplingFreqATextBox", "5000");
            Run(w);
            Tick(w, "sameAxisStepResponseCheckBox", true);
            Assert.InRange(Last(b, "Input Signal"), X(b).Item2 - 5, X(b).Item2);
        });

        [Fact]
        public void TimingDiagramShowsOneConversionOrTheChosenFrames() => Window.Run(w =>
        {
            Show(w, "timingDiagramTabPage");
            // One frame at 5 kS/s ends at 200 µs; Zoom shows a single conversion, in ns.
            foreach (var (frames, unit, lo, hi) in new[] { ("1", "Time [us]", 200.0, 200.0), ("Zoom", "Time [ns]", 100.0, 1000.0) })
            {
                Pick(w, "numberOfFramesTimingDiagramComboBox", frames);
                Run(w);
                foreach (Chart chart in new[] { C(w, "timingDiagramAChart"), C(w, "timingDiagramBChart") })
                {
                    Assert.Equal(unit, chart.ChartAreas[0].AxisX.Title);
                    Assert.InRange(X(chart).Item2, lo, hi);
                    // The Convst trace must run to the axis end, compared to whole units.
                    Assert.Equal(X(chart).Item2, Last(chart, "Convst"), 0);
                    // The annotations must label the four traces in this order.
                    Assert.Equal(new[] { "Convst", "IntConvst", "Busy", "Data" }, chart.Annotations.Select(t => t.Text));
                }
            }
        });

        [Fact]
        public void DcHistogramGathersAroundTheDcLevelAndSharesTheXAxis() => Window.Run(w =>
        {
            Show(w, "histogramTabPage");
            Type(w, "histogramDcInputATextBox", "1");
            Run(w);
            Chart a = C(w, "histogramChartA"), b = C(w, "histogramChartB");
            // 1 V on the ±10 V range of an 18-bit part is code 2^18 / 20 = 13107; B stays at 0.
            Assert.InRange(Peak(a), 13100, 13115);
            // B keeps DC 0, so its peak code stays near 0.
            Assert.InRange(Peak(b), -3, 3);
            var (loA, hiA) = Codes(a);
            var (loB, hiB) = Codes(b);
            // Unshared, each axis pads its own chart's code span by one code on each side.
            Assert.Equal(((loA - 1, hiA + 1), (loB - 1, hiB + 1)), (X(a), X(b)));
            Tick(w, "sameAxisHistogramCheckBox", true);
            // Shared, both axes span the union: here from B's lowest code to A's highest, each
            // padded by one.
            Assert.Equal(((loB - 1, hiA + 1), (loB - 1, hiA + 1)), (X(a), X(b)));
        });

        [Fact]
        public void OpenDetectFollowsVoltageRegisterAndZoomAndGivesWayToTheNotice() => Window.Run(w =>
        {
            Show(w, "openDetectTabPage");
            // Only A changes, so B keeps the values the comparisons below rely on.
            Type(w, "openDetectVoltageWhenOpenATextBox", "0.05");
            Type(w, "openDetectRegisterATextBox", "10");
            Run(w);
            Chart a = C(w, "openDetectAChart"), b = C(w, "openDetectBChart");
            Assert.Equal(0.05, a.Series["Input Voltage"].Points[0].YValues[0]);
            // Unzoomed, the Y axis spans 0 to 0.1 V.
            Assert.Equal((0.0, 0.1), Y(a));
            // More conversions before the flag, each one 200 µs frame.
            int nA = int.Parse(Text(w, "openDetectNumberOfConversionsATextBox")), nB = int.Parse(Text(w, "openDetectNumberOfConversionsBTextBox"));
            Assert.True(nA > nB);
            // Time to error is conversions times the 0.2 ms frame. For example, 12 conversions
            // read 2.4.
            Assert.Equal((nA * 0.2).ToString("0.##") + " " + (nB * 0.2).ToString("0.##"), T(w, "openDetectTimeToErrorATextBox", "openDetectTimeToErrorBTextBox"));
            Tick(w, "openDetectZoomCheckBox", true);
            // Zoom lowers the top to at most 0.099, and to no more than 0.05 below the input's
            // peak.
            Assert.InRange(Y(a).Item2, Max(a, "Input Voltage") - 0.05, 0.099);
            Assert.Equal("0.###", a.ChartAreas[0].AxisY.LabelStyle.Format);

            // A part without open detect: the notice takes the chart's place, A's values reset.
            var panel = w.Get<TableLayoutPanel>("openDetectATableLayoutPanel");
            var notice = w.Get<Label>("openDetectDisabledALabel");
            Pick(w, "partAComboBox", "AD7606");
            Assert.Equal((true, true, false), (notice.Visible, notice.Parent == panel, panel.Contains(a)));
            // A's open-detect controls are disabled, while the shared zoom box stays enabled for
            // B.
            Assert.Equal((false, true), (w.Get<Control>("openDetectControlsATableLayoutPanel").Enabled, w.Get<CheckBox>("openDetectZoomCheckBox").Enabled));
            // A's voltage and register go back to 2 and 5.
            Assert.Equal("2 5", T(w, "openDetectVoltageWhenOpenATextBox", "openDetectRegisterATextBox"));
            // Back to a part and mode with open detect: the chart fills its cell again.
            Pick(w, "partAComboBox", "AD7606C-18");
            Pick(w, "modeAComboBox", "Software");
            Run(w);
            Assert.False(notice.Visible);
            // The restored chart's height must match B's within 2 pixels, so it fills its cell
            // again.
            Assert.InRange(a.Height, b.Height - 2, b.Height + 2);
        });

        [Fact]
        public void OpenDetectFollowsTheRangeThatEachRunValidated() => Window.Run(w =>
        {
            Show(w, "openDetectTabPage");
            var panel = w.Get<TableLayoutPanel>("openDetectATableLayoutPanel");
            var notice = w.Get<Label>("openDetectDisabledALabel");
            // A differential range leaves A with the notice, and a single-ended one brings the
            // chart back. Each change takes effect only after the run that validates it.
            Pick(w, "inputRangeAComboBox", "Diff ±10");
            Run(w);
            Assert.Equal((true, false), (notice.Visible, panel.Contains(C(w, "openDetectAChart"))));
            Pick(w, "inputRangeAComboBox", "SE ±10");
            Run(w);
            Assert.Equal((false, true), (notice.Visible, panel.Contains(C(w, "openDetectAChart"))));
        });

        [Fact]
        public void CrcTabComputesTheCrcOfEachLineLayoutAndOfTheRegisterData() => Window.Run(w =>
        {
            Show(w, "crcTabPage");
            // Register data 1234 in hex, whose CRC-8 the expected F1 is.
            Type(w, "crcRegisterDataTextBox", "1234");
            // A lone 1 as a line's last bit leaves the generator polynomial, 0x755B, as its CRC.
            foreach (var (lines, word, result) in new[] {
                ("crc8DoutRadioButton", "crc8DoutHTextBox", "crc8SdoResultHTextBox"), ("crc2DoutRadioButton", "crc2DoutA3TextBox", "crc2SdoResultATextBox"),
                ("crc1DoutRadioButton", "crc1DoutA7TextBox", "crc1SdoResultATextBox"), ("crc4DoutRadioButton", "crc4DoutD1TextBox", "crc4SdoResultDTextBox") })
            {
                Click(w, lines);
                Type(w, word, "00001");
                Run(w);
                Assert.Equal("755B F1", T(w, result, "crcRegisterDataResultTextBox"));   // F1: CRC-8 (x^8+x^2+x+1) of 0x1234
            }
            // Status appended: 26-bit words; interface check: fixed patterns, read only.
            Click(w, "crcStatusAppendOnRadioButton");
            // With status appended, the word box widens to 7 hex digits (26 bits) and pads the old
            // 00001 on the left.
            Assert.Equal("0000001", Text(w, "crc4DoutD1TextBox"));
            Click(w, "crcInterfaceCheckOnRadioButton");
            // Interface-check patterns fill the word boxes, which cannot be edited.
            Assert.True(w.Get<TextBox>("crc4DoutA0TextBox").ReadOnly);
            Run(w);
            // Line A's two patterns and their CRC-16.
            Assert.Equal("2ACCA00 15CC501 EEEC", T(w, "crc4DoutA0TextBox", "crc4DoutA1TextBox", "crc4SdoResultATextBox"));
            // Parallel: an 18-bit sample tops a 32-bit word, so a 1 in the last word is x^14.
            Click(w, "crcInterfaceCheckOffRadioButton");
            Click(w, "crcStatusAppendOffRadioButton");
            Click(w, "crcParallelRadioButton");
            // Eight hex digits: one 32-bit parallel word.
            Type(w, "crcParallelSdo7TextBox", "00000001");
            Run(w);
            Assert.Equal("1C26", Text(w, "crcParallelResultTextBox"));
        });

        [Fact]
        public void CrcPartButtonsFollowTheSoftwareModePartsAndSetTheWordRules() => Window.Run(w =>
        {
            Show(w, "crcTabPage");
            // Parts reports the three part buttons in order. At start, only the third is enabled.
            Assert.Equal(new[] { false, false, true }, Parts(w));
            Pick(w, "partBComboBox", "AD7606B");
            Assert.Equal(new[] { true, false, true }, Parts(w));
            Click(w, "crc8DoutRadioButton");
            Click(w, "crcAd7606BRadioButton");
            // AD7606B has no 8 lines, and its words are 4 hex digits without status.
            Assert.Equal((false, true), (w.Get<RadioButton>("crc8DoutRadioButton").Enabled, w.Get<RadioButton>("crc2DoutRadioButton").Checked));
            // The switch cuts the existing words to 4 hex digits.
            Assert.Equal(4, Text(w, "crc2DoutA0TextBox").Length);
            Type(w, "crc2DoutA0TextBox", "00001");
            // Five digits are refused with this exact message.
            Assert.Equal("Maximum of 4 hex characters allowed for the current settings.", Error(w, "crc2DoutA0TextBox"));
            Type(w, "crc2DoutA0TextBox", "0001");
            // In hardware mode the part has no CRC: its button goes, C-18 is chosen again.
            Pick(w, "modeBComboBox", "Hardware");
            Assert.Equal(new[] { false, false, true }, Parts(w));
            Assert.Equal((true, true), (w.Get<RadioButton>("crcAd7606C18RadioButton").Checked, w.Get<RadioButton>("crc8DoutRadioButton").Enabled));
        });

        [Fact]
        public void BadEntryOnAChartTabIsFlaggedAndRunModelGoesToItsTab() => Window.Run(w =>
        {
            foreach (var (box, bad, good, tab, message) in new[] {
                ("histogramDcInputBTextBox", "1,2,x", "0", "histogramTabPage", "Input a numerical value!"),
                ("openDetectRegisterBTextBox", "5.5", "5", "openDetectTabPage", "Input an integer!"),
                ("crc2DoutB3TextBox", "00G00", "00000", "crcTabPage", "Input a hexadecimal value!") })
            {
                // The entry is made from another tab, so Run Model has to switch tabs to show it.
                Show(w, "inputSignalSetupTabPage");
                Type(w, box, bad);
                Assert.StartsWith(message, Error(w, box));
                // A bad entry turns Run Model pink before it is pressed.
                Assert.Equal(Color.LightPink, w.Get<Button>("runModelButton").BackColor);
                Run(w);
                // Pressing it selects the tab that holds the bad box.
                Assert.Same(w.Get<TabPage>(tab), w.Get<TabControl>("chartTabControl").SelectedTab);
                // The good value is restored so that each row has only one bad entry.
                Type(w, box, good);
            }
        });

        [Fact]
        public void EntryTheModelRejectsIsFlaggedWithItsMessageAndNothingIsRedrawn() => Window.Run(w =>
        {
            // 300 parses as an integer, so only the model rejects it, and only on Run.
            Type(w, "openDetectRegisterATextBox", "300");
            Type(w, "histogramDcInputATextBox", "1");
            Run(w);
            Assert.Equal("Input value between 5 and 255.", Error(w, "openDetectRegisterATextBox"));
            Assert.Equal(Color.LightPink, w.Get<Button>("runModelButton").BackColor);
            Assert.InRange(Peak(C(w, "histogramChartA")), -3, 3);   // still the start-up run
            Type(w, "openDetectRegisterATextBox", "10");
            Run(w);
            // A run the model accepts clears the message.
            Assert.Equal("", Error(w, "openDetectRegisterATextBox"));
            Assert.InRange(Peak(C(w, "histogramChartA")), 13100, 13115);
        });

        static Chart C(Window w, string chart) => w.Get<Chart>(chart);
        /// <summary>
        /// Selects the tab through the TabControl, then pumps so the tab's controls are shown
        /// before use.
        /// </summary>
        static void Show(Window w, string tab) { w.Get<TabControl>("chartTabControl").SelectedTab = w.Get<TabPage>(tab); Window.Pump(); }
        /// <summary>
        /// PerformClick presses Run Model as a user would, raising its Click handlers.
        /// </summary>
        static void Run(Window w) { w.Get<Button>("runModelButton").PerformClick(); Window.Pump(); }
        static void Type(Window w, string box, string text) { w.Get<TextBox>(box).Text = text; Window.Pump(); }
        /// <summary>
        /// PerformClick on a radio button also checks it.
        /// </summary>
        static void Click(Window w, string radio) { w.Get<RadioButton>(radio).PerformClick(); Window.Pump(); }
        static void Tick(Window w, string box, bool on) { w.Get<CheckBox>(box).Checked = on; Window.Pump(); }
        static void Pick(Window w, string combo, string key)
        {
            var box = w.Get<ComboBox>(combo);
            // Items are KeyValuePair<string, double>, so the key's position is found by its
            // string. A missing key gives -1, which clears the selection.
            box.SelectedIndex = box.Items.Cast<KeyValuePair<string, double>>().Select(i => i.Key).ToList().IndexOf(key);
            Window.Pump();
        }
        static string Text(Window w, string control) => w.Get<Control>(control).Text;
        /// <summary>
        /// Joins several controls' texts with single spaces so one comparison covers them all.
        /// </summary>
        static string T(Window w, params string[] controls) => string.Join(" ", controls.Select(c => Text(w, c)));
        /// <summary>
        /// The message the form's errorProvider shows beside the control, or an empty string when
        /// there is none.
        /// </summary>
        static string Error(Window w, string control) => w.Get<ErrorProvider>("errorProvider").GetError(w.Get<Control>(control));
        static bool[] Parts(Window w) => new[] { "crcAd7606BRadioButton", "crcAd7606C16RadioButton", "crcAd7606C18RadioButton" }.Select(p => w.Get<RadioButton>(p).Enabled).ToArray();
        static double Max(Chart c, string series) => c.Series[series].Points.Max(p => p.YValues[0]);
        static double Min(Chart c, string series) => c.Series[series].Points.Min(p => p.YValues[0]);
        /// <summary>
        /// The X value of the series' last point, not its Y.
        /// </summary>
        static double Last(Chart c, string series) => c.Series[series].Points.Last().XValue;
        /// <summary>
        /// The lowest and highest code that have a point in the histogram.
        /// </summary>
        static (double, double) Codes(Chart c) => (c.Series["Codes"].Points.Min(p => p.XValue), c.Series["Codes"].Points.Max(p => p.XValue));
        /// <summary>
        /// The code with the highest count. OrderByDescending is stable, so a tie goes to the first
        /// such point.
        /// </summary>
        static double Peak(Chart c) => c.Series["Codes"].Points.OrderByDescending(p => p.YValues[0]).First().XValue;
        static (double, double) X(Chart c) => (c.ChartAreas[0].AxisX.Minimum, c.ChartAreas[0].AxisX.Maximum);
        static (double, double) Y(Chart c) => (c.ChartAreas[0].AxisY.Minimum, c.ChartAreas[0].AxisY.Maximum);
    }
}
