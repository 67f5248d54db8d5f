/*
 * Draws the form's input-signal charts and its gain and time-delay charts, using the shared
 * `input` and `output` fields. PrintInputSignalSetup runs inputSignalVisualisationCalculator on
 * `input` and clears both input charts. When the result is valid, it plots config A and then
 * config B: the Vx+ trace, the difference trace, Vx- and the two range limit lines. It also sets Y
 * axis bounds per range type and adds a coloured text label at the end of each line.
 * PrintGainResponseChart and PrintPhaseResponseChart reset their X axis to a linear 10 to
 * 1,000,000 span and plot each configuration whose transfer function is valid. If either is valid,
 * they switch that axis to logarithmic and allow zooming. Series and chart areas are fetched by
 * name string, so those names have to exist on the charts.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.UI.InputSignalVisualisation;

#endregion

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Rebuilds both input charts from the current `input` on every call. Clearing happens
        /// before the validity check, so an invalid result leaves both charts with no points and no
        /// labels. Axis bounds and intervals are only written inside the valid branch, so after an
        /// invalid result they keep whatever a previous call set.
        /// </summary>
        private void PrintInputSignalSetup()
        {
            InputSignalVisualisationOutputs inputSignal = inputSignalVisualisationCalculator.Calculate(input);
            // Every series is emptied and every annotation removed first, so repeated calls
            // replace the plot rather than append to it.
            foreach (var series in inputSignalAChart.Series) series.Points.Clear();
            inputSignalAChart.Annotations.Clear();
            foreach (var series in inputSignalBChart.Series) series.Points.Clear();
            inputSignalBChart.Annotations.Clear();
            if (inputSignal.Valid)
            {
                // Vx+ and the difference trace use the sample index as X, one point per sample, so
                // their X extent equals the list length.
                for (int i = 0; i < inputSignal.SineWaveA.Count; i++)
                {
                    inputSignalAChart.Series["Vx+"].Points.AddXY(i, inputSignal.SineWaveA[i]);
                }
                for (int i = 0; i < inputSignal.SineWaveDiffA.Count; i++)
                {
                    inputSignalAChart.Series["Vx± Diff."].Points.AddXY(i, inputSignal.SineWaveDiffA[i]);
                }
                // Only the DIFF, SEB and SEU branches add Vx- points and limit points and set the
                // Y bounds; the labels further down read the last point of those series.
                if (input.ConfigA.InputRangeType == RangeType.DIFF)
                {
                    // In differential mode Vx- is thinned to every 16th sample. Integer division
                    // drops the tail, so a closing point at x = Count with the last sample is
                    // appended after the loop. Example: 1000 samples gives 62 points at x 0, 16, …
                    // 976, then one more at x 1000.
                    for (int i = 0; i < inputSignal.SineWaveAInv.Count / 16; i++)
                    {
                        inputSignalAChart.Series["Vx-"].Points.AddXY(16 * i, inputSignal.SineWaveAInv[i * 16]);
                    }
                    inputSignalAChart.Series["Vx-"].Points.AddXY(inputSignal.SineWaveAInv.Count, inputSignal.SineWaveAInv.Last());

                    // Each limit is a flat line drawn with two points, at +InputRange and
                    // -InputRange, from x 0 to the Vx+ sample count.
                    inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(0, input.ConfigA.InputRange);
                    inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(inputSignal.SineWaveA.Count, input.ConfigA.InputRange);
                    inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(0, -1 * input.ConfigA.InputRange);
                    inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(inputSignal.SineWaveA.Count, -1 * input.ConfigA.InputRange);

                    // The top is the larger of half the differential amplitude above the common
                    // mode and the range rounded up, plus one unit of margin; the bottom mirrors
                    // it. Example: amplitude 24, common mode 0, range 10 gives max(12, 10) + 1 =
                    // 13 and min(-12, -10) - 1 = -13.
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Max(input.ConfigA.InputDifferentialAcAmplitude / 2 + input.ConfigA.InputSignalDcCommonMode, Math.Ceiling(input.ConfigA.InputRange)) + 1;
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Min(-1 * input.ConfigA.InputDifferentialAcAmplitude / 2 + input.ConfigA.InputSignalDcCommonMode, Math.Floor(-1 * input.ConfigA.InputRange)) - 1;
                }
                else if (input.ConfigA.InputRangeType == RangeType.SEB)
                {
                    // In the single-ended modes Vx- is drawn as a flat line at the DC common mode, two
                    // points spanning the same x extent as Vx+.
                    inputSignalAChart.Series["Vx-"].Points.AddXY(0, input.ConfigA.InputSignalDcCommonMode);
                    inputSignalAChart.Series["Vx-"].Points.AddXY(inputSignal.SineWaveA.Count, input.ConfigA.InputSignalDcCommonMode);

                    // SEB uses the same ±InputRange limits and the same Y bounds formula as DIFF;
                    // only Vx- is drawn differently.
                    inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(0, input.ConfigA.InputRange);
                    inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(inputSignal.SineWaveA.Count, input.ConfigA.InputRange);
                    inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(0, -1 * input.ConfigA.InputRange);
                    inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(inputSignal.SineWaveA.Count, -1 * input.ConfigA.InputRange);

                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Max(input.ConfigA.InputDifferentialAcAmplitude / 2 + input.ConfigA.InputSignalDcCommonMode, Math.Ceiling(input.ConfigA.InputRange)) + 1;
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Min(-1 * input.ConfigA.InputDifferentialAcAmplitude / 2 + input.ConfigA.InputSignalDcCommonMode, Math.Floor(-1 * input.ConfigA.InputRange)) - 1;
                }
                else if (input.ConfigA.InputRangeType == RangeType.SEU)
                {
                    inputSignalAChart.Series["Vx-"].Points.AddXY(0, input.ConfigA.InputSignalDcCommonMode);
                    inputSignalAChart.Series["Vx-"].Points.AddXY(inputSignal.SineWaveA.Count, input.ConfigA.InputSignalDcCommonMode);

                    inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(0, input.ConfigA.InputRange);
                    inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(inputSignal.SineWaveA.Count, input.ConfigA.InputRange);
                    // For SEU the lower limit is 0 rather than -InputRange, so the range covers
                    // only non-negative values.
                    inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(0, 0);
                    inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(inputSignal.SineWaveA.Count, 0);

                    // SEU bounds use the full amplitude above the common mode, not half, and the
                    // bottom is the lower of the common mode and 0, less one. Example: amplitude
                    // 5, common mode 2.5, range 5 gives max(7.5, 5) + 1 = 8.5 for the top and
                    // min(2.5, 0) - 1 = -1 for the bottom.
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Max(input.ConfigA.InputDifferentialAcAmplitude + input.ConfigA.InputSignalDcCommonMode, Math.Ceiling(input.ConfigA.InputRange)) + 1;
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Min(input.ConfigA.InputSignalDcCommonMode, 0) - 1;
                }
                // The X maximum is fixed at 1350 whatever the sample count; the AnchorX values
                // 1100 and 1175 used by the labels fall inside it.
                inputSignalAChart.ChartAreas["ChartArea"].AxisX.Maximum = 1350;
                // The Y tick step is 1 for ranges up to 10 and 2 above that. Example: range 10
                // gives ticks every 1, range 12 every 2.
                if (input.ConfigA.InputRange <= 10) inputSignalAChart.ChartAreas["ChartArea"].AxisY.Interval = 1;
                else inputSignalAChart.ChartAreas["ChartArea"].AxisY.Interval = 2;

                // The Y span turns a fixed fraction of the control height into axis units to
                // offset labels. The offset is graphHeight / (Height / 8), and Height / 8 is
                // integer division. Example: height 400 gives 50, and a span of 26 gives a
                // downward shift of 0.52 units.
                double graphHeight = inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum - inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum;

                // Labels the Vx+ line with the series' own name and colour, anchored to its last
                // point. Its Y is the last sample shifted down by the offset above.
                TextAnnotation inputAihnp = new TextAnnotation
                {
                    Text = inputSignalAChart.Series["Vx+"].Name,
                    ForeColor = inputSignalAChart.Series["Vx+"].Color,
                    Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                    AnchorDataPoint = inputSignalAChart.Series["Vx+"].Points.Last(),
                    AnchorX = 1100,
                    AnchorY = inputSignal.SineWaveA.Last() - (1 / (double)(inputSignalAChart.Size.Height / 8) * graphHeight),
                };
                // This label is added in every valid case, whatever the range type.
                inputSignalAChart.Annotations.Add(inputAihnp);
                // && binds tighter than ||, so this reads as (a single-ended type with a non-zero
                // common mode) or the differential type. With a single-ended type and zero common mode, the
                // difference label is not added at all.
                if ((input.ConfigA.InputRangeType == RangeType.SEB || input.ConfigA.InputRangeType == RangeType.SEU) && input.ConfigA.InputSignalDcCommonMode != 0 || input.ConfigA.InputRangeType == RangeType.DIFF)
                {
                    // The difference label sits just below the last difference sample, using the
                    // same offset rule as the Vx+ label.
                    TextAnnotation inputAImp = new TextAnnotation
                    {
                        Text = inputSignalAChart.Series["Vx± Diff."].Name,
                        ForeColor = inputSignalAChart.Series["Vx± Diff."].Color,
                        Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                        AnchorDataPoint = inputSignalAChart.Series["Vx± Diff."].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = inputSignal.SineWaveDiffA.Last() - (1 / (double)(inputSignalAChart.Size.Height / 8) * graphHeight),
                    };
                    inputSignalAChart.Annotations.Add(inputAImp);
                }

                if (input.ConfigA.InputRangeType == RangeType.DIFF)
                {
                    // In differential mode Vx- is a sampled trace, so its label is placed from the
                    // last inverted sample. That is the same value as the closing point appended
                    // after the thinning loop.
                    TextAnnotation inputAml = new TextAnnotation
                    {
                        Text = inputSignalAChart.Series["Vx-"].Name,
                        ForeColor = inputSignalAChart.Series["Vx-"].Color,
                        Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                        AnchorDataPoint = inputSignalAChart.Series["Vx-"].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = inputSignal.SineWaveAInv.Last() - (1 / (double)(inputSignalAChart.Size.Height / 8) * graphHeight),
                    };
                    inputSignalAChart.Annotations.Add(inputAml);
                }

                // For the single-ended types Vx- is the flat common-mode line, so its label is placed
                // from the common mode rather than from a sample.
                if (input.ConfigA.InputRangeType == RangeType.SEB || input.ConfigA.InputRangeType == RangeType.SEU)
                {
                    TextAnnotation inputAiml = new TextAnnotation
                    {
                        Text = inputSignalAChart.Series["Vx-"].Name,
                        ForeColor = inputSignalAChart.Series["Vx-"].Color,
                        Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                        AnchorDataPoint = inputSignalAChart.Series["Vx-"].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = input.ConfigA.InputSignalDcCommonMode - (1 / (double)(inputSignalAChart.Size.Height / 8) * graphHeight),
                    };
                    inputSignalAChart.Annotations.Add(inputAiml);
                }

                // Limit labels sit further right than the signal labels (1175 against 1100). They
                // take Y from the limit series' last point, so they follow the 0 lower limit of
                // the SEU mode.
                TextAnnotation inputAidchl = new TextAnnotation
                {
                    Text = inputSignalAChart.Series["Lower Diff. Limit"].Name,
                    ForeColor = inputSignalAChart.Series["Lower Diff. Limit"].Color,
                    Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                    AnchorDataPoint = inputSignalAChart.Series["Lower Diff. Limit"].Points.Last(),
                    AnchorX = 1175,
                    AnchorY = inputSignalAChart.Series["Lower Diff. Limit"].Points.Last().YValues[0] - (1 / (double)(inputSignalAChart.Size.Height / 8) * graphHeight),
                };
                // The upper and lower limit labels are added for every range type. Both read the
                // last point of their limit series, so each limit series needs at least one point
                // by this step.
                inputSignalAChart.Annotations.Add(inputAidchl);

                TextAnnotation inputAidchh = new TextAnnotation
                {
                    Text = inputSignalAChart.Series["Upper Diff. Limit"].Name,
                    ForeColor = inputSignalAChart.Series["Upper Diff. Limit"].Color,
                    Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                    AnchorDataPoint = inputSignalAChart.Series["Upper Diff. Limit"].Points.Last(),
                    AnchorX = 1175,
                    AnchorY = inputSignalAChart.Series["Upper Diff. Limit"].Points.Last().YValues[0] - (1 / (double)(inputSignalAChart.Size.Height / 8) * graphHeight),
                };
                inputSignalAChart.Annotations.Add(inputAidchh);

                // Config B repeats every config A step on the B chart with input.ConfigB,
                // including the thinning, the bounds formulas and the label rules.
                for (int i = 0; i < inputSignal.SineWaveB.Count; i++)
                {
                    inputSignalBChart.Series["Vx+"].Points.AddXY(i, inputSignal.SineWaveB[i]);
                }
                for (int i = 0; i < inputSignal.SineWaveDiffB.Count; i++)
                {
                    inputSignalBChart.Series["Vx± Diff."].Points.AddXY(i, inputSignal.SineWaveDiffB[i]);
                }
                // Same three-way choice as config A; the range type of B is judged on its own, so
                // the two charts can show different modes.
                if (input.ConfigB.InputRangeType == RangeType.DIFF)
                {
                    // Same every-16th-sample thinning as A, with the closing point at x =
                    // SineWaveBInv.Count.
                    for (int i = 0; i < inputSignal.SineWaveBInv.Count / 16; i++)
                    {
                        inputSignalBChart.Series["Vx-"].Points.AddXY(16 * i, inputSignal.SineWaveBInv[i * 16]);
                    }
                    inputSignalBChart.Series["Vx-"].Points.AddXY(inputSignal.SineWaveBInv.Count, inputSignal.SineWaveBInv.Last());

                    inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(0, input.ConfigB.InputRange);
                    inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(inputSignal.SineWaveB.Count, input.ConfigB.InputRange);
                    inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(0, -1 * input.ConfigB.InputRange);
                    inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(inputSignal.SineWaveB.Count, -1 * input.ConfigB.InputRange);

                    // Same bound formula as the A differential case, using config B values.
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Max(input.ConfigB.InputDifferentialAcAmplitude / 2 + input.ConfigB.InputSignalDcCommonMode, Math.Ceiling(input.ConfigB.InputRange)) + 1;
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Min(-1 * input.ConfigB.InputDifferentialAcAmplitude / 2 + input.ConfigB.InputSignalDcCommonMode, Math.Floor(-1 * input.ConfigB.InputRange)) - 1;
                }
                else if (input.ConfigB.InputRangeType == RangeType.SEB)
                {
                    inputSignalBChart.Series["Vx-"].Points.AddXY(0, input.ConfigB.InputSignalDcCommonMode);
                    inputSignalBChart.Series["Vx-"].Points.AddXY(inputSignal.SineWaveB.Count, input.ConfigB.InputSignalDcCommonMode);

                    inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(0, input.ConfigB.InputRange);
                    inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(inputSignal.SineWaveB.Count, input.ConfigB.InputRange);
                    inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(0, -1 * input.ConfigB.InputRange);
                    inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(inputSignal.SineWaveB.Count, -1 * input.ConfigB.InputRange);

                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Max(input.ConfigB.InputDifferentialAcAmplitude / 2 + input.ConfigB.InputSignalDcCommonMode, Math.Ceiling(input.ConfigB.InputRange)) + 1;
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Min(-1 * input.ConfigB.InputDifferentialAcAmplitude / 2 + input.ConfigB.InputSignalDcCommonMode, Math.Floor(-1 * input.ConfigB.InputRange)) - 1;
                }
                else if (input.ConfigB.InputRangeType == RangeType.SEU)
                {
                    inputSignalBChart.Series["Vx-"].Points.AddXY(0, input.ConfigB.InputSignalDcCommonMode);
                    inputSignalBChart.Series["Vx-"].Points.AddXY(inputSignal.SineWaveB.Count, input.ConfigB.InputSignalDcCommonMode);

                    inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(0, input.ConfigB.InputRange);
                    inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(inputSignal.SineWaveB.Count, input.ConfigB.InputRange);
                    inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(0, 0);
                    inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(inputSignal.SineWaveB.Count, 0);

                    // SEU for B: full amplitude above the common mode for the top, and the lower
                    // of common mode and 0 less one for the bottom, as for A.
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Max(input.ConfigB.InputDifferentialAcAmplitude + input.ConfigB.InputSignalDcCommonMode, Math.Ceiling(input.ConfigB.InputRange)) + 1;
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Min(input.ConfigB.InputSignalDcCommonMode, 0) - 1;
                }
                // Fixed X maximum and tick rule, matching the A chart.
                inputSignalBChart.ChartAreas["ChartArea"].AxisX.Maximum = 1350;
                if (input.ConfigB.InputRange <= 10) inputSignalBChart.ChartAreas["ChartArea"].AxisY.Interval = 1;
                else inputSignalBChart.ChartAreas["ChartArea"].AxisY.Interval = 2;

                // graphHeight is recomputed from the B axis, because the B bounds can differ from
                // A and the label offsets must use B's span.
                graphHeight = inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum - inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum;

                TextAnnotation inputBihnp = new TextAnnotation
                {
                    Text = inputSignalBChart.Series["Vx+"].Name,
                    ForeColor = inputSignalBChart.Series["Vx+"].Color,
                    Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                    AnchorDataPoint = inputSignalBChart.Series["Vx+"].Points.Last(),
                    AnchorX = 1100,
                    AnchorY = inputSignal.SineWaveB.Last() - (1 / (double)(inputSignalBChart.Size.Height / 8) * graphHeight),
                };
                inputSignalBChart.Annotations.Add(inputBihnp);
                // Same precedence as the A test: a single-ended type with a non-zero common mode,
                // or the differential type, gets the difference label.
                if ((input.ConfigB.InputRangeType == RangeType.SEB || input.ConfigB.InputRangeType == RangeType.SEU) && input.ConfigB.InputSignalDcCommonMode != 0 || input.ConfigB.InputRangeType == RangeType.DIFF)
                {
                    TextAnnotation inputBImp = new TextAnnotation
                    {
                        Text = inputSignalBChart.Series["Vx± Diff."].Name,
                        ForeColor = inputSignalBChart.Series["Vx± Diff."].Color,
                        Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                        AnchorDataPoint = inputSignalBChart.Series["Vx± Diff."].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = inputSignal.SineWaveDiffB.Last() - (1 / (double)(inputSignalBChart.Size.Height / 8) * graphHeight),
                    };
                    inputSignalBChart.Annotations.Add(inputBImp);
                }

                if (input.ConfigB.InputRangeType == RangeType.DIFF)
                {
                    TextAnnotation inputBml = new TextAnnotation
                    {
                        Text = inputSignalBChart.Series["Vx-"].Name,
                        ForeColor = inputSignalBChart.Series["Vx-"].Color,
                        Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                        AnchorDataPoint = inputSignalBChart.Series["Vx-"].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = inputSignal.SineWaveBInv.Last() - (1 / (double)(inputSignalBChart.Size.Height / 8) * graphHeight),
                    };
                    inputSignalBChart.Annotations.Add(inputBml);
                }

                // As for A, the single-ended Vx- label takes its Y from the common mode, since
                // that line holds no samples.
                if (input.ConfigB.InputRangeType == RangeType.SEB || input.ConfigB.InputRangeType == RangeType.SEU)
                {
                    TextAnnotation inputBiml = new TextAnnotation
                    {
                        Text = inputSignalBChart.Series["Vx-"].Name,
                        ForeColor = inputSignalBChart.Series["Vx-"].Color,
                        Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                        AnchorDataPoint = inputSignalBChart.Series["Vx-"].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = input.ConfigB.InputSignalDcCommonMode - (1 / (double)(inputSignalBChart.Size.Height / 8) * graphHeight),
                    };
                    inputSignalBChart.Annotations.Add(inputBiml);
                }

                // B limit labels at AnchorX 1175, Y from the last point of each limit series minus
                // the B offset.
                TextAnnotation inputBidchl = new TextAnnotation
                {
                    Text = inputSignalBChart.Series["Lower Diff. Limit"].Name,
                    ForeColor = inputSignalBChart.Series["Lower Diff. Limit"].Color,
                    Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                    AnchorDataPoint = inputSignalBChart.Series["Lower Diff. Limit"].Points.Last(),
                    AnchorX = 1175,
                    AnchorY = inputSignalBChart.Series["Lower Diff. Limit"].Points.Last().YValues[0] - (1 / (double)(inputSignalBChart.Size.Height / 8) * graphHeight),
                };
                inputSignalBChart.Annotations.Add(inputBidchl);

                TextAnnotation inputBidchh = new TextAnnotation
                {
                    Text = inputSignalBChart.Series["Upper Diff. Limit"].Name,
                    ForeColor = inputSignalBChart.Series["Upper Diff. Limit"].Color,
                    Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold),
                    AnchorDataPoint = inputSignalBChart.Series["Upper Diff. Limit"].Points.Last(),
                    AnchorX = 1175,
                    AnchorY = inputSignalBChart.Series["Upper Diff. Limit"].Points.Last().YValues[0] - (1 / (double)(inputSignalBChart.Size.Height / 8) * graphHeight),
                };
                inputSignalBChart.Annotations.Add(inputBidchh);

            }
        }

        /// <summary>
        /// Plots the gain curve of each configuration on one shared chart. Series points and
        /// annotations are cleared first, so a configuration whose transfer function is not valid
        /// simply shows no curve.
        /// </summary>
        private void PrintGainResponseChart()
        {
            // clear graph
            foreach (var series in freqResponseChart.Series) series.Points.Clear();
            freqResponseChart.Annotations.Clear();

            // Before any points are added, the X axis is put back to linear with fixed bounds of
            // 10 to 1,000,000. If neither transfer function is valid, it stays like that.
            freqResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = false;
            freqResponseChart.ChartAreas["ChartArea"].AxisX.Maximum = 1000000;
            freqResponseChart.ChartAreas["ChartArea"].AxisX.Minimum = 10.0;

            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                TextAnnotation inputA1 = new TextAnnotation();
                TextAnnotation inputA2 = new TextAnnotation();

                // Each Gain item is a pair: Item1 is the X value and Item2 the Y value, added in
                // list order.
                foreach (var item in output.ConfigA.Data.TransferFunction.Gain)
                {
                    freqResponseChart.Series["Config A"].Points.AddXY(item.Item1, item.Item2);
                }

            }
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                TextAnnotation inputB1 = new TextAnnotation();
                TextAnnotation inputB2 = new TextAnnotation();

                foreach (var item in output.ConfigB.Data.TransferFunction.Gain)
                {
                    freqResponseChart.Series["Config B"].Points.AddXY(item.Item1, item.Item2);
                }
            }
            // The logarithmic switch and rescale happen only after both series are filled, and
            // only if at least one has data.
            if (output.ConfigA.Data.TransferFunction.Valid || output.ConfigB.Data.TransferFunction.Valid)
            {
                freqResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = true;
                // The axes are rescaled after the logarithmic switch so the Y range is refit to
                // the plotted gain values.
                freqResponseChart.ChartAreas["ChartArea"].RecalculateAxesScale();
                // The automatic Y floor is clamped at -140. Example: a computed minimum of -160
                // becomes -140, while -120 is kept.
                if (freqResponseChart.ChartAreas["ChartArea"].AxisY.Minimum < -140) freqResponseChart.ChartAreas["ChartArea"].AxisY.Minimum = -140;

                // Zoom, auto-scroll and range selection are switched on here and never switched
                // off in this method, so they stay enabled on later calls even when nothing is
                // plotted.
                freqResponseChart.ChartAreas["ChartArea"].AxisX.ScaleView.Zoomable = true;
                freqResponseChart.ChartAreas["ChartArea"].AxisY.ScaleView.Zoomable = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorX.AutoScroll = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorY.AutoScroll = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorX.IsUserSelectionEnabled = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorY.IsUserSelectionEnabled = true;
            }
        }

        /// <summary>
        /// Fills the second frequency chart from the TimeDelay lists, following the same reset,
        /// fill and logarithmic steps as the gain chart. Annotations are not cleared here.
        /// </summary>
        private void PrintPhaseResponseChart()
        {
            // clear graph
            foreach (var series in phaseResponseChart.Series) series.Points.Clear();

            phaseResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = false;
            phaseResponseChart.ChartAreas["ChartArea"].AxisX.Maximum = 1000000;
            phaseResponseChart.ChartAreas["ChartArea"].AxisX.Minimum = 10.0;

            // Each delay value is multiplied by 1,000,000 before plotting. Example: an Item2 of
            // 2.5e-6 is plotted as 2.5 at X = Item1.
            if (output.ConfigA.Data.TransferFunction.Valid) foreach (var item in output.ConfigA.Data.TransferFunction.TimeDelay) phaseResponseChart.Series["Config A"].Points.AddXY(item.Item1, 1000000 * item.Item2);
            if (output.ConfigB.Data.TransferFunction.Valid) foreach (var item in output.ConfigB.Data.TransferFunction.TimeDelay) phaseResponseChart.Series["Config B"].Points.AddXY(item.Item1, 1000000 * item.Item2);

            if (output.ConfigA.Data.TransferFunction.Valid || output.ConfigB.Data.TransferFunction.Valid)
            {
                phaseResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = true;
                // The Y axis is refit to the scaled delays; unlike the gain chart, no lower clamp
                // is applied afterwards.
                phaseResponseChart.ChartAreas["ChartArea"].RecalculateAxesScale();

                // As on the gain chart, zoom and selection are only ever turned on, so once
                // enabled they stay enabled.
                phaseResponseChart.ChartAreas["ChartArea"].AxisX.ScaleView.Zoomable = true;
                phaseResponseChart.ChartAreas["ChartArea"].AxisY.ScaleView.Zoomable = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorX.AutoScroll = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorY.AutoScroll = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorX.IsUserSelectionEnabled = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorY.IsUserSelectionEnabled = true;
            }
        }
    }
}
