/*
 * Sets up the configuration form's controls and keeps two of its states in sync with what the user
 * sees. Every input and result row for configurations A and B gets shared hover help, and
 * dropdowns are filled from the common dictionaries. The software-mode tab pages are taken off
 * their tab controls but kept in fields, so they can be added back later. SetButtonIcon shows the
 * `state` field on the run button. CheckSoftwareModeTabs reads the two mode combo boxes and uses
 * the saved pages, so it depends on InitializeUI having filled those fields first.
 */
using Ad760x.Afm.CommonInterfaces;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Builds one ToolTip, stores it in the `toolTip` field and registers help text on each
        /// control. A row's label and its A and B controls all share the same text, so hovering
        /// anywhere on that row shows the same help. Each call assigns a new ToolTip instance to
        /// the field.
        /// </summary>
        private void SetTooltips()
        {
            // All delays are in milliseconds. A tip appears 350 ms after hovering and reappears
            // 350 ms after moving to another control. It stays up for 10 s. ShowAlways lets it
            // show even when the form is not the active window.
            toolTip = new ToolTip
            {
                AutoPopDelay = 10000,
                InitialDelay = 350,
                ReshowDelay = 350,
                ShowAlways = true,
            };
            // From here on the calls run in groups of three: the row label, then the configuration
            // A control, then the configuration B control.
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
            // Rows that have an enable check box register it together with the label and both text
            // boxes, so four controls share one text. Phase delay, offset error and external clock
            // follow this pattern.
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
            // Resolution through oversampling efficiency are computed result rows, shown in
            // read-only style text boxes. They carry help text just like the inputs.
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
            // Register rows show the register values derived for each configuration. Each row
            // keeps its own tooltip text, separate from the matching calibration input row.
            toolTip.SetToolTip(gainErrorRegLabel, AfmViewTooltips.gainErrorRegisterTooltip);
            toolTip.SetToolTip(gainErrorRegATextBox, AfmViewTooltips.gainErrorRegisterTooltip);
            toolTip.SetToolTip(gainErrorRegBTextBox, AfmViewTooltips.gainErrorRegisterTooltip);
            toolTip.SetToolTip(phaseDelayRegLabel, AfmViewTooltips.phaseRegisterTooltip);
            toolTip.SetToolTip(phaseDelayRegATextBox, AfmViewTooltips.phaseRegisterTooltip);
            toolTip.SetToolTip(phaseDelayRegBTextBox, AfmViewTooltips.phaseRegisterTooltip);
            toolTip.SetToolTip(offsetErrorRegLabel, AfmViewTooltips.offsetErrorRegisterTooltip);
            toolTip.SetToolTip(offsetErrorRegATextBox, AfmViewTooltips.offsetErrorRegisterTooltip);
            toolTip.SetToolTip(offsetErrorRegBTextBox, AfmViewTooltips.offsetErrorRegisterTooltip);
            // Histogram and open-detect rows have a separate label for A and for B. Each label and
            // text box pair is registered on its own, and all four controls use the same text.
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
            // Each CRC group box and every radio button inside it get the same text. Hovering over
            // the frame or over any choice shows identical help.
            toolTip.SetToolTip(crcStatusAppendGroupBox, AfmViewTooltips.crcStatusHeaderTooltip);
            toolTip.SetToolTip(crcStatusAppendOffRadioButton, AfmViewTooltips.crcStatusHeaderTooltip);
            toolTip.SetToolTip(crcStatusAppendOnRadioButton, AfmViewTooltips.crcStatusHeaderTooltip);
            toolTip.SetToolTip(crcPartGroupBox, AfmViewTooltips.crcPartSelectionTooltip);
            toolTip.SetToolTip(crcAd7606BRadioButton, AfmViewTooltips.crcPartSelectionTooltip);
            toolTip.SetToolTip(crcAd7606C16RadioButton, AfmViewTooltips.crcPartSelectionTooltip);
            toolTip.SetToolTip(crcAd7606C18RadioButton, AfmViewTooltips.crcPartSelectionTooltip);
            toolTip.SetToolTip(crcInterfaceCheckGroupBox, AfmViewTooltips.crcInterfaceCheckTooltip);
            toolTip.SetToolTip(crcInterfaceCheckOnRadioButton, AfmViewTooltips.crcInterfaceCheckTooltip);
            toolTip.SetToolTip(crcInterfaceCheckOffRadioButton, AfmViewTooltips.crcInterfaceCheckTooltip);
            // Menu items are ToolStripItems, not Controls, so ToolTip.SetToolTip cannot take them.
            // They get their help through their own ToolTipText property instead.
            saveEvaluationModelStateToolStripMenuItem.ToolTipText = AfmViewTooltips.saveConfigurationTooltip;
            loadEvaluationModelStateFromFileToolStripMenuItem.ToolTipText = AfmViewTooltips.loadConfigurationTooltip;
            saveRegisterMapDataToolStripMenuItem.ToolTipText = AfmViewTooltips.saveRegisterMapTooltip;
            loadRegisterMapDataToolStripMenuItem.ToolTipText = AfmViewTooltips.loadRegisterMapTooltip;
            datasheetsToolStripMenuItem.ToolTipText = AfmViewTooltips.datasheetTooltip;
            toolTip.SetToolTip(runModelButton, AfmViewTooltips.runButtonTooltip);
            toolTip.SetToolTip(defaultSettingsButton, AfmViewTooltips.defaultButtonTooltip);
            // Both input signal charts share a single help text. The frequency and phase response
            // charts each get their own.
            toolTip.SetToolTip(inputSignalAChart, AfmViewTooltips.inputSignalSetupTooltip);
            toolTip.SetToolTip(inputSignalBChart, AfmViewTooltips.inputSignalSetupTooltip);
            toolTip.SetToolTip(freqResponseChart, AfmViewTooltips.frequencyResponseTooltip);
            toolTip.SetToolTip(phaseResponseChart, AfmViewTooltips.phaseDelayChartTooltip);
            // The step response frame count combo box and its label share help text. The time
            // domain and timing diagram frame combo boxes are not given any here.
            toolTip.SetToolTip(numberOfFramesStepResponseComboBox, AfmViewTooltips.stepResponseFramesTooltip);
            toolTip.SetToolTip(numberOfFramesStepResponseLabel, AfmViewTooltips.stepResponseFramesTooltip);
        }

        /// <summary>
        /// One-time setup of the form's content. It adds overlay captions to the schematics, fills
        /// the dropdowns and detaches the software-mode tabs. It then hands the remaining work to
        /// the tab-specific Setup helpers. The `softwareModeTabPageCopy` fields it sets are needed
        /// later by CheckSoftwareModeTabs.
        /// </summary>
        private void InitializeUI()
        {
            // Setting Parent places the caption inside the schematic picture box. With a
            // transparent back color, the schematic image shows through around the text. The label
            // lives on in the picture box's Controls even though only a local variable refers to
            // it here. Configuration A is shown in red and configuration B in blue.
            var configALabel = new Label
            {
                Text = "Config A",
                BackColor = Color.Transparent,
                Parent = schematicAPictureBox,
                ForeColor = Color.Red,
                Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold)
            };

            var configBLabel = new Label
            {
                Text = "Config B",
                BackColor = Color.Transparent,
                Parent = schematicBPictureBox,
                ForeColor = Color.Blue,
                Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold)
            };

            // Each A and B pair is filled from the same dictionary, so both configurations offer
            // the same choices. The three frame-count combo boxes are filled only once, because
            // they are not split by configuration.
            FillComboBox(bandwidthModeAComboBox, CommonDictionaries.lowHigh);
            FillComboBox(bandwidthModeBComboBox, CommonDictionaries.lowHigh);
            FillComboBox(partAComboBox, CommonDictionaries.parts);
            FillComboBox(partBComboBox, CommonDictionaries.parts);
            FillComboBox(modeAComboBox, CommonDictionaries.defaultMode);
            FillComboBox(modeBComboBox, CommonDictionaries.defaultMode);
            FillComboBox(rcFilterOrderAComboBox, CommonDictionaries.rcFilterOrder);
            FillComboBox(rcFilterOrderBComboBox, CommonDictionaries.rcFilterOrder);
            FillComboBox(gainErrorCalAComboBox, CommonDictionaries.onOff);
            FillComboBox(gainErrorCalBComboBox, CommonDictionaries.onOff);
            FillComboBox(autostandbyModeAComboBox, CommonDictionaries.onOff);
            FillComboBox(autostandbyModeBComboBox, CommonDictionaries.onOff);
            FillComboBox(numberOfFramesTimeDomainComboBox, CommonDictionaries.timeDomainFrames);
            FillComboBox(numberOfFramesStepResponseComboBox, CommonDictionaries.stepResponseFrames);
            FillComboBox(numberOfFramesTimingDiagramComboBox, CommonDictionaries.timingDiagramFrames);

            // The page reference is saved before the page is removed. Removing it from Controls
            // only takes it off the tab control, and the saved field lets CheckSoftwareModeTabs
            // add the same page back later. As a result, the software-mode config and results tabs
            // start hidden.
            softwareModeTabPageCopy = originalSoftwareModeTabPage;
            configTabControl.Controls.Remove(originalSoftwareModeTabPage);
            softwareModeResultsTabPageCopy = originalSoftwareModeResultsTabPage;
            resultsTabControl.Controls.Remove(originalSoftwareModeResultsTabPage);

            // These helpers run after the combo boxes are filled and the tabs are detached. They
            // set up the RC component inputs, the schematic diagrams, the CRC tabs and the
            // open-detect tab.
            SetupRcComponentTextBoxes();
            SetupSchematicDiagrams();
            SetupCrcTab();
            SetupCrcTabInterface();
            SetupCrcTabSerial();
            SetupOpenDetectTab();
        }

        /// <summary>
        /// Set button icon, image and color depending on the UI state
        /// </summary>
        private void SetButtonIcon()
        {
            // There are three cases. State.OK shows the ok image on light green, and State.Invalid
            // shows the invalid image on light pink. Any other state value falls through to the
            // refresh image on light blue.
            if (state == State.OK)
            {
                runModelButton.Image = Ad760x.Afm.UI.Properties.Resources.ok;
                runModelButton.BackColor = Color.LightGreen;
            }
            else if (state == State.Invalid)
            {
                runModelButton.Image = Ad760x.Afm.UI.Properties.Resources.invalid;
                runModelButton.BackColor = Color.LightPink;
            }
            else
            {
                runModelButton.Image = Ad760x.Afm.UI.Properties.Resources.refresh;
                runModelButton.BackColor = Color.LightBlue;
            }
            // The layout is applied after every branch, so the image and text placement stay the
            // same whatever the state.
            runModelButton.ImageAlign = ContentAlignment.MiddleRight;
            runModelButton.TextAlign = ContentAlignment.MiddleLeft;
            runModelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        /// <summary>
        /// Shows or hides the software-mode config and results tabs based on the displayed text of
        /// the two mode combo boxes. The pages are added when either configuration reads
        /// "Software". Only the config tab control is checked for the page, and this check stops
        /// the pair from being added twice. For example, A = Software and B = Hardware adds both
        /// pages once, and a later call with the same values adds nothing. Both set to Hardware
        /// removes them. Any other combination, such as one box still showing Software after the
        /// tabs were added, leaves the tabs unchanged.
        /// </summary>
        private void CheckSoftwareModeTabs()
        {
            if ((modeAComboBox.Text == "Software" || modeBComboBox.Text == "Software") &&
                !configTabControl.Controls.Contains(softwareModeTabPageCopy))
            {
                // Add appends each page to the end of its tab control's collection. Once re-shown,
                // the tabs therefore sit after all the existing tabs.
                configTabControl.Controls.Add(softwareModeTabPageCopy);
                resultsTabControl.Controls.Add(softwareModeResultsTabPageCopy);
            }
            else if (modeAComboBox.Text == "Hardware" && modeBComboBox.Text == "Hardware")
            {
                // Both pages are removed together so the config and results tab controls stay in
                // step. The saved fields still hold the pages, ready to be added again.
                configTabControl.Controls.Remove(softwareModeTabPageCopy);
                resultsTabControl.Controls.Remove(softwareModeResultsTabPageCopy);
            }
        }
    }
}
