/*
 * Fills the form's paired charts for configurations A and B from the shared output field:
 * time-domain and step-response waveforms, code histograms, and timing diagrams. Each of the four
 * methods first clears every series on both of its charts. It then refills a chart only when that
 * configuration's data is flagged valid, so an invalid configuration is left with an empty plot.
 * Time values are multiplied by 1e6 or 1e9 before plotting, and X-axis limits come from the first
 * and last points of the data. The methods draw on separate charts and share only the output data
 * and the form's check boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using System.Drawing;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// Apparatus function model application.
    /// Reads spec and outputs a plot of the transfer function.
    /// </summary>
    public partial class AfmView : Form, IAfmView
    {
        #region Methods

        /// <summary>
        /// Function for printing a time domain chart.
        /// </summary>
        private void PrintTimeDomainChart()
        {
            // Decimation factor for the two dense waveforms: only every 8th input and
            // analog-output point is plotted, while sampled and digital points are plotted in
            // full.
            int DSCALE = 8;

            // Both charts are emptied before anything is added, so points from a previous call
            // never pile up. Axis limits are not reset here, so a chart whose configuration is
            // invalid keeps whatever limits were last set on it.
            foreach (var series in this.timeDomainChartA.Series)
            {
                series.Points.Clear();
            }
            foreach (var series in this.timeDomainChartB.Series)
            {
                series.Points.Clear();
            }

            // Chart A
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                // Integer division drops any tail shorter than DSCALE. For example, 1003 input
                // points give 125 iterations reading indices 0, 8, …, 992, and points 993 to 1002
                // are never drawn.
                for (int i = 0; i < (output.ConfigA.Data.TimeDomain.InputSinewave.Count / DSCALE); i++)
                {
                    Tuple<double, double> InputPoint = this.output.ConfigA.Data.TimeDomain.InputSinewave[DSCALE * i];
                    // Times are multiplied by 1e6, the same factor the timing diagram labels as
                    // microseconds. Amplitudes are plotted unchanged.
                    timeDomainChartA.Series["Input Signal"].Points.AddXY(1e6 * InputPoint.Item1, InputPoint.Item2);
                    // AnalogOutput is read at the same index as the input, so it must hold at
                    // least as many points as the input up to the last decimated index, or the
                    // indexer fails.
                    Tuple<double, double> OutputPoint = this.output.ConfigA.Data.TimeDomain.AnalogOutput[DSCALE * i];
                    timeDomainChartA.Series["PGA Output"].Points.AddXY(1e6 * OutputPoint.Item1, OutputPoint.Item2);
                }
                // Sampling points are sparse, so every one is plotted with no decimation.
                for (int i = 0; i < this.output.ConfigA.Data.TimeDomain.SamplingPoints.Count; i++)
                {
                    Tuple<double, double> SampledPoint = this.output.ConfigA.Data.TimeDomain.SamplingPoints[i];
                    timeDomainChartA.Series["Sampled Points"].Points.AddXY(1e6 * SampledPoint.Item1, SampledPoint.Item2);
                }
                // Digital output points are likewise plotted in full, on the same microsecond X
                // scale as the waveforms.
                for (int i = 0; i < this.output.ConfigA.Data.TimeDomain.DigitalOutputPoints.Count; i++)
                {
                    Tuple<double, double> DigitalPoint = this.output.ConfigA.Data.TimeDomain.DigitalOutputPoints[i];
                    timeDomainChartA.Series["Digital Output"].Points.AddXY(1e6 * DigitalPoint.Item1, DigitalPoint.Item2);
                }
                // The time-domain X axis always starts at zero rather than at the first sample
                // time.
                this.timeDomainChartA.ChartAreas["ChartArea"].AxisX.Minimum = 0;
                // The upper limit is the last input time in microseconds, rounded by Math.Round's
                // default to-even rule. For example, 0.0001234 s gives 123.4 and then 123. Last()
                // throws on an empty sequence, so valid data must contain input points.
                this.timeDomainChartA.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(1e6 *
                    this.output.ConfigA.Data.TimeDomain.InputSinewave.Last().Item1);
            }

            // Chart B
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                // Chart B repeats chart A's steps on configuration B's data. Its X axis is set
                // independently, because the time-domain charts have no shared-axis option.
                for (int i = 0; i < (output.ConfigB.Data.TimeDomain.InputSinewave.Count / DSCALE); i++)
                {
                    Tuple<double, double> InputPoint = this.output.ConfigB.Data.TimeDomain.InputSinewave[DSCALE * i];
                    timeDomainChartB.Series["Input Signal"].Points.AddXY(1e6 * InputPoint.Item1, InputPoint.Item2);
                    Tuple<double, double> OutputPoint = this.output.ConfigB.Data.TimeDomain.AnalogOutput[DSCALE * i];
                    timeDomainChartB.Series["PGA Output"].Points.AddXY(1e6 * OutputPoint.Item1, OutputPoint.Item2);
                }
                for (int i = 0; i < this.output.ConfigB.Data.TimeDomain.SamplingPoints.Count; i++)
                {
                    Tuple<double, double> SampledPoint = this.output.ConfigB.Data.TimeDomain.SamplingPoints[i];
                    timeDomainChartB.Series["Sampled Points"].Points.AddXY(1e6 * SampledPoint.Item1, SampledPoint.Item2);
                }
                for (int i = 0; i < this.output.ConfigB.Data.TimeDomain.DigitalOutputPoints.Count; i++)
                {
                    Tuple<double, double> DigitalPoint = this.output.ConfigB.Data.TimeDomain.DigitalOutputPoints[i];
                    timeDomainChartB.Series["Digital Output"].Points.AddXY(1e6 * DigitalPoint.Item1, DigitalPoint.Item2);
                }
                this.timeDomainChartB.ChartAreas["ChartArea"].AxisX.Minimum = 0;
                this.timeDomainChartB.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(1e6 *
                    this.output.ConfigB.Data.TimeDomain.InputSinewave.Last().Item1);
            }
        }

        /// <summary>
        /// Function for printing a step response chart.
        /// </summary>
        private void PrintStepResponseChart()
        {
            // Same decimation factor as the time-domain chart: only every 8th input-step and
            // analog-output point is drawn.
            int DSCALE = 8;

            // Both step-response charts are cleared first, so a configuration that has turned
            // invalid shows no leftover curve.
            foreach (var series in this.stepResponseChartA.Series)
            {
                series.Points.Clear();
            }
            foreach (var series in this.stepResponseChartB.Series)
            {
                series.Points.Clear();
            }

            // Chart A
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                // Decimated loop. For example, 800 step points give 100 iterations over indices 0
                // to 792, and AnalogOutput is indexed in step with InputStep.
                for (int i = 0; i < (output.ConfigA.Data.StepResponse.InputStep.Count / DSCALE); i++)
                {
                    Tuple<double, double> InputPoint = this.output.ConfigA.Data.StepResponse.InputStep[DSCALE * i];
                    stepResponseChartA.Series["Input Signal"].Points.AddXY(1e6 * InputPoint.Item1, InputPoint.Item2);
                    Tuple<double, double> OutputPoint = this.output.ConfigA.Data.StepResponse.AnalogOutput[DSCALE * i];
                    stepResponseChartA.Series["PGA Output"].Points.AddXY(1e6 * OutputPoint.Item1, OutputPoint.Item2);
                }
                // Sampling points are plotted in full, not decimated.
                for (int i = 0; i < this.output.ConfigA.Data.StepResponse.SamplingPoints.Count; i++)
                {
                    Tuple<double, double> SampledPoint = this.output.ConfigA.Data.StepResponse.SamplingPoints[i];
                    stepResponseChartA.Series["Sampled Points"].Points.AddXY(1e6 * SampledPoint.Item1, SampledPoint.Item2);
                }
                // Digital output points are plotted in full, on the microsecond X scale.
                for (int i = 0; i < this.output.ConfigA.Data.StepResponse.DigitalOutputPoints.Count; i++)
                {
                    Tuple<double, double> DigitalPoint = this.output.ConfigA.Data.StepResponse.DigitalOutputPoints[i];
                    stepResponseChartA.Series["Digital Output"].Points.AddXY(1e6 * DigitalPoint.Item1, DigitalPoint.Item2);
                }
            }

            // Chart B
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                // Chart B mirrors chart A on configuration B's step data. Axis limits for both
                // charts are set together after both are filled.
                for (int i = 0; i < (output.ConfigB.Data.StepResponse.InputStep.Count / DSCALE); i++)
                {
                    Tuple<double, double> InputPoint = this.output.ConfigB.Data.StepResponse.InputStep[DSCALE * i];
                    stepResponseChartB.Series["Input Signal"].Points.AddXY(1e6 * InputPoint.Item1, InputPoint.Item2);
                    Tuple<double, double> OutputPoint = this.output.ConfigB.Data.StepResponse.AnalogOutput[DSCALE * i];
                    stepResponseChartB.Series["PGA Output"].Points.AddXY(1e6 * OutputPoint.Item1, OutputPoint.Item2);
                }
                for (int i = 0; i < this.output.ConfigB.Data.StepResponse.SamplingPoints.Count; i++)
                {
                    Tuple<double, double> SampledPoint = this.output.ConfigB.Data.StepResponse.SamplingPoints[i];
                    stepResponseChartB.Series["Sampled Points"].Points.AddXY(1e6 * SampledPoint.Item1, SampledPoint.Item2);
                }
                for (int i = 0; i < this.output.ConfigB.Data.StepResponse.DigitalOutputPoints.Count; i++)
                {
                    Tuple<double, double> DigitalPoint = this.output.ConfigB.Data.StepResponse.DigitalOutputPoints[i];
                    stepResponseChartB.Series["Digital Output"].Points.AddXY(1e6 * DigitalPoint.Item1, DigitalPoint.Item2);
                }
            }

            // When unchecked, or when either configuration is not valid, each valid chart's
            // axis follows its own step input's first and last times.
            if (!sameAxisStepResponseCheckBox.Checked || !output.ConfigA.Data.TransferFunction.Valid
                || !output.ConfigB.Data.TransferFunction.Valid)
            {
                if (output.ConfigA.Data.TransferFunction.Valid)
                {
                    // Unlike the time-domain chart, the minimum here is the first input-step time,
                    // which may be nonzero or negative. First() and Last() need a non-empty
                    // InputStep.
                    this.stepResponseChartA.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(1e6 *
                    this.output.ConfigA.Data.StepResponse.InputStep.First().Item1);
                    this.stepResponseChartA.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(1e6 *
                        this.output.ConfigA.Data.StepResponse.InputStep.Last().Item1);
                }
                if (output.ConfigB.Data.TransferFunction.Valid)
                {
                    this.stepResponseChartB.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(1e6 *
                        this.output.ConfigB.Data.StepResponse.InputStep.First().Item1);
                    this.stepResponseChartB.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(1e6 *
                        this.output.ConfigB.Data.StepResponse.InputStep.Last().Item1);
                }
            }
            else
            {
                // Time11 and Time12 hold configuration B's first and last times, and Time21 and
                // Time22 hold configuration A's, all rounded microseconds. Both charts then get
                // the union of the two spans.
                double Time11 = Math.Round(1e6 * this.output.ConfigB.Data.StepResponse.InputStep.First().Item1);
                double Time12 = Math.Round(1e6 * this.output.ConfigB.Data.StepResponse.InputStep.Last().Item1);
                double Time21 = Math.Round(1e6 * this.output.ConfigA.Data.StepResponse.InputStep.First().Item1);
                double Time22 = Math.Round(1e6 * this.output.ConfigA.Data.StepResponse.InputStep.Last().Item1);
                // The smaller start wins. For example, A spanning -1 to 9 µs and B spanning -2 to
                // 5 µs gives a minimum of -2 on both charts. On a tie the else branch uses A's
                // value, which is equal.
                if (Time11 < Time21)
                {
                    this.stepResponseChartA.ChartAreas["ChartArea"].AxisX.Minimum = Time11;
                    this.stepResponseChartB.ChartAreas["ChartArea"].AxisX.Minimum = Time11;
                }
                else
                {
                    this.stepResponseChartA.ChartAreas["ChartArea"].AxisX.Minimum = Time21;
                    this.stepResponseChartB.ChartAreas["ChartArea"].AxisX.Minimum = Time21;
                }
                // The larger end wins. In the example above, 9 from A becomes the shared maximum.
                if (Time12 > Time22)
                {
                    this.stepResponseChartA.ChartAreas["ChartArea"].AxisX.Maximum = Time12;
                    this.stepResponseChartB.ChartAreas["ChartArea"].AxisX.Maximum = Time12;
                }
                else
                {
                    this.stepResponseChartA.ChartAreas["ChartArea"].AxisX.Maximum = Time22;
                    this.stepResponseChartB.ChartAreas["ChartArea"].AxisX.Maximum = Time22;
                }
            }
    }

        /// <summary>
        /// Function for printing a histogram.
        /// </summary>
        private void PrintHistogram()
        {
            // Both histograms are cleared before any range or bar is set.
            foreach (var series in this.histogramChartA.Series)
            {
                series.Points.Clear();
            }
            foreach (var series in this.histogramChartB.Series)
            {
                series.Points.Clear();
            }

            // A's X range is computed before its bars are added. When the shared-axis box is
            // ticked, it may be widened by B's data.
            if (output.ConfigA.Data.Histogram.Valid)
            {
                // Adjust the displayed range
                int xMax = (output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1)).First().Item1;
                // Sorting in descending order and taking Last() yields the smallest code. Each
                // OrderByDescending sorts the whole data set again, and First() or Last() throws
                // if the histogram data is empty. For codes {2045, 2047, 2050}, xMax is 2050, xMin
                // is 2045, and the axis runs from 2044 to 2051, a one-code margin on each side.
                int xMin = (output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1)).Last().Item1;

                // Widening happens only when the box is ticked and B is valid. Otherwise A uses
                // its own range plus the margin.
                if (sameAxisHistogramCheckBox.Checked && output.ConfigB.Data.Histogram.Valid)
                {
                    int xMaxB = (output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1)).First().Item1;
                    // Takes the larger of the two maxima. On a tie it uses B's value, which is
                    // equal.
                    if (xMax > xMaxB)
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = xMax + 1;
                    else
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = xMaxB + 1;
                    // Takes the smaller of the two minima, then subtracts the one-code margin.
                    int xMinB = (output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1)).Last().Item1;
                    if (xMin < xMinB)
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = xMin - 1;
                    else
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = xMinB - 1;
                }
                else
                {
                    // Unshared case: A's own extreme codes, padded by one on each side so the end
                    // bars are not cut at the plot edge.
                    histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = xMax + 1;
                    histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = xMin - 1;
                }

                // Each entry becomes one bar, with the code as X and Item2 as its height.
                foreach (var code in output.ConfigA.Data.Histogram.Data)
                    histogramChartA.Series["Codes"].Points.AddXY(code.Item1, code.Item2);
            }
            // B repeats A's logic with the roles swapped. Since each chart computes the same union
            // on its own, both charts show an identical range when the box is ticked and both are
            // valid.
            if (output.ConfigB.Data.Histogram.Valid)
            {
                // Adjust the displayed range
                int xMax = (output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1)).First().Item1; ;
                // Smallest code of B, found the same way as for A.
                int xMin = (output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1)).Last().Item1;

                // B's range widens only when the box is ticked and A's histogram is valid.
                if (sameAxisHistogramCheckBox.Checked && output.ConfigA.Data.Histogram.Valid)
                {
                    int xMaxA = (output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1)).First().Item1;
                    if (xMaxA > xMax)
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = xMaxA + 1;
                    else
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = xMax + 1;
                    // A's minimum is compared with B's, and the lower one minus one becomes the
                    // bound.
                    int xMinA = (output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1)).Last().Item1;
                    if (xMinA < xMin)
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = xMinA - 1;
                    else
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = xMin - 1;
                }
                else
                {
                    // Unshared case: B's own extremes, each padded by one code.
                    histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = xMax + 1;
                    histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = xMin - 1;
                }

                // B's bars are added after its axis limits are set.
                foreach (var code in output.ConfigB.Data.Histogram.Data)
                    histogramChartB.Series["Codes"].Points.AddXY(code.Item1, code.Item2);
            }
        }

        /// <summary>
        /// Function for printing a timing diagram chart.
        /// </summary>
        private void PrintTimingDiagram()
        {
            // Series points on both timing charts are cleared first.
            foreach (var series in this.timingDiagramAChart.Series)
            {
                series.Points.Clear();
            }
            foreach (var series in this.timingDiagramBChart.Series)
            {
                series.Points.Clear();
            }
            // Annotations are cleared too, because each valid call adds four new text labels per
            // chart. Without this, the labels would stack up on every redraw.
            this.timingDiagramAChart.Annotations.Clear();
            this.timingDiagramBChart.Annotations.Clear();
            // One local is reused for channel A and then channel B.
            TimingDiagramOutputs timingDiagram;

            // Channel A
            if (output.ConfigA.Data.TimingDiagram.Valid)
            {
                timingDiagram = output.ConfigA.Data.TimingDiagram;
                double Scale;
                // The time unit is chosen from the first Convst point only. If its magnitude
                // exceeds 1 µs, times are shown in microseconds, otherwise in nanoseconds. For
                // example, 2.5e-6 s gives 2.5 and selects µs, while 5e-7 s gives 0.5 and selects
                // ns, plotting at 500.
                if (Math.Abs(1e6 * timingDiagram.Convst.First().Item1) > 1)
                {
                    Scale = 1e6;
                    this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Title = "Time [us]";
                }
                else
                {
                    Scale = 1e9;
                    this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Title = "Time [ns]";
                }
                // All five signal series are plotted in full on the chosen scale. Only the Convst
                // series determines the axis limits.
                foreach (var point in timingDiagram.Convst)
                    timingDiagramAChart.Series["Convst"].Points.AddXY(Scale * point.Item1, point.Item2);
                foreach (var point in timingDiagram.InternalConvst)
                    timingDiagramAChart.Series["IntConvst"].Points.AddXY(Scale * point.Item1, point.Item2);
                foreach (var point in timingDiagram.Busy)
                    timingDiagramAChart.Series["Busy"].Points.AddXY(Scale * point.Item1, point.Item2);
                foreach (var point in timingDiagram.Data1)
                    timingDiagramAChart.Series["Data1"].Points.AddXY(Scale * point.Item1, point.Item2);
                foreach (var point in timingDiagram.Data2)
                    timingDiagramAChart.Series["Data2"].Points.AddXY(Scale * point.Item1, point.Item2);
                // The X range spans the first to last Convst times, rounded in the chosen unit.
                // Points of other series outside that span fall outside the limits.
                this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(
                    Scale * timingDiagram.Convst.First().Item1);
                this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(
                    Scale * timingDiagram.Convst.Last().Item1);
                // Tick spacing is one tenth of the Convst span, rounded. For example, 0 to 1000 ns
                // gives an interval of 100.
                this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Interval = Math.Round((Scale * timingDiagram.Convst.Last().Item1 -
                    Scale * timingDiagram.Convst.First().Item1) / 10);
                this.timingDiagramAChart.ChartAreas["ChartArea"].AxisY.Maximum = 9;

                // Set the names
                TextAnnotation TextAnnotation1 = new TextAnnotation();
                // Each label shows the series' own name and color, so renaming a series in the
                // designer changes its label.
                TextAnnotation1.Text = this.timingDiagramAChart.Series["Convst"].Name;
                TextAnnotation1.ForeColor = this.timingDiagramAChart.Series["Convst"].Color;
                // Labels are pinned to the second point of each series, so every labelled series
                // needs at least two points or the index fails.
                TextAnnotation1.AnchorDataPoint = this.timingDiagramAChart.Series["Convst"].Points[1];
                // A new Font is built for every label. All labels share the same family, size, and
                // bold style.
                TextAnnotation1.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(TextAnnotation1);
                TextAnnotation TextAnnotation2 = new TextAnnotation();
                TextAnnotation2.Text = this.timingDiagramAChart.Series["IntConvst"].Name;
                TextAnnotation2.ForeColor = this.timingDiagramAChart.Series["IntConvst"].Color;
                TextAnnotation2.AnchorDataPoint = this.timingDiagramAChart.Series["IntConvst"].Points[1];
                TextAnnotation2.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(TextAnnotation2);
                TextAnnotation TextAnnotation3 = new TextAnnotation();
                TextAnnotation3.Text = this.timingDiagramAChart.Series["Busy"].Name;
                TextAnnotation3.ForeColor = this.timingDiagramAChart.Series["Busy"].Color;
                TextAnnotation3.AnchorDataPoint = this.timingDiagramAChart.Series["Busy"].Points[1];
                TextAnnotation3.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(TextAnnotation3);
                TextAnnotation TextAnnotation4 = new TextAnnotation();
                // Data1 and Data2 share one label, with the text "Data", the color of Data1, and
                // anchored on Data1's second point.
                TextAnnotation4.Text = "Data";
                TextAnnotation4.ForeColor = this.timingDiagramAChart.Series["Data1"].Color;
                TextAnnotation4.AnchorDataPoint = this.timingDiagramAChart.Series["Data1"].Points[1];
                TextAnnotation4.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(TextAnnotation4);
            }

            // Channel B
            if (output.ConfigB.Data.TimingDiagram.Valid)
            {
                // Channel B repeats channel A's steps, including the unit choice from its own
                // first Convst time. So the two charts can end up in different units.
                timingDiagram = output.ConfigB.Data.TimingDiagram;
                double Scale;
                // For example, B's first Convst at 3e-9 s gives 0.003 µs, which selects ns and
                // plots at 3.
                if (Math.Abs(1e6 * timingDiagram.Convst.First().Item1) > 1)
                {
                    Scale = 1e6;
                    this.timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Title = "Time [us]";
                }
                else
                {
                    Scale = 1e9;
                    this.timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Title = "Time [ns]";
                }
                foreach (var point in timingDiagram.Convst)
                    timingDiagramBChart.Series["Convst"].Points.AddXY(Scale * point.Item1, point.Item2);
                foreach (var point in timingDiagram.InternalConvst)
                    timingDiagramBChart.Series["IntConvst"].Points.AddXY(Scale * point.Item1, point.Item2);
                foreach (var point in timingDiagram.Busy)
                    timingDiagramBChart.Series["Busy"].Points.AddXY(Scale * point.Item1, point.Item2);
                foreach (var point in timingDiagram.Data1)
                    timingDiagramBChart.Series["Data1"].Points.AddXY(Scale * point.Item1, point.Item2);
                foreach (var point in timingDiagram.Data2)
                    timingDiagramBChart.Series["Data2"].Points.AddXY(Scale * point.Item1, point.Item2);
                // B's X limits come from its own Convst span. Timing diagrams have no shared-axis
                // option.
                this.timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(
                    Scale * timingDiagram.Convst.First().Item1);
                this.timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(
                    Scale * timingDiagram.Convst.Last().Item1);
                // B's interval is one tenth of its own span, rounded.
                this.timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Interval = Math.Round((Scale * timingDiagram.Convst.Last().Item1 -
                    Scale * timingDiagram.Convst.First().Item1) / 10);
                this.timingDiagramBChart.ChartAreas["ChartArea"].AxisY.Maximum = 9;

                // Set the names
                TextAnnotation TextAnnotation1 = new TextAnnotation();
                TextAnnotation1.Text = this.timingDiagramBChart.Series["Convst"].Name;
                TextAnnotation1.ForeColor = this.timingDiagramBChart.Series["Convst"].Color;
                // As for A, the anchor at Points[1] needs at least two points in the series.
                TextAnnotation1.AnchorDataPoint = this.timingDiagramBChart.Series["Convst"].Points[1];
                TextAnnotation1.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(TextAnnotation1);
                TextAnnotation TextAnnotation2 = new TextAnnotation();
                TextAnnotation2.Text = this.timingDiagramBChart.Series["IntConvst"].Name;
                TextAnnotation2.ForeColor = this.timingDiagramBChart.Series["IntConvst"].Color;
                TextAnnotation2.AnchorDataPoint = this.timingDiagramBChart.Series["IntConvst"].Points[1];
                TextAnnotation2.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(TextAnnotation2);
                TextAnnotation TextAnnotation3 = new TextAnnotation();
                TextAnnotation3.Text = this.timingDiagramBChart.Series["Busy"].Name;
                TextAnnotation3.ForeColor = this.timingDiagramBChart.Series["Busy"].Color;
                TextAnnotation3.AnchorDataPoint = this.timingDiagramBChart.Series["Busy"].Points[1];
                TextAnnotation3.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(TextAnnotation3);
                TextAnnotation TextAnnotation4 = new TextAnnotation();
                // B also uses a single "Data" label for both data series, colored like Data1.
                TextAnnotation4.Text = "Data";
                TextAnnotation4.ForeColor = this.timingDiagramBChart.Series["Data1"].Color;
                TextAnnotation4.AnchorDataPoint = this.timingDiagramBChart.Series["Data1"].Points[1];
                TextAnnotation4.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(TextAnnotation4);
            }
        }
        #endregion
    }
}
