/*
 * Redraws the form's result charts from the model outputs held in `output`, with separate Config A
 * and Config B traces or charts. Each Print method first clears the points of every series on its
 * charts, so calling it again replaces the previous drawing instead of adding to it. It then fills
 * named series for each configuration, but only when that configuration's validity flag is set,
 * and sets axis limits from the data. Time values are multiplied by 1E6, or by 1E9 in the timing
 * diagram, before plotting. Every method reads `output` without a null check, so the field has to
 * be assigned before any of them runs.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Ad760x.RegisterMapUi;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Shared input for every Print method below; each reads ConfigA.Data and ConfigB.Data from
        /// it and none of them changes it.
        /// </summary>
        ModelOutputs output;  		// The subsystem's output

        /// <summary>
        /// Prints frequency response charts
        /// </summary>
        private void PrintGainResponseChart()
        {
            // Empties every series on the gain chart so points from an earlier call do not stay
            // mixed in with the new ones.
            foreach (Series ser in freqResponseChart.Series)
            {
                ser.Points.Clear();
            }
            // Drops any text annotations left on the gain chart from earlier drawing.
            freqResponseChart.Annotations.Clear();
            // Puts the X axis back to linear with a fixed 10 to 1E6 range before any points are
            // added; if neither configuration is valid the chart stays empty with this range.
            freqResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = false;
            freqResponseChart.ChartAreas["ChartArea"].AxisX.Maximum = 1E6;
            freqResponseChart.ChartAreas["ChartArea"].AxisX.Minimum = 10;

            // Config A is plotted only when its transfer function is valid; each Gain tuple
            // supplies X from Item1 and Y from Item2, unscaled.
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                TextAnnotation textAnnotation1 = new TextAnnotation();
                TextAnnotation textAnnotation2 = new TextAnnotation();

                foreach (Tuple<double, double> t in output.ConfigA.Data.TransferFunction.Gain)
                {
                    freqResponseChart.Series["Config A"].Points.AddXY(t.Item1, t.Item2);
                }
            }

            // Same as Config A, into the "Config B" series, gated by Config B's own validity flag,
            // so either trace can be missing.
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                TextAnnotation textAnnotation1 = new TextAnnotation();
                TextAnnotation textAnnotation2 = new TextAnnotation();

                foreach (Tuple<double, double> t in output.ConfigB.Data.TransferFunction.Gain)
                {
                    freqResponseChart.Series["Config B"].Points.AddXY(t.Item1, t.Item2);
                }
            }
            // Axis work is done only once at least one series has points.
            if (output.ConfigA.Data.TransferFunction.Valid || output.ConfigB.Data.TransferFunction.Valid)
            {
                freqResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = true;
                // RecalculateAxesScale makes the chart recompute its automatic axis limits from
                // the points just added, so the Y minimum read next comes from the data.
                freqResponseChart.ChartAreas["ChartArea"].RecalculateAxesScale();

                // Caps how far down the Y axis goes: an automatic minimum of -180 is raised to
                // -140, hiding lower points, while -100 is left as is.
                if (freqResponseChart.ChartAreas["ChartArea"].AxisY.Minimum < -140)
                {
                    freqResponseChart.ChartAreas["ChartArea"].AxisY.Minimum = -140;
                }

                // Zooming on both axes lets the user inspect parts of the curve; together with the
                // cursor settings below, dragging a selection with the mouse zooms into that area.
                freqResponseChart.ChartAreas["ChartArea"].AxisX.ScaleView.Zoomable = true;
                freqResponseChart.ChartAreas["ChartArea"].AxisY.ScaleView.Zoomable = true;

                freqResponseChart.ChartAreas["ChartArea"].CursorX.AutoScroll = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorY.AutoScroll = true;

                freqResponseChart.ChartAreas["ChartArea"].CursorX.IsUserSelectionEnabled = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorY.IsUserSelectionEnabled = true;
            }
        }

        /// <summary>
        /// Plots the TimeDelay data of each valid configuration in the same way as the gain chart,
        /// but scales Y by 1E6, leaves annotations alone and does not clamp the Y axis.
        /// </summary>
        private void PrintPhaseResponseChart()
        {
            // Clears the old points so a redraw does not add to the previous one.
            foreach (Series ser in phaseResponseChart.Series)
            {
                ser.Points.Clear();
            }

            // Starts from a linear X axis with the fixed 10 to 1E6 range; it turns logarithmic
            // only if some data is plotted.
            phaseResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = false;
            phaseResponseChart.ChartAreas["ChartArea"].AxisX.Maximum = 1E6;
            phaseResponseChart.ChartAreas["ChartArea"].AxisX.Minimum = 10;

            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                foreach (Tuple<double, double> t in output.ConfigA.Data.TransferFunction.TimeDelay)
                {
                    // Only the Y value is scaled: a delay of 2.5E-6 is plotted as 2.5, while the X
                    // value goes in unchanged.
                    phaseResponseChart.Series["Config A"].Points.AddXY(t.Item1, 1E6 * t.Item2);
                }
            }

            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                foreach (Tuple<double, double> t in output.ConfigB.Data.TransferFunction.TimeDelay)
                {
                    phaseResponseChart.Series["Config B"].Points.AddXY(t.Item1, 1E6 * t.Item2);
                }
            }

            // As in the gain chart, the axes are recomputed and zooming turned on only when at
            // least one configuration was plotted.
            if (output.ConfigA.Data.TransferFunction.Valid || output.ConfigB.Data.TransferFunction.Valid)
            {
                phaseResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = true;
                phaseResponseChart.ChartAreas["ChartArea"].RecalculateAxesScale();

                phaseResponseChart.ChartAreas["ChartArea"].AxisX.ScaleView.Zoomable = true;
                phaseResponseChart.ChartAreas["ChartArea"].AxisY.ScaleView.Zoomable = true;

                phaseResponseChart.ChartAreas["ChartArea"].CursorX.AutoScroll = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorY.AutoScroll = true;

                phaseResponseChart.ChartAreas["ChartArea"].CursorX.IsUserSelectionEnabled = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorY.IsUserSelectionEnabled = true;
            }
        }

        /// <summary>
        /// Prints time domain charts
        /// </summary>
        private void PrintTimeDomainChart()
        {
            // A point for every 8 points
            int pointInterval = 8;

            // Each configuration has its own time domain chart, so both are cleared here even if
            // only one will be refilled.
            foreach (Series series in timeDomainChartA.Series)
            {
                series.Points.Clear();
            }

            foreach (Series series in timeDomainChartB.Series)
            {
                series.Points.Clear();
            }

            // Gated by the transfer function validity flag, not by any time domain flag, so the
            // time domain data is expected to be filled whenever the transfer function is valid.
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                Tuple<double, double> inputPoint, analogPoint, outputPoint, digitalPoint;

                // Plots one sample in every pointInterval: the count is integer division, so 1000
                // samples give 125 points at indexes 0, 8, ..., 992, and with 1005 samples the
                // extra tail is skipped. AnalogOutput is read at the same index, so it needs at
                // least as many entries as the indexes used.
                for (int i = 0; i < output.ConfigA.Data.TimeDomain.InputSinewave.Count / pointInterval; i++)
                {
                    inputPoint = output.ConfigA.Data.TimeDomain.InputSinewave[pointInterval * i];
                    // Times are multiplied by 1E6 for the X axis, so a sample at 2E-5 is plotted
                    // at 20.
                    timeDomainChartA.Series["Input Signal"].Points.AddXY(1E6 * inputPoint.Item1, inputPoint.Item2);

                    analogPoint = output.ConfigA.Data.TimeDomain.AnalogOutput[pointInterval * i];
                    timeDomainChartA.Series["PGA Output"].Points.AddXY(1E6 * analogPoint.Item1, analogPoint.Item2);
                }

                // Sampled points and digital output points are plotted in full, without the
                // decimation used for the two curves above.
                for (int i = 0; i < output.ConfigA.Data.TimeDomain.SamplingPoints.Count; i++)
                {
                    outputPoint = output.ConfigA.Data.TimeDomain.SamplingPoints[i];
                    timeDomainChartA.Series["Sampled Points"].Points.AddXY(1E6 * outputPoint.Item1, outputPoint.Item2);
                }

                for (int i = 0; i < output.ConfigA.Data.TimeDomain.DigitalOutputPoints.Count; i++)
                {
                    digitalPoint = output.ConfigA.Data.TimeDomain.DigitalOutputPoints[i];
                    timeDomainChartA.Series["Digital Output"].Points.AddXY(1E6 * digitalPoint.Item1, digitalPoint.Item2);
                }

                // The X axis starts at 0 and ends at the rounded time of the last input sample: a
                // last time of 1.0004E-3 gives 1000.4, rounded to 1000. Last() throws if
                // InputSinewave is empty.
                timeDomainChartA.ChartAreas["ChartArea"].AxisX.Minimum = 0;
                timeDomainChartA.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(1E6 * output.ConfigA.Data.TimeDomain.InputSinewave.Last().Item1);
            }

            // Mirrors the Config A block on the second chart, with the same decimation and the
            // same X axis limits rule.
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                Tuple<double, double> inputPoint, analogPoint, outputPoint, digitalPoint;

                for (int i = 0; i < output.ConfigB.Data.TimeDomain.InputSinewave.Count / pointInterval; i++)
                {
                    inputPoint = output.ConfigB.Data.TimeDomain.InputSinewave[pointInterval * i];
                    timeDomainChartB.Series["Input Signal"].Points.AddXY(1E6 * inputPoint.Item1, inputPoint.Item2);

                    analogPoint = output.ConfigB.Data.TimeDomain.AnalogOutput[pointInterval * i];
                    timeDomainChartB.Series["PGA Output"].Points.AddXY(1E6 * analogPoint.Item1, analogPoint.Item2);
                }

                for (int i = 0; i < output.ConfigB.Data.TimeDomain.SamplingPoints.Count; i++)
                {
                    outputPoint = output.ConfigB.Data.TimeDomain.SamplingPoints[i];
                    timeDomainChartB.Series["Sampled Points"].Points.AddXY(1E6 * outputPoint.Item1, outputPoint.Item2);
                }

                for (int i = 0; i < output.ConfigB.Data.TimeDomain.DigitalOutputPoints.Count; i++)
                {
                    digitalPoint = output.ConfigB.Data.TimeDomain.DigitalOutputPoints[i];
                    timeDomainChartB.Series["Digital Output"].Points.AddXY(1E6 * digitalPoint.Item1, digitalPoint.Item2);
                }

                timeDomainChartB.ChartAreas["ChartArea"].AxisX.Minimum = 0;
                // Like chart A, the end of the axis comes from the last input sample, rounded
                // after scaling by 1E6.
                timeDomainChartB.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(1E6 * output.ConfigB.Data.TimeDomain.InputSinewave.Last().Item1);
            }
        }

        /// <summary>
        /// Prints step response charts
        /// </summary>
        private void PrintStepResponseChart()
        {
            // A point for every 8 points
            int pointInterval = 8;

            // Clears both step response charts before refilling them.
            foreach (Series series in stepResponseChartA.Series)
            {
                series.Points.Clear();
            }

            foreach (Series series in stepResponseChartB.Series)
            {
                series.Points.Clear();
            }

            // Also gated by the transfer function flag; the step data itself has no separate
            // validity check here.
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                Tuple<double, double> inputPoint, analogPoint, outputPoint, digitalPoint;

                // Same one-in-eight decimation as the time domain chart, applied to InputStep and
                // to AnalogOutput at matching indexes.
                for (int i = 0; i < output.ConfigA.Data.StepResponse.InputStep.Count / pointInterval; i++)
                {
                    inputPoint = output.ConfigA.Data.StepResponse.InputStep[pointInterval * i];
                    stepResponseChartA.Series["Input Signal"].Points.AddXY(1E6 * inputPoint.Item1, inputPoint.Item2);

                    analogPoint = output.ConfigA.Data.StepResponse.AnalogOutput[pointInterval * i];
                    stepResponseChartA.Series["PGA Output"].Points.AddXY(1E6 * analogPoint.Item1, analogPoint.Item2);
                }

                // Sampling and digital output points are plotted one for one.
                for (int i = 0; i < output.ConfigA.Data.StepResponse.SamplingPoints.Count; i++)
                {
                    outputPoint = output.ConfigA.Data.StepResponse.SamplingPoints[i];
                    stepResponseChartA.Series["Sampled Points"].Points.AddXY(1E6 * outputPoint.Item1, outputPoint.Item2);
                }

                for (int i = 0; i < output.ConfigA.Data.StepResponse.DigitalOutputPoints.Count; i++)
                {
                    digitalPoint = output.ConfigA.Data.StepResponse.DigitalOutputPoints[i];
                    stepResponseChartA.Series["Digital Output"].Points.AddXY(1E6 * digitalPoint.Item1, digitalPoint.Item2);
                }

                // Unlike the time domain chart, the X axis starts at the first input step time,
                // not at 0: a first time of -5E-6 gives a minimum of -5 and a last time of 4.4E-5
                // a maximum of 44. First() and Last() throw on an empty InputStep.
                stepResponseChartA.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(1E6 * output.ConfigA.Data.StepResponse.InputStep.First().Item1);
                stepResponseChartA.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(1E6 * output.ConfigA.Data.StepResponse.InputStep.Last().Item1);
            }

            // Second configuration, drawn on its own chart with the same rules as Config A.
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                Tuple<double, double> inputPoint, analogPoint, outputPoint, digitalPoint;

                for (int i = 0; i < output.ConfigB.Data.StepResponse.InputStep.Count / pointInterval; i++)
                {
                    inputPoint = output.ConfigB.Data.StepResponse.InputStep[pointInterval * i];
                    stepResponseChartB.Series["Input Signal"].Points.AddXY(1E6 * inputPoint.Item1, inputPoint.Item2);

                    analogPoint = output.ConfigB.Data.StepResponse.AnalogOutput[pointInterval * i];
                    stepResponseChartB.Series["PGA Output"].Points.AddXY(1E6 * analogPoint.Item1, analogPoint.Item2);
                }

                for (int i = 0; i < output.ConfigB.Data.StepResponse.SamplingPoints.Count; i++)
                {
                    outputPoint = output.ConfigB.Data.StepResponse.SamplingPoints[i];
                    stepResponseChartB.Series["Sampled Points"].Points.AddXY(1E6 * outputPoint.Item1, outputPoint.Item2);
                }

                for (int i = 0; i < output.ConfigB.Data.StepResponse.DigitalOutputPoints.Count; i++)
                {
                    digitalPoint = output.ConfigB.Data.StepResponse.DigitalOutputPoints[i];
                    stepResponseChartB.Series["Digital Output"].Points.AddXY(1E6 * digitalPoint.Item1, digitalPoint.Item2);
                }

                stepResponseChartB.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(1E6 * output.ConfigB.Data.StepResponse.InputStep.First().Item1);
                stepResponseChartB.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(1E6 * output.ConfigB.Data.StepResponse.InputStep.Last().Item1);
            }
        }

        /// <summary>
        /// Fills the code histogram of each configuration, gated by each histogram's own validity
        /// flag, and sets the X range from the codes present. When the shared axis checkbox is on
        /// and both histograms are valid, both charts get the same X range.
        /// </summary>
        private void PrintHistogram()
        {
            //Resetting histograms
            foreach (Series series in histogramChartA.Series)
            {
                // Series are emptied so a new histogram does not stack on the old one.
                series.Points.Clear();
            }

            foreach (Series series in histogramChartB.Series)
            {
                series.Points.Clear();
            }

            // Both extremes come from sorting by code in descending order: First() is the highest
            // code and Last() the lowest. An empty Data list with Valid set would make First()
            // throw.
            if (output.ConfigA.Data.Histogram.Valid)
            {
                //Minimum and Maximum codes in the histogram data in order to display x axis
                //Maximmum of histogram codes
                int codemax = output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1).First().Item1;
                //Minimum of histogram codes
                int codemin = output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1).Last().Item1;

                // The shared range is used only when the checkbox is ticked and the other
                // histogram is valid; otherwise the chart uses its own range.
                if (sameAxisHistogramCheckBox.Checked && output.ConfigB.Data.Histogram.Valid)
                {
                    //ChannelB codes min and max
                    int codempmax = output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1).First().Item1;
                    // Takes the larger of the two highest codes and adds one for margin; when they
                    // are equal the else branch gives the same value.
                    if (codemax > codempmax)
                    {
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = codemax + 1;
                    }
                    else
                    {
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = codempmax + 1;
                    }

                    int codempmin = output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1).Last().Item1;
                    // Takes the smaller of the two lowest codes and subtracts one. Example: A
                    // codes 100 to 120 and B codes 95 to 118 give chart A an axis from 94 to 121.
                    if (codemin < codempmin)
                    {
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = codemin - 1;
                    }
                    else
                    {
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = codempmin - 1;
                    }
                }
                else
                {
                    // Own range widened by one code on each side: codes 100 to 120 give an axis
                    // from 99 to 121.
                    histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = codemax + 1;
                    histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = codemin - 1;
                }

                // Each tuple adds a bar with the code from Item1 on X and Item2 on Y.
                foreach (Tuple<int, int> point in output.ConfigA.Data.Histogram.Data)
                {
                    histogramChartA.Series["Codes"].Points.AddXY(point.Item1, point.Item2);
                }
            }

            // Same steps for Config B's histogram on its own chart.
            if (output.ConfigB.Data.Histogram.Valid)
            {
                //Minimum and Maximum codes in the histogram data in order to display x axis
                //Maximmum of histogram codes
                int codemax = output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1).First().Item1;
                //Minimum of histogram codes
                int codemin = output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1).Last().Item1;

                // The comparisons mirror the Config A block, so with the checkbox on both charts
                // end up with the same X range.
                if (sameAxisHistogramCheckBox.Checked && output.ConfigA.Data.Histogram.Valid)
                {
                    //ChannelA codes min and max
                    int codempmax = output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1).First().Item1;
                    if (codempmax > codemax)
                    {
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = codempmax + 1;
                    }
                    else
                    {
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = codemax + 1;
                    }

                    int codempmin = output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1).Last().Item1;
                    if (codempmin < codemin)
                    {
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = codempmin - 1;
                    }
                    else
                    {
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = codemin - 1;
                    }
                }
                else
                {
                    // Without a shared axis, chart B spans its own codes plus one on each side.
                    histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = codemax + 1;
                    histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = codemin - 1;
                }

                foreach (Tuple<int, int> point in output.ConfigB.Data.Histogram.Data)
                {
                    // Adds Config B's bars to its "Codes" series.
                    histogramChartB.Series["Codes"].Points.AddXY(point.Item1, point.Item2);
                }
            }
        }

        private void PrintTimingDiagram()
        {
            #region Reset diagram
            // Both timing diagrams lose their old points here, whatever the validity flags say.
            foreach (Series series in timingDiagramAChart.Series)
            {
                series.Points.Clear();
            }

            foreach (Series series in timingDiagramBChart.Series)
            {
                series.Points.Clear();
            }

            // Removes the labels added by the last call; without this every redraw would add
            // another set of labels on top.
            timingDiagramAChart.Annotations.Clear();
            timingDiagramBChart.Annotations.Clear();

            #endregion

            // Gated by the timing diagram's own validity flag.
            if (output.ConfigA.Data.TimingDiagram.Valid)
            {
                #region TimingDiagramA
                TimingDiagramOutputs timingDiagramOutputs = output.ConfigA.Data.TimingDiagram;

                // The scale is chosen from the first Convst time only: a first time of 3E-6 gives
                // 3, above 1, so microseconds and 1E6 are used; a first time of 4E-7 gives 0.4, so
                // nanoseconds and 1E9 are used. A first time of 0 also selects nanoseconds.
                double multiplier;

                // Graph not completely setup for ns, for now just do this and change labels
                if (Math.Abs(1E6 * timingDiagramOutputs.Convst.First().Item1) > 1)
                {
                    multiplier = 1E6;
                    timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Title = "Time [us]";
                }
                else
                {
                    multiplier = 1E9;
                    timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Title = "Time [ns]";
                }
                // All five series use the same multiplier, so they line up on one X axis.
                foreach (Tuple<double, double> point in timingDiagramOutputs.Convst)
                {
                    timingDiagramAChart.Series["Convst"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                foreach (Tuple<double, double> point in timingDiagramOutputs.InternalConvst)
                {
                    timingDiagramAChart.Series["IntConvst"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                foreach (Tuple<double, double> point in timingDiagramOutputs.Busy)
                {
                    timingDiagramAChart.Series["Busy"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                foreach (Tuple<double, double> point in timingDiagramOutputs.Data1)
                {
                    timingDiagramAChart.Series["Data1"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                foreach (Tuple<double, double> point in timingDiagramOutputs.Data2)
                {
                    timingDiagramAChart.Series["Data2"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                // The X range runs from the first to the last Convst time and the grid interval is
                // a tenth of that span, all rounded. With 1E6, times 0 and 2.5E-5 give 0 to 25 and
                // Math.Round(2.5), which is 2 under round-half-to-even.
                timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(multiplier * timingDiagramOutputs.Convst.First().Item1);
                timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(multiplier * timingDiagramOutputs.Convst.Last().Item1);
                timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Interval = Math.Round((multiplier * timingDiagramOutputs.Convst.Last().Item1 - multiplier * timingDiagramOutputs.Convst.First().Item1) / 10);

                // Fixed Y maximum for the diagram; the Y values of the signals come from the
                // outputs as they are.
                timingDiagramAChart.ChartAreas["ChartArea"].AxisY.Maximum = 9;

                //Convst
                TextAnnotation convstTextAnnotation = new TextAnnotation();
                // Each label shows the series name in the series color, anchored to the second
                // point (index 1) of that series, so the series needs at least two points or the
                // indexer throws.
                convstTextAnnotation.Text = timingDiagramAChart.Series["Convst"].Name;
                convstTextAnnotation.ForeColor = timingDiagramAChart.Series["Convst"].Color;
                convstTextAnnotation.AnchorDataPoint = timingDiagramAChart.Series["Convst"].Points[1];
                convstTextAnnotation.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(convstTextAnnotation);

                //IntConvst
                TextAnnotation intConvstTextAnnotation = new TextAnnotation();
                intConvstTextAnnotation.Text = timingDiagramAChart.Series["IntConvst"].Name;
                intConvstTextAnnotation.ForeColor = timingDiagramAChart.Series["IntConvst"].Color;
                intConvstTextAnnotation.AnchorDataPoint = timingDiagramAChart.Series["IntConvst"].Points[1];
                intConvstTextAnnotation.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(intConvstTextAnnotation);

                //BusyAnnotation
                TextAnnotation busyTextAnnotation = new TextAnnotation();
                busyTextAnnotation.Text = timingDiagramAChart.Series["Busy"].Name;
                busyTextAnnotation.ForeColor = timingDiagramAChart.Series["Busy"].Color;
                busyTextAnnotation.AnchorDataPoint = timingDiagramAChart.Series["Busy"].Points[1];
                busyTextAnnotation.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(busyTextAnnotation);

                //DataAnnotation
                TextAnnotation dataTextAnnotation = new TextAnnotation();
                // A single "Data" label serves both Data1 and Data2, taking its color and anchor
                // from Data1.
                dataTextAnnotation.Text = "Data";
                dataTextAnnotation.ForeColor = timingDiagramAChart.Series["Data1"].Color;
                dataTextAnnotation.AnchorDataPoint = timingDiagramAChart.Series["Data1"].Points[1];
                dataTextAnnotation.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(dataTextAnnotation);
                #endregion
            }
            // Config B's diagram is built the same way on its own chart, with its own choice of
            // microseconds or nanoseconds.
            if (output.ConfigB.Data.TimingDiagram.Valid)
            {
                #region TimingDiagramB
                TimingDiagramOutputs timingDiagramOutputs = output.ConfigB.Data.TimingDiagram;

                double multiplier;

                // Graph not completely setup for ns, for now just do this and change labels
                if (Math.Abs(1E6 * timingDiagramOutputs.Convst.First().Item1) > 1)
                {
                    multiplier = 1E6;
                    timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Title = "Time [us]";
                }
                else
                {
                    multiplier = 1E9;
                    timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Title = "Time [ns]";
                }
                foreach (Tuple<double, double> point in timingDiagramOutputs.Convst)
                {
                    timingDiagramBChart.Series["Convst"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                foreach (Tuple<double, double> point in timingDiagramOutputs.InternalConvst)
                {
                    timingDiagramBChart.Series["IntConvst"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                foreach (Tuple<double, double> point in timingDiagramOutputs.Busy)
                {
                    timingDiagramBChart.Series["Busy"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                foreach (Tuple<double, double> point in timingDiagramOutputs.Data1)
                {
                    timingDiagramBChart.Series["Data1"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                foreach (Tuple<double, double> point in timingDiagramOutputs.Data2)
                {
                    timingDiagramBChart.Series["Data2"].Points.AddXY(multiplier * point.Item1, point.Item2);
                }

                // Axis range and interval follow the same rounding rule as diagram A.
                timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(multiplier * timingDiagramOutputs.Convst.First().Item1);
                timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(multiplier * timingDiagramOutputs.Convst.Last().Item1);
                timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Interval = Math.Round((multiplier * timingDiagramOutputs.Convst.Last().Item1 - multiplier * timingDiagramOutputs.Convst.First().Item1) / 10);

                timingDiagramBChart.ChartAreas["ChartArea"].AxisY.Maximum = 9;

                //Convst
                TextAnnotation convstTextAnnotation = new TextAnnotation();
                // Labels are anchored to the second point of each series, as on diagram A.
                convstTextAnnotation.Text = timingDiagramBChart.Series["Convst"].Name;
                convstTextAnnotation.ForeColor = timingDiagramBChart.Series["Convst"].Color;
                convstTextAnnotation.AnchorDataPoint = timingDiagramBChart.Series["Convst"].Points[1];
                convstTextAnnotation.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(convstTextAnnotation);

                //IntConvst
                TextAnnotation intConvstTextAnnotation = new TextAnnotation();
                intConvstTextAnnotation.Text = timingDiagramBChart.Series["IntConvst"].Name;
                intConvstTextAnnotation.ForeColor = timingDiagramBChart.Series["IntConvst"].Color;
                intConvstTextAnnotation.AnchorDataPoint = timingDiagramBChart.Series["IntConvst"].Points[1];
                intConvstTextAnnotation.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(intConvstTextAnnotation);

                //BusyAnnotation
                TextAnnotation busyTextAnnotation = new TextAnnotation();
                busyTextAnnotation.Text = timingDiagramBChart.Series["Busy"].Name;
                busyTextAnnotation.ForeColor = timingDiagramBChart.Series["Busy"].Color;
                busyTextAnnotation.AnchorDataPoint = timingDiagramBChart.Series["Busy"].Points[1];
                busyTextAnnotation.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(busyTextAnnotation);

                //DataAnnotation
                TextAnnotation dataTextAnnotation = new TextAnnotation();
                dataTextAnnotation.Text = "Data";
                dataTextAnnotation.ForeColor = timingDiagramBChart.Series["Data1"].Color;
                dataTextAnnotation.AnchorDataPoint = timingDiagramBChart.Series["Data1"].Points[1];
                dataTextAnnotation.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(dataTextAnnotation);
                #endregion
            }
        }
    }
}
