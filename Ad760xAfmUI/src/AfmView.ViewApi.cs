/*
 * Connects the AfmView form to whatever presents it. It builds the form from an injected
 * UserInputs and signal-visualisation calculator, exposes two events and three properties, takes
 * ModelOutputs to display, and copies widget values back into the UserInputs for the two
 * configurations A and B. The constructor, RefreshAndPrint and SetToDefault set suppressEvents to
 * true on entry and back to false on exit, so the flag marks bulk changes made by code rather than
 * by the user. RefreshAndPrint runs in a fixed order: repopulate, validate, read back, refresh. It
 * draws outputs only when both configurations pass validation; otherwise it brings forward the tab
 * of the first invalid control.
 */
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.RegisterMapUi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static System.Windows.Forms.ListViewItem;
using Ad760x.Afm.UI.InputSignalVisualisation;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region Interface Implementations
        /// <summary>
        /// Raised by the run button only when state is not Invalid, and by SetToDefault after the
        /// defaults are restored. It is sent with this form as sender and EventArgs.Empty, and the
        /// null-conditional call makes having no subscriber harmless.
        /// </summary>
        public event EventHandler RecalculateModel;
        /// <summary>
        /// Raised only from SetToDefault, after input has been reset and before the combo boxes are
        /// repopulated, so subscribers see default input values.
        /// </summary>
        public event EventHandler RefreshModel;
        #region Interface Properties
        /// <summary>
        /// Returns the input field, which the constructor sets to the injected UserInputs.
        /// GetUserInputs and DefaultInputs change that object in place, so a caller holding it sees
        /// updates without reading the property again.
        /// </summary>
        public UserInputs Input { get { return input; } }
        /// <summary>
        /// Exposes the register map tab page as a Panel, which works because TabPage derives from
        /// Panel, so a caller can add controls to it without knowing it is a tab.
        /// </summary>
        public Panel RegisterMapPanel {
            get { return registerMapTabPage; }
        }                               
        /// <summary>
        /// Plain auto-property: it holds null until assigned and returns whatever was last set,
        /// unchanged.
        /// </summary>
        public RegisterMapModule RegisterMapModule
        {
            get;
            set;
        }

        #endregion
        #endregion

        #region Private Fields
        /// <summary>
        /// True while the constructor, RefreshAndPrint or SetToDefault is running and false
        /// otherwise. Each of those methods sets it at entry and clears it only at its end.
        /// </summary>
        private bool suppressEvents = false;
        /// <summary>
        /// Bold, centred notice about where the open detect feature is offered. The B label below
        /// holds the same text as a separate control object.
        /// </summary>
        private Label openDetectDisabledALabel = new Label { Text = "Open Detect feature available in Software Mode for following Generics: AD7606B, AD7606C-16 & AD7606C-18 (Ranges SE+-12.5V, SE+-10V, SE+-5V, SE+-2.5V)", Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
        private Label openDetectDisabledBLabel = new Label { Text = "Open Detect feature available in Software Mode for following Generics: AD7606B, AD7606C-16 & AD7606C-18 (Ranges SE+-12.5V, SE+-10V, SE+-5V, SE+-2.5V)", Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
        /// <summary>
        /// Starts as OK, and RefreshAndPrint sets it to OK when both configurations validate.
        /// runModelButton_Click uses it as a gate: a value of Invalid blocks RecalculateModel and
        /// triggers the exclamation sound and tab switch instead.
        /// </summary>
        private State state = State.OK;
        /// <summary>
        /// Only the first element is ever used, to choose which tab to bring forward. An empty list
        /// means no tab is changed in either RefreshAndPrint or the run button handler.
        /// </summary>
        private List<Control> invalidControls = new List<Control> { };
        /// <summary>
        /// Gates the whole CRC section of GetUserInputs. While it is false, none of the CRC radio
        /// buttons or hex text boxes are read and input keeps its earlier CRC values.
        /// </summary>
        private bool crcActive = true;
        private Config crcActiveConfig = Config.ConfigB;
        /// <summary>
        /// Standard .NET format specifier for uppercase hexadecimal padded to at least four digits:
        /// 42 formats as "002A", and 70000 formats as "11170" because the padding never truncates.
        /// </summary>
        private string crcSerialHexFormatting = "X4";
        private string crcParallelHexFormatting = "X4";
        private int crcParallelLength = 6;
        private int crcSerialLength = 6;
        /// <summary>
        /// Each chart has a nullable last-position field and its own ToolTip. Null means no
        /// position has been recorded yet for that chart.
        /// </summary>
        private Point? freqResponsePointPrevPosition = null;
        private ToolTip freqResponsePointTooltip = new ToolTip();
        private Point? phaseResponsePointPrevPosition = null;
        private ToolTip phaseResponsePointTooltip = new ToolTip();
        private Point? timeDomainAPointPrevPosition = null;
        private ToolTip timeDomainAPointTooltip = new ToolTip();
        private Point? timeDomainBPointPrevPosition = null;
        private ToolTip timeDomainBPointTooltip = new ToolTip();
        private Point? stepResponseAPointPrevPosition = null;
        private ToolTip stepResponseAPointTooltip = new ToolTip();
        private Point? stepResponseBPointPrevPosition = null;
        private ToolTip stepResponseBPointTooltip = new ToolTip();
        /// <summary>
        /// Designer-style container for components, null until assigned.
        /// </summary>
        private IContainer components = null;

        #endregion
        /// <summary>
        /// The order matters. The dependencies are stored first; InitializeComponent creates the
        /// controls; DefaultInputs resets the data; and only then are the UI built, the inputs
        /// refreshed, tooltips and GUI set up, and the button icon set.
        /// </summary>
        public AfmView( UserInputs _userInputs, InputSignalVisualisationCalculator _inputSignalVisualisationCalculator)
        {
            // Raised before any control exists, so every change made while the controls are
            // created and filled happens with the flag set.
            suppressEvents = true;      

            input = _userInputs;
            inputSignalVisualisationCalculator = _inputSignalVisualisationCalculator;

            // Creates the designer controls. The combo boxes and text boxes that the later calls
            // and GetUserInputs use exist only after this returns.
            InitializeComponent();
    
            // Calls input.SetToDefault, so any values the injected UserInputs carried are replaced
            // before the UI first shows them.
            DefaultInputs();
            InitializeUI();
            RefreshInputElements();
   
            SetTooltips();
            SetupGui();    
     
            SetButtonIcon();
            suppressEvents = false;

        }
        /// <summary>
        /// Called with fresh model results. The reference is stored first, and the combo boxes are
        /// rebuilt before validation and read-back so that GetUserInputs reads SelectedItem from
        /// the refreshed lists.
        /// </summary>
        public void RefreshAndPrint( ModelOutputs _modelOutputs )
        {
            suppressEvents = true;       

            output = _modelOutputs;
                      
            RepopulateComboBoxes();
            ValidateInputs();
            SetButtonIcon();
            // GetUserInputs runs after ValidateInputs, so the validation step sees the widgets as
            // they are and input is updated afterwards. RefreshInputElements then reflects input
            // back into the controls.
            GetUserInputs();
            RefreshInputElements();
            
            // Both configurations must be valid. For example, if A validates and B does not, the
            // open detect tab is not set up, nothing is printed and state is left as it was.
            if ( output.ConfigA.Validation.AllInputsValid && output.ConfigB.Validation.AllInputsValid )
            {
                SetupOpenDetectTab();
                PrintOutputs();
                state = State.OK;
                SetButtonIcon();              
            }
            else if ( invalidControls.Count > 0 )
            {
                // This checks only the direct parent of the first invalid control. A control
                // nested inside a group box or panel on a tab does not switch tabs here, unlike
                // the run button, which searches each page's contents.
                if ( invalidControls.First().Parent is TabPage )
                {
                  // The cast is guarded by the Contains check, so a TabPage belonging to another
                  // tab control, such as a chart page, leaves the selection unchanged.
                  if ( configTabControl.TabPages.Contains( (TabPage)invalidControls.First().Parent ) ) configTabControl.SelectedTab = (TabPage)invalidControls.First().Parent;
                }
            }
           
            suppressEvents = false;
        }
        /// <summary>
        /// Only swaps the stored output reference. Nothing is redrawn, revalidated or read back,
        /// and suppressEvents is not touched.
        /// </summary>
        public void RefreshOutputData( ModelOutputs _modelOutputs )
        {
            output = _modelOutputs;
        }
        /// <summary>
        /// Restores defaults in this order: reset input, let RefreshModel subscribers react,
        /// rebuild the combo lists, refresh the widgets from input, then raise RecalculateModel.
        /// Only after that does it rebuild the GUI and validate.
        /// </summary>
        public void SetToDefault()
        {                       
            suppressEvents = true;

            DefaultInputs();         
            // Raised after DefaultInputs, so subscribers see the reset values, and before
            // RepopulateComboBoxes, so the lists are rebuilt after they have reacted.
            RefreshModel?.Invoke( this, EventArgs.Empty );            
            RepopulateComboBoxes();            
            RefreshInputElements();
            RecalculateModel?.Invoke( this, EventArgs.Empty );

            suppressEvents = true;            
            // SetupGui and ValidateInputs run after RecalculateModel has returned.
            SetupGui();                         
            ValidateInputs();
            
            suppressEvents = false;                    
        }      
        #region Event Handlers
        /// <summary>
        /// When state is not Invalid, it shows the wait cursor only for the duration of the
        /// synchronous RecalculateModel call. Otherwise it beeps and brings forward the first tab
        /// that contains the first invalid control.
        /// </summary>
        private void runModelButton_Click( object sender, EventArgs e )
        {
            if ( state != State.Invalid)
            {
                Cursor = Cursors.WaitCursor;

                RecalculateModel?.Invoke( this, EventArgs.Empty );

                Cursor = Cursors.Default;
            }
            else
            {
                System.Media.SystemSounds.Exclamation.Play();

                if ( invalidControls.Count > 0 )
                {
                    // Pages are tested in a fixed order: general, external RC and the software
                    // mode copy on configTabControl, then histogram, open detect and CRC on
                    // chartTabControl. The first page that FindControlInControl matches wins, and
                    // a control found on none of them changes no tab.
                    if ( FindControlInControl( generalConfigTabPage, invalidControls.First() ) )
                        configTabControl.SelectedTab = generalConfigTabPage;
                    else if ( FindControlInControl( externalRCTabPage, invalidControls.First() ) )
                        configTabControl.SelectedTab = externalRCTabPage;
                    else if ( FindControlInControl( softwareModeTabPageCopy, invalidControls.First() ) )
                        configTabControl.SelectedTab = softwareModeTabPageCopy;
                    else if ( FindControlInControl( histogramTabPage, invalidControls.First() ) )
                        chartTabControl.SelectedTab = histogramTabPage;
                    else if ( FindControlInControl( openDetectTabPage, invalidControls.First() ) )
                        chartTabControl.SelectedTab = openDetectTabPage;
                    else if ( FindControlInControl( crcTabPage, invalidControls.First() ) )
                        chartTabControl.SelectedTab = crcTabPage;
                }
            }
        }
        /// <summary>
        /// Same reset as the public SetToDefault, followed by moving focus to the run button.
        /// </summary>
        private void defaultSettingsButton_Click( object sender, EventArgs e )
        {           
            SetToDefault();
            runModelButton.Focus();
        }
        #endregion

        /// <summary>
        /// Copies every widget value into the shared input object. Every combo box read must have a
        /// SelectedItem that is a KeyValuePair&lt;string,double&gt;, because the unboxing cast
        /// throws on null or on any other type. Each text box goes through a TextBoxTryParse
        /// helper, and the field is assigned only when parsing succeeds. A box that fails to parse
        /// therefore leaves the earlier value in input.
        /// </summary>
        private void GetUserInputs()
        {

            // Only the string Key of each KeyValuePair is stored, and the double value is ignored
            // here.
            input.ConfigA.Part = ( (KeyValuePair<string,double>)partAComboBox.SelectedItem ).Key;
            input.ConfigB.Part = ( (KeyValuePair<string, double>)partBComboBox.SelectedItem ).Key;          

            input.ConfigA.Mode = ( (KeyValuePair<string, double>)modeAComboBox.SelectedItem ).Key;                              
            input.ConfigB.Mode = ( (KeyValuePair<string, double>)modeBComboBox.SelectedItem ).Key;                                 

            input.ConfigA.InputRangeKey =  ( (KeyValuePair<string, double>)inputRangeAComboBox.SelectedItem ).Key;
            input.ConfigB.InputRangeKey = ( (KeyValuePair<string, double>)inputRangeBComboBox.SelectedItem ).Key;         

            Double parseDouble;

            if ( TextBoxTryParseDouble( ainCommonModeATextBox, out parseDouble ) ) input.ConfigA.InputSignalDcCommonMode = parseDouble;
            if ( TextBoxTryParseDouble( ainCommonModeBTextBox, out parseDouble ) ) input.ConfigB.InputSignalDcCommonMode = parseDouble;

            if ( TextBoxTryParseDouble( inputSignalAcLevelATextBox, out parseDouble ) ) input.ConfigA.InputDifferentialAcAmplitude = parseDouble;
            if ( TextBoxTryParseDouble( inputSignalAcLevelBTextBox, out parseDouble ) ) input.ConfigB.InputDifferentialAcAmplitude = parseDouble;

            // Sampling frequency is scaled by 1000 when stored, so 200 in the box becomes 200000.
            // Input frequency on the next lines is stored as typed.
            if ( TextBoxTryParseDouble( samplingFreqATextBox, out parseDouble ) ) input.ConfigA.SamplingFrequency = 1000.0 * parseDouble;
            if ( TextBoxTryParseDouble( samplingFreqBTextBox, out parseDouble ) ) input.ConfigB.SamplingFrequency = 1000.0 * parseDouble;

            if ( TextBoxTryParseDouble( inputFreqATextBox, out parseDouble ) ) input.ConfigA.InputFrequency = parseDouble;
            if ( TextBoxTryParseDouble( inputFreqBTextBox, out parseDouble ) ) input.ConfigB.InputFrequency = parseDouble;

            input.ConfigA.OversamplingRatioKey = ( (KeyValuePair<string, double>)oversamplingRatioAComboBox.SelectedItem ).Key;
            input.ConfigB.OversamplingRatioKey = ( (KeyValuePair<string, double>)oversamplingRatioBComboBox.SelectedItem ).Key;

            // Pull-down resistors, like R1, R2 and the external clock below, are scaled by 1000.
            // Capacitors are scaled by 1.0e-9, so 10 becomes 1.0e-8.
            if ( TextBoxTryParseDouble( pulldownResistorATextBox, out parseDouble ) ) input.ConfigA.PulldownResistor = 1000.0 * parseDouble;
            if ( TextBoxTryParseDouble( pulldownResistorBTextBox, out parseDouble ) ) input.ConfigB.PulldownResistor = 1000.0 * parseDouble;

            input.ConfigA.FilterOrderKey = ( (KeyValuePair<string, double>)rcFilterOrderAComboBox.SelectedItem ).Key;
            input.ConfigB.FilterOrderKey = ( (KeyValuePair<string, double>)rcFilterOrderBComboBox.SelectedItem ).Key;

            // The filter order key decides which component boxes are read. "1" reads R1 and C1,
            // "2" reads all four, and any other key reads none, so the earlier RC values in input
            // are kept.
            if (input.ConfigA.FilterOrderKey == "1")
            {
                if (TextBoxTryParseDouble(resistorR1ATextBox, out parseDouble)) input.ConfigA.ResistorR1 = 1000.0 * parseDouble;
                if (TextBoxTryParseDouble(capacitorC1ATextBox, out parseDouble)) input.ConfigA.CapacitorC1 = 1.0e-9 * parseDouble;
            }
            else if (input.ConfigA.FilterOrderKey == "2")
            {
                if (TextBoxTryParseDouble(resistorR1ATextBox, out parseDouble)) input.ConfigA.ResistorR1 = 1000.0 * parseDouble;
                if (TextBoxTryParseDouble(capacitorC1ATextBox, out parseDouble)) input.ConfigA.CapacitorC1 = 1.0e-9 * parseDouble;
                if (TextBoxTryParseDouble(resistorR2ATextBox, out parseDouble)) input.ConfigA.ResistorR2 = 1000.0 * parseDouble;
                if (TextBoxTryParseDouble(capacitorC2ATextBox, out parseDouble)) input.ConfigA.CapacitorC2 = 1.0e-9 * parseDouble;
            }
            if (input.ConfigB.FilterOrderKey == "1")
            {
                if (TextBoxTryParseDouble(resistorR1BTextBox, out parseDouble)) input.ConfigB.ResistorR1 = 1000.0 * parseDouble;
                if (TextBoxTryParseDouble(capacitorC1BTextBox, out parseDouble)) input.ConfigB.CapacitorC1 = 1.0e-9 * parseDouble;
            }
            else if (input.ConfigB.FilterOrderKey == "2")
            {
                if (TextBoxTryParseDouble(resistorR1BTextBox, out parseDouble)) input.ConfigB.ResistorR1 = 1000.0 * parseDouble;
                if (TextBoxTryParseDouble(capacitorC1BTextBox, out parseDouble)) input.ConfigB.CapacitorC1 = 1.0e-9 * parseDouble;
                if (TextBoxTryParseDouble(resistorR2BTextBox, out parseDouble)) input.ConfigB.ResistorR2 = 1000.0 * parseDouble;
                if (TextBoxTryParseDouble(capacitorC2BTextBox, out parseDouble)) input.ConfigB.CapacitorC2 = 1.0e-9 * parseDouble;
            }

            int parseInt;

            // The bandwidth, calibration, OS padding, autostandby and external clock fields are
            // read only in Software mode, and other modes keep their earlier values. The phase
            // delay, offset error and external clock checkboxes are single controls shared by A
            // and B, so one tick sets the flag in both configurations.
            if (input.ConfigA.Mode == "Software")
            {
                input.ConfigA.BandwidthModeKey = ( (KeyValuePair<string, double>)bandwidthModeAComboBox.SelectedItem ).Key;
                input.ConfigA.GainErrorCalibrationKey = ( (KeyValuePair<string, double>)gainErrorCalAComboBox.SelectedItem ).Key;

                input.ConfigA.PhaseDelayCalibration = phaseDelayValueCheckBox.Checked;

                // The delay value is read only when the shared checkbox is ticked and is scaled by
                // 1e-6. The offset value below is scaled by 1e-3, so 5 becomes 0.005.
                if (input.ConfigA.PhaseDelayCalibration)
                    if (TextBoxTryParseDouble(phaseDelayValueATextBox, out parseDouble)) input.ConfigA.PhaseDelayValue = 1e-6 * parseDouble;

                input.ConfigA.OffsetErrorCalibration = offsetErrorValueCheckBox.Checked;

                if (input.ConfigA.OffsetErrorCalibration)
                    if (TextBoxTryParseDouble(offsetErrorValueATextBox, out parseDouble)) input.ConfigA.OffsetErrorValue = 1e-3 * parseDouble;

                // OS padding uses the integer parser, so text that TextBoxTryParseInt rejects
                // leaves OsPadding unchanged.
                if ( TextBoxTryParseInt( osPaddingATextBox, out parseInt ) ) input.ConfigA.OsPadding = parseInt;

                input.ConfigA.AutostandbyModeKey = ( (KeyValuePair<string, double>)autostandbyModeAComboBox.SelectedItem ).Key;

                input.ConfigA.ExternalClockMode = externalClockCheckBox.Checked;

                if ( input.ConfigA.ExternalClockMode )
                    if ( TextBoxTryParseDouble( externalClockATextBox, out parseDouble ) ) input.ConfigA.ExternalClockFrequency = 1000.0 * parseDouble;
            }

            if ( input.ConfigB.Mode == "Software" )
            {
                input.ConfigB.BandwidthModeKey = ( (KeyValuePair<string, double>)bandwidthModeBComboBox.SelectedItem ).Key;
                input.ConfigB.GainErrorCalibrationKey = ( (KeyValuePair<string, double>)gainErrorCalBComboBox.SelectedItem ).Key;

                input.ConfigB.PhaseDelayCalibration = phaseDelayValueCheckBox.Checked;

                if (input.ConfigB.PhaseDelayCalibration)
                    if (TextBoxTryParseDouble(phaseDelayValueBTextBox, out parseDouble)) input.ConfigB.PhaseDelayValue = 1e-6 * parseDouble;

                input.ConfigB.OffsetErrorCalibration = offsetErrorValueCheckBox.Checked;

                if (input.ConfigB.OffsetErrorCalibration)
                    if (TextBoxTryParseDouble(offsetErrorValueBTextBox, out parseDouble)) input.ConfigB.OffsetErrorValue = 1e-3 * parseDouble;

                if ( TextBoxTryParseInt( osPaddingBTextBox, out parseInt ) ) input.ConfigB.OsPadding = parseInt;

                input.ConfigB.AutostandbyModeKey = ( (KeyValuePair<string, double>)autostandbyModeBComboBox.SelectedItem ).Key;

                input.ConfigB.ExternalClockMode = externalClockCheckBox.Checked;

                if ( input.ConfigB.ExternalClockMode )
                    if ( TextBoxTryParseDouble( externalClockBTextBox, out parseDouble ) ) input.ConfigB.ExternalClockFrequency = 1000.0 * parseDouble;
            }

            // One combo box per chart type feeds both configurations, so A and B always receive
            // the same frame-count keys.
            input.ConfigA.TimeDomainNumberOfFramesKey = ( (KeyValuePair<string, double>)numberOfFramesTimeDomainComboBox.SelectedItem ).Key;
            input.ConfigB.TimeDomainNumberOfFramesKey = ( (KeyValuePair<string, double>)numberOfFramesTimeDomainComboBox.SelectedItem ).Key;

            input.ConfigA.StepResponseNumberOfFramesKey = ( (KeyValuePair<string, double>)numberOfFramesStepResponseComboBox.SelectedItem ).Key;
            input.ConfigB.StepResponseNumberOfFramesKey = ( (KeyValuePair<string, double>)numberOfFramesStepResponseComboBox.SelectedItem ).Key;

            input.ConfigA.TimingDiagramNumberOfFramesKey = ( (KeyValuePair<string, double>)numberOfFramesTimingDiagramComboBox.SelectedItem ).Key;
            input.ConfigB.TimingDiagramNumberOfFramesKey = ( (KeyValuePair<string, double>)numberOfFramesTimingDiagramComboBox.SelectedItem ).Key;


            // Every CRC value read below is written identically to both configurations, so the CRC
            // settings never differ between A and B.
            if ( crcActive)
            {                
                // Serial is chosen only when the serial radio button is checked, and any other
                // state is treated as parallel. Within serial mode, the checks run in order eight,
                // four, two, and anything else falls through to one DOUT line.
                if ( crcSerialRadioButton.Checked )
                {
                    input.ConfigA.Crc.Interface = CrcInterface.Serial;
                    input.ConfigB.Crc.Interface = CrcInterface.Serial;

                    if ( crc8DoutRadioButton.Checked )
                    {
                        input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Eight;
                        input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Eight;

                        // Each serial hex box is parsed with the character limit from
                        // GetCrcSerialMaxCharacters. A value that fails that parse is not written,
                        // and the earlier value stays in input.
                        if ( TextBoxTryParseHex( crc8DoutATextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.EightSdoA0 = parseInt;
                            input.ConfigB.Crc.EightSdoA0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc8DoutBTextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.EightSdoB0 = parseInt;
                            input.ConfigB.Crc.EightSdoB0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc8DoutCTextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.EightSdoC0 = parseInt;
                            input.ConfigB.Crc.EightSdoC0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc8DoutDTextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.EightSdoD0 = parseInt;
                            input.ConfigB.Crc.EightSdoD0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc8DoutETextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.EightSdoE0 = parseInt;
                            input.ConfigB.Crc.EightSdoE0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc8DoutFTextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.EightSdoF0 = parseInt;
                            input.ConfigB.Crc.EightSdoF0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc8DoutGTextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.EightSdoG0 = parseInt;
                            input.ConfigB.Crc.EightSdoG0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc8DoutHTextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.EightSdoH0 = parseInt;
                            input.ConfigB.Crc.EightSdoH0 = parseInt;                            
                        }
                    }
                    else if ( crc4DoutRadioButton.Checked )
                    {
                        // Each DOUT layout reads eight hex boxes. In the four-line case these are
                        // two per line, A0 to D1.
                        input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Four;
                        input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Four;

                        if ( TextBoxTryParseHex( crc4DoutA0TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.FourSdoA0 = parseInt;
                            input.ConfigB.Crc.FourSdoA0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc4DoutA1TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.FourSdoA1 = parseInt;
                            input.ConfigB.Crc.FourSdoA1 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc4DoutB0TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.FourSdoB0 = parseInt;
                            input.ConfigB.Crc.FourSdoB0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc4DoutB1TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.FourSdoB1 = parseInt;
                            input.ConfigB.Crc.FourSdoB1 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc4DoutC0TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.FourSdoC0 = parseInt;
                            input.ConfigB.Crc.FourSdoC0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc4DoutC1TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.FourSdoC1 = parseInt;
                            input.ConfigB.Crc.FourSdoC1 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc4DoutD0TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.FourSdoD0 = parseInt;
                            input.ConfigB.Crc.FourSdoD0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc4DoutD1TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.FourSdoD1 = parseInt;
                            input.ConfigB.Crc.FourSdoD1 = parseInt;                            
                        }
                    }
                    else if ( crc2DoutRadioButton.Checked )
                    {
                        input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                        input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;

                        if ( TextBoxTryParseHex( crc2DoutA0TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.TwoSdoA0 = parseInt;
                            input.ConfigB.Crc.TwoSdoA0 = parseInt;                           
                        }
                        if ( TextBoxTryParseHex( crc2DoutA1TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.TwoSdoA1 = parseInt;
                            input.ConfigB.Crc.TwoSdoA1 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc2DoutA2TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.TwoSdoA2 = parseInt;
                            input.ConfigB.Crc.TwoSdoA2 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc2DoutA3TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.TwoSdoA3 = parseInt;
                            input.ConfigB.Crc.TwoSdoA3 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc2DoutB0TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.TwoSdoB0 = parseInt;
                            input.ConfigB.Crc.TwoSdoB0 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc2DoutB1TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.TwoSdoB1 = parseInt;
                            input.ConfigB.Crc.TwoSdoB1 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc2DoutB2TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.TwoSdoB2 = parseInt;
                            input.ConfigB.Crc.TwoSdoB2 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc2DoutB3TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.TwoSdoB3 = parseInt;
                            input.ConfigB.Crc.TwoSdoB3 = parseInt;
                        }
                    }
                    else
                    {
                        // Reached whenever eight, four and two are all unchecked, so the one-line
                        // layout is the fallback even if its own radio button is not checked.
                        input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.One;
                        input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.One;

                        if ( TextBoxTryParseHex( crc1DoutA0TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.OneSdoA0 = parseInt;
                            input.ConfigB.Crc.OneSdoA0 = parseInt;                            
                        }
                        if ( TextBoxTryParseHex( crc1DoutA1TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.OneSdoA1 = parseInt;
                            input.ConfigB.Crc.OneSdoA1 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc1DoutA2TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.OneSdoA2 = parseInt;
                            input.ConfigB.Crc.OneSdoA2 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc1DoutA3TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.OneSdoA3 = parseInt;
                            input.ConfigB.Crc.OneSdoA3 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc1DoutA4TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.OneSdoA4 = parseInt;
                            input.ConfigB.Crc.OneSdoA4 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc1DoutA5TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.OneSdoA5 = parseInt;
                            input.ConfigB.Crc.OneSdoA5 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc1DoutA6TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.OneSdoA6 = parseInt;
                            input.ConfigB.Crc.OneSdoA6 = parseInt;
                        }
                        if ( TextBoxTryParseHex( crc1DoutA7TextBox, GetCrcSerialMaxCharacters(), out parseInt ) )
                        {
                            input.ConfigA.Crc.OneSdoA7 = parseInt;
                            input.ConfigB.Crc.OneSdoA7 = parseInt;
                        }
                    }

                    // Register data is read only on the serial path, and its length limit comes
                    // from CommonConstants instead of the serial or parallel helper.
                    if ( TextBoxTryParseHex( crcRegisterDataTextBox, CommonConstants.crcMaxRegisterDataCharacters, out parseInt ) )
                    {
                        input.ConfigA.Crc.RegisterData = parseInt;
                        input.ConfigB.Crc.RegisterData = parseInt;
                    }

                }
                else
                {
                    // The parallel path reads eight hex boxes, limited by
                    // GetCrcParallelMaxCharacters, and never touches RegisterData or
                    // NumberOfDoutLines.
                    input.ConfigA.Crc.Interface = CrcInterface.Parallel;
                    input.ConfigB.Crc.Interface = CrcInterface.Parallel;
                                        
                    if ( TextBoxTryParseHex( crcParallelSdo0TextBox, GetCrcParallelMaxCharacters(), out parseInt ) )
                    {
                        input.ConfigA.Crc.Parallel0 = parseInt;
                        input.ConfigB.Crc.Parallel0 = parseInt;
                    }
                    if ( TextBoxTryParseHex( crcParallelSdo1TextBox, GetCrcParallelMaxCharacters(), out parseInt ) )
                    {
                        input.ConfigA.Crc.Parallel1 = parseInt;
                        input.ConfigB.Crc.Parallel1 = parseInt;
                    }
                    if ( TextBoxTryParseHex( crcParallelSdo2TextBox, GetCrcParallelMaxCharacters(), out parseInt ) )
                    {
                        input.ConfigA.Crc.Parallel2 = parseInt;
                        input.ConfigB.Crc.Parallel2 = parseInt;
                    }
                    if ( TextBoxTryParseHex( crcParallelSdo3TextBox, GetCrcParallelMaxCharacters(), out parseInt ) )
                    {
                        input.ConfigA.Crc.Parallel3 = parseInt;
                        input.ConfigB.Crc.Parallel3 = parseInt;
                    }
                    if ( TextBoxTryParseHex( crcParallelSdo4TextBox, GetCrcParallelMaxCharacters(), out parseInt ) )
                    {
                        input.ConfigA.Crc.Parallel4 = parseInt;
                        input.ConfigB.Crc.Parallel4 = parseInt;
                    }
                    if ( TextBoxTryParseHex( crcParallelSdo5TextBox, GetCrcParallelMaxCharacters(), out parseInt ) )
                    {
                        input.ConfigA.Crc.Parallel5 = parseInt;
                        input.ConfigB.Crc.Parallel5 = parseInt;
                    }
                    if ( TextBoxTryParseHex( crcParallelSdo6TextBox, GetCrcParallelMaxCharacters(), out parseInt ) )
                    {
                        input.ConfigA.Crc.Parallel6 = parseInt;
                        input.ConfigB.Crc.Parallel6 = parseInt;
                    }
                    if ( TextBoxTryParseHex( crcParallelSdo7TextBox, GetCrcParallelMaxCharacters(), out parseInt ) )
                    {
                        input.ConfigA.Crc.Parallel7 = parseInt;
                        input.ConfigB.Crc.Parallel7 = parseInt;
                    }
                }

                // Only the On radio button is checked here, so any other selection, including
                // none, stores false.
                if ( crcStatusAppendOnRadioButton.Checked )
                {
                    input.ConfigA.Crc.StatusAppend = true;
                    input.ConfigB.Crc.StatusAppend = true;
                }
                else
                {
                    input.ConfigA.Crc.StatusAppend = false;
                    input.ConfigB.Crc.StatusAppend = false;
                }

                if ( crcInterfaceCheckOnRadioButton.Checked )
                {
                    input.ConfigA.Crc.InterfaceCheck = true;
                    input.ConfigB.Crc.InterfaceCheck = true;
                }
                else
                {
                    input.ConfigA.Crc.InterfaceCheck = false;
                    input.ConfigB.Crc.InterfaceCheck = false;
                }
            }

            // Voltage when open goes through the integer parser and is then widened to Double, so
            // only text that TextBoxTryParseInt accepts can change it.
            if ( TextBoxTryParseInt( openDetectVoltageWhenOpenATextBox, out parseInt ) ) input.ConfigA.VoltageWhenOpen = (Double)parseInt;
            if ( TextBoxTryParseInt( openDetectRegisterATextBox, out parseInt ) ) input.ConfigA.OpenDetectRegister = parseInt;

            if ( TextBoxTryParseInt( openDetectVoltageWhenOpenBTextBox, out parseInt ) ) input.ConfigB.VoltageWhenOpen = (Double)parseInt;
            if ( TextBoxTryParseInt( openDetectRegisterBTextBox, out parseInt ) ) input.ConfigB.OpenDetectRegister = parseInt;

            // The histogram DC levels are read last, outside every mode and CRC condition, so they
            // are updated on each call.
            if ( TextBoxTryParseDouble( histogramDcInputATextBox, out parseDouble ) ) input.ConfigA.InputDifferentialDcLevel = parseDouble;
            if ( TextBoxTryParseDouble( histogramDcInputBTextBox, out parseDouble ) ) input.ConfigB.InputDifferentialDcLevel = parseDouble;
        }
        /// <summary>
        /// Resets the shared input object in place and builds defaultInput as a separate UserInputs
        /// with the A and B defaults applied. Later edits to input therefore never change
        /// defaultInput.
        /// </summary>
        private void DefaultInputs()
        {
            input.SetToDefault();

            defaultInput = new UserInputs();

            defaultInput.ConfigA.DefaultConfigA();
            defaultInput.ConfigB.DefaultConfigB();
        }
    }
}
