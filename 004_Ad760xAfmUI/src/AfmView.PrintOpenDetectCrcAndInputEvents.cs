/*
 * Draws the open-detect and CRC results of configurations A and B on the form, and handles edits
 * to each configuration's part, mode, input range, signal levels, frequencies, oversampling ratio,
 * pulldown resistor and RC filter order. Results are read from the shared output object, and
 * settings are written into the shared input object, to ConfigA or ConfigB according to the
 * control that fired. The combo-box handlers test suppressEvents first, and the part and mode
 * handlers set it while they repopulate and re-read the form, so the combo-box handlers here skip
 * changes raised in the meantime. After storing a value, handlers clear the error marks of related
 * controls and call SetButtonIcon; several also return the state to Ready once invalidControls is
 * empty.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;
using System.Collections.Generic;
using Ad760x.Afm.Business;
using Ad760x.RegisterMapUi;
using Ad760x.Afm.DataTransferObjects;
using System.Drawing;
using System.Linq;
using Ad760x.Afm.Reporting;
using Ad760x.Afm.UI.Properties;
using Ad760x.Afm.DataTransferObjects.Enums;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.DataTransferObjects.FunctionInputs;
using System.Net.Mime;
using Ad760x.Afm.Business.SerialApi;
using Microsoft.Win32;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Rebuilds both open-detect charts from scratch. Every series and annotation is cleared
        /// first, so a configuration whose part is not AD7606B, whose mode is not Software, or
        /// whose open-detect output is not Valid is left with an empty chart rather than stale
        /// traces. Each configuration that passes the check gets its input voltage, detect and
        /// Convst traces, x-axis limits, a y-axis range and text labels.
        /// </summary>
        private void PrintOpenDetectCharts()
        {
            // Decimation step for the input-voltage trace, reused by both blocks.
            int i = 0;
            foreach (var i_Series in this.openDetectAChart.Series)
            {
                i_Series.Points.Clear();
            }
            foreach (var i_Series in openDetectBChart.Series)
            {
                i_Series.Points.Clear();
            }
            // Annotations are cleared separately from the points; each run adds new TextAnnotation
            // objects, so without this the labels of earlier runs would remain on the charts.
            openDetectAChart.Annotations.Clear();
            openDetectBChart.Annotations.Clear();

            // Traces are drawn for A only for an AD7606B part in Software mode with a Valid
            // result; both strings must match exactly, since == on strings is case-sensitive.
            if (input.ConfigA.Part == "AD7606B" && input.ConfigA.Mode == "Software" && output.ConfigA.Data.OpenDetect.Valid)
            {

                // Keeps the plotted input trace to about 1000 to 1999 points: the step is Count /
                // 1000 with integer division, raised to 1 when the count is under 1000. For
                // example, 2500 samples give i = 2 and 1250 plotted points (indices 0, 2, ...,
                // 2498); 999 samples give i = 0, raised to 1, so all 999 are plotted.
                i = output.ConfigA.Data.OpenDetect.InputSignal.Count / 1000;
                if (i == 0)
                {
                    i = 1;
                }

                // The loop bound Count / i, multiplied back by i, can fall short of Count, so up
                // to i - 1 trailing samples are not plotted; e.g. 2999 samples with i = 2 stop at
                // index 2996. The x-axis maximum below still comes from the last raw sample.
                for (int j = 0; j < output.ConfigA.Data.OpenDetect.InputSignal.Count / i; j++)
                {
                    var data = output.ConfigA.Data.OpenDetect.InputSignal[j * i];
                    // Times are multiplied by 1E6 here and in the axis limits below, so points and
                    // axes share the same scale.
                    openDetectAChart.Series["Input Voltage"].Points.AddXY(1E6 * data.Item1, data.Item2);
                }
                // The Detect and Convst traces are plotted in full, with no decimation.
                foreach (var data in output.ConfigA.Data.OpenDetect.DetectSignal)
                {
                    openDetectAChart.Series["Detect"].Points.AddXY(1E6 * data.Item1, data.Item2);
                }
                foreach (var data in output.ConfigA.Data.OpenDetect.Convst)
                {
                    openDetectAChart.Series["Convst"].Points.AddXY(1E6 * data.Item1, data.Item2);
                }
                // Axis limits come from the first and last entries of the raw lists, rounded after
                // scaling; First and Last need InputSignal and Convst to be non-empty.
                openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisX.Minimum = Math.Round(1E6 * output.ConfigA.Data.OpenDetect.InputSignal.First().Item1);
                openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisX.Maximum = Math.Round(1E6 * output.ConfigA.Data.OpenDetect.InputSignal.Last().Item1);
                openDetectAChart.ChartAreas["ChartAreaDigital"].AxisX.Minimum = Math.Round(1E6 * output.ConfigA.Data.OpenDetect.Convst.First().Item1);
                openDetectAChart.ChartAreas["ChartAreaDigital"].AxisX.Maximum = Math.Round(1E6 * output.ConfigA.Data.OpenDetect.Convst.Last().Item1);
                // Aligning the digital area with the analog one keeps the two chart areas lined up
                // with each other.
                openDetectAChart.ChartAreas["ChartAreaDigital"].AlignWithChartArea = "ChartAreaAnalog";
                // Zoom view: when the box is checked and a positive common-mode step maximum was
                // reported, the y-axis spans 0 to 1.5 times that step; e.g. a step of 0.02 gives 0
                // to 0.03. The "0.###" format shows up to three decimals, so a tick such as 0.015
                // is not rounded away.
                if (openDetectZoomCheckBox.Checked && output.ConfigA.Data.OpenDetect.CommonModeStepMaximum > 0)
                {
                    openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1.5 * output.ConfigA.Data.OpenDetect.CommonModeStepMaximum;
                    openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "0.###";
                }
                else
                {
                    // Otherwise the y-axis follows the configured voltage when open. A value of 0
                    // gives 0 to 1. A value of at least 0.1, e.g. 2.5, gives 0 to 2.5. A positive
                    // value below 0.1, e.g. 0.05, is widened to 0 to 0.1. Any other value, such as
                    // -0.3, falls to the last branch and gives -0.3 to 0.1.
                    if (input.ConfigA.VoltageWhenOpen == 0)
                    {
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1;
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else if (input.ConfigA.VoltageWhenOpen > 0 && input.ConfigA.VoltageWhenOpen >= 0.1)
                    {
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = input.ConfigA.VoltageWhenOpen;
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else if (input.ConfigA.VoltageWhenOpen > 0 && input.ConfigA.VoltageWhenOpen < 0.1)
                    {
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else
                    {
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = input.ConfigA.VoltageWhenOpen;
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                    }
                    // Clearing the format undoes the "0.###" set by the zoom branch on an earlier
                    // call, since the axis keeps its settings between calls.
                    openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                }
                // Labels the Convst point at index 2 * ConversionsToError, only when that index is
                // positive and inside the plotted Convst points; e.g. ConversionsToError = 3
                // labels Points[6] and needs at least 7 points.
                if (2 * output.ConfigA.Data.OpenDetect.ConversionsToError < openDetectAChart.Series["Convst"].Points.Count && 2 * output.ConfigA.Data.OpenDetect.ConversionsToError > 0)
                {
                    var anno = new TextAnnotation();
                    anno.Text = openDetectAChart.Series["Convst"].Name;
                    anno.ForeColor = openDetectAChart.Series["Convst"].Color;
                    anno.AnchorDataPoint = openDetectAChart.Series["Convst"].Points[2 * output.ConfigA.Data.OpenDetect.ConversionsToError];
                    anno.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    openDetectAChart.Annotations.Add(anno);
                }
                // The detect label is anchored to the second Detect point, so this branch expects
                // at least two Detect points whenever ConversionsToError is positive.
                if (output.ConfigA.Data.OpenDetect.ConversionsToError > 0)
                {
                    var anno = new TextAnnotation();
                    anno.Text = "Open Detect Flag";
                    anno.ForeColor = openDetectAChart.Series["Detect"].Color;
                    anno.AnchorDataPoint = openDetectAChart.Series["Detect"].Points[1];
                    anno.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    openDetectAChart.Annotations.Add(anno);
                }

                // The input-voltage label is always added in this block. It is anchored 85 percent
                // of the way along the plotted points, and the product is taken before dividing so
                // integer division keeps the fraction; e.g. 1250 points give index 106250 / 100 =
                // 1062.
                var anno2 = new TextAnnotation();
                anno2.Text = openDetectAChart.Series["Input Voltage"].Name;
                anno2.ForeColor = openDetectAChart.Series["Input Voltage"].Color;
                int jOf = openDetectAChart.Series["Input Voltage"].Points.Count * 85 / 100;
                anno2.AnchorDataPoint = openDetectAChart.Series["Input Voltage"].Points[jOf];
                anno2.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                openDetectAChart.Annotations.Add(anno2);
            }


            // Same steps for configuration B on openDetectBChart, reading ConfigB input and
            // output; the one zoom check box drives both charts, and i is reassigned from
            // ConfigB's sample count.
            if (input.ConfigB.Part == "AD7606B" && input.ConfigB.Mode == "Software" && output.ConfigB.Data.OpenDetect.Valid)
            {
                i = output.ConfigB.Data.OpenDetect.InputSignal.Count / 1000;
                if (i == 0)
                {
                    i = 1;
                }

                for (int j = 0; j < output.ConfigB.Data.OpenDetect.InputSignal.Count / i; j++)
                {
                    var data = output.ConfigB.Data.OpenDetect.InputSignal[j * i];
                    openDetectBChart.Series["Input Voltage"].Points.AddXY(1E6 * data.Item1, data.Item2);
                }
                foreach (var data in output.ConfigB.Data.OpenDetect.DetectSignal)
                {
                    openDetectBChart.Series["Detect"].Points.AddXY(1E6 * data.Item1, data.Item2);
                }
                foreach (var data in output.ConfigB.Data.OpenDetect.Convst)
                {
                    openDetectBChart.Series["Convst"].Points.AddXY(1E6 * data.Item1, data.Item2);
                }
                openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisX.Minimum = Math.Round(1E6 * output.ConfigB.Data.OpenDetect.InputSignal.First().Item1);
                openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisX.Maximum = Math.Round(1E6 * output.ConfigB.Data.OpenDetect.InputSignal.Last().Item1);
                openDetectBChart.ChartAreas["ChartAreaDigital"].AxisX.Minimum = Math.Round(1E6 * output.ConfigB.Data.OpenDetect.Convst.First().Item1);
                openDetectBChart.ChartAreas["ChartAreaDigital"].AxisX.Maximum = Math.Round(1E6 * output.ConfigB.Data.OpenDetect.Convst.Last().Item1);
                openDetectBChart.ChartAreas["ChartAreaDigital"].AlignWithChartArea = "ChartAreaAnalog";
                if (openDetectZoomCheckBox.Checked && output.ConfigB.Data.OpenDetect.CommonModeStepMaximum > 0)
                {
                    openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1.5 * output.ConfigB.Data.OpenDetect.CommonModeStepMaximum;
                    openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "0.###";
                }
                else
                {
                    if (input.ConfigB.VoltageWhenOpen == 0)
                    {
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1;
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else if (input.ConfigB.VoltageWhenOpen > 0 && input.ConfigB.VoltageWhenOpen >= 0.1)
                    {
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = input.ConfigB.VoltageWhenOpen;
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else if (input.ConfigB.VoltageWhenOpen > 0 && input.ConfigB.VoltageWhenOpen < 0.1)
                    {
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else
                    {
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = input.ConfigB.VoltageWhenOpen;
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                    }
                    openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                }
                if (2 * output.ConfigB.Data.OpenDetect.ConversionsToError < openDetectBChart.Series["Convst"].Points.Count && 2 * output.ConfigB.Data.OpenDetect.ConversionsToError > 0)
                {
                    var anno = new TextAnnotation();
                    anno.Text = openDetectBChart.Series["Convst"].Name;
                    anno.ForeColor = openDetectBChart.Series["Convst"].Color;
                    anno.AnchorDataPoint = openDetectBChart.Series["Convst"].Points[2 * output.ConfigB.Data.OpenDetect.ConversionsToError];
                    anno.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    openDetectBChart.Annotations.Add(anno);
                }
                if (output.ConfigB.Data.OpenDetect.ConversionsToError > 0)
                {
                    var anno = new TextAnnotation();
                    anno.Text = "Open Detect Flag";
                    anno.ForeColor = openDetectBChart.Series["Detect"].Color;
                    anno.AnchorDataPoint = openDetectBChart.Series["Detect"].Points[1];
                    anno.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    openDetectBChart.Annotations.Add(anno);
                }

                var anno2 = new TextAnnotation();
                anno2.Text = openDetectBChart.Series["Input Voltage"].Name;
                anno2.ForeColor = openDetectBChart.Series["Input Voltage"].Color;
                int jOf = openDetectBChart.Series["Input Voltage"].Points.Count * 85 / 100;
                anno2.AnchorDataPoint = openDetectBChart.Series["Input Voltage"].Points[jOf];
                anno2.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                openDetectBChart.Annotations.Add(anno2);
            }
        }

        /// <summary>
        /// Fills the CRC text boxes from one set of CRC outputs: ConfigA's when valid, otherwise
        /// ConfigB's. When neither is valid nothing is written, so the boxes keep what they showed
        /// before.
        /// </summary>
        private void PrintCrc()
        {
            // This local shadows the output field, which is reached through this.output below.
            CrcOutputs output = null;
            if (this.output.ConfigA.Data.Crc.Valid)
            {
                output = this.output.ConfigA.Data.Crc;
            }
            else if (this.output.ConfigB.Data.Crc.Valid)
            {
                output = this.output.ConfigB.Data.Crc;
            }

            if (output != null)
            {
                // Interface-check values are shown only when ConfigA's input asks for interface
                // checks, even when the outputs came from ConfigB. The same eight values,
                // InterfaceCheck0 to 7, fill each layout: the crc4 boxes A to D take two each, the
                // crc2 boxes A and B take four each, the crc1 boxes take all eight, and the
                // parallel SDO boxes take one each, formatted with crcParallelHexFormatting
                // instead of crcSerialHexFormatting.
                if (input.ConfigA.Crc.InterfaceCheck)
                {
                    crc4DoutA0TextBox.Text = output.InterfaceCheck0.ToString(crcSerialHexFormatting);
                    crc4DoutA1TextBox.Text = output.InterfaceCheck1.ToString(crcSerialHexFormatting);
                    crc4DoutB0TextBox.Text = output.InterfaceCheck2.ToString(crcSerialHexFormatting);
                    crc4DoutB1TextBox.Text = output.InterfaceCheck3.ToString(crcSerialHexFormatting);
                    crc4DoutC0TextBox.Text = output.InterfaceCheck4.ToString(crcSerialHexFormatting);
                    crc4DoutC1TextBox.Text = output.InterfaceCheck5.ToString(crcSerialHexFormatting);
                    crc4DoutD0TextBox.Text = output.InterfaceCheck6.ToString(crcSerialHexFormatting);
                    crc4DoutD1TextBox.Text = output.InterfaceCheck7.ToString(crcSerialHexFormatting);

                    crc2DoutA0TextBox.Text = output.InterfaceCheck0.ToString(crcSerialHexFormatting);
                    crc2DoutA1TextBox.Text = output.InterfaceCheck1.ToString(crcSerialHexFormatting);
                    crc2DoutA2TextBox.Text = output.InterfaceCheck2.ToString(crcSerialHexFormatting);
                    crc2DoutA3TextBox.Text = output.InterfaceCheck3.ToString(crcSerialHexFormatting);

                    crc2DoutB0TextBox.Text = output.InterfaceCheck4.ToString(crcSerialHexFormatting);
                    crc2DoutB1TextBox.Text = output.InterfaceCheck5.ToString(crcSerialHexFormatting);
                    crc2DoutB2TextBox.Text = output.InterfaceCheck6.ToString(crcSerialHexFormatting);
                    crc2DoutB3TextBox.Text = output.InterfaceCheck7.ToString(crcSerialHexFormatting);

                    crc1DoutA0TextBox.Text = output.InterfaceCheck0.ToString(crcSerialHexFormatting);
                    crc1DoutA1TextBox.Text = output.InterfaceCheck1.ToString(crcSerialHexFormatting);
                    crc1DoutA2TextBox.Text = output.InterfaceCheck2.ToString(crcSerialHexFormatting);
                    crc1DoutA3TextBox.Text = output.InterfaceCheck3.ToString(crcSerialHexFormatting);
                    crc1DoutA4TextBox.Text = output.InterfaceCheck4.ToString(crcSerialHexFormatting);
                    crc1DoutA5TextBox.Text = output.InterfaceCheck5.ToString(crcSerialHexFormatting);
                    crc1DoutA6TextBox.Text = output.InterfaceCheck6.ToString(crcSerialHexFormatting);
                    crc1DoutA7TextBox.Text = output.InterfaceCheck7.ToString(crcSerialHexFormatting);

                    crcParallelSdo0TextBox.Text = output.InterfaceCheck0.ToString(crcParallelHexFormatting);
                    crcParallelSdo1TextBox.Text = output.InterfaceCheck1.ToString(crcParallelHexFormatting);
                    crcParallelSdo2TextBox.Text = output.InterfaceCheck2.ToString(crcParallelHexFormatting);
                    crcParallelSdo3TextBox.Text = output.InterfaceCheck3.ToString(crcParallelHexFormatting);
                    crcParallelSdo4TextBox.Text = output.InterfaceCheck4.ToString(crcParallelHexFormatting);
                    crcParallelSdo5TextBox.Text = output.InterfaceCheck5.ToString(crcParallelHexFormatting);
                    crcParallelSdo6TextBox.Text = output.InterfaceCheck6.ToString(crcParallelHexFormatting);
                    crcParallelSdo7TextBox.Text = output.InterfaceCheck7.ToString(crcParallelHexFormatting);
                }

                // Result CRCs are written whenever a valid output was found, whatever the
                // interface-check setting. "X4" gives uppercase hex padded to at least four
                // digits, e.g. 0x1A3 shows as 01A3; the register-data CRC uses "X2", at least two
                // digits, e.g. 0xA shows as 0A.
                crc4SdoResultATextBox.Text = output.FourSdoACrc.ToString("X4");
                crc4SdoResultBTextBox.Text = output.FourSdoBCrc.ToString("X4");
                crc4SdoResultCTextBox.Text = output.FourSdoCCrc.ToString("X4");
                crc4SdoResultDTextBox.Text = output.FourSdoDCrc.ToString("X4");

                crc2SdoResultATextBox.Text = output.TwoSdoACrc.ToString("X4");
                crc2SdoResultBTextBox.Text = output.TwoSdoBCrc.ToString("X4");

                crc1SdoResultATextBox.Text = output.OneSdoACrc.ToString("X4");
                crcParallelResultTextBox.Text = output.ParallelCrc.ToString("X4");
                crcRegisterDataResultTextBox.Text = output.RegisterDataCrc.ToString("X2");
            }
        }

        /// <summary>
        /// Handles a new part for configuration A. The whole body runs with suppressEvents set, so
        /// the combo-box handlers in this file ignore the index changes raised while lists are
        /// repopulated and the GUI is set up, and a nested call of this handler does nothing.
        /// </summary>
        private void partAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                suppressEvents = true;
                // SelectedItem is unboxed as KeyValuePair<string, double>, so the list must hold
                // such pairs and have a selection; the key becomes the part name compared with
                // "AD7606B" when the open-detect charts are drawn.
                this.input.ConfigA.Part = ((KeyValuePair<string, double>)partAComboBox.SelectedItem).Key;
                // RefreshModel is raised, when it has subscribers, before the combo boxes are
                // repopulated, so listeners run with the new part already stored.
                RefreshModel?.Invoke(this, EventArgs.Empty);
                RepopulateComboBoxes();
                GetUserInputs();
                RefreshInputElements();
                SetupGui();
                // Read after RepopulateComboBoxes and SetupGui, so the amplitude is the value of
                // whatever range is selected in the rebuilt list; the common mode is reset to 0
                // with it.
                this.input.ConfigA.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)inputRangeAComboBox.SelectedItem).Value;
                this.input.ConfigA.InputSignalDcCommonMode = 0;

                // The refresh and read-back run a second time, now with the reset amplitude and
                // common mode in the input.
                RefreshInputElements();
                GetUserInputs();
                ClearError(ainCommonModeATextBox);
                ClearError(samplingFreqATextBox);
                ClearError(oversamplingRatioAComboBox);
                ClearError(gainErrorCalAComboBox);
                ClearError(phaseDelayValueATextBox);
                ClearError(offsetErrorValueATextBox);
                ClearError(osPaddingATextBox);
                ClearError(externalClockATextBox);
                ClearError(resistorR1ATextBox);
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC1ATextBox);
                ClearError(capacitorC2ATextBox);
                ClearError(inputSignalAcLevelATextBox);
                ClearError(histogramDcInputATextBox);
                ClearError(openDetectRegisterATextBox);
                ClearError(openDetectVoltageWhenOpenATextBox);

                // This handler only moves state to Ready; if any control is still listed in
                // invalidControls after the clears above, state is left as it was.
                if (invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
                // The flag is reset last, after SetButtonIcon, so every call above ran with events
                // suppressed.
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Configuration B version of the part handler, using the B combo boxes and clearing the
        /// same set of B controls.
        /// </summary>
        private void partBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                suppressEvents = true;
                this.input.ConfigB.Part = ((KeyValuePair<string, double>)partBComboBox.SelectedItem).Key;
                RefreshModel?.Invoke(this, EventArgs.Empty);
                RepopulateComboBoxes();
                GetUserInputs();
                RefreshInputElements();
                SetupGui();
                this.input.ConfigB.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)inputRangeBComboBox.SelectedItem).Value;
                this.input.ConfigB.InputSignalDcCommonMode = 0;

                RefreshInputElements();
                GetUserInputs();
                ClearError(ainCommonModeBTextBox);
                ClearError(samplingFreqBTextBox);
                ClearError(oversamplingRatioBComboBox);
                ClearError(gainErrorCalBComboBox);
                ClearError(phaseDelayValueBTextBox);
                ClearError(offsetErrorValueBTextBox);
                ClearError(osPaddingBTextBox);
                ClearError(externalClockBTextBox);
                ClearError(resistorR1BTextBox);
                ClearError(resistorR2BTextBox);
                ClearError(capacitorC1BTextBox);
                ClearError(capacitorC2BTextBox);
                ClearError(inputSignalAcLevelBTextBox);
                ClearError(histogramDcInputBTextBox);
                ClearError(openDetectRegisterBTextBox);
                ClearError(openDetectVoltageWhenOpenBTextBox);

                if (invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Handles a new mode for configuration A with the same sequence as the part handler; the
        /// mode key is the value compared with "Software" when the charts are drawn. Fewer error
        /// marks are cleared than for a part change: sampling frequency, AC level, oversampling
        /// ratio, common mode, histogram DC input and the two open-detect boxes.
        /// </summary>
        private void modeAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                suppressEvents = true;
                this.input.ConfigA.Mode = ((KeyValuePair<string, double>)modeAComboBox.SelectedItem).Key;
                RefreshModel?.Invoke(this, EventArgs.Empty);
                RepopulateComboBoxes();
                GetUserInputs();
                RefreshInputElements();
                SetupGui();
                this.input.ConfigA.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)inputRangeAComboBox.SelectedItem).Value;
                this.input.ConfigA.InputSignalDcCommonMode = 0;

                RefreshInputElements();
                GetUserInputs();
                ClearError(samplingFreqATextBox);
                ClearError(inputSignalAcLevelATextBox);
                ClearError(oversamplingRatioAComboBox);
                ClearError(ainCommonModeATextBox);
                ClearError(histogramDcInputATextBox);
                ClearError(openDetectRegisterATextBox);
                ClearError(openDetectVoltageWhenOpenATextBox);

                if (invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Configuration B version of the mode handler.
        /// </summary>
        private void modeBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                suppressEvents = true;
                this.input.ConfigB.Mode = ((KeyValuePair<string, double>)modeBComboBox.SelectedItem).Key;
                RefreshModel?.Invoke(this, EventArgs.Empty);
                RepopulateComboBoxes();
                GetUserInputs();
                RefreshInputElements();
                SetupGui();
                this.input.ConfigB.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)inputRangeBComboBox.SelectedItem).Value;
                this.input.ConfigB.InputSignalDcCommonMode = 0;

                RefreshInputElements();
                GetUserInputs();
                ClearError(samplingFreqBTextBox);
                ClearError(inputSignalAcLevelBTextBox);
                ClearError(oversamplingRatioBComboBox);
                ClearError(ainCommonModeBTextBox);
                ClearError(histogramDcInputBTextBox);
                ClearError(openDetectRegisterBTextBox);
                ClearError(openDetectVoltageWhenOpenBTextBox);

                if (invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Stores the range key and its amplitude value for configuration A and resets the common
        /// mode to 0. Unlike the part and mode handlers, it does not set suppressEvents itself and
        /// never changes state; it only refreshes the icon through SetButtonIcon.
        /// </summary>
        private void inputRangeAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                this.input.ConfigA.InputRangeKey = ((KeyValuePair<string, double>)inputRangeAComboBox.SelectedItem).Key;
                this.input.ConfigA.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)inputRangeAComboBox.SelectedItem).Value;
                this.input.ConfigA.InputSignalDcCommonMode = 0;

                RefreshInputElements();
                GetUserInputs();
                ClearError(inputSignalAcLevelATextBox);
                ClearError(ainCommonModeATextBox);
                ClearError(histogramDcInputATextBox);
                ClearError(openDetectVoltageWhenOpenATextBox);
                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Configuration B version of the input-range handler.
        /// </summary>
        private void inputRangeBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                this.input.ConfigB.InputRangeKey = ((KeyValuePair<string, double>)inputRangeBComboBox.SelectedItem).Key;
                this.input.ConfigB.InputDifferentialAcAmplitude = ((KeyValuePair<string, double>)inputRangeBComboBox.SelectedItem).Value;
                this.input.ConfigB.InputSignalDcCommonMode = 0;

                RefreshInputElements();
                GetUserInputs();
                ClearError(inputSignalAcLevelBTextBox);
                ClearError(ainCommonModeBTextBox);
                ClearError(histogramDcInputBTextBox);
                ClearError(openDetectVoltageWhenOpenBTextBox);
                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// TextChanged handlers are not gated by suppressEvents, so they also run when code sets
        /// the text. The value is stored only when TextBoxTryParseDouble succeeds; a failed parse
        /// leaves the previous common mode in place, but SetButtonIcon still runs.
        /// </summary>
        private void ainCommonModeATextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(ainCommonModeATextBox, out double ainCommonMode))
            {
                this.input.ConfigA.InputSignalDcCommonMode = ainCommonMode;
                ClearError(histogramDcInputATextBox);
                ClearError(inputSignalAcLevelATextBox);
            }
            this.SetButtonIcon();
        }

        /// <summary>
        /// Configuration B version of the common-mode handler.
        /// </summary>
        private void ainCommonModeBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(ainCommonModeBTextBox, out double ainCommonMode))
            {
                this.input.ConfigB.InputSignalDcCommonMode = ainCommonMode;
                ClearError(histogramDcInputBTextBox);
                ClearError(inputSignalAcLevelBTextBox);
            }
            this.SetButtonIcon();
        }

        /// <summary>
        /// Stores a parsed differential amplitude for A and clears the error mark on the
        /// common-mode box, the reverse of the common-mode handler, which clears the AC level mark.
        /// </summary>
        private void inputSignalLevelATextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(inputSignalAcLevelATextBox, out double inputDifferentialAmplitude))
            {
                this.input.ConfigA.InputDifferentialAcAmplitude = inputDifferentialAmplitude;
                ClearError(ainCommonModeATextBox);
            }
            this.SetButtonIcon();
        }

        private void inputSignalLevelBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(inputSignalAcLevelBTextBox, out double inputDifferentialAmplitude))
            {
                this.input.ConfigB.InputDifferentialAcAmplitude = inputDifferentialAmplitude;
                ClearError(ainCommonModeBTextBox);
            }
            this.SetButtonIcon();
        }

        /// <summary>
        /// The parsed text is multiplied by 1000 before it is stored, e.g. 200 becomes 200000; a
        /// new sampling frequency also clears the error marks on the oversampling ratio and input
        /// frequency controls.
        /// </summary>
        private void samplingFreqATextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(samplingFreqATextBox, out double samplingFrequency))
            {
                this.input.ConfigA.SamplingFrequency = samplingFrequency * 1000;
                ClearError(oversamplingRatioAComboBox);
                ClearError(inputFreqATextBox);
            }
            this.SetButtonIcon();
        }

        /// <summary>
        /// Configuration B version, with the same factor of 1000.
        /// </summary>
        private void samplingFreqBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(samplingFreqBTextBox, out double samplingFrequency))
            {
                this.input.ConfigB.SamplingFrequency = samplingFrequency * 1000;
                ClearError(oversamplingRatioBComboBox);
                ClearError(inputFreqBTextBox);
            }
            this.SetButtonIcon();
        }

        /// <summary>
        /// Stored as parsed, without the factor of 1000 used for the sampling frequency.
        /// </summary>
        private void inputFreqATextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(inputFreqATextBox, out double inputFrequency))
            {
                this.input.ConfigA.InputFrequency = inputFrequency;
            }
            this.SetButtonIcon();
        }

        private void inputFreqBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(inputFreqBTextBox, out double inputFrequency))
            {
                this.input.ConfigB.InputFrequency = inputFrequency;
            }
            this.SetButtonIcon();
        }

        /// <summary>
        /// Stores the ratio key, clears the error marks on the ratio and sampling frequency, then
        /// returns state to Ready if no control is left in invalidControls.
        /// </summary>
        private void oversamplingRatioAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                this.input.ConfigA.OversamplingRatioKey = ((KeyValuePair<string, double>)oversamplingRatioAComboBox.SelectedItem).Key;
                ClearError(oversamplingRatioAComboBox);
                ClearError(samplingFreqATextBox);
                if (invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
            }
        }

        private void oversamplingRatioBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                this.input.ConfigB.OversamplingRatioKey = ((KeyValuePair<string, double>)oversamplingRatioBComboBox.SelectedItem).Key;
                ClearError(oversamplingRatioBComboBox);
                ClearError(samplingFreqBTextBox);
                if (invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
            }
        }

        /// <summary>
        /// Parsed values are multiplied by 1000, e.g. 10 becomes 10000. The schematic diagrams are
        /// redrawn even when parsing fails, so they reflect whatever the input last held.
        /// </summary>
        private void pulldownResistorATextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(pulldownResistorATextBox, out double pulldownResistor))
            {
                this.input.ConfigA.PulldownResistor = pulldownResistor * 1000;
            }
            this.SetupSchematicDiagrams();
            this.SetButtonIcon();
        }

        /// <summary>
        /// Configuration B version, with the same factor of 1000 and schematic redraw.
        /// </summary>
        private void pulldownResistorBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (TextBoxTryParseDouble(pulldownResistorBTextBox, out double pulldownResistor))
            {
                this.input.ConfigB.PulldownResistor = pulldownResistor * 1000;
            }
            this.SetupSchematicDiagrams();
            this.SetButtonIcon();
        }

        /// <summary>
        /// Stores the filter-order key, rebuilds the RC component text boxes before the schematic
        /// diagrams, and returns state to Ready when invalidControls is empty.
        /// </summary>
        private void rcFilterOrderAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                this.input.ConfigA.FilterOrderKey = ((KeyValuePair<string, double>)rcFilterOrderAComboBox.SelectedItem).Key;
                SetupRcComponentTextBoxes();
                SetupSchematicDiagrams();
                if (invalidControls.Count == 0)
                {
                    this.state = State.Ready;
                }
                this.SetButtonIcon();
            }
        }
    }
}
