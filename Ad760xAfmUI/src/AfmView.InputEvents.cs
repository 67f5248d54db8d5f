/*
 * Handles edits to the form's channel A and B input controls and mouse movement over its charts.
 * Each text box handler parses its box and, only when parsing succeeds, writes the value into
 * input.ConfigA or input.ConfigB after converting from the display unit to the base unit. It then
 * calls SetButtonIcon, and several handlers first clear errors on related controls through
 * ClearError. Combo box and check box handlers act only while suppressEvents is false. They store
 * the selected KeyValuePair key, rebuild dependent controls through the Setup methods, and set
 * state to State.Ready once invalidControls is empty. The chart MouseMove handlers show the value
 * of the data point under the cursor, and the rest manage the logo, the About window, histogram
 * and open-detect redraws, and the CRC selection.
 */
namespace Ad760x.Afm.UI
{
    using Ad760x.Afm;
    using Ad760x.Afm.CommonInterfaces;
    using Ad760x.Afm.UI.Properties;
    using Ad760x.RegisterMapUi;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Reads channel A's AC amplitude box. A failed parse leaves
        /// ConfigA.InputDifferentialAcAmplitude at its previous value, but SetButtonIcon still
        /// runs. The value is stored as typed, with no unit scaling.
        /// </summary>
        private void inputSignalLevelATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(inputSignalAcLevelATextBox, out dNumber))
            {
                input.ConfigA.InputDifferentialAcAmplitude = dNumber;
                // On a successful parse, the error is cleared on channel A's common-mode box.
                ClearError(ainCommonModeATextBox);
            }
            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the amplitude handler: same parse, store and clear steps, applied to
        /// ConfigB and channel B's common-mode box.
        /// </summary>
        private void inputSignalLevelBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(inputSignalAcLevelBTextBox, out dNumber))
            {
                input.ConfigB.InputDifferentialAcAmplitude = dNumber;
                ClearError(ainCommonModeBTextBox);
            }
            SetButtonIcon();
        }

        /// <summary>
        /// The sampling frequency is typed in kSps and stored in Sps. For example, 250 becomes 250
        /// × 1e3 = 250000.
        /// </summary>
        private void samplingFreqATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(samplingFreqATextBox, out dNumber))
            {
                input.ConfigA.SamplingFrequency = dNumber * 1e3;//kSps --> Sps

                // Only a value that parses clears the errors on channel A's oversampling ratio and
                // input frequency controls; after a bad entry they keep whatever error they had.
                ClearError(oversamplingRatioAComboBox);
                ClearError(inputFreqATextBox);
            }
            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy: for example, 1000 kSps is stored as 1000000 Sps in ConfigB, and channel
        /// B's oversampling and input frequency errors are cleared only on a successful parse.
        /// </summary>
        private void samplingFreqBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(samplingFreqBTextBox, out dNumber))
            {
                input.ConfigB.SamplingFrequency = dNumber * 1e3;//kSps --> Sps

                ClearError(oversamplingRatioBComboBox);
                ClearError(inputFreqBTextBox);
            }
            SetButtonIcon();
        }

        /// <summary>
        /// The input frequency is stored exactly as parsed, with no scaling, unlike the kSps
        /// sampling box. No other control's error is cleared here.
        /// </summary>
        private void inputFreqATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(inputFreqATextBox, out dNumber))
                input.ConfigA.InputFrequency = dNumber;
            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the input frequency handler; it writes ConfigB.InputFrequency
        /// unscaled.
        /// </summary>
        private void inputFreqBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(inputFreqBTextBox, out dNumber))
                input.ConfigB.InputFrequency = dNumber;
            SetButtonIcon();
        }

        /// <summary>
        /// While suppressEvents is true, selection changes are ignored completely: nothing is
        /// stored, no error is cleared and the button icon is not updated.
        /// </summary>
        private void oversamplingRatioAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                // The cast requires SelectedItem to be a non-null KeyValuePair<string, double>.
                // Only its string Key is stored; the double Value is not used here.
                input.ConfigA.OversamplingRatioKey = ((KeyValuePair<string, double>)oversamplingRatioAComboBox.SelectedItem).Key;

                ClearError(oversamplingRatioAComboBox);
                ClearError(samplingFreqATextBox);

                // State.Ready is set only when invalidControls has no entries after the two
                // ClearError calls. Otherwise state is left unchanged.
                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B copy: stores ConfigB.OversamplingRatioKey, then clears channel B's
        /// oversampling and sampling frequency errors before checking invalidControls.
        /// </summary>
        private void oversamplingRatioBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigB.OversamplingRatioKey = ((KeyValuePair<string, double>)oversamplingRatioBComboBox.SelectedItem).Key;

                ClearError(oversamplingRatioBComboBox);
                ClearError(samplingFreqBTextBox);

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The pull-down resistance is typed in kilohms. For example, 100 is stored as 100 × 1e3 =
        /// 100000 Ω.
        /// </summary>
        private void pulldownResistorATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(pulldownResistorATextBox, out dNumber))
                input.ConfigA.PulldownResistor = dNumber * 1e3; //kilohms --> ohms

            // SetupSchematicDiagrams runs after every edit, including ones that fail to parse. In
            // that case it runs with the previously stored resistance.
            SetupSchematicDiagrams();

            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy: for example, 47 kΩ becomes 47000 Ω in ConfigB, and the schematic is
        /// rebuilt on every edit.
        /// </summary>
        private void pulldownResistorBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(pulldownResistorBTextBox, out dNumber))
                input.ConfigB.PulldownResistor = dNumber * 1e3; //kilohms --> ohms

            SetupSchematicDiagrams();

            SetButtonIcon();
        }

        /// <summary>
        /// After the filter order key is stored, the RC component boxes are set up first and the
        /// schematic diagrams second. Both happen before the Ready check, so that check sees any
        /// errors they leave in invalidControls.
        /// </summary>
        private void rcFilterOrderAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigA.FilterOrderKey = ((KeyValuePair<string, double>)rcFilterOrderAComboBox.SelectedItem).Key;

                SetupRcComponentTextBoxes();
                SetupSchematicDiagrams();

                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }

                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B copy: it stores ConfigB.FilterOrderKey, then performs the same two Setup calls
        /// and the same Ready check.
        /// </summary>
        private void rcFilterOrderBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigB.FilterOrderKey = ((KeyValuePair<string, double>)rcFilterOrderBComboBox.SelectedItem).Key;

                SetupRcComponentTextBoxes();
                SetupSchematicDiagrams();



                if (invalidControls.Count == 0)
                {
                    state = State.Ready;
                }

                SetButtonIcon();
            }
        }

        /// <summary>
        /// R1 is typed in kilo-ohms. For example, 4.99 is stored as 4990 Ω. This TextChanged
        /// handler is not guarded by suppressEvents, so text set by other code is still parsed and
        /// stored.
        /// </summary>
        private void resistorR1ATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(resistorR1ATextBox, out dNumber))
                input.ConfigA.ResistorR1 = dNumber * 1e3; //kilo-ohms --> ohms

            // The gain-error calibration combo's error is cleared on every edit, whether or not
            // the text parsed.
            ClearError(gainErrorCalAComboBox);

            // R2's error is cleared together with R1's only when the calibration combo's key is
            // "On". This cast also requires that combo to have a selected item.
            if (((KeyValuePair<string, double>)gainErrorCalAComboBox.SelectedItem).Key == "On")
                ClearError(resistorR2ATextBox);

            // The errors on the other three RC parts are cleared only when events are not
            // suppressed and output.ConfigA.Validation.AllInputsValid is false. Editing any one
            // part therefore resets the errors on all the others of that channel.
            if (suppressEvents == false)
            {
                if (output.ConfigA.Validation.AllInputsValid == false)
                {
                    ClearError(capacitorC1ATextBox);
                    ClearError(resistorR2ATextBox);
                    ClearError(capacitorC2ATextBox);
                }
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the R1 handler. It uses ConfigB, gainErrorCalBComboBox and
        /// output.ConfigB.Validation, with the same kilo-ohm scaling.
        /// </summary>
        private void resistorR1BTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(resistorR1BTextBox, out dNumber))
                input.ConfigB.ResistorR1 = dNumber * 1e3; //kilo-ohms --> ohms

            ClearError(gainErrorCalBComboBox);

            if (((KeyValuePair<string, double>)gainErrorCalBComboBox.SelectedItem).Key == "On")
                ClearError(resistorR2BTextBox);

            if (suppressEvents == false)
            {
                if (output.ConfigB.Validation.AllInputsValid == false)
                {
                    ClearError(capacitorC1BTextBox);
                    ClearError(resistorR2BTextBox);
                    ClearError(capacitorC2BTextBox);
                }
            }

            SetButtonIcon();
        }

        /// <summary>
        /// C1 is typed in nanofarads. For example, 4.7 is stored as 4.7 × 1e-9 = 4.7e-9 F. Unlike
        /// the resistor handlers, it does not touch the gain-error calibration combo.
        /// </summary>
        private void capacitorC1ATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(capacitorC1ATextBox, out dNumber))
                input.ConfigA.CapacitorC1 = dNumber * 1e-9; //nano-farads --> farads

            // When validation failed and events are not suppressed, the errors on R1, R2 and C2
            // are cleared. This gives the RC set the same cross-clearing as the resistor handlers.
            if (suppressEvents == false)
            {
                if (output.ConfigA.Validation.AllInputsValid == false)
                {
                    ClearError(resistorR1ATextBox);
                    ClearError(resistorR2ATextBox);
                    ClearError(capacitorC2ATextBox);
                }
            }

            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the C1 handler, for example 10 nF stored as 1e-8 F in ConfigB.
        /// </summary>
        private void capacitorC1BTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(capacitorC1BTextBox, out dNumber))
                input.ConfigB.CapacitorC1 = dNumber * 1e-9; //nano-farads --> farads

            if (suppressEvents == false)
            {
                if (output.ConfigB.Validation.AllInputsValid == false)
                {
                    ClearError(resistorR1BTextBox);
                    ClearError(resistorR2BTextBox);
                    ClearError(capacitorC2BTextBox);
                }
            }

            SetButtonIcon();
        }

        /// <summary>
        /// R2 is typed in kilo-ohms, like R1. For example, 2.2 is stored as 2200 Ω.
        /// </summary>
        private void resistorR2ATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(resistorR2ATextBox, out dNumber))
                input.ConfigA.ResistorR2 = dNumber * 1e3; //kilo-ohms --> ohms

            ClearError(gainErrorCalAComboBox);

            // With calibration "On", R1's error is cleared here; if validation also failed, the
            // branch below clears it again, which has no further effect.
            if (((KeyValuePair<string, double>)gainErrorCalAComboBox.SelectedItem).Key == "On")
                ClearError(resistorR1ATextBox);

            if (suppressEvents == false)
            {
                if (output.ConfigA.Validation.AllInputsValid == false)
                {
                    ClearError(resistorR1ATextBox);
                    ClearError(capacitorC1ATextBox);
                    ClearError(capacitorC2ATextBox);
                }

            }

            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the R2 handler. It pairs R2 with R1 through gainErrorCalBComboBox and
        /// cross-clears channel B's RC parts.
        /// </summary>
        private void resistorR2BTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(resistorR2BTextBox, out dNumber))
                input.ConfigB.ResistorR2 = dNumber * 1e3; //kilo-ohms --> ohms

            ClearError(gainErrorCalBComboBox);

            if (((KeyValuePair<string, double>)gainErrorCalBComboBox.SelectedItem).Key == "On")
                ClearError(resistorR1BTextBox);

            if (suppressEvents == false)
            {
                if (output.ConfigB.Validation.AllInputsValid == false)
                {
                    ClearError(resistorR1BTextBox);
                    ClearError(capacitorC1BTextBox);
                    ClearError(capacitorC2BTextBox);
                }
            }

            SetButtonIcon();
        }

        /// <summary>
        /// C2 follows the C1 pattern: nanofarads are scaled by 1e-9, and R1, C1 and R2 are
        /// cross-cleared when validation failed.
        /// </summary>
        private void capacitorC2ATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(capacitorC2ATextBox, out dNumber))
                input.ConfigA.CapacitorC2 = dNumber * 1e-9; //nano-farads --> farads

            if (suppressEvents == false)
            {
                if (output.ConfigA.Validation.AllInputsValid == false)
                {
                    ClearError(resistorR1ATextBox);
                    ClearError(capacitorC1ATextBox);
                    ClearError(resistorR2ATextBox);
                }
            }


            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the C2 handler, writing ConfigB.CapacitorC2.
        /// </summary>
        private void capacitorC2BTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(capacitorC2BTextBox, out dNumber))
                input.ConfigB.CapacitorC2 = dNumber * 1e-9; //nano-farads --> farads

            if (suppressEvents == false)
            {
                if (output.ConfigB.Validation.AllInputsValid == false)
                {
                    ClearError(resistorR1BTextBox);
                    ClearError(capacitorC1BTextBox);
                    ClearError(resistorR2BTextBox);
                }
            }

            SetButtonIcon();

        }

        /// <summary>
        /// After the calibration key is stored, SetupSoftwareModeTabElements rebuilds the
        /// software-mode controls before the Ready check. This order lets that check see their
        /// result.
        /// </summary>
        private void gainErrorCalAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigA.GainErrorCalibrationKey = ((KeyValuePair<string, double>)gainErrorCalAComboBox.SelectedItem).Key;

                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B copy: it stores ConfigB.GainErrorCalibrationKey and runs the same rebuild and
        /// Ready check.
        /// </summary>
        private void gainErrorCalBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigB.GainErrorCalibrationKey = ((KeyValuePair<string, double>)gainErrorCalBComboBox.SelectedItem).Key;

                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// One check box serves both channels. A channel takes the box's value only when its Mode
        /// is exactly "Software"; any other mode forces the flag to false. For example, with the
        /// box checked, A in "Software" and B in another mode gives A true and B false.
        /// </summary>
        private void phaseDelayValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                if (input.ConfigA.Mode == "Software")
                    input.ConfigA.PhaseDelayCalibration = phaseDelayValueCheckBox.Checked;
                else
                    input.ConfigA.PhaseDelayCalibration = false;

                if (input.ConfigB.Mode == "Software")
                    input.ConfigB.PhaseDelayCalibration = phaseDelayValueCheckBox.Checked;
                else
                    input.ConfigB.PhaseDelayCalibration = false;

                // The rebuild runs only after both channels' flags are set, so it sees the final
                // pair.
                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The phase delay is typed in microseconds. For example, 2.5 is stored as 2.5e-6 s.
        /// </summary>
        private void phaseDelayValueATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(phaseDelayValueATextBox, out dNumber))
                input.ConfigA.PhaseDelayValue = dNumber * 1e-6; //us --> sec

            // The sampling frequency, oversampling ratio and external clock errors of channel A
            // are cleared on every edit, even when the text does not parse.
            ClearError(samplingFreqATextBox);
            ClearError(oversamplingRatioAComboBox);
            ClearError(externalClockATextBox);

            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the phase delay handler. It stores into ConfigB and clears channel B's
        /// three clock-related errors.
        /// </summary>
        private void phaseDelayValueBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(phaseDelayValueBTextBox, out dNumber))
                input.ConfigB.PhaseDelayValue = dNumber * 1e-6; //us --> sec

            ClearError(samplingFreqBTextBox);
            ClearError(oversamplingRatioBComboBox);
            ClearError(externalClockBTextBox);

            SetButtonIcon();
        }

        /// <summary>
        /// This handler follows the same rule as the phase-delay check box: a channel gets
        /// OffsetErrorCalibration from the shared box only in "Software" mode, and is forced to
        /// false otherwise.
        /// </summary>
        private void offsetErrorValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                if (input.ConfigA.Mode == "Software")
                    input.ConfigA.OffsetErrorCalibration = offsetErrorValueCheckBox.Checked;
                else
                    input.ConfigA.OffsetErrorCalibration = false;

                if (input.ConfigB.Mode == "Software")
                    input.ConfigB.OffsetErrorCalibration = offsetErrorValueCheckBox.Checked;
                else
                    input.ConfigB.OffsetErrorCalibration = false;

                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The offset is typed in millivolts and divided by 1e3. For example, 5 becomes 0.005 V and
        /// -1.2 becomes -0.0012 V.
        /// </summary>
        private void offsetErrorValueATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(offsetErrorValueATextBox, out dNumber))
                input.ConfigA.OffsetErrorValue = dNumber / 1e3; //mV --> V

            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the offset handler, using the same mV-to-V division.
        /// </summary>
        private void offsetErrorValueBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(offsetErrorValueBTextBox, out dNumber))
                input.ConfigB.OffsetErrorValue = dNumber / 1e3; //mV --> V

            SetButtonIcon();
        }

        /// <summary>
        /// OS padding goes through TextBoxTryParseInt, so only text that parses as an int is
        /// stored. The value is stored unscaled.
        /// </summary>
        private void osPaddingATextBox_TextChanged(object sender, EventArgs e)
        {
            int iNumber;
            if (TextBoxTryParseInt(osPaddingATextBox, out iNumber))
                input.ConfigA.OsPadding = iNumber;

            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy: it stores ConfigB.OsPadding only from text that parses as an int.
        /// </summary>
        private void osPaddingBTextBox_TextChanged(object sender, EventArgs e)
        {
            int iNumber;
            if (TextBoxTryParseInt(osPaddingBTextBox, out iNumber))
                input.ConfigB.OsPadding = iNumber;

            SetButtonIcon();
        }

        /// <summary>
        /// Stores the bandwidth mode key and then rebuilds the software-mode controls, following
        /// the same guard and Ready rule as the other combo handlers.
        /// </summary>
        private void bandwidthModeAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigA.BandwidthModeKey = ((KeyValuePair<string, double>)bandwidthModeAComboBox.SelectedItem).Key;

                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B copy of the bandwidth mode handler.
        /// </summary>
        private void bandwidthModeBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigB.BandwidthModeKey = ((KeyValuePair<string, double>)bandwidthModeBComboBox.SelectedItem).Key;

                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Stores the autostandby mode key, rebuilds the software-mode controls and then checks
        /// invalidControls before updating the icon.
        /// </summary>
        private void autostandbyModeAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigA.AutostandbyModeKey = ((KeyValuePair<string, double>)autostandbyModeAComboBox.SelectedItem).Key;

                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B copy of the autostandby handler.
        /// </summary>
        private void autostandbyModeBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigB.AutostandbyModeKey = ((KeyValuePair<string, double>)autostandbyModeBComboBox.SelectedItem).Key;

                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        private void externalClockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The handler writes nothing into ConfigA or ConfigB itself; all of its effect comes
            // from the two Setup calls, followed by the Ready check.
            if (suppressEvents == false)
            {
                //reset frequency boxes and check if the new config is valid
                SetupSamplingFrequencyTextBox();
                //show/hide/enable external clock box
                SetupSoftwareModeTabElements();

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The external clock entry is multiplied by 1e3, the same factor as the sampling frequency
        /// box. For example, 16000 is stored as 16000000.
        /// </summary>
        private void externalClockATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(externalClockATextBox, out dNumber))
                input.ConfigA.ExternalClockFrequency = dNumber * 1e3;
            // The input frequency and oversampling ratio errors are cleared even when the external
            // clock text fails to parse.
            ClearError(inputFreqATextBox);
            ClearError(oversamplingRatioAComboBox);

            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the external clock handler, storing ConfigB.ExternalClockFrequency.
        /// </summary>
        private void externalClockBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(externalClockBTextBox, out dNumber))
                input.ConfigB.ExternalClockFrequency = dNumber * 1e3;
            ClearError(inputFreqBTextBox);
            ClearError(oversamplingRatioBComboBox);

            SetButtonIcon();
        }

        /// <summary>
        /// One combo box drives both channels, writing the same key to ConfigA and ConfigB. Through
        /// this path the time-domain frame count is therefore always the same for A and B.
        /// </summary>
        private void numberOfFramesTimeDomainComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigA.TimeDomainNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimeDomainComboBox.SelectedItem).Key;
                input.ConfigB.TimeDomainNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimeDomainComboBox.SelectedItem).Key;

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// One combo box sets the step-response frame count of both channels, in the same way as
        /// the time-domain one.
        /// </summary>
        private void numberOfFramesStepResponseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigA.StepResponseNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesStepResponseComboBox.SelectedItem).Key;
                input.ConfigB.StepResponseNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesStepResponseComboBox.SelectedItem).Key;

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Reads numberOfFramesTimingDiagramComboBox directly rather than the sender, and copies
        /// its key to both channels.
        /// </summary>
        private void timingDiagramNumberOfFramesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                input.ConfigA.TimingDiagramNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimingDiagramComboBox.SelectedItem).Key;
                input.ConfigB.TimingDiagramNumberOfFramesKey = ((KeyValuePair<string, double>)numberOfFramesTimingDiagramComboBox.SelectedItem).Key;

                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }

        //ToolTips for each series (Notice that the value shown is rounded)

        private void freqResponseChart_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove can fire again at an unchanged location. Returning when the cursor equals
            // the stored previous position keeps an unchanged tooltip from being removed and shown
            // again.
            Point xyLocation = e.Location;
            if (freqResponsePointPrevPosition.HasValue && xyLocation == freqResponsePointPrevPosition.Value)
                return;
            // The old tooltip is removed before the new position is recorded. As a result, a point
            // the cursor has moved away from stops showing its value.
            freqResponsePointTooltip.RemoveAll();
            freqResponsePointPrevPosition = xyLocation;

            // HitTest is asked only for DataPoint elements. The loop still checks each result's
            // type and the DataPoint cast before using it.
            var results = freqResponseChart.HitTest(xyLocation.X, xyLocation.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        // The point's X and Y values are converted back to pixel positions, so
                        // they can be compared with the cursor in the same units. A tooltip
                        // appears 15 pixels above the cursor, for example "X=1,234.6 Hz, Y=-3 dB"
                        // for 1234.56 Hz and -3.04 dB.
                        double pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        double pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                        // check if the cursor is near the point (within a range of 10 pixels)
                        if (Math.Abs(xyLocation.X - pointXPixel) < 10 && Math.Abs(xyLocation.Y - pointYPixel) < 10)
                        {
                            // display the tooltip if near the point
                            freqResponsePointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " Hz, Y=" + prop.YValues[0].ToString("0.#") + " dB",
                                freqResponseChart, xyLocation.X, xyLocation.Y - 15);
                        }
                    }
                }
            }
        }





        /// <summary>
        /// Uses the same hover logic as the frequency chart, applied to the phase response chart
        /// with its own tooltip and previous-position field.
        /// </summary>
        private void phaseResponseChart_MouseMove(object sender, MouseEventArgs e)
        {
            Point xyLocation = e.Location;
            if (phaseResponsePointPrevPosition.HasValue && xyLocation == phaseResponsePointPrevPosition.Value)
                return;
            phaseResponsePointTooltip.RemoveAll();
            phaseResponsePointPrevPosition = xyLocation;

            var results = phaseResponseChart.HitTest(xyLocation.X, xyLocation.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        double pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        double pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                        // check if the cursor is near the point (within a range of 10 pixels)
                        if (Math.Abs(xyLocation.X - pointXPixel) < 10 && Math.Abs(xyLocation.Y - pointYPixel) < 10)
                        {
                            // Y is labelled in us with up to two decimals. For example, 0.456 is
                            // shown as "0.46 us", and X 50000 as "50,000 Hz".
                            phaseResponsePointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " Hz, Y=" + prop.YValues[0].ToString("0.##") + " us",
                                phaseResponseChart, xyLocation.X, xyLocation.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same hover logic for channel A's time-domain chart. X is in us and Y in volts.
        /// </summary>
        private void timeDomainChartA_MouseMove(object sender, MouseEventArgs e)
        {
            Point xyLocation = e.Location;
            if (timeDomainAPointPrevPosition.HasValue && xyLocation == timeDomainAPointPrevPosition.Value)
                return;
            timeDomainAPointTooltip.RemoveAll();
            timeDomainAPointPrevPosition = xyLocation;

            var results = timeDomainChartA.HitTest(xyLocation.X, xyLocation.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        double pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        double pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                        // check if the cursor is near the point (within a range of 10 pixels)
                        if (Math.Abs(xyLocation.X - pointXPixel) < 10 && Math.Abs(xyLocation.Y - pointYPixel) < 10)
                        {
                            // Y keeps up to three decimals. For example, 1.23456 is shown as
                            // "1.235 V", and an X of 12.34 as "12.3 us".
                            timeDomainAPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " us, Y=" + prop.YValues[0].ToString("0.###") + " V",
                                timeDomainChartA, xyLocation.X, xyLocation.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Channel B copy of the time-domain hover handler, using its own tooltip and
        /// previous-position field.
        /// </summary>
        private void timeDomainChartB_MouseMove(object sender, MouseEventArgs e)
        {
            Point xyLocation = e.Location;
            if (timeDomainBPointPrevPosition.HasValue && xyLocation == timeDomainBPointPrevPosition.Value)
                return;
            timeDomainBPointTooltip.RemoveAll();
            timeDomainBPointPrevPosition = xyLocation;

            var results = timeDomainChartB.HitTest(xyLocation.X, xyLocation.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        double pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        double pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                        // check if the cursor is near the point (within a range of 10 pixels)
                        if (Math.Abs(xyLocation.X - pointXPixel) < 10 && Math.Abs(xyLocation.Y - pointYPixel) < 10)
                        {
                            timeDomainBPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " us, Y=" + prop.YValues[0].ToString("0.###") + " V",
                                timeDomainChartB, xyLocation.X, xyLocation.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hits on Series[0] are skipped, so only the chart's other series show tooltips. This
        /// requires the chart to have at least one series for Series[0] to resolve.
        /// </summary>
        private void stepResponseChartA_MouseMove(object sender, MouseEventArgs e)
        {

            Point xyLocation = e.Location;
            if (stepResponseAPointPrevPosition.HasValue && xyLocation == stepResponseAPointPrevPosition.Value)
                return;
            stepResponseAPointTooltip.RemoveAll();
            stepResponseAPointPrevPosition = xyLocation;

            var results = stepResponseChartA.HitTest(xyLocation.X, xyLocation.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint && result.Series != stepResponseChartA.Series[0])
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        double pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        double pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                        // check if the cursor is near the point (within a range of 10 pixels)
                        if (Math.Abs(xyLocation.X - pointXPixel) < 10 && Math.Abs(xyLocation.Y - pointYPixel) < 10)
                        {
                            stepResponseAPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " us, Y=" + prop.YValues[0].ToString("0.###") + " V",
                                stepResponseChartA, xyLocation.X, xyLocation.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Channel B copy of the step-response hover handler. It also skips Series[0] of
        /// stepResponseChartB.
        /// </summary>
        private void stepResponseChartB_MouseMove(object sender, MouseEventArgs e)
        {
            Point xyLocation = e.Location;
            if (stepResponseBPointPrevPosition.HasValue && xyLocation == stepResponseBPointPrevPosition.Value)
                return;
            stepResponseBPointTooltip.RemoveAll();
            stepResponseBPointPrevPosition = xyLocation;

            var results = stepResponseChartB.HitTest(xyLocation.X, xyLocation.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint && result.Series != stepResponseChartB.Series[0])
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        double pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        double pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                        // check if the cursor is near the point (within a range of 10 pixels)
                        if (Math.Abs(xyLocation.X - pointXPixel) < 10 && Math.Abs(xyLocation.Y - pointYPixel) < 10)
                        {
                            stepResponseBPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " us, Y=" + prop.YValues[0].ToString("0.###") + " V",
                                stepResponseChartB, xyLocation.X, xyLocation.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The logo is shown only when the picture box is taller than 150 pixels, scaled with Zoom
        /// so its aspect ratio is kept. At 150 pixels or less the image is set to null, leaving the
        /// box empty.
        /// </summary>
        private void adiLogoPictureBox_SizeChanged(object sender, EventArgs e)
        {
            if (adiLogoPictureBox.Size.Height > 150)
            {
                adiLogoPictureBox.Image = Resources.ADI_Logo_AWP_Tagline_RGB_Solid;
                adiLogoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
                adiLogoPictureBox.Image = null;
        }

        /// <summary>
        /// Each click creates a new AboutPopUp and shows it without blocking the form, so several
        /// can be open at once.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutPopUp aboutPopUp = new AboutPopUp();
            aboutPopUp.Show();
        }

        /// <summary>
        /// Only redraws the histogram; nothing is stored in ConfigA or ConfigB.
        /// </summary>
        private void sameAxisHistogramCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (suppressEvents == false)
            {
                PrintHistogram();
            }
        }

        /// <summary>
        /// The histogram DC level is stored as typed, without unit scaling. A failed parse keeps
        /// the old value.
        /// </summary>
        private void histogramDcInputATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(histogramDcInputATextBox, out dNumber))
            {
                input.ConfigA.InputDifferentialDcLevel = dNumber;
            }
            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the histogram DC level handler.
        /// </summary>
        private void histogramDcInputBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble(histogramDcInputBTextBox, out dNumber))
            {
                input.ConfigB.InputDifferentialDcLevel = dNumber;
            }
            SetButtonIcon();
        }

        /// <summary>
        /// Casts sender instead of naming a control, so this handler must be attached only to a
        /// TextBox; any other sender would make the cast throw InvalidCastException.
        /// </summary>
        private void openDetectVoltageWhenOpenATextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble((TextBox)sender, out dNumber))
            {
                input.ConfigA.VoltageWhenOpen = dNumber;
            }
            SetButtonIcon();
        }

        /// <summary>
        /// The open-detect register value must parse as an int before it is stored in
        /// ConfigA.OpenDetectRegister.
        /// </summary>
        private void openDetectRegisterATextBox_TextChanged(object sender, EventArgs e)
        {
            int iNumber;
            if (TextBoxTryParseInt((TextBox)sender, out iNumber))
            {
                input.ConfigA.OpenDetectRegister = iNumber;
            }
            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the open-detect voltage handler, again taking the TextBox from sender.
        /// </summary>
        private void openDetectVoltageWhenOpenBTextBox_TextChanged(object sender, EventArgs e)
        {
            double dNumber;
            if (TextBoxTryParseDouble((TextBox)sender, out dNumber))
            {
                input.ConfigB.VoltageWhenOpen = dNumber;
            }
            SetButtonIcon();
        }

        /// <summary>
        /// Channel B copy of the open-detect register handler.
        /// </summary>
        private void openDetectRegisterBTextBox_TextChanged(object sender, EventArgs e)
        {
            int iNumber;
            if (TextBoxTryParseInt((TextBox)sender, out iNumber))
            {
                input.ConfigB.OpenDetectRegister = iNumber;
            }
            SetButtonIcon();
        }

        /// <summary>
        /// Redraws the open-detect charts unless events are suppressed; the check box state is not
        /// stored here.
        /// </summary>
        private void openDetectZoomCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
                PrintOpenDetectCharts();
        }

        /// <summary>
        /// Shared by the CRC radio buttons. In WinForms, CheckedChanged fires for both the button
        /// being unchecked and the one being checked, so this runs twice per switch.
        /// </summary>
        private void crcPartsRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // SetActiveCrc runs first. The CRC tab, its serial part and the input elements are
                // then set up in that order before the Ready check.
                SetActiveCrc();
                SetupCrcTab();
                SetupCrcTabSerial();
                RefreshInputElements();
                if (invalidControls.Count == 0)
                    state = State.Ready;
                SetButtonIcon();
            }
        }
    }
}
