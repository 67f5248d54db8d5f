/*
 * Handles the form's control events. Each text box, combo box, check box and radio button handler
 * reads or parses its control and writes the result into the channel A or B settings in
 * input.ConfigA and input.ConfigB. It then refreshes dependent GUI elements and calls
 * SetButtonIcon. Selection handlers do nothing while suppressEvents is set. Text handlers write
 * the model regardless, and some of them check suppressEvents only before clearing errors on
 * neighbouring controls. Several controls are shared, so one event writes the same value into both
 * channels, and the chart mouse-move handlers show a tooltip for the data point under the cursor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Ad760x.Afm.CommonTypes;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.UI.Properties;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form
    {
        /// <summary>
        /// Stores the selected filter-order key for channel B, then calls SetupRcComponentTextBoxes
        /// and SetupSchematicDiagrams once the model holds the new key. The cast needs SelectedItem
        /// to be a KeyValuePair&lt;string, double&gt;, and unboxing a null selection throws.
        /// </summary>
        private void rcFilterOrderBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while suppressEvents is set, so a selection changed by code leaves the
            // model, the state and the icon untouched.
            if (!suppressEvents)
            {
                input.ConfigB.FilterOrderKey = ((KeyValuePair<string, double>)rcFilterOrderBComboBox.SelectedItem).Key;
                SetupRcComponentTextBoxes();
                SetupSchematicDiagrams();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    // State becomes Ready only when invalidControls is empty. Otherwise state
                    // keeps its earlier value when SetButtonIcon runs.
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Scales the entry by 1000 before storing it, so typing 4.7 stores 4700 in ResistorR1.
        /// When parsing fails, the model keeps its previous value, but the clearing and icon steps
        /// below still run.
        /// </summary>
        private void resistorR1ATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(resistorR1ATextBox, out double value))
            {
                input.ConfigA.ResistorR1 = 1000 * value;
            }

            // This step and the check below run even while suppressEvents is set. The cast needs
            // gainErrorCalAComboBox to hold a selected KeyValuePair<string, double>.
            ClearError(gainErrorCalAComboBox);
            // With gain error calibration set to On, R2 is also passed to ClearError whenever R1
            // changes, whatever the validation result.
            if (((KeyValuePair<string, double>)gainErrorCalAComboBox.SelectedItem).Key == "On")
            {
                ClearError(resistorR2ATextBox);
            }

            // Only when events are live and output.ConfigA.Validation reports that not all inputs
            // are valid are the other three RC component boxes of channel A passed to ClearError
            // along with this change.
            if (!suppressEvents && !output.ConfigA.Validation.AllInputsValid)
            {
                ClearError(capacitorC1ATextBox);
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            // Called on every text change, whether or not the text parsed.
            SetButtonIcon();
        }
        /// <summary>
        /// Channel B copy of the R1 handler. It scales by 1000, so 2.2 stores 2200, and it uses the
        /// channel B gain calibration combo box and component boxes.
        /// </summary>
        private void resistorR1BTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(resistorR1BTextBox, out double value))
            {
                input.ConfigB.ResistorR1 = 1000 * value;
            }

            ClearError(gainErrorCalBComboBox);
            if (((KeyValuePair<string, double>)gainErrorCalBComboBox.SelectedItem).Key == "On")
            {
                ClearError(resistorR2BTextBox);
            }

            // Same cross-clear as for channel A, driven by output.ConfigB.Validation instead.
            if (!suppressEvents && !output.ConfigB.Validation.AllInputsValid)
            {
                ClearError(capacitorC1BTextBox);
                ClearError(resistorR2BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Scales by 1e-9, so an entry of 10 stores 1e-8 in CapacitorC1. Unlike the resistor
        /// handlers, it makes no gain calibration check.
        /// </summary>
        private void capacitorC1ATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(capacitorC1ATextBox, out double value))
            {
                input.ConfigA.CapacitorC1 = 1e-9 * value;
            }

            // When channel A has an invalid input, R1, R2 and C2 are passed to ClearError so all
            // four RC component boxes are handled together.
            if (!suppressEvents && !output.ConfigA.Validation.AllInputsValid)
            {
                ClearError(resistorR1ATextBox);
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Channel B copy of the C1 handler with the same 1e-9 scaling, so 47 stores 4.7e-8.
        /// </summary>
        private void capacitorC1BTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(capacitorC1BTextBox, out double value))
            {
                input.ConfigB.CapacitorC1 = 1e-9 * value;
            }

            if (!suppressEvents && !output.ConfigB.Validation.AllInputsValid)
            {
                ClearError(resistorR1BTextBox);
                ClearError(resistorR2BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Scales by 1000 like R1, so 10 stores 10000 in ResistorR2. Like R1, it clears the gain
        /// calibration combo box on every change.
        /// </summary>
        private void resistorR2ATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(resistorR2ATextBox, out double value))
            {
                input.ConfigA.ResistorR2 = 1000 * value;
            }

            ClearError(gainErrorCalAComboBox);
            // With gain error calibration On, R1 is passed to ClearError whenever R2 changes,
            // mirroring the R1 handler.
            if (((KeyValuePair<string, double>)gainErrorCalAComboBox.SelectedItem).Key == "On")
            {
                ClearError(resistorR1ATextBox);
            }

            // Passes R1, C1 and C2 of channel A to ClearError when events are live and validation
            // reports an invalid input.
            if (!suppressEvents && !output.ConfigA.Validation.AllInputsValid)
            {
                ClearError(resistorR1ATextBox);
                ClearError(capacitorC1ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version of the R2 handler with the same factor of 1000.
        /// </summary>
        private void resistorR2BTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(resistorR2BTextBox, out double value))
            {
                input.ConfigB.ResistorR2 = 1000 * value;
            }

            ClearError(gainErrorCalBComboBox);
            if (((KeyValuePair<string, double>)gainErrorCalBComboBox.SelectedItem).Key == "On")
            {
                ClearError(resistorR1BTextBox);
            }

            if (!suppressEvents && !output.ConfigB.Validation.AllInputsValid)
            {
                ClearError(resistorR1BTextBox);
                ClearError(capacitorC1BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Scales by 1e-9 like C1, so 2.2 stores 2.2e-9 in CapacitorC2. It mirrors the C1
        /// cross-clear of the other three components.
        /// </summary>
        private void capacitorC2ATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(capacitorC2ATextBox, out double value))
            {
                input.ConfigA.CapacitorC2 = 1e-9 * value;
            }

            if (!suppressEvents && !output.ConfigA.Validation.AllInputsValid)
            {
                ClearError(resistorR1ATextBox);
                ClearError(capacitorC1ATextBox);
                ClearError(resistorR2ATextBox);
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version of the C2 handler, checking output.ConfigB.Validation.
        /// </summary>
        private void capacitorC2BTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(capacitorC2BTextBox, out double value))
            {
                input.ConfigB.CapacitorC2 = 1e-9 * value;
            }

            if (!suppressEvents && !output.ConfigB.Validation.AllInputsValid)
            {
                ClearError(resistorR1BTextBox);
                ClearError(capacitorC1BTextBox);
                ClearError(resistorR2BTextBox);
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Stores the channel A gain error calibration key, then calls
        /// SetupSoftwareModeTabElements. The R1 and R2 text handlers read this same combo box's key
        /// to decide whether to clear the partner resistor.
        /// </summary>
        private void gainErrorCalAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.GainErrorCalibrationKey = ((KeyValuePair<string, double>)gainErrorCalAComboBox.SelectedItem).Key;
                SetupSoftwareModeTabElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Channel B counterpart. The stored key affects only ConfigB.
        /// </summary>
        private void gainErrorCalBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigB.GainErrorCalibrationKey = ((KeyValuePair<string, double>)gainErrorCalBComboBox.SelectedItem).Key;
                SetupSoftwareModeTabElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// One check box drives both channels. Each channel takes the check state only when its
        /// Mode is "Software", and any other mode forces PhaseDelayCalibration to false. So a
        /// channel outside software mode never keeps an enabled value from this box.
        /// </summary>
        private void phaseDelayValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // Check for software mode to prevent modifying false inputs
                if (input.ConfigA.Mode == "Software")
                {
                    input.ConfigA.PhaseDelayCalibration = phaseDelayValueCheckBox.Checked;
                }
                else
                {
                    input.ConfigA.PhaseDelayCalibration = false;
                }

                // Check for software mode to prevent modifying false inputs
                if (input.ConfigB.Mode == "Software")
                {
                    input.ConfigB.PhaseDelayCalibration = phaseDelayValueCheckBox.Checked;
                }
                else
                {
                    input.ConfigB.PhaseDelayCalibration = false;
                }
                // Called once, after both channels have been written, rather than once per
                // channel.
                SetupSoftwareModeTabElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Scales by 1e-6, so 3 stores 3e-6 in PhaseDelayValue. It then passes channel A's sampling
        /// frequency, oversampling ratio and external clock controls to ClearError on every change,
        /// with no suppressEvents or validation check.
        /// </summary>
        private void phaseDelayValueATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(phaseDelayValueATextBox, out double value))
            {
                input.ConfigA.PhaseDelayValue = 1e-6 * value;
            }

            ClearError(samplingFreqATextBox);
            ClearError(oversamplingRatioAComboBox);
            ClearError(externalClockATextBox);

            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version with the same scaling, so 0.5 stores 5e-7.
        /// </summary>
        private void phaseDelayValueBTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(phaseDelayValueBTextBox, out double value))
            {
                input.ConfigB.PhaseDelayValue = 1e-6 * value;
            }

            ClearError(samplingFreqBTextBox);
            ClearError(oversamplingRatioBComboBox);
            ClearError(externalClockBTextBox);

            SetButtonIcon();
        }
        /// <summary>
        /// Shared by both channels like the phase delay check box. OffsetErrorCalibration follows
        /// the check state only for a channel whose Mode is "Software" and is set to false
        /// otherwise.
        /// </summary>
        private void offsetErrorValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // Check for software mode to prevent modifying false inputs
                if (input.ConfigA.Mode == "Software")
                {
                    input.ConfigA.OffsetErrorCalibration = offsetErrorValueCheckBox.Checked;
                }
                else
                {
                    input.ConfigA.OffsetErrorCalibration = false;
                }

                // Check for software mode to prevent modifying false inputs
                if (input.ConfigB.Mode == "Software")
                {
                    input.ConfigB.OffsetErrorCalibration = offsetErrorValueCheckBox.Checked;
                }
                else
                {
                    input.ConfigB.OffsetErrorCalibration = false;
                }
                // Runs after both channels are updated, then the state is set as in the other
                // selection handlers.
                SetupSoftwareModeTabElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Stores the parsed value divided by 1000, so -2.5 becomes -0.0025. No other controls are
        /// cleared here.
        /// </summary>
        private void offsetErrorValueATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(offsetErrorValueATextBox, out double value))
            {
                // Convert mV to V
                input.ConfigA.OffsetErrorValue = value / 1000d;
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version, so 1.2 stores 0.0012.
        /// </summary>
        private void offsetErrorValueBTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(offsetErrorValueBTextBox, out double value))
            {
                // Convert mV to V
                input.ConfigB.OffsetErrorValue = value / 1000d;
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Integer entry stored unscaled in OsPadding. Text that TextBoxTryParseInt rejects leaves
        /// the previous value.
        /// </summary>
        private void osPaddingATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseInt(osPaddingATextBox, out int value))
            {
                input.ConfigA.OsPadding = value;
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version, writing ConfigB.OsPadding.
        /// </summary>
        private void osPaddingBTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseInt(osPaddingBTextBox, out int value))
            {
                input.ConfigB.OsPadding = value;
            }
            SetButtonIcon();
        }
        /// <summary>
        /// Stores the selected autostandby key for channel A and calls
        /// SetupSoftwareModeTabElements. Like the other selection handlers, it does nothing while
        /// suppressEvents is set.
        /// </summary>
        private void autostandbyModeAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.AutostandbyModeKey = (string)((KeyValuePair<string, double>)autostandbyModeAComboBox.SelectedItem).Key;
                SetupSoftwareModeTabElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Channel B counterpart writing ConfigB.AutostandbyModeKey.
        /// </summary>
        private void autostandbyModeBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigB.AutostandbyModeKey = (string)((KeyValuePair<string, double>)autostandbyModeBComboBox.SelectedItem).Key;
                SetupSoftwareModeTabElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Writes nothing to input itself. It calls SetupSamplingFrequencyTextBox before
        /// SetupSoftwareModeTabElements, then updates the state and icon.
        /// </summary>
        private void externalClockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                SetupSamplingFrequencyTextBox();
                SetupSoftwareModeTabElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Scales by 1000, so 16 stores 16000 in ExternalClockFrequency. It passes channel A's
        /// input frequency and oversampling ratio controls to ClearError on every change.
        /// </summary>
        private void externalClockATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(externalClockATextBox, out double value))
            {
                input.ConfigA.ExternalClockFrequency = 1000 * value;
            }

            ClearError(inputFreqATextBox);
            ClearError(oversamplingRatioAComboBox);

            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version with the same factor of 1000.
        /// </summary>
        private void externalClockBTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(externalClockBTextBox, out double value))
            {
                input.ConfigB.ExternalClockFrequency = 1000 * value;
            }

            ClearError(inputFreqBTextBox);
            ClearError(oversamplingRatioBComboBox);

            SetButtonIcon();
        }
        /// <summary>
        /// One combo box sets the time-domain frame count key of both channels to the same value.
        /// The cast needs a selected KeyValuePair&lt;string, double&gt;.
        /// </summary>
        private void numberOfFramesTimeDomainComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.TimeDomainNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimeDomainComboBox.SelectedItem).Key;
                input.ConfigB.TimeDomainNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimeDomainComboBox.SelectedItem).Key;

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Shared step-response frame count: the same key goes into ConfigA and ConfigB.
        /// </summary>
        private void numberOfFramesStepResponseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.StepResponseNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesStepResponseComboBox.SelectedItem).Key;
                input.ConfigB.StepResponseNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesStepResponseComboBox.SelectedItem).Key;

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }
        /// <summary>
        /// Reads numberOfFramesTimingDiagramComboBox by name rather than through sender, and copies
        /// its key into the timing diagram setting of both channels.
        /// </summary>
        private void timingDiagramNumberOfFramesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.TimingDiagramNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimingDiagramComboBox.SelectedItem).Key;
                input.ConfigB.TimingDiagramNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimingDiagramComboBox.SelectedItem).Key;

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }

        // ---------------------------------------------------------------------
        // Charts
        // ---------------------------------------------------------------------
        #region
        private void freqResponseChart_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            // Repeated MouseMove events at the position already handled return at once, so the
            // tooltip is not removed and redrawn while the cursor is still.
            if (freqResponsePointPrevPosition.HasValue && pos == freqResponsePointPrevPosition.Value)
                return;
            // The old tooltip is removed before any lookup, so moving off a point hides it even
            // when no new point is found nearby.
            freqResponsePointTooltip.RemoveAll();
            // Recorded before the hit test, so a later event at this position returns early even
            // if no tooltip was shown.
            freqResponsePointPrevPosition = pos;
            // HitTest asks only for data points. Each result is still checked for its type and
            // then against a 10-pixel box around the point.
            var results = freqResponseChart.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var xvalue = result.Object as DataPoint;
                    if (xvalue != null)
                    {
                        // Data values are turned back into pixel positions so the distance check
                        // works in screen units whatever the axis scaling.
                        double xPixel = result.ChartArea.AxisX.ValueToPixelPosition(xvalue.XValue);
                        double yPixel = result.ChartArea.AxisY.ValueToPixelPosition(xvalue.YValues[0]);
                        // The cursor must be within 10 pixels of the point on both axes. If
                        // several points qualify, each Show call replaces the last, so the last
                        // qualifying result stays visible.
                        if (Math.Abs(pos.X - xPixel) < 10 && Math.Abs(pos.Y - yPixel) < 10)
                        {
                            // Shown 15 pixels above the cursor. With "##,0.#", an X of 12345.67
                            // reads 12,345.7, and with "0.#", a Y of -3.04 reads -3.
                            freqResponsePointTooltip.Show(
                                "X=" + xvalue.XValue.ToString("##,0.#") + " Hz, Y=" + xvalue.YValues[0].ToString("0.#") + " dB",
                                freqResponseChart, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same lookup as the frequency response chart, with its own stored position and tooltip. Y
        /// uses "0.##", so 1.234 shows as 1.23.
        /// </summary>
        private void phaseResponseChart_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (phaseResponsePointPrevPosition.HasValue && pos == phaseResponsePointPrevPosition.Value)
                return;
            phaseResponsePointTooltip.RemoveAll();
            phaseResponsePointPrevPosition = pos;
            var results = phaseResponseChart.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var xvalue = result.Object as DataPoint;
                    if (xvalue != null)
                    {
                        double xPixel = result.ChartArea.AxisX.ValueToPixelPosition(xvalue.XValue);
                        double yPixel = result.ChartArea.AxisY.ValueToPixelPosition(xvalue.YValues[0]);
                        if (Math.Abs(pos.X - xPixel) < 10 && Math.Abs(pos.Y - yPixel) < 10)
                        {
                            phaseResponsePointTooltip.Show(
                                "X=" + xvalue.XValue.ToString("##,0.#") + " Hz, Y=" + xvalue.YValues[0].ToString("0.##") + " us",
                                phaseResponseChart, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Time-domain tooltip for channel A. Y uses "0.###", so 0.12345 shows as 0.123.
        /// </summary>
        private void timeDomainChartA_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (timeDomainAPointPrevPosition.HasValue && pos == timeDomainAPointPrevPosition.Value)
                return;
            timeDomainAPointTooltip.RemoveAll();
            timeDomainAPointPrevPosition = pos;
            var results = timeDomainChartA.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var xvalue = result.Object as DataPoint;
                    if (xvalue != null)
                    {
                        double xPixel = result.ChartArea.AxisX.ValueToPixelPosition(xvalue.XValue);
                        double yPixel = result.ChartArea.AxisY.ValueToPixelPosition(xvalue.YValues[0]);
                        if (Math.Abs(pos.X - xPixel) < 10 && Math.Abs(pos.Y - yPixel) < 10)
                        {
                            timeDomainAPointTooltip.Show(
                                "X=" + xvalue.XValue.ToString("##,0.#") + " us, Y=" + xvalue.YValues[0].ToString("0.###") + " V",
                                timeDomainChartA, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Channel B time-domain chart: same logic with its own tooltip and stored position.
        /// </summary>
        private void timeDomainChartB_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (timeDomainBPointPrevPosition.HasValue && pos == timeDomainBPointPrevPosition.Value)
                return;
            timeDomainBPointTooltip.RemoveAll();
            timeDomainBPointPrevPosition = pos;
            var results = timeDomainChartB.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var xvalue = result.Object as DataPoint;
                    if (xvalue != null)
                    {
                        double xPixel = result.ChartArea.AxisX.ValueToPixelPosition(xvalue.XValue);
                        double yPixel = result.ChartArea.AxisY.ValueToPixelPosition(xvalue.YValues[0]);
                        if (Math.Abs(pos.X - xPixel) < 10 && Math.Abs(pos.Y - yPixel) < 10)
                        {
                            timeDomainBPointTooltip.Show(
                                "X=" + xvalue.XValue.ToString("##,0.#") + " us, Y=" + xvalue.YValues[0].ToString("0.###") + " V",
                                timeDomainChartB, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Step response tooltip for channel A, using the same cursor lookup as the other charts.
        /// </summary>
        private void stepResponseChartA_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (stepResponseAPointPrevPosition.HasValue && pos == stepResponseAPointPrevPosition.Value)
                return;
            stepResponseAPointTooltip.RemoveAll();
            stepResponseAPointPrevPosition = pos;
            var results = stepResponseChartA.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                // Points of the chart's first series are skipped, so only the other series can
                // produce a tooltip.
                if (result.ChartElementType == ChartElementType.DataPoint && result.Series != stepResponseChartA.Series[0])
                {
                    var xvalue = result.Object as DataPoint;
                    if (xvalue != null)
                    {
                        double xPixel = result.ChartArea.AxisX.ValueToPixelPosition(xvalue.XValue);
                        double yPixel = result.ChartArea.AxisY.ValueToPixelPosition(xvalue.YValues[0]);
                        if (Math.Abs(pos.X - xPixel) < 10 && Math.Abs(pos.Y - yPixel) < 10)
                        {
                            stepResponseAPointTooltip.Show(
                                "X=" + xvalue.XValue.ToString("##,0.#") + " us, Y=" + xvalue.YValues[0].ToString("0.###") + " V",
                                stepResponseChartA, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Channel B step response, which also ignores the chart's first series.
        /// </summary>
        private void stepResponseChartB_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (stepResponseBPointPrevPosition.HasValue && pos == stepResponseBPointPrevPosition.Value)
                return;
            stepResponseBPointTooltip.RemoveAll();
            stepResponseBPointPrevPosition = pos;
            var results = stepResponseChartB.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint && result.Series != stepResponseChartB.Series[0])
                {
                    var xvalue = result.Object as DataPoint;
                    if (xvalue != null)
                    {
                        double xPixel = result.ChartArea.AxisX.ValueToPixelPosition(xvalue.XValue);
                        double yPixel = result.ChartArea.AxisY.ValueToPixelPosition(xvalue.YValues[0]);
                        if (Math.Abs(pos.X - xPixel) < 10 && Math.Abs(pos.Y - yPixel) < 10)
                        {
                            stepResponseBPointTooltip.Show(
                                "X=" + xvalue.XValue.ToString("##,0.#") + " us, Y=" + xvalue.YValues[0].ToString("0.###") + " V",
                                stepResponseChartB, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Show the logo only when there is enough room for it
        /// </summary>
        private void adiLogoPictureBox_SizeChanged(object sender, EventArgs e)
        {
            // The image is set only above 150 pixels of height, so at exactly 150 the box is
            // emptied. Zoom keeps the logo's proportions as the box resizes.
            if (adiLogoPictureBox.Size.Height > 150)
            {
                adiLogoPictureBox.Image = Resources.ADI_Logo_AWP_Tagline_RGB_Solid;
                adiLogoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                adiLogoPictureBox.Image = null;
            }
        }

        /// <summary>
        /// Creates and shows the version dialog box
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new AboutPopUp and shows it modelessly, so several can be open
            // at once and the main form stays usable.
            AboutPopUp versionBox = new AboutPopUp();
            versionBox.Show();
        }
        /// <summary>
        /// Redraws the histogram with PrintHistogram when the check box changes, except while
        /// suppressEvents is set.
        /// </summary>
        private void sameAxisHistogramCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                PrintHistogram();
            }
        }
        /// <summary>
        /// The DC level is stored as parsed, with no scaling, unlike the component boxes.
        /// </summary>
        private void histogramDcInputATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(histogramDcInputATextBox, out double value))
            {
                input.ConfigA.InputDifferentialDcLevel = value;
            }

            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version, writing ConfigB.InputDifferentialDcLevel unscaled.
        /// </summary>
        private void histogramDcInputBTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble(histogramDcInputBTextBox, out double value))
            {
                input.ConfigB.InputDifferentialDcLevel = value;
            }

            SetButtonIcon();
        }
        /// <summary>
        /// Reads the text from sender instead of a named box, so the cast needs the handler to be
        /// wired to a TextBox. The value is stored unscaled in VoltageWhenOpen.
        /// </summary>
        private void openDetectVoltageWhenOpenATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble((TextBox)sender, out double value))
            {
                input.ConfigA.VoltageWhenOpen = value;
            }

            // Update GUI state icon
            SetButtonIcon();
        }
        /// <summary>
        /// Parses an integer from sender and stores it unscaled in OpenDetectRegister for channel
        /// A.
        /// </summary>
        private void openDetectRegisterATextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseInt((TextBox)sender, out int value))
            {
                input.ConfigA.OpenDetectRegister = value;
            }

            // Update GUI state icon
            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version, writing ConfigB.VoltageWhenOpen.
        /// </summary>
        private void openDetectVoltageWhenOpenBTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseDouble((TextBox)sender, out double value))
            {
                input.ConfigB.VoltageWhenOpen = value;
            }

            // Update GUI state icon
            SetButtonIcon();
        }
        /// <summary>
        /// Channel B version, writing ConfigB.OpenDetectRegister.
        /// </summary>
        private void openDetectRegisterBTextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseInt((TextBox)sender, out int value))
            {
                input.ConfigB.OpenDetectRegister = value;
            }

            // Update GUI state icon
            SetButtonIcon();
        }
        /// <summary>
        /// Replots the open-detect charts through PrintOpenDetectCharts when zoom is toggled,
        /// unless events are suppressed.
        /// </summary>
        private void openDetectZoomCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                PrintOpenDetectCharts();
            }
        }

        // =====================================================================
        // CRC events
        // =====================================================================
        #region
        #region CRC tab - radio button events
        // -------------------------
        // Radio button events
        // -------------------------
        private void crcNumberOfDoutsRadioButtons_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The dout count comes from which button is checked, not from sender. The four-dout
            // button is tested before the two-dout button, and OneDout is the fallback when
            // neither is checked. RadioButton raises CheckedChanged both when a button loses its
            // check and when one gains it, so basing the choice on current states keeps each raise
            // consistent. Both channels always get the same value.
            if (!suppressEvents)
            {
                // Update data model
                if (crc4DoutRadioButton.Checked)
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.FourDout;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.FourDout;
                }
                else if (crc2DoutRadioButton.Checked)
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.TwoDout;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.TwoDout;
                }
                else
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.OneDout;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.OneDout;
                }

                // Update GUI
                SetupCrcTabSerial();
                // Runs after SetupCrcTabSerial, then the state and icon are updated as in the
                // other selection handlers.
                RefreshInputElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }

        private void crcInterfaceRadioButtons_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Any state other than crcSerialRadioButton being checked selects Parallel for both
            // channels, including a moment when no button is checked.
            if (!suppressEvents)
            {
                // Update data model
                if (crcSerialRadioButton.Checked)
                {
                    input.ConfigA.Crc.Interface = CrcInterface.Serial;
                    input.ConfigB.Crc.Interface = CrcInterface.Serial;
                }
                else
                {
                    input.ConfigA.Crc.Interface = CrcInterface.Parallel;
                    input.ConfigB.Crc.Interface = CrcInterface.Parallel;
                }

                // Update GUI
                SetupCrcTabInterface();
                // Runs after SetupCrcTabInterface, so both calls see the new interface value
                // already stored in both channels.
                RefreshInputElements();

                // Update GUI state icon
                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }
                SetButtonIcon();
            }
        }

        // -------------------------
        // Text box events
        // -------------------------
        private void crc4DoutA1TextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out int value))
            {
                // Parses hex from sender with the length limit from GetCrcSerialMaxCharacters and
                // writes the same value into both channels' CRC settings. The A1 box feeds
                // FourSdoA0, so a box's 1 or 2 suffix maps to field index 0 or 1.
                input.ConfigA.Crc.FourSdoA0 = value;
                input.ConfigB.Crc.FourSdoA0 = value;
            }
            // The icon is refreshed even when the hex text is rejected, leaving the previous CRC
            // value in place.
            SetButtonIcon();
        }
        private void crc4DoutA2TextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out int value))
            {
                // The A2 box feeds FourSdoA1 for both channels.
                input.ConfigA.Crc.FourSdoA1 = value;
                input.ConfigB.Crc.FourSdoA1 = value;
            }
            SetButtonIcon();
        }
        private void crc4DoutB1TextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out int value))
            {
                // The B1 box feeds FourSdoB0 for both channels.
                input.ConfigA.Crc.FourSdoB0 = value;
                input.ConfigB.Crc.FourSdoB0 = value;
            }
            SetButtonIcon();
        }
        private void crc4DoutB2TextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out int value))
            {
                // The B2 box feeds FourSdoB1 for both channels.
                input.ConfigA.Crc.FourSdoB1 = value;
                input.ConfigB.Crc.FourSdoB1 = value;
            }
            SetButtonIcon();
        }
        private void crc4DoutC1TextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out int value))
            {
                // The C1 box feeds FourSdoC0 for both channels.
                input.ConfigA.Crc.FourSdoC0 = value;
                input.ConfigB.Crc.FourSdoC0 = value;
            }
            SetButtonIcon();
        }
        private void crc4DoutC2TextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out int value))
            {
                // The C2 box feeds FourSdoC1 for both channels.
                input.ConfigA.Crc.FourSdoC1 = value;
                input.ConfigB.Crc.FourSdoC1 = value;
            }
            SetButtonIcon();
        }
        private void crc4DoutD1TextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out int value))
            {
                // The D1 box feeds FourSdoD0 for both channels.
                input.ConfigA.Crc.FourSdoD0 = value;
                input.ConfigB.Crc.FourSdoD0 = value;
            }
            SetButtonIcon();
        }
        private void crc4DoutD2TextBox_TextChanged(object sender, EventArgs e)
        {
            // Update data model
            if (TextBoxTryParseHex((TextBox)sender, GetCrcSerialMaxCharacters(), out int value))
            {
                // The D2 box feeds FourSdoD1 for both channels.
                input.ConfigA.Crc.FourSdoD1 = value;
                input.ConfigB.Crc.FourSdoD1 = value;
            }
            SetButtonIcon();
        }
        #endregion
        #endregion
    }
}
