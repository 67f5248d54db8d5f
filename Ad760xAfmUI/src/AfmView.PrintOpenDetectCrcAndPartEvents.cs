/*
 * Draws the open-detect charts and the CRC result boxes from the output model, and handles the
 * part, mode, input-range and common-mode controls for ConfigA and ConfigB by writing their
 * selections into the input model. The display methods only read this.input and this.output, and
 * choose what to show from input settings and the Valid flags on the outputs. The part and mode
 * handlers store the new selection, raise RefreshModel, then rebuild and re-read the controls
 * while suppressEvents is true, so nested SelectedIndexChanged calls in this file return at once.
 * Every handler ends with SetButtonIcon, and the part and mode handlers move state to Ready only
 * when invalidControls is empty.
 */
namespace Ad760x.Afm.UI
{
    using global::Ad760x.Afm.CommonInterfaces;
    using global::Ad760x.Afm.CommonTypes;
    using global::Ad760x.Afm.UI;
    using global::Ad760x.RegisterMapUi;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Rebuilds both open-detect charts from scratch, the A chart from ConfigA and the B chart
        /// from ConfigB, each on its own tests, so one chart can be filled while the other stays
        /// empty.
        /// </summary>
        private void PrintOpenDetectCharts()
        {
            // stride is the step between plotted input-voltage samples; each block assigns it
            // before use.
            int stride = 0;
            // Points and annotations from the previous call are removed first, or each redraw
            // would append a second copy of every trace and label. The series themselves are kept,
            // so the named series looked up below must already exist on each chart.
            foreach (Series series in this.openDetectAChart.Series)
            {
                series.Points.Clear();
            }
            foreach (Series series2 in this.openDetectBChart.Series)
            {
                series2.Points.Clear();
            }
            this.openDetectAChart.Annotations.Clear();
            this.openDetectBChart.Annotations.Clear();
            // Charts are filled only for AD7606B in Software mode, or for AD7606C-16 or AD7606C-18
            // in Software mode with a single-ended bipolar (SEB) range. Every other combination leaves the chart
            // empty.
            if ((((this.input.ConfigA.Part == "AD7606B") && (this.input.ConfigA.Mode == "Software")) || ((this.input.ConfigA.Part == "AD7606C-16") && (this.input.ConfigA.Mode == "Software") && (this.input.ConfigA.InputRangeType == RangeType.SEB))) || ((this.input.ConfigA.Part == "AD7606C-18") && (this.input.ConfigA.Mode == "Software") && (this.input.ConfigA.InputRangeType == RangeType.SEB)))
            {
                // When the open-detect output is not Valid the chart stays cleared, with no points
                // or labels.
                if (this.output.ConfigA.Data.OpenDetect.Valid)
                {
                    // 0x3e8 is 1000, and integer division gives the sampling step. Count 2500
                    // gives stride 2 and 1250 plotted points; Count 1999 gives stride 1 and plots
                    // all 1999; Count 2000 gives stride 2 and 1000 points. Below 1000 samples the
                    // result is 0 and is raised to 1, so every sample is plotted and the loop
                    // bound never divides by zero.
                    stride = this.output.ConfigA.Data.OpenDetect.InputSignal.Count / 0x3e8;
                    if (stride == 0)
                    {
                        stride = 1;
                    }
                    // The bound Count / stride keeps i * stride at or below Count - stride, so the index
                    // stays inside the list. Samples past the last whole stride are dropped, e.g.
                    // index 2499 of 2500.
                    for (int i = 0; i < (this.output.ConfigA.Data.OpenDetect.InputSignal.Count / stride); i++)
                    {
                        Tuple<double, double> tuple = this.output.ConfigA.Data.OpenDetect.InputSignal[i * stride];
                        // X values are multiplied by 1,000,000 here and in the axis limits below,
                        // so points and limits share one scale; Y is plotted as stored.
                        this.openDetectAChart.Series["Input Voltage"].Points.AddXY((1000000.0 * tuple.Item1), tuple.Item2);
                    }
                    // The Detect and Convst traces are plotted in full, without the stride
                    // sampling used for the input voltage.
                    foreach (Tuple<double, double> tuple2 in this.output.ConfigA.Data.OpenDetect.DetectSignal)
                    {
                        this.openDetectAChart.Series["Detect"].Points.AddXY((1000000.0 * tuple2.Item1), tuple2.Item2);
                    }
                    foreach (Tuple<double, double> tuple3 in this.output.ConfigA.Data.OpenDetect.Convst)
                    {
                        this.openDetectAChart.Series["Convst"].Points.AddXY((1000000.0 * tuple3.Item1), tuple3.Item2);
                    }
                    // The analog X limits come from the first and last stored input samples, not
                    // from the plotted points, so samples dropped by the stride still fall inside
                    // the range. Math.Round takes the scaled value to the nearest whole number,
                    // e.g. 12.4 becomes 12. First and Last throw on an empty list.
                    this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisX.Minimum = Math.Round(1000000.0 * this.output.ConfigA.Data.OpenDetect.InputSignal.First<Tuple<double, double>>().Item1);
                    this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisX.Maximum = Math.Round(1000000.0 * this.output.ConfigA.Data.OpenDetect.InputSignal.Last<Tuple<double, double>>().Item1);
                    // The digital area takes its own X limits from the Convst trace, and
                    // AlignWithChartArea then lines it up with the analog area.
                    this.openDetectAChart.ChartAreas["ChartAreaDigital"].AxisX.Minimum = Math.Round(1000000.0 * this.output.ConfigA.Data.OpenDetect.Convst.First<Tuple<double, double>>().Item1);
                    this.openDetectAChart.ChartAreas["ChartAreaDigital"].AxisX.Maximum = Math.Round(1000000.0 * this.output.ConfigA.Data.OpenDetect.Convst.Last<Tuple<double, double>>().Item1);
                    this.openDetectAChart.ChartAreas["ChartAreaDigital"].AlignWithChartArea = "ChartAreaAnalog";
                    // The Y range of the analog area is picked by the first matching branch. With
                    // zoom checked and a positive CommonModeStepMaximum the axis spans 0 to 1.5
                    // times that maximum, e.g. 0.2 gives 0 to 0.3, and labels show up to three
                    // decimals. A zero or negative maximum falls through to the VoltageWhenOpen
                    // branches even with zoom checked.
                    if (this.openDetectZoomCheckBox.Checked && (this.output.ConfigA.Data.OpenDetect.CommonModeStepMaximum > 0.0))
                    {
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1.5 * this.output.ConfigA.Data.OpenDetect.CommonModeStepMaximum;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0.0;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "0.###";
                    }
                    else if (this.input.ConfigA.VoltageWhenOpen == 0.0)
                    {
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1.0;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0.0;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                    }
                    else if ((this.input.ConfigA.VoltageWhenOpen > 0.0) && (this.input.ConfigA.VoltageWhenOpen >= 0.1))
                    {
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = this.input.ConfigA.VoltageWhenOpen;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0.0;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                    }
                    else if ((this.input.ConfigA.VoltageWhenOpen > 0.0) && (this.input.ConfigA.VoltageWhenOpen < 0.1))
                    {
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0.0;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                    }
                    else
                    {
                        // Only a negative VoltageWhenOpen reaches this branch: the axis runs from
                        // that value up to 0.1, e.g. -0.5 gives -0.5 to 0.1.
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = this.input.ConfigA.VoltageWhenOpen;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                        this.openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                    }
                    // The Convst label is anchored on point 2 × ConversionsToError and is added
                    // only when that index is positive and inside the plotted Convst points.
                    // ConversionsToError 3 gives index 6, which needs at least 7 points; a zero or
                    // negative count adds no label.
                    if (((2 * this.output.ConfigA.Data.OpenDetect.ConversionsToError) < this.openDetectAChart.Series["Convst"].Points.Count) && ((2 * this.output.ConfigA.Data.OpenDetect.ConversionsToError) > 0))
                    {
                        TextAnnotation annotation = new TextAnnotation
                        {
                            Text = this.openDetectAChart.Series["Convst"].Name,
                            ForeColor = this.openDetectAChart.Series["Convst"].Color,
                            AnchorDataPoint = this.openDetectAChart.Series["Convst"].Points[2 * this.output.ConfigA.Data.OpenDetect.ConversionsToError],
                            Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold)
                        };
                        this.openDetectAChart.Annotations.Add(annotation);
                    }
                    // The flag label is anchored on the second Detect point, index 1, whenever
                    // ConversionsToError is positive, apart from the Convst bounds test above.
                    if (this.output.ConfigA.Data.OpenDetect.ConversionsToError > 0)
                    {
                        TextAnnotation annotation2 = new TextAnnotation
                        {
                            Text = "Open Detect Flag",
                            ForeColor = this.openDetectAChart.Series["Detect"].Color,
                            AnchorDataPoint = this.openDetectAChart.Series["Detect"].Points[1],
                            Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold)
                        };
                        this.openDetectAChart.Annotations.Add(annotation2);
                    }
                    // The input-voltage label is added on every valid draw; its text and colour
                    // are taken from the series so they match the trace.
                    TextAnnotation annotation3 = new TextAnnotation
                    {
                        Text = this.openDetectAChart.Series["Input Voltage"].Name,
                        ForeColor = this.openDetectAChart.Series["Input Voltage"].Color
                    };
                    // 0x55 is 85, so the label sits 85 percent of the way along the plotted
                    // points, rounded down: 1250 points give index 1062. For any positive count
                    // the index stays below Count.
                    int index = (this.openDetectAChart.Series["Input Voltage"].Points.Count * 0x55) / 100;
                    annotation3.AnchorDataPoint = this.openDetectAChart.Series["Input Voltage"].Points[index];
                    annotation3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
                    this.openDetectAChart.Annotations.Add(annotation3);
                }
            }
            // Same steps as the ConfigA block, against openDetectBChart and ConfigB, so an edit to
            // one block must be repeated in the other. stride is reassigned here, so nothing carries
            // over from ConfigA.
            if ((((this.input.ConfigB.Part == "AD7606B") && (this.input.ConfigB.Mode == "Software")) || ((this.input.ConfigB.Part == "AD7606C-16") && (this.input.ConfigB.Mode == "Software") && (this.input.ConfigB.InputRangeType == RangeType.SEB))) || ((this.input.ConfigB.Part == "AD7606C-18") && (this.input.ConfigB.Mode == "Software") && (this.input.ConfigB.InputRangeType == RangeType.SEB)))
            {
                // As for ConfigA, an output that is not Valid leaves the B chart empty.
                if (this.output.ConfigB.Data.OpenDetect.Valid)
                {
                    // The step is taken from ConfigB's own sample count, e.g. 3000 samples give
                    // stride 3 and 1000 plotted points.
                    stride = this.output.ConfigB.Data.OpenDetect.InputSignal.Count / 0x3e8;
                    if (stride == 0)
                    {
                        stride = 1;
                    }
                    for (int j = 0; j < (this.output.ConfigB.Data.OpenDetect.InputSignal.Count / stride); j++)
                    {
                        Tuple<double, double> tuple8 = this.output.ConfigB.Data.OpenDetect.InputSignal[j * stride];
                       this.openDetectBChart.Series["Input Voltage"].Points.AddXY((1000000.0 * tuple8.Item1), tuple8.Item2);
                    }
                    foreach (Tuple<double, double> tuple9 in this.output.ConfigB.Data.OpenDetect.DetectSignal)
                    {
                        this.openDetectBChart.Series["Detect"].Points.AddXY((1000000.0 * tuple9.Item1), tuple9.Item2);
                    }
                    foreach (Tuple<double, double> tuple10 in this.output.ConfigB.Data.OpenDetect.Convst)
                    {
                        this.openDetectBChart.Series["Convst"].Points.AddXY((1000000.0 * tuple10.Item1), tuple10.Item2);
                    }
                    this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisX.Minimum = Math.Round(1000000.0 * this.output.ConfigB.Data.OpenDetect.InputSignal.First<Tuple<double, double>>().Item1);
                    this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisX.Maximum = Math.Round(1000000.0 * this.output.ConfigB.Data.OpenDetect.InputSignal.Last<Tuple<double, double>>().Item1);
                    this.openDetectBChart.ChartAreas["ChartAreaDigital"].AxisX.Minimum = Math.Round(1000000.0 * this.output.ConfigB.Data.OpenDetect.Convst.First<Tuple<double, double>>().Item1);
                    this.openDetectBChart.ChartAreas["ChartAreaDigital"].AxisX.Maximum = Math.Round(1000000.0 * this.output.ConfigB.Data.OpenDetect.Convst.Last<Tuple<double, double>>().Item1);
                    this.openDetectBChart.ChartAreas["ChartAreaDigital"].AlignWithChartArea = "ChartAreaAnalog";
                    // The Y range rules match the A chart, but the zoom check box is the same
                    // control for both charts, so checking it affects both.
                    if (this.openDetectZoomCheckBox.Checked && (this.output.ConfigB.Data.OpenDetect.CommonModeStepMaximum > 0.0))
                    {
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1.5 * this.output.ConfigB.Data.OpenDetect.CommonModeStepMaximum;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0.0;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "0.###";
                    }
                    else if (this.input.ConfigB.VoltageWhenOpen == 0.0)
                    {
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1.0;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0.0;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                    }
                    else if ((this.input.ConfigB.VoltageWhenOpen > 0.0) && (this.input.ConfigB.VoltageWhenOpen >= 0.1))
                    {
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = this.input.ConfigB.VoltageWhenOpen;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0.0;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                    }
                    else if ((this.input.ConfigB.VoltageWhenOpen > 0.0) && (this.input.ConfigB.VoltageWhenOpen < 0.1))
                    {
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0.0;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                    }
                    else
                    {
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = this.input.ConfigB.VoltageWhenOpen;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                        this.openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                    }
                    // The Convst label index is 2 × ConfigB's ConversionsToError, with the same
                    // bounds as for ConfigA.
                    if (((2 * this.output.ConfigB.Data.OpenDetect.ConversionsToError) < this.openDetectBChart.Series["Convst"].Points.Count) && ((2 * this.output.ConfigB.Data.OpenDetect.ConversionsToError) > 0))
                    {
                        TextAnnotation annotation4 = new TextAnnotation
                        {
                            Text = this.openDetectBChart.Series["Convst"].Name,
                            ForeColor = this.openDetectBChart.Series["Convst"].Color,
                            AnchorDataPoint = this.openDetectBChart.Series["Convst"].Points[2 * this.output.ConfigB.Data.OpenDetect.ConversionsToError],
                            Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold)
                        };
                       this.openDetectBChart.Annotations.Add(annotation4);
                    }
                    if (this.output.ConfigB.Data.OpenDetect.ConversionsToError > 0)
                    {
                        TextAnnotation annotation5 = new TextAnnotation
                        {
                            Text = "Open Detect Flag",
                            ForeColor = this.openDetectBChart.Series["Detect"].Color,
                            AnchorDataPoint = this.openDetectBChart.Series["Detect"].Points[1],
                            Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold)
                        };
                        this.openDetectBChart.Annotations.Add(annotation5);
                    }
                    TextAnnotation annotation6 = new TextAnnotation
                    {
                        Text = this.openDetectBChart.Series["Input Voltage"].Name,
                        ForeColor = this.openDetectBChart.Series["Input Voltage"].Color
                    };
                    // Anchor at 85 percent of the B chart's plotted input points, e.g. 1000 points
                    // give index 850.
                    int index = (this.openDetectBChart.Series["Input Voltage"].Points.Count * 0x55) / 100;
                    annotation6.AnchorDataPoint = this.openDetectBChart.Series["Input Voltage"].Points[index];
                    annotation6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
                    this.openDetectBChart.Annotations.Add(annotation6);
                }
            }
        }
        /// <summary>
        /// Fills the CRC text boxes from the output of the configuration named by crcActiveConfig,
        /// but only while crcActive is set and that output is Valid. In every other case crc stays
        /// null and each box keeps its previous text.
        /// </summary>
        private void PrintCrc()
        {
            Ad760x.Afm.DataTransferObjects.FunctionOutputs.CrcOutputs crc = null;
            // ConfigA is tested first; both tests need crcActiveConfig to match, so at most one
            // branch applies.
            if (((this.crcActive && (this.crcActiveConfig == CommonTypes.Config.ConfigA)) && this.output.ConfigA.Data.Crc.Valid))
            {
                crc = this.output.ConfigA.Data.Crc;
            }
            else if (((this.crcActive && (this.crcActiveConfig == CommonTypes.Config.ConfigB)) && this.output.ConfigB.Data.Crc.Valid))
            {
                crc = this.output.ConfigB.Data.Crc;
            }
            if (crc != null)
            {
                // The interface-check boxes are written only when the chosen configuration's input
                // has Crc.InterfaceCheck set; a crcActiveConfig of ConfigB reads ConfigB's flag,
                // any other value reads ConfigA's.
                if ((this.crcActiveConfig == CommonTypes.Config.ConfigB) ? this.input.ConfigB.Crc.InterfaceCheck : this.input.ConfigA.Crc.InterfaceCheck)
                {
                    // The same eight values, InterfaceCheck0 to InterfaceCheck7, are copied in
                    // order into the 8-, 4-, 2- and 1-line serial box groups, so each group shows
                    // identical numbers under its own labels.
                    this.crc8DoutATextBox.Text = crc.InterfaceCheck0.ToString(this.crcSerialHexFormatting);
                    this.crc8DoutBTextBox.Text = crc.InterfaceCheck1.ToString(this.crcSerialHexFormatting);
                    this.crc8DoutCTextBox.Text = crc.InterfaceCheck2.ToString(this.crcSerialHexFormatting);
                    this.crc8DoutDTextBox.Text = crc.InterfaceCheck3.ToString(this.crcSerialHexFormatting);
                    this.crc8DoutETextBox.Text = crc.InterfaceCheck4.ToString(this.crcSerialHexFormatting);
                    this.crc8DoutFTextBox.Text = crc.InterfaceCheck5.ToString(this.crcSerialHexFormatting);
                    this.crc8DoutGTextBox.Text = crc.InterfaceCheck6.ToString(this.crcSerialHexFormatting);
                    this.crc8DoutHTextBox.Text = crc.InterfaceCheck7.ToString(this.crcSerialHexFormatting);
                    this.crc4DoutA0TextBox.Text = crc.InterfaceCheck0.ToString(this.crcSerialHexFormatting);
                    this.crc4DoutA1TextBox.Text = crc.InterfaceCheck1.ToString(this.crcSerialHexFormatting);
                    this.crc4DoutB0TextBox.Text = crc.InterfaceCheck2.ToString(this.crcSerialHexFormatting);
                    this.crc4DoutB1TextBox.Text = crc.InterfaceCheck3.ToString(this.crcSerialHexFormatting);
                    this.crc4DoutC0TextBox.Text = crc.InterfaceCheck4.ToString(this.crcSerialHexFormatting);
                    this.crc4DoutC1TextBox.Text = crc.InterfaceCheck5.ToString(this.crcSerialHexFormatting);
                    this.crc4DoutD0TextBox.Text = crc.InterfaceCheck6.ToString(this.crcSerialHexFormatting);
                    this.crc4DoutD1TextBox.Text = crc.InterfaceCheck7.ToString(this.crcSerialHexFormatting);
                    this.crc2DoutA0TextBox.Text = crc.InterfaceCheck0.ToString(this.crcSerialHexFormatting);
                    this.crc2DoutA1TextBox.Text = crc.InterfaceCheck1.ToString(this.crcSerialHexFormatting);
                    this.crc2DoutA2TextBox.Text = crc.InterfaceCheck2.ToString(this.crcSerialHexFormatting);
                    this.crc2DoutA3TextBox.Text = crc.InterfaceCheck3.ToString(this.crcSerialHexFormatting);
                    this.crc2DoutB0TextBox.Text = crc.InterfaceCheck4.ToString(this.crcSerialHexFormatting);
                    this.crc2DoutB1TextBox.Text = crc.InterfaceCheck5.ToString(this.crcSerialHexFormatting);
                    this.crc2DoutB2TextBox.Text = crc.InterfaceCheck6.ToString(this.crcSerialHexFormatting);
                    this.crc2DoutB3TextBox.Text = crc.InterfaceCheck7.ToString(this.crcSerialHexFormatting);
                    this.crc1DoutA0TextBox.Text = crc.InterfaceCheck0.ToString(this.crcSerialHexFormatting);
                    this.crc1DoutA1TextBox.Text = crc.InterfaceCheck1.ToString(this.crcSerialHexFormatting);
                    this.crc1DoutA2TextBox.Text = crc.InterfaceCheck2.ToString(this.crcSerialHexFormatting);
                    this.crc1DoutA3TextBox.Text = crc.InterfaceCheck3.ToString(this.crcSerialHexFormatting);
                    this.crc1DoutA4TextBox.Text = crc.InterfaceCheck4.ToString(this.crcSerialHexFormatting);
                    this.crc1DoutA5TextBox.Text = crc.InterfaceCheck5.ToString(this.crcSerialHexFormatting);
                    this.crc1DoutA6TextBox.Text = crc.InterfaceCheck6.ToString(this.crcSerialHexFormatting);
                    this.crc1DoutA7TextBox.Text = crc.InterfaceCheck7.ToString(this.crcSerialHexFormatting);
                    // The parallel boxes take crcParallelHexFormatting, while every serial box
                    // above takes crcSerialHexFormatting.
                    this.crcParallelSdo0TextBox.Text = crc.InterfaceCheck0.ToString(this.crcParallelHexFormatting);
                    this.crcParallelSdo1TextBox.Text = crc.InterfaceCheck1.ToString(this.crcParallelHexFormatting);
                    this.crcParallelSdo2TextBox.Text = crc.InterfaceCheck2.ToString(this.crcParallelHexFormatting);
                    this.crcParallelSdo3TextBox.Text = crc.InterfaceCheck3.ToString(this.crcParallelHexFormatting);
                    this.crcParallelSdo4TextBox.Text = crc.InterfaceCheck4.ToString(this.crcParallelHexFormatting);
                    this.crcParallelSdo5TextBox.Text = crc.InterfaceCheck5.ToString(this.crcParallelHexFormatting);
                    this.crcParallelSdo6TextBox.Text = crc.InterfaceCheck6.ToString(this.crcParallelHexFormatting);
                    this.crcParallelSdo7TextBox.Text = crc.InterfaceCheck7.ToString(this.crcParallelHexFormatting);
                }
                // The result CRCs are written whenever crc is set, whatever InterfaceCheck says.
                // For an integer value X4 gives at least four uppercase hex digits, zero-padded,
                // e.g. 0x3A shows as 003A.
                this.crc8SdoResultATextBox.Text = crc.EightSdoACrc.ToString("X4");
                this.crc8SdoResultBTextBox.Text = crc.EightSdoBCrc.ToString("X4");
                this.crc8SdoResultCTextBox.Text = crc.EightSdoCCrc.ToString("X4");
                this.crc8SdoResultDTextBox.Text = crc.EightSdoDCrc.ToString("X4");
                this.crc8SdoResultETextBox.Text = crc.EightSdoECrc.ToString("X4");
                this.crc8SdoResultFTextBox.Text = crc.EightSdoFCrc.ToString("X4");
                this.crc8SdoResultGTextBox.Text = crc.EightSdoGCrc.ToString("X4");
                this.crc8SdoResultHTextBox.Text = crc.EightSdoHCrc.ToString("X4");
                this.crc4SdoResultATextBox.Text = crc.FourSdoACrc.ToString("X4");
                this.crc4SdoResultBTextBox.Text = crc.FourSdoBCrc.ToString("X4");
                this.crc4SdoResultCTextBox.Text = crc.FourSdoCCrc.ToString("X4");
                this.crc4SdoResultDTextBox.Text = crc.FourSdoDCrc.ToString("X4");
                this.crc2SdoResultATextBox.Text = crc.TwoSdoACrc.ToString("X4");
                this.crc2SdoResultBTextBox.Text = crc.TwoSdoBCrc.ToString("X4");
                this.crc1SdoResultATextBox.Text = crc.OneSdoACrc.ToString("X4");
                this.crcParallelResultTextBox.Text = crc.ParallelCrc.ToString("X4");
                // The register-data CRC uses X2, at least two hex digits, e.g. 10 shows as 0A.
                this.crcRegisterDataResultTextBox.Text = crc.RegisterDataCrc.ToString("X2");
            }
        }
        /// <summary>
        /// Handles a new part choice for ConfigA. The suppressEvents check makes it do nothing
        /// while another handler in this file is rebuilding controls.
        /// </summary>
        private void partAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.suppressEvents)
            {
                // Set before the calls below, so any handler in this file fired by them sees the
                // flag and returns without acting.
                this.suppressEvents = true;
                // Items are KeyValuePair<string, double> and only the Key is stored as the part;
                // the unboxing cast throws if the selected item is null or of another type.
                this.input.ConfigA.Part = ((KeyValuePair<string, double>)this.partAComboBox.SelectedItem).Key;
                // RefreshModel is raised after the part is stored, so subscribers see the new
                // part; with no subscribers the null-conditional call does nothing.
                RefreshModel?.Invoke(this, EventArgs.Empty);
                this.RepopulateComboBoxes();
                this.GetUserInputs();
                this.RefreshInputElements();
                this.SetupGui();
                // After the controls are rebuilt, the AC amplitude is reset from whichever input
                // range is now selected: a key containing "SE 0" uses the value as is, any other
                // key doubles it, so a value of 5.0 gives 5.0 or 10.0.
                if (((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Key.Contains("SE 0"))
                {
                    this.input.ConfigA.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Value;
                }
                else
                {
                    this.input.ConfigA.InputDifferentialAcAmplitude = 2.0 * ((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Value;
                }
                // The common mode is reset to 0.0 on every part change, overwriting the value the
                // model held.
                this.input.ConfigA.InputSignalDcCommonMode = 0.0;
                // These run again after the amplitude and common-mode reset, so both calls see the
                // new values.
                this.RefreshInputElements();
                this.GetUserInputs();
                // Sixteen ConfigA fields have their error marks cleared after a part change.
                this.ClearError(this.ainCommonModeATextBox);
                this.ClearError(this.samplingFreqATextBox);
                this.ClearError(this.oversamplingRatioAComboBox);
                this.ClearError(this.gainErrorCalAComboBox);
                this.ClearError(this.phaseDelayValueATextBox);
                this.ClearError(this.offsetErrorValueATextBox);
                this.ClearError(this.osPaddingATextBox);
                this.ClearError(this.externalClockATextBox);
                this.ClearError(this.resistorR1ATextBox);
                this.ClearError(this.resistorR2ATextBox);
                this.ClearError(this.capacitorC1ATextBox);
                this.ClearError(this.capacitorC2ATextBox);
                this.ClearError(this.inputSignalAcLevelATextBox);
                this.ClearError(this.histogramDcInputATextBox);
                this.ClearError(this.openDetectRegisterATextBox);
                this.ClearError(this.openDetectVoltageWhenOpenATextBox);
                // state becomes Ready only when no control is listed as invalid; otherwise it
                // keeps its earlier value.
                if (this.invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                // SetButtonIcon runs after state is settled for this change.
                this.SetButtonIcon();
                // Cleared last, after every rebuilding step, so later user changes are handled
                // again.
                this.suppressEvents = false;
            }
        }
        /// <summary>
        /// Mirror of the ConfigA part handler, using ConfigB's controls and input; an edit to one
        /// handler must be repeated in the other.
        /// </summary>
        private void partBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.suppressEvents)
            {
                this.suppressEvents = true;
                this.input.ConfigB.Part = ((KeyValuePair<string, double>)this.partBComboBox.SelectedItem).Key;
                RefreshModel?.Invoke(this, EventArgs.Empty);
                this.RepopulateComboBoxes();
                this.GetUserInputs();
                this.RefreshInputElements();
                this.SetupGui();
                // Same amplitude rule as for ConfigA, read from the B input-range box.
                if (((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Key.Contains("SE 0"))
                {
                    this.input.ConfigB.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Value;
                }
                else
                {
                    this.input.ConfigB.InputDifferentialAcAmplitude = 2.0 * ((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Value;
                }
                this.input.ConfigB.InputSignalDcCommonMode = 0.0;
                this.RefreshInputElements();
                this.GetUserInputs();
                this.ClearError(this.ainCommonModeBTextBox);
                this.ClearError(this.samplingFreqBTextBox);
                this.ClearError(this.oversamplingRatioBComboBox);
                this.ClearError(this.gainErrorCalBComboBox);
                this.ClearError(this.phaseDelayValueBTextBox);
                this.ClearError(this.offsetErrorValueBTextBox);
                this.ClearError(this.osPaddingBTextBox);
                this.ClearError(this.externalClockBTextBox);
                this.ClearError(this.resistorR1BTextBox);
                this.ClearError(this.resistorR2BTextBox);
                this.ClearError(this.capacitorC1BTextBox);
                this.ClearError(this.capacitorC2BTextBox);
                this.ClearError(this.inputSignalAcLevelBTextBox);
                this.ClearError(this.histogramDcInputBTextBox);
                this.ClearError(this.openDetectRegisterBTextBox);
                this.ClearError(this.openDetectVoltageWhenOpenBTextBox);
                // Ready only when invalidControls is empty, as in the ConfigA handler.
                if (this.invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
                this.suppressEvents = false;
            }
        }
        /// <summary>
        /// Same sequence as the part handler, for ConfigA's mode, with SetActiveCrc added after the
        /// first GetUserInputs and only seven fields cleared afterwards.
        /// </summary>
        private void modeAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.suppressEvents)
            {
                this.suppressEvents = true;
                this.input.ConfigA.Mode = ((KeyValuePair<string, double>)this.modeAComboBox.SelectedItem).Key;
                RefreshModel?.Invoke(this, EventArgs.Empty);
                this.RepopulateComboBoxes();
                this.GetUserInputs();
                // In this file SetActiveCrc is called only on mode changes, not on part or range
                // changes.
                this.SetActiveCrc();
                this.RefreshInputElements();
                this.SetupGui();
                if (((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Key.Contains("SE 0"))
                {
                    this.input.ConfigA.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Value;
                }
                else
                {
                    this.input.ConfigA.InputDifferentialAcAmplitude = 2.0 * ((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Value;
                }
                this.input.ConfigA.InputSignalDcCommonMode = 0.0;
                this.RefreshInputElements();
                this.GetUserInputs();
                // Fewer fields are cleared than on a part change; resistor, capacitor, clock and
                // calibration fields keep any error marks.
                this.ClearError(this.samplingFreqATextBox);
                this.ClearError(this.inputSignalAcLevelATextBox);
                this.ClearError(this.oversamplingRatioAComboBox);
                this.ClearError(this.ainCommonModeATextBox);
                this.ClearError(this.histogramDcInputATextBox);
                this.ClearError(this.openDetectRegisterATextBox);
                this.ClearError(this.openDetectVoltageWhenOpenATextBox);
                if (this.invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
                this.suppressEvents = false;
            }
        }
        /// <summary>
        /// Mirror of the ConfigA mode handler for ConfigB; keep both in step.
        /// </summary>
        private void modeBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.suppressEvents)
            {
                this.suppressEvents = true;
                this.input.ConfigB.Mode = ((KeyValuePair<string, double>)this.modeBComboBox.SelectedItem).Key;
                RefreshModel?.Invoke(this, EventArgs.Empty);
                this.RepopulateComboBoxes();
                this.GetUserInputs();
                this.SetActiveCrc();
                this.RefreshInputElements();
                this.SetupGui();
                if (((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Key.Contains("SE 0"))
                {
                    this.input.ConfigB.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Value;
                }
                else
                {
                    this.input.ConfigB.InputDifferentialAcAmplitude = 2.0 * ((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Value;
                }
                this.input.ConfigB.InputSignalDcCommonMode = 0.0;
                this.RefreshInputElements();
                this.GetUserInputs();
                this.ClearError(this.samplingFreqBTextBox);
                this.ClearError(this.inputSignalAcLevelBTextBox);
                this.ClearError(this.oversamplingRatioBComboBox);
                this.ClearError(this.ainCommonModeBTextBox);
                this.ClearError(this.histogramDcInputBTextBox);
                this.ClearError(this.openDetectRegisterBTextBox);
                this.ClearError(this.openDetectVoltageWhenOpenBTextBox);
                if (this.invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
                this.suppressEvents = false;
            }
        }
        /// <summary>
        /// Stores the selected range key and resets amplitude and common mode. Unlike the part and
        /// mode handlers it neither sets suppressEvents nor updates state, so handlers fired by
        /// RefreshInputElements or GetUserInputs here are not blocked by this one.
        /// </summary>
        private void inputRangeAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.suppressEvents)
            {
                this.input.ConfigA.InputRangeKey = ((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Key;
                // Amplitude rule as in the part handler: a value of 2.5 gives 2.5 for a key
                // containing "SE 0" and 5.0 otherwise.
                if (((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Key.Contains("SE 0"))
                {
                    this.input.ConfigA.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Value;
                }
                else
                {
                    this.input.ConfigA.InputDifferentialAcAmplitude = 2.0 * ((KeyValuePair<string, double>)this.inputRangeAComboBox.SelectedItem).Value;
                }
                this.input.ConfigA.InputSignalDcCommonMode = 0.0;
                this.RefreshInputElements();
                this.GetUserInputs();
                // Only four ConfigA fields are cleared on a range change.
                this.ClearError(this.inputSignalAcLevelATextBox);
                this.ClearError(this.ainCommonModeATextBox);
                this.ClearError(this.histogramDcInputATextBox);
                this.ClearError(this.openDetectVoltageWhenOpenATextBox);
                this.SetButtonIcon();
            }
        }
        /// <summary>
        /// Mirror of the ConfigA range handler for ConfigB's controls and input.
        /// </summary>
        private void inputRangeBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.suppressEvents)
            {
                this.input.ConfigB.InputRangeKey = ((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Key;
                if (((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Key.Contains("SE 0"))
                {
                    this.input.ConfigB.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Value;
                }
                else
                {
                    this.input.ConfigB.InputDifferentialAcAmplitude = 2.0 * ((KeyValuePair<string, double>)this.inputRangeBComboBox.SelectedItem).Value;
                }
                this.input.ConfigB.InputSignalDcCommonMode = 0.0;
                this.RefreshInputElements();
                this.GetUserInputs();
                this.ClearError(this.inputSignalAcLevelBTextBox);
                this.ClearError(this.ainCommonModeBTextBox);
                this.ClearError(this.histogramDcInputBTextBox);
                this.ClearError(this.openDetectVoltageWhenOpenBTextBox);
                this.SetButtonIcon();
            }
        }
        /// <summary>
        /// Runs on every text change and does not check suppressEvents, so it also runs when code
        /// sets the text. On a failed parse the stored common mode keeps its last value and no
        /// errors are cleared, but SetButtonIcon still runs.
        /// </summary>
        private void ainCommonModeATextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.TextBoxTryParseDouble(this.ainCommonModeATextBox, out var res))
            {
                // A parsed value replaces the model's common mode and clears the error marks on
                // the histogram DC and AC level fields.
                this.input.ConfigA.InputSignalDcCommonMode = res;
                this.ClearError(this.histogramDcInputATextBox);
                this.ClearError(this.inputSignalAcLevelATextBox);
            }
            this.SetButtonIcon();
        }
        /// <summary>
        /// Mirror of the ConfigA common-mode handler, writing ConfigB's input.
        /// </summary>
        private void ainCommonModeBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.TextBoxTryParseDouble(this.ainCommonModeBTextBox, out var res))
            {
                this.input.ConfigB.InputSignalDcCommonMode = res;
                this.ClearError(this.histogramDcInputBTextBox);
                this.ClearError(this.inputSignalAcLevelBTextBox);
            }
            this.SetButtonIcon();
        }
    }
}
