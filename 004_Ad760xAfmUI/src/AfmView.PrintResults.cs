/*
 * Copies calculated results for configurations A and B from the form's output object into paired
 * text boxes, and redraws the two input-signal charts from a visualisation calculator run on the
 * form's input object. Each text-box method checks the Valid flag of one result block per
 * configuration before writing. When the flag is false it leaves that box as it was, so it keeps
 * whatever value it showed before. PrintInputSignalSetup instead clears both charts on every call
 * and rebuilds their series, axis ranges and labels. The output and input fields must therefore
 * hold current data before these methods run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.UI.InputSignalVisualisation;

namespace Ad760x.Afm.UI
{
    using Ad760x.RegisterMapUi.Systems;

    /// <summary>
    /// Main desktop view for AFM
    /// </summary>
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Shows the oversampling efficiency of each configuration as a percentage, writing only
        /// the boxes whose anti-aliasing result is valid.
        /// </summary>
        private void PrintOversamplingEfficiency()
        {
            if (this.output.ConfigA.Data.AntiAliasing.Valid)
            {
                // The stored value is a fraction that is scaled by 100 and printed with at most
                // two decimals, so 0.87345 shows as "87.35" and 0.5 shows as "50".
                this.oversamplingEfficiencyATextBox.Text = (this.output.ConfigA.Data.AntiAliasing.OversamplingEfficiency * 100.0).ToString("0.##");
            }

            if (this.output.ConfigB.Data.AntiAliasing.Valid)
            {
                this.oversamplingEfficiencyBTextBox.Text = (this.output.ConfigB.Data.AntiAliasing.OversamplingEfficiency * 100.0).ToString("0.##");
            }
        }

        /// <summary>
        /// Fills the gain-error result box and the matching register box for each configuration
        /// that has a valid gain-error result; the two boxes are written together, so they never
        /// show values from different runs.
        /// </summary>
        private void PrintGainError()
        {
            if (this.output.ConfigA.Data.GainError.Valid)
            {
                // The gain error is printed as it is stored, without scaling, using up to two
                // decimals.
                this.gainErrorResultATextBox.Text = this.output.ConfigA.Data.GainError.GainError.ToString("0.##");
                // X2 pads to at least two upper-case hex digits, so a register value of 10 shows
                // as "0x0A"; values above 255 print more digits rather than being cut.
                this.gainErrorRegATextBox.Text = "0x" + this.output.ConfigA.Data.GainError.RegisterValue.ToString("X2");
            }

            if (this.output.ConfigB.Data.GainError.Valid)
            {
                this.gainErrorResultBTextBox.Text = this.output.ConfigB.Data.GainError.GainError.ToString("0.##");
                this.gainErrorRegBTextBox.Text = "0x" + this.output.ConfigB.Data.GainError.RegisterValue.ToString("X2");
            }
        }

        /// <summary>
        /// Shows the phase-delay register of each configuration in hex, taken from the
        /// transfer-function result and skipped when that result is not valid.
        /// </summary>
        private void PrintPhaseDelayRegister()
        {
            if (this.output.ConfigA.Data.TransferFunction.Valid)
            {
                this.phaseDelayRegATextBox.Text = "0x" + this.output.ConfigA.Data.TransferFunction.PhaseDelayRegister.ToString("X2");
            }

            if (this.output.ConfigB.Data.TransferFunction.Valid)
            {
                this.phaseDelayRegBTextBox.Text = "0x" + this.output.ConfigB.Data.TransferFunction.PhaseDelayRegister.ToString("X2");
            }
        }

        /// <summary>
        /// Shows the offset-error register of each configuration in hex, using the same "0x" plus
        /// X2 format as the other register boxes.
        /// </summary>
        private void PrintOffsetRegister()
        {
            if (this.output.ConfigA.Data.OffsetError.Valid)
            {
                this.offsetErrorRegATextBox.Text = "0x" + this.output.ConfigA.Data.OffsetError.RegisterValue.ToString("X2");
            }

            if (this.output.ConfigB.Data.OffsetError.Valid)
            {
                this.offsetErrorRegBTextBox.Text = "0x" + this.output.ConfigB.Data.OffsetError.RegisterValue.ToString("X2");
            }
        }

        /// <summary>
        /// Shows the step-response settling time for each configuration, skipping any configuration
        /// whose step-response result is not valid.
        /// </summary>
        private void PrintSettlingTime()
        {
            if (this.output.ConfigA.Data.StepResponse.Valid)
            {
                // The stored time is multiplied by 1,000,000 before formatting, so 0.0000025
                // becomes "2.5".
                this.settlingTimeATextBox.Text = (this.output.ConfigA.Data.StepResponse.SettlingTime * 1000000.0).ToString("0.##");
            }

            if (this.output.ConfigB.Data.StepResponse.Valid)
            {
                this.settlingTimeBTextBox.Text = (this.output.ConfigB.Data.StepResponse.SettlingTime * 1000000.0).ToString("0.##");
            }
        }

        /// <summary>
        /// Fills the open-detect time and conversion-count boxes for each configuration, then sets
        /// or clears a warning icon on the time box depending on whether the result carries a
        /// status message.
        /// </summary>
        private void PrintOpenDetectOutputs()
        {

            if (this.output.ConfigA.Data.OpenDetect.Valid)
            {
                // The time is multiplied by 1000 and rounded to two decimals, so 0.0125 shows as
                // "12.5"; the conversion count is printed as a plain integer.
                this.openDetectTimeToErrorATextBox.Text = (this.output.ConfigA.Data.OpenDetect.TimeToError * 1000.0).ToString("0.##");
                this.openDetectNumberOfConversionsATextBox.Text = this.output.ConfigA.Data.OpenDetect.ConversionsToError.ToString();
                // A non-empty status message raises a warning on the time box; a null or empty
                // message clears it, so a warning left over from an earlier run does not stay
                // visible.
                if (!string.IsNullOrEmpty(this.output.ConfigA.Data.OpenDetect.StatusMessage))
                {
                    this.warningProvider.SetError(this.openDetectTimeToErrorATextBox, this.output.ConfigA.Data.OpenDetect.StatusMessage);
                    // The icon is placed on the middle-left of the box.
                    this.warningProvider.SetIconAlignment(this.openDetectTimeToErrorATextBox, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.ClearError(this.openDetectTimeToErrorATextBox);
                }
            }

            if (this.output.ConfigB.Data.OpenDetect.Valid)
            {
                this.openDetectTimeToErrorBTextBox.Text = (this.output.ConfigB.Data.OpenDetect.TimeToError * 1000.0).ToString("0.##");
                this.openDetectNumberOfConversionsBTextBox.Text = this.output.ConfigB.Data.OpenDetect.ConversionsToError.ToString();

                if (!string.IsNullOrEmpty(this.output.ConfigB.Data.OpenDetect.StatusMessage))
                {
                    // Configuration B routes its warning through SetWarning, where configuration A
                    // sets the message and icon alignment on the warning provider directly.
                    this.SetWarning(this.openDetectTimeToErrorBTextBox, this.output.ConfigB.Data.OpenDetect.StatusMessage);
                }
                else
                {
                    this.ClearError(this.openDetectTimeToErrorBTextBox);
                }
            }
        }

        /// <summary>
        /// Rebuilds both input-signal charts. It clears them, then plots the calculated waveforms,
        /// draws horizontal limit lines, sets the axis ranges and adds a text label next to each
        /// series. The layout depends on whether the configuration's Part equals "AD7609". Each
        /// chart reads its own configuration, so A and B may take different branches.
        /// </summary>
        private void PrintInputSignalSetup()
        {
            // The calculator works from the current input, not from the output used by the
            // text-box methods, so the charts can be redrawn without new results.
            InputSignalVisualisationOutputs outputs = this.inputSignalVisualisationCalculator.Calculate(this.input);

            // Points and annotations are cleared first because every step below appends. Without
            // this, each call would add a second copy of every curve and label.
            foreach (var series in this.inputSignalAChart.Series)
            {
                series.Points.Clear();
            }

            this.inputSignalAChart.Annotations.Clear();
            
            foreach (var series in this.inputSignalBChart.Series)
            {
                series.Points.Clear();
            }
            
            this.inputSignalBChart.Annotations.Clear();

            // When the calculator reports invalid outputs, nothing is redrawn, so both charts stay
            // empty after the clearing above.
            if (outputs.Valid)
            {
                // The sample index is the X value, so a wave of N samples runs from 0 to N-1 on
                // the X axis.
                for (int i = 0; i < outputs.SineWaveA.Count; i++)
                {
                    this.inputSignalAChart.Series["Vx+"].Points.AddXY(i, outputs.SineWaveA[i]);
                }

                // This branch plots three curves for "AD7609": Vx+, a thinned Vx- and their
                // difference. The limit lines are centred on zero and an extra pair of absolute
                // limits is added. Any other part instead plots Vx- as a flat line at the DC
                // common mode.
                if (this.input.ConfigA.Part == "AD7609")
                {
                    //Bipolar inputs
                    for (int i = 0; i < outputs.SineWaveAInv.Count / 16; i++)
                    {
                        // Only every 16th sample of the inverted wave is plotted. With 1000
                        // samples the loop runs i = 0..61, giving points at X = 0, 16, ..., 976. A
                        // wave of fewer than 16 samples gets no points here.
                        this.inputSignalAChart.Series["Vx-"].Points.AddXY(16 * i, outputs.SineWaveAInv[i * 16]);
                    }

                    // A closing point at X = Count with the last sample extends the thinned curve
                    // to the end of the range. Last throws on an empty sequence, so this step
                    // needs at least one sample.
                    this.inputSignalAChart.Series["Vx-"].Points.AddXY(outputs.SineWaveAInv.Count, outputs.SineWaveAInv.Last());

                    // The difference wave is plotted at full resolution, one point per sample.
                    for (int i = 0; i < outputs.SineWaveDiffA.Count; i++)
                    {
                        this.inputSignalAChart.Series["Vx± Diff."].Points.AddXY(i, outputs.SineWaveDiffA[i]);
                    }

                    // Each limit is a two-point line from X = 0 to X = SineWaveA.Count at plus or
                    // minus the configured input range, for example at +10 and -10 when the range
                    // is 10.
                    this.inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(0, this.input.ConfigA.InputRange);
                    this.inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(outputs.SineWaveA.Count, this.input.ConfigA.InputRange);

                    this.inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(0, -1 * this.input.ConfigA.InputRange);
                    this.inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(outputs.SineWaveA.Count, -1 * this.input.ConfigA.InputRange);

                    double upperAbsLimit;
                    double lowerAbsLimit;
                    // The absolute limits are ±10 only when the range compares exactly equal to
                    // 20; every other range, including 10, gets ±5.
                    if (this.input.ConfigA.InputRange == 20)
                    {
                        upperAbsLimit = +10;
                        lowerAbsLimit = -10;
                    }
                    else
                    {
                        upperAbsLimit = 5.0;
                        lowerAbsLimit = -5.0;
                    }

                    this.inputSignalAChart.Series["Upper Abs. Limit"].Points.AddXY(0, upperAbsLimit);
                    this.inputSignalAChart.Series["Upper Abs. Limit"].Points.AddXY(outputs.SineWaveA.Count, upperAbsLimit);

                    this.inputSignalAChart.Series["Lower Abs. Limit"].Points.AddXY(0, lowerAbsLimit);
                    this.inputSignalAChart.Series["Lower Abs. Limit"].Points.AddXY(outputs.SineWaveA.Count, lowerAbsLimit);

                    // The Y axis gets a margin of 2 beyond the rounded range, so a range of 10
                    // gives -12 to 12.
                    this.inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Ceiling(this.input.ConfigA.InputRange) + 2;
                    this.inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Floor(-1 * this.input.ConfigA.InputRange) - 2;
                }
                else
                {
                    // For other parts, Vx- is a horizontal line at the DC common-mode voltage,
                    // spanning the same X extent as the Vx+ wave.
                    this.inputSignalAChart.Series["Vx-"].Points.AddXY(0, this.input.ConfigA.InputSignalDcCommonMode);
                    this.inputSignalAChart.Series["Vx-"].Points.AddXY(outputs.SineWaveA.Count, this.input.ConfigA.InputSignalDcCommonMode);

                    // The limits are shifted by the common mode. With a range of 2.5 and a common
                    // mode of 2.5, the lines sit at 5 and 0.
                    this.inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(0, this.input.ConfigA.InputRange + this.input.ConfigA.InputSignalDcCommonMode);
                    this.inputSignalAChart.Series["Upper Diff. Limit"].Points.AddXY(outputs.SineWaveA.Count, this.input.ConfigA.InputRange + this.input.ConfigA.InputSignalDcCommonMode);

                    this.inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(0, -1 * this.input.ConfigA.InputRange + this.input.ConfigA.InputSignalDcCommonMode);
                    this.inputSignalAChart.Series["Lower Diff. Limit"].Points.AddXY(outputs.SineWaveA.Count, -1 * this.input.ConfigA.InputRange + this.input.ConfigA.InputSignalDcCommonMode);

                    // This branch uses a margin of 1. With a range of 2.5 and a common mode of
                    // 2.5, the Y axis runs from Floor(0) - 1 = -1 to Ceiling(5) + 1 = 6.
                    this.inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Ceiling(this.input.ConfigA.InputRange + this.input.ConfigA.InputSignalDcCommonMode) + 1;
                    this.inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Floor(-1 * this.input.ConfigA.InputRange + this.input.ConfigA.InputSignalDcCommonMode) - 1;

                }

                // The X axis is fixed at 1350, which leaves room to the right of the curves for
                // the labels anchored at X 1100 and 1175.
                this.inputSignalAChart.ChartAreas["ChartArea"].AxisX.Maximum = 1350;

                double chartYScaleA;
                // Ranges up to 10 get a gridline every 1 unit and larger ranges every 2, which
                // keeps the number of Y labels lower on wider axes.
                if (this.input.ConfigA.InputRange <= 10)
                {
                    this.inputSignalAChart.ChartAreas["ChartArea"].AxisY.Interval = 1;
                }
                else
                {
                    this.inputSignalAChart.ChartAreas["ChartArea"].AxisY.Interval = 2;
                }

                // The Y span is read back from the axis just set, so it reflects whichever branch
                // ran; for the range-10 case it is 24.
                chartYScaleA = this.inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum - this.inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum;

                // Each label's Y is its curve's final value minus an offset of span / (chart
                // height / 8). With a 400-pixel chart and a span of 24, the offset is 24 / 50 =
                // 0.48, roughly the distance eight pixels cover. The height division is integer
                // division before 1.0 is applied.
                TextAnnotation annotationA1 = new TextAnnotation()
                {
                    Text = this.inputSignalAChart.Series["Vx+"].Name,
                    ForeColor = this.inputSignalAChart.Series["Vx+"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                    AnchorDataPoint = this.inputSignalAChart.Series["Vx+"].Points.Last(),
                    AnchorX = 1100,
                    AnchorY = outputs.SineWaveA.Last() - (1.0 / (this.inputSignalAChart.Size.Height / 8) * chartYScaleA),
                };

                // The label text and colour come from the series itself, so renaming or
                // recolouring a series in the chart setup changes its label.
                this.inputSignalAChart.Annotations.Add(annotationA1);

                // These labels are only for "AD7609" because only that branch fills the difference
                // series and the absolute-limit series. Anchoring to Points.Last() on an empty
                // series would throw.
                if (this.input.ConfigA.Part == "AD7609")
                {
                    TextAnnotation annotationA2 = new TextAnnotation()
                    {
                        Text = this.inputSignalAChart.Series["Vx-"].Name,
                        ForeColor = this.inputSignalAChart.Series["Vx-"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalAChart.Series["Vx-"].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = outputs.SineWaveAInv.Last() - (1.0 / (this.inputSignalAChart.Size.Height / 8) * chartYScaleA),
                    };

                    // The Vx- label takes its Y from the last inverted sample, which is also the
                    // closing point added after the thinning loop.
                    this.inputSignalAChart.Annotations.Add(annotationA2);

                    TextAnnotation annotationA3 = new TextAnnotation()
                    {
                        Text = this.inputSignalAChart.Series["Vx± Diff."].Name,
                        ForeColor = this.inputSignalAChart.Series["Vx± Diff."].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalAChart.Series["Vx± Diff."].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = outputs.SineWaveDiffA.Last() - (1.0 / (this.inputSignalAChart.Size.Height / 8) * chartYScaleA),
                    };

                    this.inputSignalAChart.Annotations.Add(annotationA3);

                    // Limit labels use X 1175 rather than 1100, placing them further right than
                    // the waveform labels. Their Y is the limit line's own last Y value.
                    TextAnnotation annotationA5 = new TextAnnotation()
                    {
                        Text = this.inputSignalAChart.Series["Lower Abs. Limit"].Name,
                        ForeColor = this.inputSignalAChart.Series["Lower Abs. Limit"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalAChart.Series["Lower Abs. Limit"].Points.Last(),
                        AnchorX = 1175,
                        AnchorY = this.inputSignalAChart.Series["Lower Abs. Limit"].Points.Last().YValues[0] - (1.0 / (this.inputSignalAChart.Size.Height / 8) * chartYScaleA),
                    };

                    this.inputSignalAChart.Annotations.Add(annotationA5);

                    TextAnnotation annotationA6 = new TextAnnotation()
                    {
                        Text = this.inputSignalAChart.Series["Upper Abs. Limit"].Name,
                        ForeColor = this.inputSignalAChart.Series["Upper Abs. Limit"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalAChart.Series["Upper Abs. Limit"].Points.Last(),
                        AnchorX = 1175,
                        AnchorY = this.inputSignalAChart.Series["Upper Abs. Limit"].Points.Last().YValues[0] - (1.0 / (this.inputSignalAChart.Size.Height / 8) * chartYScaleA),
                    };

                    this.inputSignalAChart.Annotations.Add(annotationA6);
                }
                
                // For other parts, the Vx- label sits at the common-mode voltage because that flat
                // line has no waveform value to read.
                if (this.input.ConfigA.Part != "AD7609")
                {
                    TextAnnotation annotationA2 = new TextAnnotation()
                    {
                        Text = this.inputSignalAChart.Series["Vx-"].Name,
                        ForeColor = this.inputSignalAChart.Series["Vx-"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalAChart.Series["Vx-"].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = this.input.ConfigA.InputSignalDcCommonMode - (1.0 / (this.inputSignalAChart.Size.Height / 8) * chartYScaleA),
                    };

                    this.inputSignalAChart.Annotations.Add(annotationA2);
                }

                // Both branches fill the difference-limit series, so their labels are added after
                // the branch-specific labels; their Y values reflect the common-mode shift where
                // one was applied.
                TextAnnotation annotationA4 = new TextAnnotation()
                {
                    Text = this.inputSignalAChart.Series["Lower Diff. Limit"].Name,
                    ForeColor = this.inputSignalAChart.Series["Lower Diff. Limit"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                    AnchorDataPoint = this.inputSignalAChart.Series["Lower Diff. Limit"].Points.Last(),
                    AnchorX = 1175,
                    AnchorY = this.inputSignalAChart.Series["Lower Diff. Limit"].Points.Last().YValues[0] - (1.0 / (this.inputSignalAChart.Size.Height / 8) * chartYScaleA),
                };

                this.inputSignalAChart.Annotations.Add(annotationA4);

                TextAnnotation annotationA7 = new TextAnnotation()
                {
                    Text = this.inputSignalAChart.Series["Upper Diff. Limit"].Name,
                    ForeColor = this.inputSignalAChart.Series["Upper Diff. Limit"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                    AnchorDataPoint = this.inputSignalAChart.Series["Upper Diff. Limit"].Points.Last(),
                    AnchorX = 1175,
                    AnchorY = this.inputSignalAChart.Series["Upper Diff. Limit"].Points.Last().YValues[0] - (1.0 / (this.inputSignalAChart.Size.Height / 8) * chartYScaleA),
                };

                // This is the last label on chart A; chart B is built next in the same order from
                // its own configuration.
                this.inputSignalAChart.Annotations.Add(annotationA7);

                //channel B
                for (int i = 0; i < outputs.SineWaveB.Count; i++)
                {
                    // Channel B repeats channel A's steps on the second chart. It uses the B waves
                    // and ConfigB throughout, so its part check, range and common mode are
                    // independent of A.
                    this.inputSignalBChart.Series["Vx+"].Points.AddXY(i, outputs.SineWaveB[i]);
                }

                //Bipolar inputs
                if (this.input.ConfigB.Part == "AD7609")
                {
                    // The same every-16th-sample thinning applies, so SineWaveBInv needs at least
                    // one sample for the closing point after the loop.
                    for (int i = 0; i < outputs.SineWaveBInv.Count / 16; i++)
                    {
                        this.inputSignalBChart.Series["Vx-"].Points.AddXY(16 * i, outputs.SineWaveBInv[i * 16]);
                    }

                    this.inputSignalBChart.Series["Vx-"].Points.AddXY(outputs.SineWaveBInv.Count, outputs.SineWaveBInv.Last());

                    for (int i = 0; i < outputs.SineWaveDiffB.Count; i++)
                    {
                        this.inputSignalBChart.Series["Vx± Diff."].Points.AddXY(i, outputs.SineWaveDiffB[i]);
                    }

                    this.inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(0, this.input.ConfigB.InputRange);
                    this.inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(outputs.SineWaveB.Count, this.input.ConfigB.InputRange);

                    this.inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(0, -1 * this.input.ConfigB.InputRange);
                    this.inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(outputs.SineWaveB.Count, -1 * this.input.ConfigB.InputRange);

                    double upperAbsLimit;
                    double lowerAbsLimit;
                    // As on chart A, only a range exactly equal to 20 selects ±10 for the absolute
                    // limits; otherwise ±5 is used.
                    if (this.input.ConfigB.InputRange == 20)
                    {
                        upperAbsLimit = +10;
                        lowerAbsLimit = -10;
                    }
                    else
                    {
                        upperAbsLimit = 5.0;
                        lowerAbsLimit = -5.0;
                    }

                    this.inputSignalBChart.Series["Upper Abs. Limit"].Points.AddXY(0, upperAbsLimit);
                    this.inputSignalBChart.Series["Upper Abs. Limit"].Points.AddXY(outputs.SineWaveB.Count, upperAbsLimit);

                    this.inputSignalBChart.Series["Lower Abs. Limit"].Points.AddXY(0, lowerAbsLimit);
                    this.inputSignalBChart.Series["Lower Abs. Limit"].Points.AddXY(outputs.SineWaveB.Count, lowerAbsLimit);

                    // The "AD7609" case pads the Y axis by 2 on each side of the rounded range,
                    // the same as chart A.
                    this.inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Ceiling(this.input.ConfigB.InputRange) + 2;
                    this.inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Floor(-1 * this.input.ConfigB.InputRange) - 2;
                }
                else
                {
                    // For other parts, the flat Vx- line and the shifted limits follow B's own
                    // common mode.
                    this.inputSignalBChart.Series["Vx-"].Points.AddXY(0, this.input.ConfigB.InputSignalDcCommonMode);
                    this.inputSignalBChart.Series["Vx-"].Points.AddXY(outputs.SineWaveB.Count, this.input.ConfigB.InputSignalDcCommonMode);

                    this.inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(0, this.input.ConfigB.InputRange + this.input.ConfigB.InputSignalDcCommonMode);
                    this.inputSignalBChart.Series["Upper Diff. Limit"].Points.AddXY(outputs.SineWaveB.Count, this.input.ConfigB.InputRange + this.input.ConfigB.InputSignalDcCommonMode);

                    this.inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(0, -1 * this.input.ConfigB.InputRange + this.input.ConfigB.InputSignalDcCommonMode);
                    this.inputSignalBChart.Series["Lower Diff. Limit"].Points.AddXY(outputs.SineWaveB.Count, -1 * this.input.ConfigB.InputRange + this.input.ConfigB.InputSignalDcCommonMode);

                    // This is the common-mode case with a margin of 1, computed the same way as
                    // chart A but from ConfigB.
                    this.inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum = Math.Ceiling(this.input.ConfigB.InputRange + this.input.ConfigB.InputSignalDcCommonMode) + 1;
                    this.inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum = Math.Floor(-1 * this.input.ConfigB.InputRange + this.input.ConfigB.InputSignalDcCommonMode) - 1;
                }


                // This fixed X maximum matches chart A, so both charts share the same horizontal
                // scale for their labels.
                this.inputSignalBChart.ChartAreas["ChartArea"].AxisX.Maximum = 1350;

                double chartYScale;
                // The gridline interval follows B's range alone, so the two charts can show
                // different intervals.
                if (this.input.ConfigB.InputRange <= 10)
                {
                    this.inputSignalBChart.ChartAreas["ChartArea"].AxisY.Interval = 1;
                }
                else
                {
                    this.inputSignalBChart.ChartAreas["ChartArea"].AxisY.Interval = 2;
                }

                // This Y span scales the label offsets on chart B and is read after the axis
                // bounds above are set.
                chartYScale = this.inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum - this.inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum;

                // The Vx+ label sits just below the last B sample, using the same pixel-based
                // offset formula as chart A.
                TextAnnotation annotationB1 = new TextAnnotation()
                {
                    Text = this.inputSignalBChart.Series["Vx+"].Name,
                    ForeColor = this.inputSignalBChart.Series["Vx+"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                    AnchorDataPoint = this.inputSignalBChart.Series["Vx+"].Points.Last(),
                    AnchorX = 1100,
                    AnchorY = outputs.SineWaveB.Last() - (1.0 / (this.inputSignalBChart.Size.Height / 8) * chartYScale),
                };

                this.inputSignalBChart.Annotations.Add(annotationB1);
                // The part check is repeated here because the labels are added only after the
                // shared Vx+ label, and the label order follows chart A.
                if (this.input.ConfigB.Part == "AD7609")
                {
                    TextAnnotation annotationB2 = new TextAnnotation()
                    {
                        Text = this.inputSignalBChart.Series["Vx-"].Name,
                        ForeColor = this.inputSignalBChart.Series["Vx-"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalBChart.Series["Vx-"].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = outputs.SineWaveBInv.Last() - (1.0 / (this.inputSignalBChart.Size.Height / 8) * chartYScale),
                    };

                    this.inputSignalBChart.Annotations.Add(annotationB2);

                    TextAnnotation annotationB3 = new TextAnnotation()
                    {
                        Text = this.inputSignalBChart.Series["Vx± Diff."].Name,
                        ForeColor = this.inputSignalBChart.Series["Vx± Diff."].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalBChart.Series["Vx± Diff."].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = outputs.SineWaveDiffB.Last() - (1.0 / (this.inputSignalBChart.Size.Height / 8) * chartYScale),
                    };

                    this.inputSignalBChart.Annotations.Add(annotationB3);

                    TextAnnotation annotationB5 = new TextAnnotation()
                    {
                        Text = this.inputSignalBChart.Series["Lower Abs. Limit"].Name,
                        ForeColor = this.inputSignalBChart.Series["Lower Abs. Limit"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalBChart.Series["Lower Abs. Limit"].Points.Last(),
                        AnchorX = 1175,
                        AnchorY = this.inputSignalBChart.Series["Lower Abs. Limit"].Points.Last().YValues[0] - (1.0 / (this.inputSignalBChart.Size.Height / 8) * chartYScale),
                    };

                    this.inputSignalBChart.Annotations.Add(annotationB5);

                    TextAnnotation annotationB6 = new TextAnnotation()
                    {
                        Text = this.inputSignalBChart.Series["Upper Abs. Limit"].Name,
                        ForeColor = this.inputSignalBChart.Series["Upper Abs. Limit"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalBChart.Series["Upper Abs. Limit"].Points.Last(),
                        AnchorX = 1175,
                        AnchorY = this.inputSignalBChart.Series["Upper Abs. Limit"].Points.Last().YValues[0] - (1.0 / (this.inputSignalBChart.Size.Height / 8) * chartYScale),
                    };

                    this.inputSignalBChart.Annotations.Add(annotationB6);
                }
                
                // For other parts, chart B labels Vx- at B's common-mode voltage.
                if (this.input.ConfigB.Part != "AD7609")
                {
                    TextAnnotation annotationB2 = new TextAnnotation()
                    {
                        Text = this.inputSignalBChart.Series["Vx-"].Name,
                        ForeColor = this.inputSignalBChart.Series["Vx-"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                        AnchorDataPoint = this.inputSignalBChart.Series["Vx-"].Points.Last(),
                        AnchorX = 1100,
                        AnchorY = this.input.ConfigB.InputSignalDcCommonMode - (1.0 / (this.inputSignalBChart.Size.Height / 8) * chartYScale),
                    };

                    this.inputSignalBChart.Annotations.Add(annotationB2);
                }

                // The difference-limit labels are added for every part, since both branches draw
                // these lines.
                TextAnnotation annotationB4 = new TextAnnotation()
                {
                    Text = this.inputSignalBChart.Series["Lower Diff. Limit"].Name,
                    ForeColor = this.inputSignalBChart.Series["Lower Diff. Limit"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                    AnchorDataPoint = this.inputSignalBChart.Series["Lower Diff. Limit"].Points.Last(),
                    AnchorX = 1175,
                    AnchorY = this.inputSignalBChart.Series["Lower Diff. Limit"].Points.Last().YValues[0] - (1.0 / (this.inputSignalBChart.Size.Height / 8) * chartYScale),
                };

                this.inputSignalBChart.Annotations.Add(annotationB4);

                TextAnnotation annotationB7 = new TextAnnotation()
                {
                    Text = this.inputSignalBChart.Series["Upper Diff. Limit"].Name,
                    ForeColor = this.inputSignalBChart.Series["Upper Diff. Limit"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Bold),
                    AnchorDataPoint = this.inputSignalBChart.Series["Upper Diff. Limit"].Points.Last(),
                    AnchorX = 1175,
                    AnchorY = this.inputSignalBChart.Series["Upper Diff. Limit"].Points.Last().YValues[0] - (1.0 / (this.inputSignalBChart.Size.Height / 8) * chartYScale),
                };

                // This is the final label. After it, chart B holds one label per series it filled
                // in this call.
                this.inputSignalBChart.Annotations.Add(annotationB7);
            }
        }
    }
}
