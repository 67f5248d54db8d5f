/*
 * Prepares the input side of the AfmView form and keeps it in step with the chosen modes. It
 * attaches hover help to each input and result control, puts a coloured "Config A"/"Config B"
 * caption on each schematic picture box, fills the selection combo boxes, and detaches the
 * software-mode tab pages while keeping references to them. The other methods react to the current
 * selections: the Run button's icon follows the shared state field, and CheckSoftwareModeTabs
 * re-attaches or removes the stored pages. SetupSoftwareModeTabElements and
 * SetupSamplingFrequencyTextBox show, hide, enable or disable the per-configuration controls and
 * write values into input.ConfigA and input.ConfigB, often copying them from defaultInput.
 * CheckSoftwareModeTabs depends on InitializeInputs having first stored the tab pages in
 * softwareModeTabPageCopy and softwareModeResultsTabPageCopy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.UI.Properties;

using static System.Windows.Forms.DataVisualization.Charting.SeriesChartType;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// Class implementing view of user interface.
    /// </summary>
    public partial class AfmView : Form, IAfmView
    {
        #region --- Setting tooltips ---

        /// <summary>
        /// Function setting tooltips.
        /// </summary>
        private void SetTooltips()
        {
            /// <summary>
            /// Creates new object of class ToolTip with the following set values.
            /// </summary>
            toolTip = new ToolTip
            {
                AutoPopDelay = 10000,
                InitialDelay = 350,
                ReshowDelay = 350,
                ShowAlways = true
            }; // : ToolTip

            

            // New tool tips
            {
                // The ToolTip built just above keeps a tip on screen for 10000 ms (10 s) and waits
                // 350 ms before showing it or moving to the next control. ShowAlways lets tips
                // appear even when the form is not the active window. Each row of the input grid
                // gives its caption label and both its A and B controls the same text, so hovering
                // anywhere on that row shows the same help. Calling SetToolTip again for a control
                // replaces its earlier text.
                toolTip.SetToolTip(modeLabel, AfmViewTooltips.modeTooltip);
                toolTip.SetToolTip(modeAComboBox, AfmViewTooltips.modeTooltip);
                toolTip.SetToolTip(modeBComboBox, AfmViewTooltips.modeTooltip);

                toolTip.SetToolTip(inputRangeLabel, AfmViewTooltips.rangeTooltip);
                toolTip.SetToolTip(inputRangeAComboBox, AfmViewTooltips.rangeTooltip);
                toolTip.SetToolTip(inputRangeBComboBox, AfmViewTooltips.rangeTooltip);

                toolTip.SetToolTip(ainCommonModeLabel, AfmViewTooltips.commonModeTooltip);
                toolTip.SetToolTip(ainCommonModeATextBox, AfmViewTooltips.commonModeTooltip);
                toolTip.SetToolTip(ainCommonModeBTextBox, AfmViewTooltips.commonModeTooltip);

                toolTip.SetToolTip(inputSignalAcLevelLabel, AfmViewTooltips.amplitudeTooltip);
                toolTip.SetToolTip(inputSignalAcLevelATextBox, AfmViewTooltips.amplitudeTooltip);
                toolTip.SetToolTip(inputSignalAcLevelBTextBox, AfmViewTooltips.amplitudeTooltip);

                toolTip.SetToolTip(inputFreqLabel, AfmViewTooltips.inputFrequencyTooltip);
                toolTip.SetToolTip(inputFreqATextBox, AfmViewTooltips.inputFrequencyTooltip);
                toolTip.SetToolTip(inputFreqBTextBox, AfmViewTooltips.inputFrequencyTooltip);

                toolTip.SetToolTip(samplingFreqLabel, AfmViewTooltips.samplingFrequencyTooltip);
                toolTip.SetToolTip(samplingFreqATextBox, AfmViewTooltips.samplingFrequencyTooltip);
                toolTip.SetToolTip(samplingFreqBTextBox, AfmViewTooltips.samplingFrequencyTooltip);

                toolTip.SetToolTip(pulldownResistorLabel, AfmViewTooltips.pulldownTooltip);
                toolTip.SetToolTip(pulldownResistorATextBox, AfmViewTooltips.pulldownTooltip);
                toolTip.SetToolTip(pulldownResistorBTextBox, AfmViewTooltips.pulldownTooltip);

                toolTip.SetToolTip(gainErrorCalLabel, AfmViewTooltips.gainErrorTooltip);
                toolTip.SetToolTip(gainErrorCalAComboBox, AfmViewTooltips.gainErrorTooltip);
                toolTip.SetToolTip(gainErrorCalBComboBox, AfmViewTooltips.gainErrorTooltip);

                toolTip.SetToolTip(phaseDelayValueLabel, AfmViewTooltips.phaseDelayValueTooltip);
                // Phase delay, offset error and external clock each add one check box to their
                // row. That single box is shared by both configurations:
                // SetupSoftwareModeTabElements reads the same phaseDelayValueCheckBox,
                // offsetErrorValueCheckBox and externalClockCheckBox for A and for B.
                toolTip.SetToolTip(phaseDelayValueCheckBox, AfmViewTooltips.phaseDelayValueTooltip);
                toolTip.SetToolTip(phaseDelayValueATextBox, AfmViewTooltips.phaseDelayValueTooltip);
                toolTip.SetToolTip(phaseDelayValueBTextBox, AfmViewTooltips.phaseDelayValueTooltip);

                toolTip.SetToolTip(offsetErrorValueLabel, AfmViewTooltips.offsetErrorTooltip);
                toolTip.SetToolTip(offsetErrorValueCheckBox, AfmViewTooltips.offsetErrorTooltip);
                toolTip.SetToolTip(offsetErrorValueATextBox, AfmViewTooltips.offsetErrorTooltip);
                toolTip.SetToolTip(offsetErrorValueBTextBox, AfmViewTooltips.offsetErrorTooltip);

                toolTip.SetToolTip(osPaddingLabel, AfmViewTooltips.oversamplingPaddingTooltip);
                toolTip.SetToolTip(osPaddingATextBox, AfmViewTooltips.oversamplingPaddingTooltip);
                toolTip.SetToolTip(osPaddingBTextBox, AfmViewTooltips.oversamplingPaddingTooltip);

                toolTip.SetToolTip(autostandbyModeLabel, AfmViewTooltips.autostandbyTooltip);
                toolTip.SetToolTip(autostandbyModeAComboBox, AfmViewTooltips.autostandbyTooltip);
                toolTip.SetToolTip(autostandbyModeBComboBox, AfmViewTooltips.autostandbyTooltip);

                toolTip.SetToolTip(externalClockLabel, AfmViewTooltips.externalClockModeTooltip);
                toolTip.SetToolTip(externalClockCheckBox, AfmViewTooltips.externalClockModeTooltip);
                toolTip.SetToolTip(externalClockATextBox, AfmViewTooltips.externalClockModeTooltip);
                toolTip.SetToolTip(externalClockBTextBox, AfmViewTooltips.externalClockModeTooltip);

                // From here on, the rows are the computed result fields, such as resolution, SNR,
                // conversion time and the register values. They get hover help in the same
                // label-plus-A-plus-B pattern as the inputs.
                toolTip.SetToolTip(resolutionLabel, AfmViewTooltips.resolutionTooltip);
                toolTip.SetToolTip(resolutionATextBox, AfmViewTooltips.resolutionTooltip);
                toolTip.SetToolTip(resolutionBTextBox, AfmViewTooltips.resolutionTooltip);

                toolTip.SetToolTip(snrLabel, AfmViewTooltips.snrTooltip);
                toolTip.SetToolTip(snrATextBox, AfmViewTooltips.snrTooltip);
                toolTip.SetToolTip(snrBTextBox, AfmViewTooltips.snrTooltip);

                toolTip.SetToolTip(conversionTimeLabel, AfmViewTooltips.conversionTimeTooltip);
                toolTip.SetToolTip(conversionTimeATextBox, AfmViewTooltips.conversionTimeTooltip);
                toolTip.SetToolTip(conversionTimeBTextBox, AfmViewTooltips.conversionTimeTooltip);

                toolTip.SetToolTip(phaseDelayLabel, AfmViewTooltips.phaseDelayTooltip);
                toolTip.SetToolTip(phaseDelayATextBox, AfmViewTooltips.phaseDelayTooltip);
                toolTip.SetToolTip(phaseDelayBTextBox, AfmViewTooltips.phaseDelayTooltip);

                toolTip.SetToolTip(iddLabel, AfmViewTooltips.iddTooltip);
                toolTip.SetToolTip(iddATextBox, AfmViewTooltips.iddTooltip);
                toolTip.SetToolTip(iddBTextBox, AfmViewTooltips.iddTooltip);

                toolTip.SetToolTip(gainErrorResultLabel, AfmViewTooltips.gainErrorValueTooltip);
                toolTip.SetToolTip(gainErrorResultATextBox, AfmViewTooltips.gainErrorValueTooltip);
                toolTip.SetToolTip(gainErrorResultBTextBox, AfmViewTooltips.gainErrorValueTooltip);

                toolTip.SetToolTip(bandwidthLabel, AfmViewTooltips.bandwidthTooltip);
                toolTip.SetToolTip(bandwidthATextBox, AfmViewTooltips.bandwidthTooltip);
                toolTip.SetToolTip(bandwidthBTextBox, AfmViewTooltips.bandwidthTooltip);

                toolTip.SetToolTip(settlingTimeLabel, AfmViewTooltips.settlingTimeTooltip);
                toolTip.SetToolTip(settlingTimeATextBox, AfmViewTooltips.settlingTimeTooltip);
                toolTip.SetToolTip(settlingTimeBTextBox, AfmViewTooltips.settlingTimeTooltip);

                toolTip.SetToolTip(internalSamplingLabel, AfmViewTooltips.internalSamplingTooltip);
                toolTip.SetToolTip(internalSamplingATextBox, AfmViewTooltips.internalSamplingTooltip);
                toolTip.SetToolTip(internalSamplingBTextBox, AfmViewTooltips.internalSamplingTooltip);

                toolTip.SetToolTip(finAliasFreqLabel, AfmViewTooltips.finAliasFreqTooltip);
                toolTip.SetToolTip(finAliasFreqATextBox, AfmViewTooltips.finAliasFreqTooltip);
                toolTip.SetToolTip(finAliasFreqBTextBox, AfmViewTooltips.finAliasFreqTooltip);

                toolTip.SetToolTip(aaRejectionLabel, AfmViewTooltips.rejectionTooltip);
                toolTip.SetToolTip(aaRejectionATextBox, AfmViewTooltips.rejectionTooltip);
                toolTip.SetToolTip(aaRejectionBTextBox, AfmViewTooltips.rejectionTooltip);

                toolTip.SetToolTip(oversamplingEfficiencyLabel, AfmViewTooltips.oversamplingEfficiencyTooltip);
                toolTip.SetToolTip(oversamplingEfficiencyATextBox, AfmViewTooltips.oversamplingEfficiencyTooltip);
                toolTip.SetToolTip(oversamplingEfficiencyBTextBox, AfmViewTooltips.oversamplingEfficiencyTooltip);

                toolTip.SetToolTip(gainErrorRegLabel, AfmViewTooltips.gainErrorRegisterTooltip);
                toolTip.SetToolTip(gainErrorRegATextBox, AfmViewTooltips.gainErrorRegisterTooltip);
                toolTip.SetToolTip(gainErrorRegBTextBox, AfmViewTooltips.gainErrorRegisterTooltip);

                toolTip.SetToolTip(phaseDelayRegLabel, AfmViewTooltips.phaseRegisterTooltip);
                toolTip.SetToolTip(phaseDelayRegATextBox, AfmViewTooltips.phaseRegisterTooltip);
                toolTip.SetToolTip(phaseDelayRegBTextBox, AfmViewTooltips.phaseRegisterTooltip);

                toolTip.SetToolTip(offsetErrorRegLabel, AfmViewTooltips.offsetErrorRegisterTooltip);
                toolTip.SetToolTip(offsetErrorRegATextBox, AfmViewTooltips.offsetErrorRegisterTooltip);
                toolTip.SetToolTip(offsetErrorRegBTextBox, AfmViewTooltips.offsetErrorRegisterTooltip);

                // The histogram and open-detect rows have a separate caption label for A and for
                // B, so four controls share each text instead of three.
                toolTip.SetToolTip(histogramDcInputALabel, AfmViewTooltips.histogramDcInputTooltip);
                toolTip.SetToolTip(histogramDcInputATextBox, AfmViewTooltips.histogramDcInputTooltip);
                toolTip.SetToolTip(histogramDcInputBLabel, AfmViewTooltips.histogramDcInputTooltip);
                toolTip.SetToolTip(histogramDcInputBTextBox, AfmViewTooltips.histogramDcInputTooltip);

                toolTip.SetToolTip(openDetectVoltageWhenOpenALabel, AfmViewTooltips.voltageWhenOpenTooltip);
                toolTip.SetToolTip(openDetectVoltageWhenOpenATextBox, AfmViewTooltips.voltageWhenOpenTooltip);
                toolTip.SetToolTip(openDetectVoltageWhenOpenBLabel, AfmViewTooltips.voltageWhenOpenTooltip);
                toolTip.SetToolTip(openDetectVoltageWhenOpenBTextBox, AfmViewTooltips.voltageWhenOpenTooltip);

                toolTip.SetToolTip(openDetectRegisterALabel, AfmViewTooltips.openDetectRegisterTooltip);
                toolTip.SetToolTip(openDetectRegisterATextBox, AfmViewTooltips.openDetectRegisterTooltip);
                toolTip.SetToolTip(openDetectRegisterBLabel, AfmViewTooltips.openDetectRegisterTooltip);
                toolTip.SetToolTip(openDetectRegisterBTextBox, AfmViewTooltips.openDetectRegisterTooltip);

                // Both CRC choices are covered on the group box and on each of its two radio
                // buttons. The help therefore shows whether the pointer rests on the frame or on
                // an option.
                toolTip.SetToolTip(crcStatusAppendGroupBox, AfmViewTooltips.crcStatusHeaderTooltip);
                toolTip.SetToolTip(crcStatusAppendOffRadioButton, AfmViewTooltips.crcStatusHeaderTooltip);
                toolTip.SetToolTip(crcStatusAppendOnRadioButton, AfmViewTooltips.crcStatusHeaderTooltip);

                toolTip.SetToolTip(crcInterfaceCheckGroupBox, AfmViewTooltips.crcInterfaceCheckTooltip);
                toolTip.SetToolTip(crcInterfaceCheckOnRadioButton, AfmViewTooltips.crcInterfaceCheckTooltip);
                toolTip.SetToolTip(crcInterfaceCheckOffRadioButton, AfmViewTooltips.crcInterfaceCheckTooltip);

                // Menu items are ToolStripItems, not Controls, so ToolTip.SetToolTip cannot take
                // them. Their help goes into the item's own ToolTipText property instead.
                saveEvaluationModelStateToolStripMenuItem.ToolTipText = AfmViewTooltips.saveConfigurationTooltip;
                loadEvaluationModelStateFromFileToolStripMenuItem.ToolTipText = AfmViewTooltips.loadConfigurationTooltip;
                saveRegisterMapDataToolStripMenuItem.ToolTipText = AfmViewTooltips.saveRegisterMapTooltip;
                loadRegisterMapDataToolStripMenuItem.ToolTipText = AfmViewTooltips.loadRegisterMapTooltip;
                datasheetsToolStripMenuItem.ToolTipText = AfmViewTooltips.datasheetTooltip;

                toolTip.SetToolTip(runModelButton, AfmViewTooltips.runButtonTooltip);

                toolTip.SetToolTip(defaultSettingsButton, AfmViewTooltips.defaultButtonTooltip);

                // The two input-signal charts share one text. The frequency and phase response
                // charts each get their own.
                toolTip.SetToolTip(inputSignalAChart, AfmViewTooltips.inputSignalSetupTooltip);
                toolTip.SetToolTip(inputSignalBChart, AfmViewTooltips.inputSignalSetupTooltip);
                toolTip.SetToolTip(freqResponseChart, AfmViewTooltips.frequencyResponseTooltip);
                toolTip.SetToolTip(phaseResponseChart, AfmViewTooltips.phaseDelayChartTooltip);

                // The step-response frame selector and its caption share one tip. The other
                // frame-count selectors get none here.
                toolTip.SetToolTip(numberOfFramesStepResponseComboBox, AfmViewTooltips.stepResponseFramesTooltip);
                toolTip.SetToolTip(numberOfFramesStepResponseLabel, AfmViewTooltips.stepResponseFramesTooltip);
            } // New tool tips end
            
        } // : SetTooltips ()

        #endregion

        #region --- Functions ---
        
        /// <summary>
        /// Function for setting all inputs.
        /// </summary>
        private void InitializeInputs()
        {
            {
                /// <summary>
                /// Creates new labels for schematic diagrams, so two different configurations can be easily seen.
                /// </summary>
                {
                    // The label is not kept in a field. Setting Parent adds it to the picture
                    // box's Controls, so it stays alive and is drawn on top of the schematic
                    // image. With Color.Transparent, the image shows behind the text. Red marks
                    // configuration A here, and blue marks B below, so the two diagrams can be
                    // told apart at a glance.
                    Label labelA = new Label
                    {
                        Text = "Config A",
                        BackColor = Color.Transparent,
                        Parent = schematicAPictureBox,
                        ForeColor = Color.Red,
                        Font = new Font("Microsoft Sans Serif",10, FontStyle.Bold)
                    }; // : labelA

                    // Mirror of labelA for the B schematic. Only the text, the parent picture box
                    // and the colour (blue) differ.
                    Label labelB = new Label
                    {
                        Text = "Config B",
                        BackColor = Color.Transparent,
                        Parent = schematicBPictureBox,
                        ForeColor = Color.Blue,
                        Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold)
                    }; // : labelB
                }
            }
            {
                /// <summary>
                /// Fills all the comboboxes with appropriate values.
                /// </summary>
                {

                    /// <summary>
                    /// Fills combobox partAComboBox to contain the values from array CommonDictionaries.parts.
                    /// </summary>
                    FillComboBox(partAComboBox, CommonDictionaries.parts);

                    /// <summary>
                    /// Fills combobox partBComboBox to contain the values from array CommonDictionaries.parts.
                    /// </summary>
                    FillComboBox(partBComboBox, CommonDictionaries.parts);

                    /// <summary>
                    /// Fills combobox modeAComboBox to contain the values from array CommonDictionaries.defaultMode.
                    /// </summary>
                    FillComboBox(modeAComboBox, CommonDictionaries.defaultMode);

                    /// <summary>
                    /// Fills combobox modeBComboBox to contain the values from array CommonDictionaries.defaultMode.
                    /// </summary>
                    FillComboBox(modeBComboBox, CommonDictionaries.defaultMode);
                    /// <summary>
                    /// Fills combobox rcFilterOrderAComboBox to contain the values from array CommonDictionaries.rcFilterOrder.
                    /// </summary>
                    FillComboBox(rcFilterOrderAComboBox, CommonDictionaries.rcFilterOrder);

                    /// <summary>
                    /// Fills combobox rcFilterOrderBComboBox to contain the values from array CommonDictionaries.rcFilterOrder.
                    /// </summary>
                    FillComboBox(rcFilterOrderBComboBox, CommonDictionaries.rcFilterOrder);

                    /// <summary>
                    /// Fills combobox gainErrorCalAComboBox to contain the values from array CommonDictionaries.onOff.
                    /// </summary>
                    FillComboBox(gainErrorCalAComboBox, CommonDictionaries.onOff);

                    /// <summary>
                    /// Fills combobox gainErrorCalBComboBox to contain the values from array CommonDictionaries.onOff.
                    /// </summary>
                    FillComboBox(gainErrorCalBComboBox, CommonDictionaries.onOff);

                    /// <summary>
                    /// Fills combobox autostandbyModeAComboBox to contain the values from array CommonDictionaries.onOff.
                    /// </summary>
                    FillComboBox(autostandbyModeAComboBox, CommonDictionaries.onOff);

                    /// <summary>
                    /// Fills combobox autostandbyModeBComboBox to contain the values from array CommonDictionaries.onOff.
                    /// </summary>
                    FillComboBox(autostandbyModeBComboBox, CommonDictionaries.onOff);

                    /// <summary>
                    /// Fills combobox numberOfFramesTimeDomainComboBox to contain the values from array CommonDictionaries.timeDomainFrames.
                    /// </summary>
                    FillComboBox(numberOfFramesTimeDomainComboBox, CommonDictionaries.timeDomainFrames);

                    /// <summary>
                    /// Fills combobox numberOfFramesStepResponseComboBox to contain the values from array CommonDictionaries.stepResponseFrames.
                    /// </summary>
                    FillComboBox(numberOfFramesStepResponseComboBox, CommonDictionaries.stepResponseFrames);

                    /// <summary>
                    /// Fills combobox numberOfFramesTimingDiagramComboBox to contain the values from array CommonDictionaries.timingDiagramFrames.
                    /// </summary>
                    FillComboBox(numberOfFramesTimingDiagramComboBox, CommonDictionaries.timingDiagramFrames);
                }
            }
            {
                {
                    // TabPage is a reference type, so this keeps the very same page object, not a
                    // duplicate. Removing it from the tab control detaches it without disposing
                    // it. The stored reference is what lets CheckSoftwareModeTabs add the page
                    // back later with all its child controls intact. The form therefore starts
                    // with both software-mode pages hidden.
                    softwareModeTabPageCopy = originalSoftwareModeTabPage;
                    configTabControl.Controls.Remove(originalSoftwareModeTabPage);
                    softwareModeResultsTabPageCopy = originalSoftwareModeResultsTabPage;
                    // The results page is stored and detached the same way, so the config and
                    // results pages begin in the same state and are later shown and hidden as a
                    // pair.
                    resultsTabControl.Controls.Remove(originalSoftwareModeResultsTabPage);
                }
                // These setup calls run after the two software-mode pages have been detached from
                // their tab controls. The pages themselves still exist through the stored
                // references.
                SetupRcComponentTextBoxes ();
                SetupSchematicDiagrams ();
                SetupCrcTab ();
                SetupCrcTabInterface ();
                SetupCrcTabSerial ();
                SetupOpenDetectTab ();
            }
        } // : InitializeInputs ()

        /// <summary>
        /// Function for setting icons on the button >_Run_<
        /// </summary>
        private void SetButtonIcon()
        {
            // Three outcomes are possible. Valid gives a green tick look, and Invalid gives a pink
            // warning look. Any other value of state falls through to the blue refresh look, so a
            // new State value added later would show as "needs refresh".
            if (state == State.Valid)
            {
                runModelButton.Image = Resources.ok;
                runModelButton.BackColor = Color.LightGreen;
            } // : if end
            else if (state == State.Invalid)
            {
                runModelButton.Image = Resources.invalid;
                runModelButton.BackColor = Color.LightPink;
            } // : else if end
            else
            {
                runModelButton.Image = Resources.refresh;
                runModelButton.BackColor = Color.LightBlue;
            } // : else end

            // The layout is applied on every call, whichever branch ran. The icon sits on the
            // right of the button and the caption on the left, with ImageBeforeText deciding how
            // the two are placed relative to each other.
            runModelButton.ImageAlign = ContentAlignment.MiddleRight;
            runModelButton.TextAlign = ContentAlignment.MiddleLeft;
            runModelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        } // : SetButtonIcon ()
        
        /// <summary>
        /// Function for setting appearance of tabs before running model.
        /// </summary>
        private void CheckSoftwareModeTabs()
        {
            // One configuration in software mode is enough to need the software-mode pages. For
            // example, A = "Software" with B = "Hardware" takes this branch. If neither combo box
            // holds "Software" and they are not both "Hardware", for example while one is still
            // empty, neither branch runs and the pages stay as they are.
            if (modeAComboBox.Text == "Software" || modeBComboBox.Text == "Software")
            {
                // Only the config page is checked, on the rule that the config and results pages
                // are always added and removed together. The check stops the pages from being
                // added a second time when the method runs again while already in software mode.
                // Added pages go to the end of each tab strip.
                if (!configTabControl.Controls.Contains (softwareModeTabPageCopy))
                {
                    configTabControl.Controls.Add (softwareModeTabPageCopy);
                    resultsTabControl.Controls.Add (softwareModeResultsTabPageCopy);
                } // : if end
            } // : if end
            else if (modeAComboBox.Text == "Hardware" && modeBComboBox.Text == "Hardware")
            {
                // Both configurations must be "Hardware" before the pages are taken away. Each
                // page is removed only if its tab control currently holds it, so repeated calls
                // while in hardware mode do nothing.
                if (configTabControl.Controls.Contains(softwareModeTabPageCopy))
                {
                    configTabControl.Controls.Remove(softwareModeTabPageCopy);
                } // : if end
                // The results page is checked on its own rather than tied to the config page
                // check, so removal still works if only one of the two is present.
                if (resultsTabControl.Controls.Contains(softwareModeResultsTabPageCopy))
                {
                    resultsTabControl.Controls.Remove(softwareModeResultsTabPageCopy);
                } // : if end
            }
        } // : CheckSoftwareModeTabs ()

        /// <summary>
        /// Function for setting up visibility of software mode tabs elements.
        /// </summary>
        private void SetupSoftwareModeTabElements()
        {
            // Configuration A is handled first and B afterwards with the same logic. In software
            // mode, every A-side extra control is made visible, and whether it can be edited
            // depends on the shared check boxes. Whenever a field becomes disabled, ClearError is
            // called on it and its value in input.ConfigA is copied from defaultInput.ConfigA. A
            // field the user cannot edit therefore never carries an earlier entry into the model.
            if (modeAComboBox.Text == "Software")
            {
                gainErrorCalAComboBox.Visible = true;
                gainErrorRegATextBox.Visible = true;
                // The gain error register box can be edited only when calibration is "On". Any
                // other text, including an empty selection, disables it and puts the default
                // calibration key back into input.
                if (gainErrorCalAComboBox.Text == "On")
                {
                    gainErrorRegATextBox.Enabled = true;
                } // : if end
                else
                {
                    gainErrorRegATextBox.Enabled = false;
                    input.ConfigA.GainErrorCalibrationKey = defaultInput.ConfigA.GainErrorCalibrationKey;
                } // : else end
                phaseDelayValueATextBox.Visible = true;
                phaseDelayRegATextBox.Visible = true;
                // One shared check box drives both the phase delay value box and its register box.
                // When unchecked, the value and the calibration setting both go back to their
                // defaults, so the model does not keep a calibration the user switched off.
                if (phaseDelayValueCheckBox.Checked)
                {
                    phaseDelayValueATextBox.Enabled = true;
                    phaseDelayRegATextBox.Enabled = true;
                } // : if end
                else
                {
                    phaseDelayValueATextBox.Enabled = false;
                    ClearError(phaseDelayValueATextBox);
                    input.ConfigA.PhaseDelayValue = defaultInput.ConfigA.PhaseDelayValue;
                    input.ConfigA.PhaseDelayCalibration = defaultInput.ConfigA.PhaseDelayCalibration;
                    phaseDelayRegATextBox.Enabled = false;
                } // : else end
                offsetErrorValueATextBox.Visible = true;
                offsetErrorRegATextBox.Visible = true;
                // Offset error follows the same pattern as phase delay. One shared check box
                // enables the value and register boxes, and unchecking resets both the value and
                // the calibration to defaults.
                if (offsetErrorValueCheckBox.Checked)
                {
                    offsetErrorValueATextBox.Enabled = true;
                    offsetErrorRegATextBox.Enabled = true;
                } // : if end
                else
                {
                    offsetErrorValueATextBox.Enabled = false;
                    ClearError(offsetErrorValueATextBox);
                    input.ConfigA.OffsetErrorValue = defaultInput.ConfigA.OffsetErrorValue;
                    input.ConfigA.OffsetErrorCalibration = defaultInput.ConfigA.OffsetErrorCalibration;
                    offsetErrorRegATextBox.Enabled = false;
                } // : else end
                osPaddingATextBox.Visible = true;
                // Oversampling padding is blocked by either of two options. For example, phase
                // delay unchecked with external clock checked still disables the padding box and
                // resets the padding to its default. Only when both boxes are unchecked can
                // padding be edited.
                if (phaseDelayValueCheckBox.Checked || externalClockCheckBox.Checked)
                {
                    osPaddingATextBox.Enabled = false;
                    ClearError(osPaddingATextBox);
                    input.ConfigA.OsPadding = defaultInput.ConfigA.OsPadding;
                } // : if end
                else
                {
                    osPaddingATextBox.Enabled = true;
                } // : else
                autostandbyModeAComboBox.Visible = true;
                // Auto-standby can only be chosen when the external clock is off. Unlike the
                // fields around it, disabling this combo box does not reset any value in input.
                if (externalClockCheckBox.Checked)
                {
                    autostandbyModeAComboBox.Enabled = false;
                } // : if end
                else
                {
                    autostandbyModeAComboBox.Enabled = true;
                } // : else end
                externalClockATextBox.Visible = true;
                // The external clock frequency box is editable only while the shared external
                // clock box is checked. Unchecking resets both the frequency and the
                // ExternalClockMode flag to their defaults. SetupSamplingFrequencyTextBox also
                // writes ExternalClockMode, so when both methods run, the one called last decides
                // the stored flag.
                if (externalClockCheckBox.Checked)
                {
                    externalClockATextBox.Enabled = true;
                } // : if end
                else
                {
                    externalClockATextBox.Enabled = false;
                    ClearError(externalClockATextBox);
                    input.ConfigA.ExternalClockFrequency = defaultInput.ConfigA.ExternalClockFrequency;
                    input.ConfigA.ExternalClockMode = defaultInput.ConfigA.ExternalClockMode;
                } // : else end
            } // : if end
            else
            {
                // Outside software mode, every software-only A control is hidden regardless of the
                // check boxes. Every related value is reset to defaultInput.ConfigA, so values
                // chosen in software mode do not remain in the model after switching to hardware.
                // Auto-standby is hidden, but its value is not touched.
                gainErrorCalAComboBox.Visible = false;
                ClearError(gainErrorCalAComboBox);
                input.ConfigA.GainErrorCalibrationKey = defaultInput.ConfigA.GainErrorCalibrationKey;
                gainErrorRegATextBox.Visible = false;
                phaseDelayValueATextBox.Visible = false;
                input.ConfigA.PhaseDelayCalibration = defaultInput.ConfigA.PhaseDelayCalibration;
                input.ConfigA.PhaseDelayValue = defaultInput.ConfigA.PhaseDelayValue;
                ClearError(phaseDelayValueATextBox);
                phaseDelayRegATextBox.Visible = false;
                offsetErrorValueATextBox.Visible = false;
                ClearError(offsetErrorValueATextBox);
                offsetErrorRegATextBox.Visible = false;
                input.ConfigA.OffsetErrorCalibration = defaultInput.ConfigA.OffsetErrorCalibration;
                input.ConfigA.OffsetErrorValue = defaultInput.ConfigA.OffsetErrorValue;
                osPaddingATextBox.Visible = false;
                ClearError(osPaddingATextBox);
                input.ConfigA.OsPadding = defaultInput.ConfigA.OsPadding;
                autostandbyModeAComboBox.Visible = false;
                externalClockATextBox.Visible = false;
                ClearError(externalClockATextBox);
                input.ConfigA.ExternalClockFrequency = defaultInput.ConfigA.ExternalClockFrequency;
                input.ConfigA.ExternalClockMode = defaultInput.ConfigA.ExternalClockMode;
            } // : else end
            // Configuration B repeats A's rules with its own controls and input.ConfigB. It reads
            // the very same shared check boxes, so toggling one of them changes both
            // configurations at once. The gain error combo box is the exception: each
            // configuration has its own.
            if (modeBComboBox.Text == "Software")
            {
                gainErrorCalBComboBox.Visible = true;
                gainErrorRegBTextBox.Visible = true;
                if (gainErrorCalBComboBox.Text == "On")
                {
                    gainErrorRegBTextBox.Enabled = true;
                } // : if end
                else
                {
                    gainErrorRegBTextBox.Enabled = false;
                    input.ConfigB.GainErrorCalibrationKey = defaultInput.ConfigB.GainErrorCalibrationKey;
                } // : else end
                phaseDelayValueBTextBox.Visible = true;
                phaseDelayRegBTextBox.Visible = true;
                // Phase delay for B follows the shared phaseDelayValueCheckBox. When it is
                // unchecked, the B value and calibration setting are reset and both B boxes are
                // disabled, as for A.
                if (phaseDelayValueCheckBox.Checked)
                {
                    phaseDelayValueBTextBox.Enabled = true;
                    phaseDelayRegBTextBox.Enabled = true;
                } // : if end
                else
                {
                    phaseDelayValueBTextBox.Enabled = false;
                    ClearError(phaseDelayValueBTextBox);
                    input.ConfigB.PhaseDelayValue = defaultInput.ConfigB.PhaseDelayValue;
                    input.ConfigB.PhaseDelayCalibration = defaultInput.ConfigA.PhaseDelayCalibration;
                    phaseDelayRegBTextBox.Enabled = false;
                } // : else end
                offsetErrorValueBTextBox.Visible = true;
                offsetErrorRegBTextBox.Visible = true;
                if (offsetErrorValueCheckBox.Checked)
                {
                    offsetErrorValueBTextBox.Enabled = true;
                    offsetErrorRegBTextBox.Enabled = true;
                } // : if end
                else
                {
                    offsetErrorValueBTextBox.Enabled = false;
                    ClearError(offsetErrorValueBTextBox);
                    input.ConfigB.OffsetErrorValue = defaultInput.ConfigB.OffsetErrorValue;
                    input.ConfigB.OffsetErrorCalibration = defaultInput.ConfigB.OffsetErrorCalibration;
                    offsetErrorRegBTextBox.Enabled = false;
                } // : else end
                osPaddingBTextBox.Visible = true;
                // B's padding box is disabled in the same cases as A's: phase delay or external
                // clock checked. When disabled, it takes B's default padding.
                if (phaseDelayValueCheckBox.Checked || externalClockCheckBox.Checked)
                {
                    osPaddingBTextBox.Enabled = false;
                    ClearError(osPaddingBTextBox);
                    input.ConfigB.OsPadding = defaultInput.ConfigB.OsPadding;
                } // : if end
                else
                {
                    osPaddingBTextBox.Enabled = true;
                } // : else
                autostandbyModeBComboBox.Visible = true;
                // Auto-standby for B is disabled under the external clock without resetting its
                // value, the same as for A.
                if (externalClockCheckBox.Checked)
                {
                    autostandbyModeBComboBox.Enabled = false;
                } // : if end
                else
                {
                    autostandbyModeBComboBox.Enabled = true;
                } // : else end
                externalClockBTextBox.Visible = true;
                // B's external clock frequency box and flag follow the shared check box. When
                // unchecked, both are taken from defaultInput.ConfigB.
                if (externalClockCheckBox.Checked)
                {
                    externalClockBTextBox.Enabled = true;
                } // : if end
                else
                {
                    externalClockBTextBox.Enabled = false;
                    ClearError(externalClockBTextBox);
                    input.ConfigB.ExternalClockFrequency = defaultInput.ConfigB.ExternalClockFrequency;
                    input.ConfigB.ExternalClockMode = defaultInput.ConfigB.ExternalClockMode;
                } // : else end
            } // : if end
            else
            {
                // In hardware mode, all software-only B controls are hidden and their values reset
                // from defaultInput.ConfigB, mirroring A.
                gainErrorCalBComboBox.Visible = false;
                ClearError(gainErrorCalBComboBox);
                input.ConfigB.GainErrorCalibrationKey = defaultInput.ConfigB.GainErrorCalibrationKey;
                gainErrorRegBTextBox.Visible = false;
                phaseDelayValueBTextBox.Visible = false;
                input.ConfigB.PhaseDelayCalibration = defaultInput.ConfigB.PhaseDelayCalibration;
                input.ConfigB.PhaseDelayValue = defaultInput.ConfigB.PhaseDelayValue;
                ClearError(phaseDelayValueBTextBox);
                phaseDelayRegBTextBox.Visible = false;
                offsetErrorValueBTextBox.Visible = false;
                ClearError(offsetErrorValueBTextBox);
                offsetErrorRegBTextBox.Visible = false;
                input.ConfigB.OffsetErrorCalibration = defaultInput.ConfigB.OffsetErrorCalibration;
                input.ConfigB.OffsetErrorValue = defaultInput.ConfigB.OffsetErrorValue;
                osPaddingBTextBox.Visible = false;
                ClearError(osPaddingBTextBox);
                input.ConfigB.OsPadding = defaultInput.ConfigB.OsPadding;
                autostandbyModeBComboBox.Visible = false;
                externalClockBTextBox.Visible = false;
                ClearError(externalClockBTextBox);
                input.ConfigB.ExternalClockFrequency = defaultInput.ConfigB.ExternalClockFrequency;
                input.ConfigB.ExternalClockMode = defaultInput.ConfigB.ExternalClockMode;
            } // : else end
        } // : SetupSoftwareModeTabElements ()

        /// <summary>
        /// Function for setting up visibility of samplingFrequencyTextBox.
        /// </summary>
        private void SetupSamplingFrequencyTextBox()
        {
            // The decision comes from input.ConfigA.Mode, the model, not from the combo box text.
            // The result therefore matches the combo box only once the selected mode has been
            // written into input.
            if (input.ConfigA.Mode == "Software")
            {
                // In software mode, the shared external clock box decides the clock mode. When the
                // clock comes from outside, the sampling frequency box is greyed out: Checked =
                // true gives ExternalClockMode = true and the box disabled.
                input.ConfigA.ExternalClockMode = externalClockCheckBox.Checked;
                samplingFreqATextBox.Enabled = !externalClockCheckBox.Checked;
            }
            else
            {
                // Hardware mode never uses the external clock, so the flag is forced off and the
                // sampling frequency can always be typed in, whatever the check box shows.
                input.ConfigA.ExternalClockMode = false;
                samplingFreqATextBox.Enabled = true;
            }
            // The same rule is applied to configuration B with its own mode and sampling frequency
            // box, using the shared external clock check box.
            if (input.ConfigB.Mode == "Software")
            {
                input.ConfigB.ExternalClockMode = externalClockCheckBox.Checked;
                samplingFreqBTextBox.Enabled = !externalClockCheckBox.Checked;
            }
            else
            {
                input.ConfigB.ExternalClockMode = false;
                samplingFreqBTextBox.Enabled = true;
            }
        } // : SetupSamplingFrequencyTextBox ()

        #endregion
    }
}
