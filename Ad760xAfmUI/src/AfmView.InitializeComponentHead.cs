namespace Ad760x.Afm.UI
{
    partial class AfmView
    {
        /// <summary>
        /// Head of the designer code: creates the components and every control, suspends layout,
        /// builds the menu, the main and chart tab controls and the input-signal tab, then hands on
        /// to InitializeComponentPart2 ... Part7, which configure the rest and resume layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series40 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series41 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series42 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series43 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series44 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title9 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datasheetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7608ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7609ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.evalModelTabPage = new System.Windows.Forms.TabPage();
            this.registerMapTabPage = new System.Windows.Forms.TabPage();
            this.evalModelTLP = new System.Windows.Forms.TableLayoutPanel();
            this.evalModelRightSideTLP = new System.Windows.Forms.TableLayoutPanel();
            this.evalModelLeftSidePanel = new System.Windows.Forms.Panel();
            this.chartTabControl = new System.Windows.Forms.TabControl();
            this.freqResponseTabPage = new System.Windows.Forms.TabPage();
            this.freqResponseChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.phaseDelayTabPage = new System.Windows.Forms.TabPage();
            this.evalModelLeftSideTLP = new System.Windows.Forms.TableLayoutPanel();
            this.configGroupBox = new System.Windows.Forms.GroupBox();
            this.resultsGroupBox = new System.Windows.Forms.GroupBox();
            this.configTabControl = new System.Windows.Forms.TabControl();
            this.generalConfigTabPage = new System.Windows.Forms.TabPage();
            this.externalRCTabPage = new System.Windows.Forms.TabPage();
            this.resultsTabControl = new System.Windows.Forms.TabControl();
            this.generalResultsTabPage = new System.Windows.Forms.TabPage();
            this.antiAliasingTabPage = new System.Windows.Forms.TabPage();
            this.originalSoftwareModeTabPage = new System.Windows.Forms.TabPage();
            this.configBLabel = new System.Windows.Forms.Label();
            this.configALabel = new System.Windows.Forms.Label();
            this.partAComboBox = new System.Windows.Forms.ComboBox();
            this.partBComboBox = new System.Windows.Forms.ComboBox();
            this.partLabel = new System.Windows.Forms.Label();
            this.timeDomainTabPage = new System.Windows.Forms.TabPage();
            this.timingDiagramTabPage = new System.Windows.Forms.TabPage();
            this.openDetectTabPage = new System.Windows.Forms.TabPage();
            this.histogramTabPage = new System.Windows.Forms.TabPage();
            this.crcTabPage = new System.Windows.Forms.TabPage();
            this.inputSignalAcLevelLabel = new System.Windows.Forms.Label();
            this.inputSignalAcLevelBTextBox = new System.Windows.Forms.TextBox();
            this.inputSignalAcLevelATextBox = new System.Windows.Forms.TextBox();
            this.samplingFreqBTextBox = new System.Windows.Forms.TextBox();
            this.samplingFreqATextBox = new System.Windows.Forms.TextBox();
            this.samplingFreqLabel = new System.Windows.Forms.Label();
            this.inputRangeBComboBox = new System.Windows.Forms.ComboBox();
            this.inputRangeLabel = new System.Windows.Forms.Label();
            this.inputRangeAComboBox = new System.Windows.Forms.ComboBox();
            this.oversamplingEfficiencyBTextBox = new System.Windows.Forms.TextBox();
            this.oversamplingEfficiencyATextBox = new System.Windows.Forms.TextBox();
            this.aaRejectionLabel = new System.Windows.Forms.Label();
            this.oversamplingEfficiencyLabel = new System.Windows.Forms.Label();
            this.aaRejectionATextBox = new System.Windows.Forms.TextBox();
            this.aaRejectionBTextBox = new System.Windows.Forms.TextBox();
            this.finAliasFreqBTextBox = new System.Windows.Forms.TextBox();
            this.finAliasFreqATextBox = new System.Windows.Forms.TextBox();
            this.internalSamplingLabel = new System.Windows.Forms.Label();
            this.finAliasFreqLabel = new System.Windows.Forms.Label();
            this.internalSamplingATextBox = new System.Windows.Forms.TextBox();
            this.internalSamplingBTextBox = new System.Windows.Forms.TextBox();
            this.settlingTimeBTextBox = new System.Windows.Forms.TextBox();
            this.settlingTimeATextBox = new System.Windows.Forms.TextBox();
            this.bandwidthLabel = new System.Windows.Forms.Label();
            this.settlingTimeLabel = new System.Windows.Forms.Label();
            this.bandwidthATextBox = new System.Windows.Forms.TextBox();
            this.bandwidthBTextBox = new System.Windows.Forms.TextBox();
            this.gainErrorResultBTextBox = new System.Windows.Forms.TextBox();
            this.gainErrorResultATextBox = new System.Windows.Forms.TextBox();
            this.iddLabel = new System.Windows.Forms.Label();
            this.gainErrorResultLabel = new System.Windows.Forms.Label();
            this.iddATextBox = new System.Windows.Forms.TextBox();
            this.iddBTextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayBTextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayATextBox = new System.Windows.Forms.TextBox();
            this.conversionTimeLabel = new System.Windows.Forms.Label();
            this.phaseDelayLabel = new System.Windows.Forms.Label();
            this.conversionTimeATextBox = new System.Windows.Forms.TextBox();
            this.conversionTimeBTextBox = new System.Windows.Forms.TextBox();
            this.snrBTextBox = new System.Windows.Forms.TextBox();
            this.snrATextBox = new System.Windows.Forms.TextBox();
            this.resolutionLabel = new System.Windows.Forms.Label();
            this.snrLabel = new System.Windows.Forms.Label();
            this.resolutionATextBox = new System.Windows.Forms.TextBox();
            this.resolutionBTextBox = new System.Windows.Forms.TextBox();
            this.schematicFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.schematicAPictureBox = new System.Windows.Forms.PictureBox();
            this.schematicBPictureBox = new System.Windows.Forms.PictureBox();
            this.oversamplingRatioLabel = new System.Windows.Forms.Label();
            this.oversamplingRatioAComboBox = new System.Windows.Forms.ComboBox();
            this.oversamplingRatioBComboBox = new System.Windows.Forms.ComboBox();
            this.inputFreqBTextBox = new System.Windows.Forms.TextBox();
            this.inputFreqATextBox = new System.Windows.Forms.TextBox();
            this.inputFreqLabel = new System.Windows.Forms.Label();
            this.modeLabel = new System.Windows.Forms.Label();
            this.modeAComboBox = new System.Windows.Forms.ComboBox();
            this.modeBComboBox = new System.Windows.Forms.ComboBox();
            this.capacitorC2Label = new System.Windows.Forms.Label();
            this.resistorR2BTextBox = new System.Windows.Forms.TextBox();
            this.resistorR2ATextBox = new System.Windows.Forms.TextBox();
            this.resistorR2Label = new System.Windows.Forms.Label();
            this.pulldownResistorLabel = new System.Windows.Forms.Label();
            this.rcFilterOrderLabel = new System.Windows.Forms.Label();
            this.rcFilterOrderAComboBox = new System.Windows.Forms.ComboBox();
            this.rcFilterOrderBComboBox = new System.Windows.Forms.ComboBox();
            this.capacitorC1BTextBox = new System.Windows.Forms.TextBox();
            this.capacitorC1ATextBox = new System.Windows.Forms.TextBox();
            this.capacitorC1Label = new System.Windows.Forms.Label();
            this.resistorR1BTextBox = new System.Windows.Forms.TextBox();
            this.resistorR1ATextBox = new System.Windows.Forms.TextBox();
            this.resistorR1Label = new System.Windows.Forms.Label();
            this.externalClockLabel = new System.Windows.Forms.Label();
            this.autostandbyModeLabel = new System.Windows.Forms.Label();
            this.gainErrorCalLabel = new System.Windows.Forms.Label();
            this.phaseDelayValueLabel = new System.Windows.Forms.Label();
            this.osPaddingBTextBox = new System.Windows.Forms.TextBox();
            this.osPaddingATextBox = new System.Windows.Forms.TextBox();
            this.osPaddingLabel = new System.Windows.Forms.Label();
            this.offsetErrorValueBTextBox = new System.Windows.Forms.TextBox();
            this.offsetErrorValueATextBox = new System.Windows.Forms.TextBox();
            this.offsetErrorValueLabel = new System.Windows.Forms.Label();
            this.pulldownResistorBTextBox = new System.Windows.Forms.TextBox();
            this.pulldownResistorATextBox = new System.Windows.Forms.TextBox();
            this.capacitorC2BTextBox = new System.Windows.Forms.TextBox();
            this.capacitorC2ATextBox = new System.Windows.Forms.TextBox();
            this.externalClockCheckBox = new System.Windows.Forms.CheckBox();
            this.offsetErrorValueCheckBox = new System.Windows.Forms.CheckBox();
            this.phaseDelayValueCheckBox = new System.Windows.Forms.CheckBox();
            this.autostandbyModeAComboBox = new System.Windows.Forms.ComboBox();
            this.autostandbyModeBComboBox = new System.Windows.Forms.ComboBox();
            this.externalClockBTextBox = new System.Windows.Forms.TextBox();
            this.externalClockATextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayValueBTextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayValueATextBox = new System.Windows.Forms.TextBox();
            this.gainErrorCalAComboBox = new System.Windows.Forms.ComboBox();
            this.gainErrorCalBComboBox = new System.Windows.Forms.ComboBox();
            this.originalSoftwareModeResultsTabPage = new System.Windows.Forms.TabPage();
            this.offsetErrorRegBTextBox = new System.Windows.Forms.TextBox();
            this.offsetErrorRegATextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayRegLabel = new System.Windows.Forms.Label();
            this.offsetErrorRegLabel = new System.Windows.Forms.Label();
            this.phaseDelayRegATextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayRegBTextBox = new System.Windows.Forms.TextBox();
            this.inputFreqUnitLabel = new System.Windows.Forms.Label();
            this.samplingFreqUnitLabel = new System.Windows.Forms.Label();
            this.inputSignalLevelUnitLabel = new System.Windows.Forms.Label();
            this.inputRangeUnitLabel = new System.Windows.Forms.Label();
            this.capacitorC2UnitLabel = new System.Windows.Forms.Label();
            this.resistorR2UnitLabel = new System.Windows.Forms.Label();
            this.capacitorC1UnitLabel = new System.Windows.Forms.Label();
            this.resistorR1UnitLabel = new System.Windows.Forms.Label();
            this.pulldownResistorUnitLabel = new System.Windows.Forms.Label();
            this.externalClockUnitLabel = new System.Windows.Forms.Label();
            this.osPaddingUnitLabel = new System.Windows.Forms.Label();
            this.offsetErrorValueUnitLabel = new System.Windows.Forms.Label();
            this.phaseDelayValueUnitLabel = new System.Windows.Forms.Label();
            this.settlingTimeUnitLabel = new System.Windows.Forms.Label();
            this.bandwidthUnitLabel = new System.Windows.Forms.Label();
            this.gainErrorResultUnitLabel = new System.Windows.Forms.Label();
            this.iddUnitLabel = new System.Windows.Forms.Label();
            this.phaseDelayUnitLabel = new System.Windows.Forms.Label();
            this.conversionTimeUnitLabel = new System.Windows.Forms.Label();
            this.snrUnitLabel = new System.Windows.Forms.Label();
            this.resolutionUnitLabel = new System.Windows.Forms.Label();
            this.oversamplingEfficiencyUnitLabel = new System.Windows.Forms.Label();
            this.aaRejectionUnitLabel = new System.Windows.Forms.Label();
            this.finAliasFreqUnitLabel = new System.Windows.Forms.Label();
            this.internalSamplingUnitLabel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gainErrorRegBTextBox = new System.Windows.Forms.TextBox();
            this.gainErrorRegATextBox = new System.Windows.Forms.TextBox();
            this.gainErrorRegLabel = new System.Windows.Forms.Label();
            this.phaseResponseChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.stepResponseTabPage = new System.Windows.Forms.TabPage();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.runModelButton = new System.Windows.Forms.Button();
            this.defaultSettingsButton = new System.Windows.Forms.Button();
            this.numberOfFramesTimeDomainComboBox = new System.Windows.Forms.ComboBox();
            this.numberOfFramesTimeDomainLabel = new System.Windows.Forms.Label();
            this.timeDomainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.timeDomainChartA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timeDomainChartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.numberOfFramesStepResponseComboBox = new System.Windows.Forms.ComboBox();
            this.numberOfFramesStepResponseLabel = new System.Windows.Forms.Label();
            this.stepResponseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.stepResponseChartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.stepResponseChartA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.histogramChartsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sameAxisHistogramCheckBox = new System.Windows.Forms.CheckBox();
            this.crcTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crcTitleLabel = new System.Windows.Forms.Label();
            this.crcInterfaceGroupBox = new System.Windows.Forms.GroupBox();
            this.crcSerialRadioButton = new System.Windows.Forms.RadioButton();
            this.crcParallelRadioButton = new System.Windows.Forms.RadioButton();
            this.timingDiagramTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.timingDiagramAChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timingDiagramNumberOfFramesLabel = new System.Windows.Forms.Label();
            this.numberOfFramesTimingDiagramComboBox = new System.Windows.Forms.ComboBox();
            this.timingDiagramBChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.openDetectTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectATableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectAChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.openDetectBTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectBChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.openDetectControlsATableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectControlsBTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectConfigAGroupBox = new System.Windows.Forms.GroupBox();
            this.openDetectResultAGroupBox = new System.Windows.Forms.GroupBox();
            this.openDetectConfigBGroupBox = new System.Windows.Forms.GroupBox();
            this.openDetectResultBGroupBox = new System.Windows.Forms.GroupBox();
            this.openDetectRegisterUnitALabel = new System.Windows.Forms.Label();
            this.openDetectVoltageWhenOpenUnitALabel = new System.Windows.Forms.Label();
            this.openDetectRegisterATextBox = new System.Windows.Forms.TextBox();
            this.openDetectVoltageWhenOpenATextBox = new System.Windows.Forms.TextBox();
            this.openDetectRegisterALabel = new System.Windows.Forms.Label();
            this.openDetectVoltageWhenOpenALabel = new System.Windows.Forms.Label();
            this.openDetectTimeToErrorUnitALabel = new System.Windows.Forms.Label();
            this.openDetectNumberOfConversionsATextBox = new System.Windows.Forms.TextBox();
            this.openDetectTimeToErrorATextBox = new System.Windows.Forms.TextBox();
            this.openDetectNumberOfConversionsALabel = new System.Windows.Forms.Label();
            this.openDetectTimeToErrorALabel = new System.Windows.Forms.Label();
            this.openDetectRegisterUnitBLabel = new System.Windows.Forms.Label();
            this.openDetectVoltageWhenOpenUnitBLabel = new System.Windows.Forms.Label();
            this.openDetectRegisterBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectVoltageWhenOpenBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectVoltageWhenOpenBLabel = new System.Windows.Forms.Label();
            this.openDetectTimeToErrorUnitBLabel = new System.Windows.Forms.Label();
            this.openDetectNumberOfConversionsBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectTimeToErrorBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectNumberOfConversionsBLabel = new System.Windows.Forms.Label();
            this.openDetectTimeToErrorBLabel = new System.Windows.Forms.Label();
            this.openDetectRegisterBLabel = new System.Windows.Forms.Label();
            this.openDetectZoomCheckBox = new System.Windows.Forms.CheckBox();
            this.warningProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.saveEvaluationModelStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadEvaluationModelStateFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRegisterMapDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRegisterMapStateToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.histogramATableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.histogramChartA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.histogramBTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.histogramChartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.loadRegisterMapDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputSignalSetupTabPage = new System.Windows.Forms.TabPage();
            this.inputSignalSetupTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.inputSignalAChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ainPlusDcLevelUnitLabel = new System.Windows.Forms.Label();
            this.ainCommonModeBTextBox = new System.Windows.Forms.TextBox();
            this.ainCommonModeATextBox = new System.Windows.Forms.TextBox();
            this.ainCommonModeLabel = new System.Windows.Forms.Label();
            this.inputSignalBChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.histogramSetupAGroupBox = new System.Windows.Forms.GroupBox();
            this.histogramDcInputATextBox = new System.Windows.Forms.TextBox();
            this.histogramDcInputALabel = new System.Windows.Forms.Label();
            this.histogramDcInputUnitALabel = new System.Windows.Forms.Label();
            this.histogramSetupBGroupBox = new System.Windows.Forms.GroupBox();
            this.histogramDcInputUnitBLabel = new System.Windows.Forms.Label();
            this.histogramDcInputBTextBox = new System.Windows.Forms.TextBox();
            this.histogramDcInputBLabel = new System.Windows.Forms.Label();
            this.crcReadingAdcGroupBox = new System.Windows.Forms.GroupBox();
            this.crcReadingAdcTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crcParallelSdoGroupBox = new System.Windows.Forms.GroupBox();
            this.crcParallelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crcParallelResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crcParallelCrcUnitLabel = new System.Windows.Forms.Label();
            this.crcParallelResultTextBox = new System.Windows.Forms.TextBox();
            this.crcParallelCrcLabel = new System.Windows.Forms.Label();
            this.crcParallelDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crcParallelSdo7TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo6TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo5TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo4TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo3TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo2TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdoUnitLabel = new System.Windows.Forms.Label();
            this.crcParallelSdo1TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo0TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdoLabel = new System.Windows.Forms.Label();
            this.crc1SdosGroupBox = new System.Windows.Forms.GroupBox();
            this.crc1SdosTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crc1SdosResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc1SdoResultUnitALabel = new System.Windows.Forms.Label();
            this.crc1SdoResultATextBox = new System.Windows.Forms.TextBox();
            this.crc1SdoResultALabel = new System.Windows.Forms.Label();
            this.crc1SdosDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crc1DoutA7TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA6TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA5TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA4TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA3TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA2TextBox = new System.Windows.Forms.TextBox();
            this.crc1SdosDataUnitLabelA = new System.Windows.Forms.Label();
            this.crc1DoutA1TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA0TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutALabel = new System.Windows.Forms.Label();
            this.crc2SdosGroupBox = new System.Windows.Forms.GroupBox();
            this.crc2SdosTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crc2SdosResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc2SdoResultUnitBLabel = new System.Windows.Forms.Label();
            this.crc2SdoResultBTextBox = new System.Windows.Forms.TextBox();
            this.crc2SdoResultBLabel = new System.Windows.Forms.Label();
            this.crc2SdoResultUnitALabel = new System.Windows.Forms.Label();
            this.crc2SdoResultATextBox = new System.Windows.Forms.TextBox();
            this.crc2SdoResultALabel = new System.Windows.Forms.Label();
            this.crc2SdosDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crc2DoutB3TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutB2TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutA3TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutA2TextBox = new System.Windows.Forms.TextBox();
            this.crc2SdosDataUnitLabelB = new System.Windows.Forms.Label();
            this.crc2DoutB1TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutB0TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutBLabel = new System.Windows.Forms.Label();
            this.crc2SdosDataUnitLabelA = new System.Windows.Forms.Label();
            this.crc2DoutA1TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutA0TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutALabel = new System.Windows.Forms.Label();
            this.crc4SdosGroupBox = new System.Windows.Forms.GroupBox();
            this.crc4SdosTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crc4SdosResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc4SdoResultUnitDLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultDTextBox = new System.Windows.Forms.TextBox();
            this.crc4SdoResultDLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultUnitCLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultCTextBox = new System.Windows.Forms.TextBox();
            this.crc4SdoResultCLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultUnitBLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultBTextBox = new System.Windows.Forms.TextBox();
            this.crc4SdoResultBLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultUnitALabel = new System.Windows.Forms.Label();
            this.crc4SdoResultATextBox = new System.Windows.Forms.TextBox();
            this.crc4SdoResultALabel = new System.Windows.Forms.Label();
            this.crc4SdosDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crc4SdosDataUnitLabelD = new System.Windows.Forms.Label();
            this.crc4DoutD1TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutD0TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutDLabel = new System.Windows.Forms.Label();
            this.crc4SdosDataUnitLabelC = new System.Windows.Forms.Label();
            this.crc4DoutC1TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutC0TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutCLabel = new System.Windows.Forms.Label();
            this.crc4SdosDataUnitLabelB = new System.Windows.Forms.Label();
            this.crc4DoutB1TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutB0TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutBLabel = new System.Windows.Forms.Label();
            this.crc4SdosDataUnitLabelA = new System.Windows.Forms.Label();
            this.crc4DoutA1TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutA0TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutALabel = new System.Windows.Forms.Label();
            this.crcNumberOfDoutLinesGroupBox = new System.Windows.Forms.GroupBox();
            this.crc4DoutRadioButton = new System.Windows.Forms.RadioButton();
            this.crc2DoutRadioButton = new System.Windows.Forms.RadioButton();
            this.crc1DoutRadioButton = new System.Windows.Forms.RadioButton();
            this.crcStatusAppendGroupBox = new System.Windows.Forms.GroupBox();
            this.crcStatusAppendOffRadioButton = new System.Windows.Forms.RadioButton();
            this.crcStatusAppendOnRadioButton = new System.Windows.Forms.RadioButton();
            this.crcInterfaceCheckGroupBox = new System.Windows.Forms.GroupBox();
            this.crcInterfaceCheckOffRadioButton = new System.Windows.Forms.RadioButton();
            this.crcInterfaceCheckOnRadioButton = new System.Windows.Forms.RadioButton();
            this.crc8SdosGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.crc8SdosResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc8SdoResultUnitsHLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultHTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultHLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsGLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultGTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultGLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsFLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultFTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultFLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsELabel = new System.Windows.Forms.Label();
            this.crc8SdoResultETextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultELabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsDLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultDTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultDLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsCLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultCTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultCLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsBLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultBTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultBLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitALabel = new System.Windows.Forms.Label();
            this.crc8SdoResultATextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultALabel = new System.Windows.Forms.Label();
            this.crc8SdosDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crc8DoutHLabel = new System.Windows.Forms.Label();
            this.crc8DoutGLabel = new System.Windows.Forms.Label();
            this.crc8DoutFLabel = new System.Windows.Forms.Label();
            this.crc8DoutELabel = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelH = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelG = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelF = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelE = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelD = new System.Windows.Forms.Label();
            this.crc8DoutHTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutDTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutDLabel = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelC = new System.Windows.Forms.Label();
            this.crc8DoutGTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutCTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutCLabel = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelB = new System.Windows.Forms.Label();
            this.crc8DoutFTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutBTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutBLabel = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelA = new System.Windows.Forms.Label();
            this.crc8DoutETextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutATextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutALabel = new System.Windows.Forms.Label();
            this.crc8DoutRadioButton = new System.Windows.Forms.RadioButton();
            this.adiLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSchematicsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crcRegisterDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crcRegisterDataTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crcRegisterDataResultsGroupBox = new System.Windows.Forms.GroupBox();
            this.crcRegisterDataResultUnitLabel = new System.Windows.Forms.Label();
            this.crcRegisterDataResultTextBox = new System.Windows.Forms.TextBox();
            this.crcRegisterDataCrcLabel = new System.Windows.Forms.Label();
            this.crcRegisterDataDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crcRegisterDataUnitLabel = new System.Windows.Forms.Label();
            this.crcRegisterDataTextBox = new System.Windows.Forms.TextBox();
            this.crcRegisterDataLabel = new System.Windows.Forms.Label();
            this.crcPartGroupBox = new System.Windows.Forms.GroupBox();
            this.crcAd7606C16RadioButton = new System.Windows.Forms.RadioButton();
            this.crcAd7606BRadioButton = new System.Windows.Forms.RadioButton();
            this.crcAd7606C18RadioButton = new System.Windows.Forms.RadioButton();
            this.bandwidthModeAComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bandwidthModeBComboBox = new System.Windows.Forms.ComboBox();
            this.ad7606C_18ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606C_16ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sameAxisStepResponseCheckBox = new System.Windows.Forms.CheckBox();
            this.menuStrip.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.evalModelTabPage.SuspendLayout();
            this.evalModelTLP.SuspendLayout();
            this.evalModelRightSideTLP.SuspendLayout();
            this.chartTabControl.SuspendLayout();
            this.inputSignalSetupTabPage.SuspendLayout();
            this.inputSignalSetupTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputSignalBChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputSignalAChart)).BeginInit();
            this.freqResponseTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.freqResponseChart)).BeginInit();
            this.phaseDelayTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phaseResponseChart)).BeginInit();
            this.timeDomainTabPage.SuspendLayout();
            this.timeDomainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeDomainChartB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeDomainChartA)).BeginInit();
            this.stepResponseTabPage.SuspendLayout();
            this.stepResponseTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepResponseChartB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepResponseChartA)).BeginInit();
            this.timingDiagramTabPage.SuspendLayout();
            this.timingDiagramTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timingDiagramBChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timingDiagramAChart)).BeginInit();
            this.histogramTabPage.SuspendLayout();
            this.histogramChartsTableLayoutPanel.SuspendLayout();
            this.histogramATableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.histogramChartA)).BeginInit();
            this.histogramSetupAGroupBox.SuspendLayout();
            this.histogramBTableLayoutPanel.SuspendLayout();
            this.histogramSetupBGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.histogramChartB)).BeginInit();
            this.openDetectTabPage.SuspendLayout();
            this.openDetectTableLayoutPanel.SuspendLayout();
            this.openDetectATableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openDetectAChart)).BeginInit();
            this.openDetectControlsATableLayoutPanel.SuspendLayout();
            this.openDetectConfigAGroupBox.SuspendLayout();
            this.openDetectResultAGroupBox.SuspendLayout();
            this.openDetectBTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openDetectBChart)).BeginInit();
            this.openDetectControlsBTableLayoutPanel.SuspendLayout();
            this.openDetectConfigBGroupBox.SuspendLayout();
            this.openDetectResultBGroupBox.SuspendLayout();
            this.crcTabPage.SuspendLayout();
            this.crcTableLayoutPanel.SuspendLayout();
            this.crcInterfaceGroupBox.SuspendLayout();
            this.crcReadingAdcGroupBox.SuspendLayout();
            this.crcReadingAdcTableLayoutPanel.SuspendLayout();
            this.crc8SdosGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.crc8SdosResultGroupBox.SuspendLayout();
            this.crc8SdosDataGroupBox.SuspendLayout();
            this.crcParallelSdoGroupBox.SuspendLayout();
            this.crcParallelTableLayoutPanel.SuspendLayout();
            this.crcParallelResultGroupBox.SuspendLayout();
            this.crcParallelDataGroupBox.SuspendLayout();
            this.crc1SdosGroupBox.SuspendLayout();
            this.crc1SdosTableLayoutPanel.SuspendLayout();
            this.crc1SdosResultGroupBox.SuspendLayout();
            this.crc1SdosDataGroupBox.SuspendLayout();
            this.crc2SdosGroupBox.SuspendLayout();
            this.crc2SdosTableLayoutPanel.SuspendLayout();
            this.crc2SdosResultGroupBox.SuspendLayout();
            this.crc2SdosDataGroupBox.SuspendLayout();
            this.crc4SdosGroupBox.SuspendLayout();
            this.crc4SdosTableLayoutPanel.SuspendLayout();
            this.crc4SdosResultGroupBox.SuspendLayout();
            this.crc4SdosDataGroupBox.SuspendLayout();
            this.crcNumberOfDoutLinesGroupBox.SuspendLayout();
            this.crcStatusAppendGroupBox.SuspendLayout();
            this.crcInterfaceCheckGroupBox.SuspendLayout();
            this.crcRegisterDataGroupBox.SuspendLayout();
            this.crcRegisterDataTableLayoutPanel.SuspendLayout();
            this.crcRegisterDataResultsGroupBox.SuspendLayout();
            this.crcRegisterDataDataGroupBox.SuspendLayout();
            this.crcPartGroupBox.SuspendLayout();
            this.schematicFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schematicAPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schematicBPictureBox)).BeginInit();
            this.evalModelLeftSidePanel.SuspendLayout();
            this.evalModelLeftSideTLP.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.configGroupBox.SuspendLayout();
            this.configTabControl.SuspendLayout();
            this.generalConfigTabPage.SuspendLayout();
            this.externalRCTabPage.SuspendLayout();
            this.originalSoftwareModeTabPage.SuspendLayout();
            this.resultsGroupBox.SuspendLayout();
            this.resultsTabControl.SuspendLayout();
            this.generalResultsTabPage.SuspendLayout();
            this.antiAliasingTabPage.SuspendLayout();
            this.originalSoftwareModeResultsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adiLogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.datasheetsToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1382, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveEvaluationModelStateToolStripMenuItem,
            this.loadEvaluationModelStateFromFileToolStripMenuItem,
            this.saveRegisterMapStateToolStripMenuItem,
            this.saveRegisterMapDataToolStripMenuItem,
            this.loadRegisterMapDataToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveEvaluationModelStateToolStripMenuItem
            // 
            this.saveEvaluationModelStateToolStripMenuItem.Name = "saveEvaluationModelStateToolStripMenuItem";
            this.saveEvaluationModelStateToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.saveEvaluationModelStateToolStripMenuItem.Text = "Save Evaluation Model State";
            this.saveEvaluationModelStateToolStripMenuItem.Click += new System.EventHandler(this.saveEvaluationModelStateToolStripMenuItem_Click);
            // 
            // loadEvaluationModelStateFromFileToolStripMenuItem
            // 
            this.loadEvaluationModelStateFromFileToolStripMenuItem.Name = "loadEvaluationModelStateFromFileToolStripMenuItem";
            this.loadEvaluationModelStateFromFileToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.loadEvaluationModelStateFromFileToolStripMenuItem.Text = "Load Evaluation Model State from File";
            this.loadEvaluationModelStateFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadEvaluationModelStateFromFileToolStripMenuItem_Click);
            // 
            // saveRegisterMapStateToolStripMenuItem
            // 
            this.saveRegisterMapStateToolStripMenuItem.Name = "saveRegisterMapStateToolStripMenuItem";
            this.saveRegisterMapStateToolStripMenuItem.Size = new System.Drawing.Size(293, 6);
            // 
            // saveRegisterMapDataToolStripMenuItem
            // 
            this.saveRegisterMapDataToolStripMenuItem.Name = "saveRegisterMapDataToolStripMenuItem";
            this.saveRegisterMapDataToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.saveRegisterMapDataToolStripMenuItem.Text = "Save Register Map Data";
            this.saveRegisterMapDataToolStripMenuItem.Click += new System.EventHandler(this.saveRegisterMapDataToolStripMenuItem_Click);
            // 
            // loadRegisterMapDataToolStripMenuItem
            // 
            this.loadRegisterMapDataToolStripMenuItem.Name = "loadRegisterMapDataToolStripMenuItem";
            this.loadRegisterMapDataToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
            this.loadRegisterMapDataToolStripMenuItem.Text = "Load Register Map Data";
            this.loadRegisterMapDataToolStripMenuItem.Click += new System.EventHandler(this.loadRegisterMapDataToolStripMenuItem_Click);
            // 
            // datasheetsToolStripMenuItem
            // 
            this.datasheetsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ad7606ToolStripMenuItem,
            this.ad7606BToolStripMenuItem,
            this.ad7606C_18ToolStripMenuItem,
            this.ad7606C_16ToolStripMenuItem,
            this.ad7608ToolStripMenuItem,
            this.ad7609ToolStripMenuItem});
            this.datasheetsToolStripMenuItem.Name = "datasheetsToolStripMenuItem";
            this.datasheetsToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.datasheetsToolStripMenuItem.Text = "Datasheets";
            // 
            // ad7606ToolStripMenuItem
            // 
            this.ad7606ToolStripMenuItem.Name = "ad7606ToolStripMenuItem";
            this.ad7606ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.ad7606ToolStripMenuItem.Text = "AD7606";
            this.ad7606ToolStripMenuItem.Click += new System.EventHandler(this.ad7606ToolStripMenuItem_Click);
            // 
            // ad7606BToolStripMenuItem
            // 
            this.ad7606BToolStripMenuItem.Name = "ad7606BToolStripMenuItem";
            this.ad7606BToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.ad7606BToolStripMenuItem.Text = "AD7606B";
            this.ad7606BToolStripMenuItem.Click += new System.EventHandler(this.ad7606BToolStripMenuItem_Click);
            // 
            // ad7606C_18ToolStripMenuItem
            // 
            this.ad7606C_18ToolStripMenuItem.Name = "ad7606C_18ToolStripMenuItem";
            this.ad7606C_18ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.ad7606C_18ToolStripMenuItem.Text = "AD7606C-18";
            this.ad7606C_18ToolStripMenuItem.Click += new System.EventHandler(this.ad7606C_18ToolStripMenuItem_Click);
            // 
            // ad7606C_16ToolStripMenuItem
            // 
            this.ad7606C_16ToolStripMenuItem.Name = "ad7606C_16ToolStripMenuItem";
            this.ad7606C_16ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.ad7606C_16ToolStripMenuItem.Text = "AD7606C-16";
            this.ad7606C_16ToolStripMenuItem.Click += new System.EventHandler(this.ad7606C_16ToolStripMenuItem_Click);
            // 
            // ad7608ToolStripMenuItem
            // 
            this.ad7608ToolStripMenuItem.Name = "ad7608ToolStripMenuItem";
            this.ad7608ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.ad7608ToolStripMenuItem.Text = "AD7608";
            this.ad7608ToolStripMenuItem.Click += new System.EventHandler(this.ad7608ToolStripMenuItem_Click);
            // 
            // ad7609ToolStripMenuItem
            // 
            this.ad7609ToolStripMenuItem.Name = "ad7609ToolStripMenuItem";
            this.ad7609ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.ad7609ToolStripMenuItem.Text = "AD7609";
            this.ad7609ToolStripMenuItem.Click += new System.EventHandler(this.ad7609ToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showSchematicsMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // showSchematicsMenuItem
            // 
            this.showSchematicsMenuItem.Checked = true;
            this.showSchematicsMenuItem.CheckOnClick = true;
            this.showSchematicsMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSchematicsMenuItem.Name = "showSchematicsMenuItem";
            this.showSchematicsMenuItem.Size = new System.Drawing.Size(165, 22);
            this.showSchematicsMenuItem.Text = "Show Schematics";
            this.showSchematicsMenuItem.CheckedChanged += new System.EventHandler(this.showSchematicsMenuItem_CheckedChanged);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.evalModelTabPage);
            this.mainTabControl.Controls.Add(this.registerMapTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 24);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(1382, 719);
            this.mainTabControl.TabIndex = 1;
            // 
            // evalModelTabPage
            // 
            this.evalModelTabPage.Controls.Add(this.evalModelTLP);
            this.evalModelTabPage.Location = new System.Drawing.Point(4, 22);
            this.evalModelTabPage.Name = "evalModelTabPage";
            this.evalModelTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.evalModelTabPage.Size = new System.Drawing.Size(1374, 693);
            this.evalModelTabPage.TabIndex = 0;
            this.evalModelTabPage.Text = "Evaluation Model";
            this.evalModelTabPage.UseVisualStyleBackColor = true;
            // 
            // evalModelTLP
            // 
            this.evalModelTLP.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.evalModelTLP.ColumnCount = 2;
            this.evalModelTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.evalModelTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelTLP.Controls.Add(this.evalModelRightSideTLP, 1, 0);
            this.evalModelTLP.Controls.Add(this.evalModelLeftSidePanel, 0, 0);
            this.evalModelTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evalModelTLP.Location = new System.Drawing.Point(3, 3);
            this.evalModelTLP.Name = "evalModelTLP";
            this.evalModelTLP.RowCount = 1;
            this.evalModelTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelTLP.Size = new System.Drawing.Size(1368, 687);
            this.evalModelTLP.TabIndex = 0;
            // 
            // evalModelRightSideTLP
            // 
            this.evalModelRightSideTLP.ColumnCount = 1;
            this.evalModelRightSideTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelRightSideTLP.Controls.Add(this.chartTabControl, 0, 0);
            this.evalModelRightSideTLP.Controls.Add(this.schematicFlowLayoutPanel, 0, 1);
            this.evalModelRightSideTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evalModelRightSideTLP.Location = new System.Drawing.Point(452, 1);
            this.evalModelRightSideTLP.Margin = new System.Windows.Forms.Padding(0);
            this.evalModelRightSideTLP.Name = "evalModelRightSideTLP";
            this.evalModelRightSideTLP.RowCount = 2;
            this.evalModelRightSideTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelRightSideTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.evalModelRightSideTLP.Size = new System.Drawing.Size(915, 685);
            this.evalModelRightSideTLP.TabIndex = 0;
            // 
            // chartTabControl
            // 
            this.chartTabControl.Controls.Add(this.inputSignalSetupTabPage);
            this.chartTabControl.Controls.Add(this.freqResponseTabPage);
            this.chartTabControl.Controls.Add(this.phaseDelayTabPage);
            this.chartTabControl.Controls.Add(this.timeDomainTabPage);
            this.chartTabControl.Controls.Add(this.stepResponseTabPage);
            this.chartTabControl.Controls.Add(this.timingDiagramTabPage);
            this.chartTabControl.Controls.Add(this.histogramTabPage);
            this.chartTabControl.Controls.Add(this.openDetectTabPage);
            this.chartTabControl.Controls.Add(this.crcTabPage);
            this.chartTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartTabControl.Location = new System.Drawing.Point(4, 4);
            this.chartTabControl.Margin = new System.Windows.Forms.Padding(4);
            this.chartTabControl.Name = "chartTabControl";
            this.chartTabControl.SelectedIndex = 0;
            this.chartTabControl.Size = new System.Drawing.Size(907, 400);
            this.chartTabControl.TabIndex = 0;
            // 
            // inputSignalSetupTabPage
            // 
            this.inputSignalSetupTabPage.Controls.Add(this.inputSignalSetupTableLayoutPanel);
            this.inputSignalSetupTabPage.Location = new System.Drawing.Point(4, 24);
            this.inputSignalSetupTabPage.Name = "inputSignalSetupTabPage";
            this.inputSignalSetupTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.inputSignalSetupTabPage.Size = new System.Drawing.Size(899, 372);
            this.inputSignalSetupTabPage.TabIndex = 8;
            this.inputSignalSetupTabPage.Text = "Input Signal";
            this.inputSignalSetupTabPage.UseVisualStyleBackColor = true;
            // 
            // inputSignalSetupTableLayoutPanel
            // 
            this.inputSignalSetupTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.inputSignalSetupTableLayoutPanel.ColumnCount = 2;
            this.inputSignalSetupTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inputSignalSetupTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inputSignalSetupTableLayoutPanel.Controls.Add(this.inputSignalBChart, 1, 0);
            this.inputSignalSetupTableLayoutPanel.Controls.Add(this.inputSignalAChart, 0, 0);
            this.inputSignalSetupTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputSignalSetupTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.inputSignalSetupTableLayoutPanel.Name = "inputSignalSetupTableLayoutPanel";
            this.inputSignalSetupTableLayoutPanel.RowCount = 1;
            this.inputSignalSetupTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inputSignalSetupTableLayoutPanel.Size = new System.Drawing.Size(893, 366);
            this.inputSignalSetupTableLayoutPanel.TabIndex = 0;
            // 
            // inputSignalBChart
            // 
            chartArea11.AxisY.Title = "Voltage [V]";
            chartArea11.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea11.Name = "ChartArea";
            this.inputSignalBChart.ChartAreas.Add(chartArea11);
            this.inputSignalBChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputSignalBChart.Location = new System.Drawing.Point(450, 4);
            this.inputSignalBChart.Name = "inputSignalBChart";
            series40.BorderWidth = 2;
            series40.ChartArea = "ChartArea";
            series40.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series40.Color = System.Drawing.Color.Magenta;
            series40.Name = "Vx± Diff.";
            series41.BorderWidth = 2;
            series41.ChartArea = "ChartArea";
            series41.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series41.Color = System.Drawing.Color.Blue;
            series41.Name = "Vx+";
            series41.YValuesPerPoint = 2;
            series42.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            series42.BorderWidth = 2;
            series42.ChartArea = "ChartArea";
            series42.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series42.Color = System.Drawing.Color.Blue;
            series42.Name = "Vx-";
            series43.BorderWidth = 2;
            series43.ChartArea = "ChartArea";
            series43.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series43.Color = System.Drawing.Color.Red;
            series43.Name = "Lower Diff. Limit";
            series44.BorderWidth = 2;
            series44.ChartArea = "ChartArea";
            series44.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series44.Color = System.Drawing.Color.Red;
            series44.Name = "Upper Diff. Limit";
            this.inputSignalBChart.Series.Add(series40);
            this.inputSignalBChart.Series.Add(series41);
            this.inputSignalBChart.Series.Add(series42);
            this.inputSignalBChart.Series.Add(series43);
            this.inputSignalBChart.Series.Add(series44);
            this.inputSignalBChart.Size = new System.Drawing.Size(439, 358);
            this.inputSignalBChart.TabIndex = 3;
            this.inputSignalBChart.Text = "chart2";
            title9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            title9.Name = "Title1";
            title9.Text = "Config B Input Signal";
            this.inputSignalBChart.Titles.Add(title9);
            // 
            // inputSignalAChart
            // 
            chartArea1.AxisY.Title = "Voltage [V]";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea1.Name = "ChartArea";
            this.inputSignalAChart.ChartAreas.Add(chartArea1);
            this.inputSignalAChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputSignalAChart.Location = new System.Drawing.Point(4, 4);
            this.inputSignalAChart.Name = "inputSignalAChart";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
