using Ad760x.Afm.UI.InputSignalVisualisation;
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, CommonInterfaces.IAfmView
    {
        // Service constructs
        private InputSignalVisualisationCalculator inputSignalVisualisationCalculator;
        
        // Prior to user inputs
        private DataTransferObjects.UserInputs input;
        private DataTransferObjects.UserInputs defaultInput;
        private DataTransferObjects.ModelOutputs output;

        private TabPage softwareModeTabPageCopy;
        private TabPage softwareModeResultsTabPageCopy;

        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem datasheetsToolStripMenuItem;
        private ToolStripMenuItem ad7606ToolStripMenuItem;
        private ToolStripMenuItem ad7606BToolStripMenuItem;
        private ToolStripMenuItem ad7608ToolStripMenuItem;
        private ToolStripMenuItem ad7609ToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private TabControl mainTabControl;
        private TabPage evalModelTabPage;
        private TabPage registerMapTabPage;
        private TableLayoutPanel evalModelTLP;
        private TableLayoutPanel evalModelRightSideTLP;
        private Panel evalModelLeftSidePanel;
        private TabControl chartTabControl;
        private TabPage freqResponseTabPage;
        private Chart freqResponseChart;
        private TabPage phaseDelayTabPage;
        private TableLayoutPanel evalModelLeftSideTLP;
        private GroupBox configGroupBox;
        private GroupBox resultsGroupBox;
        private TabControl configTabControl;
        private TabPage generalConfigTabPage;
        private TabPage externalRCTabPage;
        private TabControl resultsTabControl;
        private TabPage generalResultsTabPage;
        private TabPage antiAliasingTabPage;
        private TabPage originalSoftwareModeTabPage;
        private Label configBLabel;
        private Label configALabel;
        private ComboBox partAComboBox;
        private ComboBox partBComboBox;
        private Label partLabel;
        private TabPage timeDomainTabPage;
        private TabPage timingDiagramTabPage;
        private TabPage openDetectTabPage;
        private TabPage histogramTabPage;
        private TabPage crcTabPage;
        private Label inputSignalAcLevelLabel;
        private TextBox inputSignalAcLevelBTextBox;
        private TextBox inputSignalAcLevelATextBox;
        private TextBox samplingFreqBTextBox;
        private TextBox samplingFreqATextBox;
        private Label samplingFreqLabel;
        private ComboBox inputRangeBComboBox;
        private Label inputRangeLabel;
        private ComboBox inputRangeAComboBox;
        private TextBox oversamplingEfficiencyBTextBox;
        private TextBox oversamplingEfficiencyATextBox;
        private Label aaRejectionLabel;
        private Label oversamplingEfficiencyLabel;
        private TextBox aaRejectionATextBox;
        private TextBox aaRejectionBTextBox;
        private TextBox finAliasFreqBTextBox;
        private TextBox finAliasFreqATextBox;
        private Label internalSamplingLabel;
        private Label finAliasFreqLabel;
        private TextBox internalSamplingATextBox;
        private TextBox internalSamplingBTextBox;
        private TextBox settlingTimeBTextBox;
        private TextBox settlingTimeATextBox;
        private Label bandwidthLabel;
        private Label settlingTimeLabel;
        private TextBox bandwidthATextBox;
        private TextBox bandwidthBTextBox;
        private TextBox gainErrorResultBTextBox;
        private TextBox gainErrorResultATextBox;
        private Label iddLabel;
        private Label gainErrorResultLabel;
        private TextBox iddATextBox;
        private TextBox iddBTextBox;
        private TextBox phaseDelayBTextBox;
        private TextBox phaseDelayATextBox;
        private Label conversionTimeLabel;
        private Label phaseDelayLabel;
        private TextBox conversionTimeATextBox;
        private TextBox conversionTimeBTextBox;
        private TextBox snrBTextBox;
        private TextBox snrATextBox;
        private Label resolutionLabel;
        private Label snrLabel;
        private TextBox resolutionATextBox;
        private TextBox resolutionBTextBox;
        private FlowLayoutPanel schematicFlowLayoutPanel;
        private PictureBox schematicAPictureBox;
        private PictureBox schematicBPictureBox;
        private Label oversamplingRatioLabel;
        private ComboBox oversamplingRatioAComboBox;
        private ComboBox oversamplingRatioBComboBox;
        private TextBox inputFreqBTextBox;
        private TextBox inputFreqATextBox;
        private Label inputFreqLabel;
        private Label modeLabel;
        private ComboBox modeAComboBox;
        private ComboBox modeBComboBox;
        private Label capacitorC2Label;
        private TextBox resistorR2BTextBox;
        private TextBox resistorR2ATextBox;
        private Label resistorR2Label;
        private Label pulldownResistorLabel;
        private Label rcFilterOrderLabel;
        private ComboBox rcFilterOrderAComboBox;
        private ComboBox rcFilterOrderBComboBox;
        private TextBox capacitorC1BTextBox;
        private TextBox capacitorC1ATextBox;
        private Label capacitorC1Label;
        private TextBox resistorR1BTextBox;
        private TextBox resistorR1ATextBox;
        private Label resistorR1Label;
        private Label externalClockLabel;
        private Label autostandbyModeLabel;
        private Label gainErrorCalLabel;
        private Label phaseDelayValueLabel;
        private TextBox osPaddingBTextBox;
        private TextBox osPaddingATextBox;
        private Label osPaddingLabel;
        private TextBox offsetErrorValueBTextBox;
        private TextBox offsetErrorValueATextBox;
        private Label offsetErrorValueLabel;
        private TextBox pulldownResistorBTextBox;
        private TextBox pulldownResistorATextBox;
        private TextBox capacitorC2BTextBox;
        private TextBox capacitorC2ATextBox;
        private CheckBox externalClockCheckBox;
        private CheckBox offsetErrorValueCheckBox;
        private CheckBox phaseDelayValueCheckBox;
        private ComboBox autostandbyModeAComboBox;
        private ComboBox autostandbyModeBComboBox;
        private TextBox externalClockBTextBox;
        private TextBox externalClockATextBox;
        private TextBox phaseDelayValueBTextBox;
        private TextBox phaseDelayValueATextBox;
        private ComboBox gainErrorCalAComboBox;
        private ComboBox gainErrorCalBComboBox;
        private TabPage originalSoftwareModeResultsTabPage;
        private TextBox offsetErrorRegBTextBox;
        private TextBox offsetErrorRegATextBox;
        private Label phaseDelayRegLabel;
        private Label offsetErrorRegLabel;
        private TextBox phaseDelayRegATextBox;
        private TextBox phaseDelayRegBTextBox;
        private Label inputFreqUnitLabel;
        private Label samplingFreqUnitLabel;
        private Label inputSignalLevelUnitLabel;
        private Label inputRangeUnitLabel;
        private Label capacitorC2UnitLabel;
        private Label resistorR2UnitLabel;
        private Label capacitorC1UnitLabel;
        private Label resistorR1UnitLabel;
        private Label pulldownResistorUnitLabel;
        private Label externalClockUnitLabel;
        private Label osPaddingUnitLabel;
        private Label offsetErrorValueUnitLabel;
        private Label phaseDelayValueUnitLabel;
        private Label settlingTimeUnitLabel;
        private Label bandwidthUnitLabel;
        private Label gainErrorResultUnitLabel;
        private Label iddUnitLabel;
        private Label phaseDelayUnitLabel;
        private Label conversionTimeUnitLabel;
        private Label snrUnitLabel;
        private Label resolutionUnitLabel;
        private Label oversamplingEfficiencyUnitLabel;
        private Label aaRejectionUnitLabel;
        private Label finAliasFreqUnitLabel;
        private Label internalSamplingUnitLabel;
        private ErrorProvider errorProvider;
        private TextBox gainErrorRegBTextBox;
        private TextBox gainErrorRegATextBox;
        private Label gainErrorRegLabel;
        private Chart phaseResponseChart;
        private TabPage stepResponseTabPage;
        private TableLayoutPanel buttonTableLayoutPanel;
        private Button runModelButton;
        private Button defaultSettingsButton;
        private ComboBox numberOfFramesTimeDomainComboBox;
        private Label numberOfFramesTimeDomainLabel;
        private TableLayoutPanel timeDomainTableLayoutPanel;
        private Chart timeDomainChartA;
        private Chart timeDomainChartB;
        private ComboBox numberOfFramesStepResponseComboBox;
        private Label numberOfFramesStepResponseLabel;
        private TableLayoutPanel stepResponseTableLayoutPanel;
        private Chart stepResponseChartB;
        private Chart stepResponseChartA;
        private TableLayoutPanel histogramChartsTableLayoutPanel;
        private CheckBox sameAxisHistogramCheckBox;
        private TableLayoutPanel crcTableLayoutPanel;
        private Label crcTitleLabel;
        private GroupBox crcInterfaceGroupBox;
        private RadioButton crcSerialRadioButton;
        private RadioButton crcParallelRadioButton;
        private TableLayoutPanel timingDiagramTableLayoutPanel;
        private Chart timingDiagramAChart;
        private Label timingDiagramNumberOfFramesLabel;
        private ComboBox numberOfFramesTimingDiagramComboBox;
        private Chart timingDiagramBChart;
        private TableLayoutPanel openDetectTableLayoutPanel;
        private TableLayoutPanel openDetectATableLayoutPanel;
        private Chart openDetectAChart;
        private TableLayoutPanel openDetectBTableLayoutPanel;
        private Chart openDetectBChart;
        private TableLayoutPanel openDetectControlsATableLayoutPanel;
        private TableLayoutPanel openDetectControlsBTableLayoutPanel;
        private GroupBox openDetectConfigAGroupBox;
        private GroupBox openDetectResultAGroupBox;
        private GroupBox openDetectConfigBGroupBox;
        private GroupBox openDetectResultBGroupBox;
        private Label openDetectRegisterUnitALabel;
        private Label openDetectVoltageWhenOpenUnitALabel;
        private TextBox openDetectRegisterATextBox;
        private TextBox openDetectVoltageWhenOpenATextBox;
        private Label openDetectRegisterALabel;
        private Label openDetectVoltageWhenOpenALabel;
        private Label openDetectTimeToErrorUnitALabel;
        private TextBox openDetectNumberOfConversionsATextBox;
        private TextBox openDetectTimeToErrorATextBox;
        private Label openDetectNumberOfConversionsALabel;
        private Label openDetectTimeToErrorALabel;
        private Label openDetectRegisterUnitBLabel;
        private Label openDetectVoltageWhenOpenUnitBLabel;
        private TextBox openDetectRegisterBTextBox;
        private TextBox openDetectVoltageWhenOpenBTextBox;
        private Label openDetectVoltageWhenOpenBLabel;
        private Label openDetectTimeToErrorUnitBLabel;
        private TextBox openDetectNumberOfConversionsBTextBox;
        private TextBox openDetectTimeToErrorBTextBox;
        private Label openDetectNumberOfConversionsBLabel;
        private Label openDetectTimeToErrorBLabel;
        private Label openDetectRegisterBLabel;
        private CheckBox openDetectZoomCheckBox;
        private ErrorProvider warningProvider;
        private ToolStripMenuItem saveEvaluationModelStateToolStripMenuItem;
        private ToolStripMenuItem loadEvaluationModelStateFromFileToolStripMenuItem;
        private ToolStripMenuItem saveRegisterMapDataToolStripMenuItem;
        private ToolStripSeparator saveRegisterMapStateToolStripMenuItem;
        private TableLayoutPanel histogramATableLayoutPanel;
        private Chart histogramChartA;
        private TableLayoutPanel histogramBTableLayoutPanel;
        private Chart histogramChartB;
        private ToolStripMenuItem loadRegisterMapDataToolStripMenuItem;
        private TabPage inputSignalSetupTabPage;
        private TableLayoutPanel inputSignalSetupTableLayoutPanel;
        private Chart inputSignalAChart;
        private Label ainPlusDcLevelUnitLabel;
        private TextBox ainCommonModeBTextBox;
        private TextBox ainCommonModeATextBox;
        private Label ainCommonModeLabel;
        private Chart inputSignalBChart;
        private GroupBox histogramSetupAGroupBox;
        private TextBox histogramDcInputATextBox;
        private Label histogramDcInputALabel;
        private Label histogramDcInputUnitALabel;
        private GroupBox histogramSetupBGroupBox;
        private Label histogramDcInputUnitBLabel;
        private TextBox histogramDcInputBTextBox;
        private Label histogramDcInputBLabel;
        private ToolTip toolTip;
        private GroupBox crcReadingAdcGroupBox;
        private TableLayoutPanel crcReadingAdcTableLayoutPanel;
        private GroupBox crcParallelSdoGroupBox;
        private TableLayoutPanel crcParallelTableLayoutPanel;
        private GroupBox crcParallelResultGroupBox;
        private Label crcParallelCrcUnitLabel;
        private TextBox crcParallelResultTextBox;
        private Label crcParallelCrcLabel;
        private GroupBox crcParallelDataGroupBox;
        private TextBox crcParallelSdo7TextBox;
        private TextBox crcParallelSdo6TextBox;
        private TextBox crcParallelSdo5TextBox;
        private TextBox crcParallelSdo4TextBox;
        private TextBox crcParallelSdo3TextBox;
        private TextBox crcParallelSdo2TextBox;
        private Label crcParallelSdoUnitLabel;
        private TextBox crcParallelSdo1TextBox;
        private TextBox crcParallelSdo0TextBox;
        private Label crcParallelSdoLabel;
        private GroupBox crc1SdosGroupBox;
        private TableLayoutPanel crc1SdosTableLayoutPanel;
        private GroupBox crc1SdosResultGroupBox;
        private Label crc1SdoResultUnitALabel;
        private TextBox crc1SdoResultATextBox;
        private Label crc1SdoResultALabel;
        private GroupBox crc1SdosDataGroupBox;
        private TextBox crc1DoutA7TextBox;
        private TextBox crc1DoutA6TextBox;
        private TextBox crc1DoutA5TextBox;
        private TextBox crc1DoutA4TextBox;
        private TextBox crc1DoutA3TextBox;
        private TextBox crc1DoutA2TextBox;
        private Label crc1SdosDataUnitLabelA;
        private TextBox crc1DoutA1TextBox;
        private TextBox crc1DoutA0TextBox;
        private Label crc1DoutALabel;
        private GroupBox crc2SdosGroupBox;
        private TableLayoutPanel crc2SdosTableLayoutPanel;
        private GroupBox crc2SdosResultGroupBox;
        private Label crc2SdoResultUnitBLabel;
        private TextBox crc2SdoResultBTextBox;
        private Label crc2SdoResultBLabel;
        private Label crc2SdoResultUnitALabel;
        private TextBox crc2SdoResultATextBox;
        private Label crc2SdoResultALabel;
        private GroupBox crc2SdosDataGroupBox;
        private TextBox crc2DoutB3TextBox;
        private TextBox crc2DoutB2TextBox;
        private TextBox crc2DoutA3TextBox;
        private TextBox crc2DoutA2TextBox;
        private Label crc2SdosDataUnitLabelB;
        private TextBox crc2DoutB1TextBox;
        private TextBox crc2DoutB0TextBox;
        private Label crc2DoutBLabel;
        private Label crc2SdosDataUnitLabelA;
        private TextBox crc2DoutA1TextBox;
        private TextBox crc2DoutA0TextBox;
        private Label crc2DoutALabel;
        private GroupBox crc4SdosGroupBox;
        private TableLayoutPanel crc4SdosTableLayoutPanel;
        private GroupBox crc4SdosResultGroupBox;
        private Label crc4SdoResultUnitDLabel;
        private TextBox crc4SdoResultDTextBox;
        private Label crc4SdoResultDLabel;
        private Label crc4SdoResultUnitCLabel;
        private TextBox crc4SdoResultCTextBox;
        private Label crc4SdoResultCLabel;
        private Label crc4SdoResultUnitBLabel;
        private TextBox crc4SdoResultBTextBox;
        private Label crc4SdoResultBLabel;
        private Label crc4SdoResultUnitALabel;
        private TextBox crc4SdoResultATextBox;
        private Label crc4SdoResultALabel;
        private GroupBox crc4SdosDataGroupBox;
        private Label crc4SdosDataUnitLabelD;
        private TextBox crc4DoutD1TextBox;
        private TextBox crc4DoutD0TextBox;
        private Label crc4DoutDLabel;
        private Label crc4SdosDataUnitLabelC;
        private TextBox crc4DoutC1TextBox;
        private TextBox crc4DoutC0TextBox;
        private Label crc4DoutCLabel;
        private Label crc4SdosDataUnitLabelB;
        private TextBox crc4DoutB1TextBox;
        private TextBox crc4DoutB0TextBox;
        private Label crc4DoutBLabel;
        private Label crc4SdosDataUnitLabelA;
        private TextBox crc4DoutA1TextBox;
        private TextBox crc4DoutA0TextBox;
        private Label crc4DoutALabel;
        private GroupBox crcNumberOfDoutLinesGroupBox;
        private RadioButton crc4DoutRadioButton;
        private RadioButton crc2DoutRadioButton;
        private RadioButton crc1DoutRadioButton;
        private GroupBox crcStatusAppendGroupBox;
        private RadioButton crcStatusAppendOffRadioButton;
        private RadioButton crcStatusAppendOnRadioButton;
        private GroupBox crcInterfaceCheckGroupBox;
        private RadioButton crcInterfaceCheckOffRadioButton;
        private RadioButton crcInterfaceCheckOnRadioButton;
        private GroupBox crc8SdosGroupBox;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox crc8SdosResultGroupBox;
        private Label crc8SdoResultUnitsHLabel;
        private TextBox crc8SdoResultHTextBox;
        private Label crc8SdoResultHLabel;
        private Label crc8SdoResultUnitsGLabel;
        private TextBox crc8SdoResultGTextBox;
        private Label crc8SdoResultGLabel;
        private Label crc8SdoResultUnitsFLabel;
        private TextBox crc8SdoResultFTextBox;
        private Label crc8SdoResultFLabel;
        private Label crc8SdoResultUnitsELabel;
        private TextBox crc8SdoResultETextBox;
        private Label crc8SdoResultELabel;
        private Label crc8SdoResultUnitsDLabel;
        private TextBox crc8SdoResultDTextBox;
        private Label crc8SdoResultDLabel;
        private Label crc8SdoResultUnitsCLabel;
        private TextBox crc8SdoResultCTextBox;
        private Label crc8SdoResultCLabel;
        private Label crc8SdoResultUnitsBLabel;
        private TextBox crc8SdoResultBTextBox;
        private Label crc8SdoResultBLabel;
        private Label crc8SdoResultUnitALabel;
        private TextBox crc8SdoResultATextBox;
        private Label crc8SdoResultALabel;
        private GroupBox crc8SdosDataGroupBox;
        private Label crc8DoutHLabel;
        private Label crc8DoutGLabel;
        private Label crc8DoutFLabel;
        private Label crc8DoutELabel;
        private Label crc8SdosDataUnitLabelH;
        private Label crc8SdosDataUnitLabelG;
        private Label crc8SdosDataUnitLabelF;
        private Label crc8SdosDataUnitLabelE;
        private Label crc8SdosDataUnitLabelD;
        private TextBox crc8DoutHTextBox;
        private TextBox crc8DoutDTextBox;
        private Label crc8DoutDLabel;
        private Label crc8SdosDataUnitLabelC;
        private TextBox crc8DoutGTextBox;
        private TextBox crc8DoutCTextBox;
        private Label crc8DoutCLabel;
        private Label crc8SdosDataUnitLabelB;
        private TextBox crc8DoutFTextBox;
        private TextBox crc8DoutBTextBox;
        private Label crc8DoutBLabel;
        private Label crc8SdosDataUnitLabelA;
        private TextBox crc8DoutETextBox;
        private TextBox crc8DoutATextBox;
        private Label crc8DoutALabel;
        private RadioButton crc8DoutRadioButton;
        private PictureBox adiLogoPictureBox;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem showSchematicsMenuItem;
        private GroupBox crcRegisterDataGroupBox;
        private TableLayoutPanel crcRegisterDataTableLayoutPanel;
        private GroupBox crcRegisterDataResultsGroupBox;
        private Label crcRegisterDataResultUnitLabel;
        private TextBox crcRegisterDataResultTextBox;
        private Label crcRegisterDataCrcLabel;
        private GroupBox crcRegisterDataDataGroupBox;
        private Label crcRegisterDataUnitLabel;
        private TextBox crcRegisterDataTextBox;
        private Label crcRegisterDataLabel;
        private GroupBox crcPartGroupBox;
        private RadioButton crcAd7606C16RadioButton;
        private RadioButton crcAd7606BRadioButton;
        private RadioButton crcAd7606C18RadioButton;
        private ComboBox bandwidthModeAComboBox;
        private Label label1;
        private ComboBox bandwidthModeBComboBox;
        private ToolStripMenuItem ad7606C_18ToolStripMenuItem;
        private ToolStripMenuItem ad7606C_16ToolStripMenuItem;
        private CheckBox sameAxisStepResponseCheckBox;


        /// <summary>
        /// Default constructor loading default UI definition and restoring window state.
        /// </summary>
        public AfmView()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the designer fields are null until it has
            // run. Everything else in this constructor depends on that too.
            this.InitializeChart();

            this.inputSignalVisualisationCalculator = new InputSignalVisualisationCalculator();



            // Created here so input, defaultInput and output are never null. This lets
            // GetUserInputs read output before any run has happened.
            this.input = new DataTransferObjects.UserInputs();
            this.defaultInput = new DataTransferObjects.UserInputs();
            this.output = new DataTransferObjects.ModelOutputs();

            this.softwareModeTabPageCopy = new TabPage();
            // The field now refers to the same page object as originalSoftwareModeTabPage, so a
            // change made through either name shows through both.
            this.softwareModeTabPageCopy = this.originalSoftwareModeTabPage;

            this.softwareModeResultsTabPageCopy = new TabPage();
            // As above, this field and originalSoftwareModeResultsTabPage refer to one and the
            // same page.
            this.softwareModeResultsTabPageCopy = this.originalSoftwareModeResultsTabPage;

            // Open-detect groups start hidden, and the config groups are also disabled. They stay
            // inert if something shows them without re-enabling them.
            this.openDetectConfigAGroupBox.Enabled = false;
            this.openDetectConfigBGroupBox.Enabled = false;
            this.openDetectConfigAGroupBox.Visible = false;
            this.openDetectResultAGroupBox.Visible = false;
            this.openDetectConfigBGroupBox.Visible = false;
            this.openDetectResultBGroupBox.Visible = false;

            // Hide most of the CRC interface
            this.crcNumberOfDoutLinesGroupBox.Visible = false;
            this.crcStatusAppendGroupBox.Visible = false;
            this.crcInterfaceCheckGroupBox.Visible = false;
            this.crcReadingAdcGroupBox.Visible = false;
            this.crcReadingAdcGroupBox.Enabled = false;
            this.crcParallelDataGroupBox.Visible = false;
            this.crcParallelDataGroupBox.Enabled = false;
            this.crcParallelResultGroupBox.Visible = false;
            this.crcParallelResultGroupBox.Enabled = false;
            // The per-line data groups are visible but disabled, so they show values without
            // taking edits. Their result groups below are hidden and disabled.
            this.crc1SdosDataGroupBox.Show();
            this.crc2SdosDataGroupBox.Show();
            this.crc4SdosDataGroupBox.Show();
            this.crc8SdosDataGroupBox.Show();
            this.crc1SdosDataGroupBox.Enabled = false;
            this.crc2SdosDataGroupBox.Enabled = false;
            this.crc4SdosDataGroupBox.Enabled = false;
            this.crc8SdosDataGroupBox.Enabled = false;
            this.crc1SdosResultGroupBox.Hide();
            this.crc2SdosResultGroupBox.Hide();
            this.crc4SdosResultGroupBox.Hide();
            this.crc8SdosResultGroupBox.Hide();
            this.crc1SdosResultGroupBox.Enabled = false;
            this.crc2SdosResultGroupBox.Enabled = false;
            this.crc4SdosResultGroupBox.Enabled = false;
            this.crc8SdosResultGroupBox.Enabled = false;
            // The register-data section follows the same pattern: it is shown but not editable,
            // with its results hidden.
            this.crcRegisterDataGroupBox.Show();
            this.crcRegisterDataGroupBox.Enabled = false;
            this.crcRegisterDataDataGroupBox.Enabled = false;
            this.crcRegisterDataResultsGroupBox.Hide();
            this.crcRegisterDataResultsGroupBox.Enabled = false;
        }

        public string FileNameInput { get; set; }

        public string FileNameOutput { get; set; }

        public void MarkInputAsInvalid(string parameterName)
        {
            // The message box is modal and blocks until OK is pressed. parameterName is inserted
            // into the text as given.
            MessageBox.Show(parameterName + " is invalid, please adjust.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void RunButtonPressed(int numberOfXAxisPoints)
        {
            // A new object on every run, so nothing from a previous run or from SetUserInputs
            // carries into this one.
            this.input = new DataTransferObjects.UserInputs();

            // The pulldown boxes are enabled or disabled from the current R2 text on every run,
            // before the inputs are read.
            this.EffectiveResistanceSwitchChangedState();

            this.ReadInputs();
        }

        public void SetUserInputs(DataTransferObjects.UserInputs a_input)
        {
            // Whatever is set here is replaced on the next RunButtonPressed, which assigns a new
            // UserInputs before reading.
            this.input = a_input;
        }

        public void GetUserInputs(out DataTransferObjects.UserInputs a_input)
        {
            // The out value is always a new object. Only the two X-axis fields are set below, and
            // the rest keep what the UserInputs constructor gives them.
            a_input = new DataTransferObjects.UserInputs();

            // Fixed frequency step, and both axis limits scale linearly with it.
            double outputFreqResolution = 0.1;

            // Both X-axis ends scale with 0.1 × the point count. For 1000 points that product is
            // 100, so the axis runs from 2 (2 %) to 102 (102 %), leaving a margin at each end.
            a_input.XAxisStart = (outputFreqResolution * Convert.ToDouble(this.output.NumberOfXAxisPointsP1S8DS8)) * 0.02;
            a_input.XAxisEnd = outputFreqResolution * Convert.ToDouble(this.output.NumberOfXAxisPointsP1S8DS8) * 1.02;
        }

        /// <summary>
        /// Fills the A-side data-line count in output from values already held in input, not from
        /// the controls. RunButtonPressed calls this right after replacing input with a newly
        /// constructed UserInputs.
        /// </summary>
        private void ReadInputs()
        {
            this.input.ClockCh1Switched = 3.3; //CE
            this.input.ClockCh2Switched = 1.8; //VDRIVE

            this.input.ClockCh1Switched = 1.8; // CE
            this.input.ClockCh2Switched = 3.3; // VDRIVE

            // Configuration B is set to SPI here whatever it held before. Only configuration A's
            // data-line count is worked out below.
            this.input.DigitalHostInterfaceSelectionB = 1; // SPI

            //Digital modes
            if ((this.input.DigitalHostInterfaceSelectionA == 0) && (this.input.P1S8DS8A == 1)) // Parallel
            {
                this.output.DigitalModeMaxDataLinesA = 16; // All 16 data lines used
            }
            else if ((this.input.DigitalHostInterfaceSelectionA == 0) && (this.input.P1S8DS8A != 1)) // Parallel
            {
                this.output.DigitalModeMaxDataLinesA = 2; // 2 x 8 = 16 clocks read interface
            }
            else
            {
                // Serial
                double numberOfQSPILines = 0.0;
                // Formats 0, 3 and 4 give one line, and formats 1 and 5 give two. Every other
                // value, including 2 and any out-of-range code, falls to the default of four.
                switch (this.input.DoutFormatA)
                {
                    case 0:
                    case 3:
                    case 4:
                        numberOfQSPILines = 1.0;
                        break;
                    case 1:
                    case 5:
                        numberOfQSPILines = 2.0;
                        break;
                    default:
                        numberOfQSPILines = 4.0;
                        break;
                }

                // Each serial data line adds 2 to a fixed 6. One line gives 8, two give 10 and
                // four give 14. The count is stored as a double.
                this.output.DigitalModeMaxDataLinesA = (numberOfQSPILines * 2.0) + 6.0;
            }
        }

        private void ReadOutputs()
        {
        }

        private void EffectiveResistanceSwitchChangedState()
        {
            // This is an exact, case-sensitive match, so only the text "Disabled" turns the
            // pulldown box off. Any other text, including an empty box, turns it on, and A and B
            // are handled independently.
            if (this.resistorR2ATextBox.Text == @"Disabled")
            {
                this.pulldownResistorATextBox.Enabled = false;
            }
            else
            {
                this.pulldownResistorATextBox.Enabled = true;
            }

            if (this.resistorR2BTextBox.Text == @"Disabled")
            {
                this.pulldownResistorBTextBox.Enabled = false;
            }
            else
            {
                this.pulldownResistorBTextBox.Enabled = true;
            }
        }
    }
}
