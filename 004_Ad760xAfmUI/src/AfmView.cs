/*
 * Defines the WinForms window behind IAfmView for an evaluation model that shows two
 * configurations, A and B, side by side. The constructor stores a shared UserInputs object and a
 * visualisation calculator, then runs a fixed chain of setup calls while suppressEvents is raised.
 * RefreshAndPrint takes a ModelOutputs result, repopulates, validates and rereads the inputs, and
 * then takes one of two paths. If both configurations are valid it prints the results and sets
 * state to OK; otherwise it brings forward the config tab holding the first invalid control. The
 * remaining fields are the form's controls, many of them in A/B pairs that mirror output.ConfigA
 * and output.ConfigB.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.Io;
using Ad760x.Afm.Model.Macros;
using Ad760x.Afm.Model.Splines;
using Ad760x.Afm.UI.CrcModeling;
using Ad760x.Afm.UI.Histogram;
using Ad760x.Afm.UI.InputSignalVisualisation;
using Ad760x.Afm.UI.OpenDetectSupport;
using Ad760x.Afm.UI.PointInspector;
using Ad760x.Afm.UI.TimeDomain;
using Ad760x.Afm.UI.TimingSupport;
using Ad760x.RegisterMapUi;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Public events that subscribers attach to. An event with no subscribers is null, so any
        /// code that raises it has to allow for that.
        /// </summary>
        public event EventHandler RecalculateModel;
        public event EventHandler RefreshModel;
        /// <summary>
        /// Exposes the register map tab as a Panel, which works because TabPage derives from Panel
        /// in WinForms. Callers can therefore place content on that tab without depending on the
        /// TabPage type.
        /// </summary>
        public Panel RegisterMapPanel { get { return registerMapTabPage; } }
        private InputSignalVisualisationCalculator inputSignalVisualisationCalculator;
        /// <summary>
        /// Settable from outside with no check, so it holds whatever the owner assigns and is null
        /// until then.
        /// </summary>
        public RegisterMapModule RegisterMapModule { get; set; }
        /// <summary>
        /// Same object the constructor receives, not a copy, so the view and whoever created it
        /// share one UserInputs instance.
        /// </summary>
        private UserInputs input;
        private UserInputs defaultInput;
        /// <summary>
        /// Config A and config B each get their own Label instance even though the text is
        /// identical. A WinForms control can have only one parent at a time, so a single label
        /// could not sit in both open-detect areas.
        /// </summary>
        private Label openDetectDisabledALabel = new Label { Text = "Open Detect feature is exclusive to AD7606B Software Mode.", Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
        private Label openDetectDisabledBLabel = new Label { Text = "Open Detect feature is exclusive to AD7606B Software Mode.", Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
        /// <summary>
        /// Null until the first RefreshAndPrint call. From then on it always holds the most recent
        /// results passed in.
        /// </summary>
        private ModelOutputs output;
        /// <summary>
        /// Read by RefreshAndPrint only through its first element, which decides which config tab
        /// is brought forward when validation fails.
        /// </summary>
        private List<Control> invalidControls = new List<Control>();
        /// <summary>
        /// Raised to true for the whole of the constructor and of RefreshAndPrint, and lowered only
        /// at their ends, so it reads true while those controls are being filled programmatically.
        /// </summary>
        private bool suppressEvents;
        private TabPage softwareModeTabPageCopy;
        private TabPage softwareModeResultsTabPageCopy;
        /// <summary>
        /// Standard .NET numeric format "X4": uppercase hexadecimal padded to at least four digits.
        /// For example 0x2F formats as "002F" and 0x1A2B as "1A2B". A value above 0xFFFF simply
        /// prints more digits.
        /// </summary>
        private string crcSerialHexFormatting  = "X4";
        /// <summary>
        /// Same "X4" format as the serial field, but kept as a separate mutable field so the two
        /// interfaces can be given different widths independently.
        /// </summary>
        private string crcParallelHexFormatting = "X4";
        /// <summary>
        /// Starts at the enum's default value. In the code shown it is set only to State.OK, and
        /// only after both configurations pass validation in RefreshAndPrint.
        /// </summary>
        private State state;
        
        #region Point Inspector Info

        /// <summary>
        /// One ToolTip per chart: frequency, phase, and the A and B time-domain and step-response
        /// charts. This way a hint shown on one chart does not displace another chart's hint.
        /// </summary>
        private ToolTip freqResponsePointTooltip        = new ToolTip();
        private ToolTip phaseResponsePointTooltip       = new ToolTip();
        private ToolTip timeDomainAPointTooltip         = new ToolTip();
        private ToolTip timeDomainBPointTooltip         = new ToolTip();
        private ToolTip stepResponseAPointTooltip       = new ToolTip();
        private ToolTip stepResponseBPointTooltip       = new ToolTip();

        /// <summary>
        /// Nullable last positions, paired one-to-one with the tooltips above, all starting with no
        /// value.
        /// </summary>
        private Point? freqResponsePointPrevPosition    = null;
        private Point? phaseResponsePointPrevPosition   = null;
        private Point? timeDomainAPointPrevPosition     = null;
        private Point? timeDomainBPointPrevPosition     = null;
        private Point? stepResponseAPointPrevPosition   = null;
        private Point? stepResponseBPointPrevPosition   = null;
        #endregion

        /// <summary>
        /// Builds the view around a caller-owned UserInputs and InputSignalVisualisationCalculator.
        /// Both are stored before InitializeComponent runs, so anything that reads them during
        /// setup finds them already set.
        /// </summary>
        public AfmView(UserInputs _userInputs, InputSignalVisualisationCalculator _inputSignalVisualisationCalculator)
        {
            // Raised before any control exists and lowered only after SetButtonIcon at the end, so
            // every setup call below runs with the flag set.
            suppressEvents = true;
            input = _userInputs;
            inputSignalVisualisationCalculator = _inputSignalVisualisationCalculator;
            
            // Designer-generated control creation has to come first, because every later call in
            // this constructor works on the fields it creates.
            InitializeComponent();
            // Runs before InitializeInputs and RefreshInputElements. Keeping this order lets the
            // later steps see whatever the default step has set.
            DefaultInputs();
            InitializeInputs();
            RefreshInputElements();

            SetTooltips();

            // Runs after the inputs and tooltips are set up, and SetButtonIcon then follows as the
            // last call before the flag drops.
            SetupGui();

            SetButtonIcon();
            suppressEvents = false;
        }

        /// <summary>
        /// Read-only access to the shared input object. Because the reference itself is returned,
        /// changes made through it are visible to the view.
        /// </summary>
        public UserInputs Input { get { return input; } }

        /// <summary>
        /// Entry point for new results. The steps run in a fixed order: repopulate the combo boxes,
        /// validate, update the button icon, read the user inputs, refresh the input elements, then
        /// print or navigate. Each step sees the state left by the one before it.
        /// </summary>
        public void RefreshAndPrint(ModelOutputs _modelOutputs)
        {
            suppressEvents = true;
            // Stored first, so every later call in this method works with the new results rather
            // than the previous ones. A null argument fails when the validation check below
            // dereferences it.
            output = _modelOutputs;

            RepopulateComboBoxes();

            // Runs before the first SetButtonIcon and before the branch below, which inspects
            // invalidControls as it stands after this point.
            ValidateInputs();
            // Called once here with the state as it was on entry, and again after state becomes OK
            // on the success path.
            SetButtonIcon();
            GetUserInputs();

            RefreshInputElements();

            // Printing requires both configurations to be valid. For example, if A is valid and B
            // is not, nothing is printed and state keeps its previous value.
            if (output.ConfigA.Validation.AllInputsValid && output.ConfigB.Validation.AllInputsValid)
            {
                PrintOutputs();
                state = State.OK;
                // Called a second time so the icon reflects the state that was just set to OK.
                SetButtonIcon();
            }
            else if (invalidControls.Count > 0 && invalidControls.First().Parent is TabPage && configTabControl.TabPages.Contains((TabPage)invalidControls.First().Parent))
                configTabControl.SelectedTab = (TabPage)invalidControls.First().Parent;
            // Lowered only at the end of the normal path. Until then, every control change made
            // above happens with the flag set.
            suppressEvents = false;
        }

        /// <summary>
        /// Designer container for non-visual components such as tooltips and error providers
        /// created in InitializeComponent.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem datasheetsToolStripMenuItem;
        private ToolStripMenuItem ad7606ToolStripMenuItem;
        private ToolStripMenuItem ad7606BToolStripMenuItem;
        private ToolStripMenuItem ad7608ToolStripMenuItem;
        private ToolStripMenuItem ad7609ToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Top-level tabs. One holds the evaluation model and the other is the register map tab
        /// exposed through RegisterMapPanel.
        /// </summary>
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
        /// <summary>
        /// Part selectors for the two configurations. Like most paired inputs, the A and B variants
        /// are read and validated as separate configurations.
        /// </summary>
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
        /// <summary>
        /// Holds the two schematic images, one per configuration, in a flow layout that can wrap
        /// them when the form is narrow.
        /// </summary>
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
        /// <summary>
        /// Two separate ErrorProvider instances, this one and warningProvider further down. Each
        /// provider keeps one message per control, so a control can carry an error mark and a
        /// warning mark at the same time.
        /// </summary>
        private ErrorProvider errorProvider;
        private TextBox gainErrorRegBTextBox;
        private TextBox gainErrorRegATextBox;
        private Label gainErrorRegLabel;
        private Chart phaseResponseChart;
        private PictureBox adiLogoPictureBox;
        private TabPage stepResponseTabPage;
        private TableLayoutPanel buttonTableLayoutPanel;
        private Button runModelButton;
        private Button defaultSettingsButton;
        /// <summary>
        /// Each chart tab has its own frame-count selector: time domain here, then step response
        /// and timing diagram further down.
        /// </summary>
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
        private GroupBox crcReadingAdcGroupBox;
        private GroupBox crcRegisterDataGroupBox;
        /// <summary>
        /// Serial and parallel interface choices for the CRC tab. They are radio buttons, so within
        /// one container only one can be checked at a time.
        /// </summary>
        private RadioButton crcSerialRadioButton;
        private RadioButton crcParallelRadioButton;
        private TableLayoutPanel crcRegisterDataTableLayoutPanel;
        private TableLayoutPanel crcReadingAdcTableLayoutPanel;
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
        private GroupBox crc1SdosGroupBox;
        private TableLayoutPanel crc1SdosTableLayoutPanel;
        private GroupBox crc1SdosResultGroupBox;
        private GroupBox crc1SdosDataGroupBox;
        private GroupBox crc2SdosGroupBox;
        private TableLayoutPanel crc2SdosTableLayoutPanel;
        private GroupBox crc2SdosResultGroupBox;
        private GroupBox crc2SdosDataGroupBox;
        private GroupBox crc4SdosGroupBox;
        private TableLayoutPanel crc4SdosTableLayoutPanel;
        private GroupBox crc4SdosResultGroupBox;
        private GroupBox crc4SdosDataGroupBox;
        private Label crc4SdosDataUnitLabelD;
        /// <summary>
        /// The 4-SDO layout holds eight data boxes, two for each of lines A to D. The 1-SDO group
        /// holds eight on one line and the 2-SDO group four on each of two lines, so all three
        /// carry eight data words.
        /// </summary>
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
        private Label crc1SdoResultUnitALabel;
        private TextBox crc1SdoResultATextBox;
        private Label crc1SdoResultALabel;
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
        private Label crc2SdoResultUnitBLabel;
        private TextBox crc2SdoResultBTextBox;
        private Label crc2SdoResultBLabel;
        private Label crc2SdoResultUnitALabel;
        private TextBox crc2SdoResultATextBox;
        private Label crc2SdoResultALabel;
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
        private GroupBox crcRegisterDataResultsGroupBox;
        private Label crcRegisterDataResultUnitLabel;
        private TextBox crcRegisterDataResultTextBox;
        private Label crcRegisterDataCrcLabel;
        private GroupBox crcRegisterDataDataGroupBox;
        private Label crcRegisterDataUnitLabel;
        private TextBox crcRegisterDataTextBox;
        private Label crcRegisterDataLabel;
        private GroupBox crcParallelSdoGroupBox;
        private TableLayoutPanel crcParallelTableLayoutPanel;
        private GroupBox crcParallelResultGroupBox;
        private Label crcParallelCrcUnitLabel;
        private TextBox crcParallelResultTextBox;
        private Label crcParallelCrcLabel;
        private GroupBox crcParallelDataGroupBox;
        /// <summary>
        /// The parallel interface also holds eight data boxes, Sdo0 to Sdo7, with a single result
        /// box.
        /// </summary>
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
        private TableLayoutPanel timingDiagramTableLayoutPanel;
        private Chart timingDiagramAChart;
        private Label timingDiagramNumberOfFramesLabel;
        private ComboBox numberOfFramesTimingDiagramComboBox;
        private Chart timingDiagramBChart;
        /// <summary>
        /// The open-detect tab is split into A and B halves. Each half has its own chart, config
        /// group, result group and controls layout.
        /// </summary>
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
        /// <summary>
        /// Second ErrorProvider, kept alongside errorProvider so warnings and errors can be shown
        /// independently on the same control.
        /// </summary>
        private ErrorProvider warningProvider;
        private ToolStripMenuItem saveEvaluationModelStateToolStripMenuItem;
        private ToolStripMenuItem loadEvaluationModelStateFromFileToolStripMenuItem;
        private ToolStripMenuItem saveRegisterMapDataToolStripMenuItem;
        /// <summary>
        /// Declared as a ToolStripSeparator despite its name. It is only a divider in the menu and
        /// has no Click behaviour of its own.
        /// </summary>
        private ToolStripSeparator saveRegisterMapStateToolStripMenuItem;
        /// <summary>
        /// Each histogram config has its own layout and chart. The sameAxisHistogramCheckBox above
        /// is a single control shared by both.
        /// </summary>
        private TableLayoutPanel histogramATableLayoutPanel;
        private Chart histogramChartA;
        private TableLayoutPanel histogramBTableLayoutPanel;
        private Chart histogramChartB;
        private ToolStripMenuItem loadRegisterMapDataToolStripMenuItem;
        /// <summary>
        /// Input signal setup tab, with A and B charts and the common-mode text boxes for each
        /// configuration.
        /// </summary>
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
        /// <summary>
        /// Shared form-level ToolTip, separate from the six per-chart point tooltips declared near
        /// the top.
        /// </summary>
        private ToolTip toolTip;
    }
}
