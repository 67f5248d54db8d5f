/*
 * Turns the form's controls into typed values for IAfmView, once for configuration A and once for
 * configuration B, and builds the view's starting state. Nothing is cached: each property reads
 * its control when it is accessed, so a read reflects whatever the user has typed so far. Text
 * boxes become doubles through an invariant-culture check followed by a parse. Radio groups become
 * a label or a tab index, while check boxes and combo boxes are passed through. The constructor
 * runs InitializeComponent first, then resets each configuration and its controls, fills the
 * time-domain x values, creates ModelOutputs, enables the timer and keeps the signal visualisation
 * calculator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.Presenters;
using Ad760x.RegisterMapUi;
using Ad760x.Afm.UI.InputSignalVisualisation;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region FIELDS
        #region User inputs

        #region a
        /// <summary>
        /// First throws InvalidOperationException when no button in ModeListA is checked, so the
        /// list must always have one checked. Otherwise the Text of the first checked button is
        /// returned.
        /// </summary>
        public string ModeRadioButtonAChecked
        {
            // The checked button is looked up twice, once for the comparison and once for its
            // Text. Each lookup enumerates ModeListA.Controls in collection order, so if more than
            // one button is checked, that order decides which one is used.
            get
            {
                // RadioButton.ToString returns the type name followed by ", Checked: " and the
                // button's state, and that whole string is what this line compares against the
                // literal.
                if (ModeListA.Controls.OfType<RadioButton>().First(r => r.Checked).ToString() != "System.Windows.Forms.RadioButton, Checked: False")
                {
                    return ModeListA.Controls.OfType<RadioButton>().First(r => r.Checked).Text;
                }
                else
                {
                    return "Hardware Mode";
                }
            }
        }
        // input
        public int RangeIndexA
        {
            // SelectedIndex is -1 when nothing is selected. Setting a value outside -1 to
            // Items.Count - 1 throws ArgumentOutOfRangeException.
            get { return RangeComboBoxA.SelectedIndex; }
            // Assigning a different index raises the combo box's SelectedIndexChanged event, so
            // any handler on RangeComboBoxA runs inside this setter; assigning the index it
            // already has raises nothing.
            set { RangeComboBoxA.SelectedIndex = value; }
        }
        public string InputRangeTypeA
        {
            // SelectedItem is null when nothing is selected, and then this getter throws
            // NullReferenceException.
            get { return RangeComboBoxA.SelectedItem.ToString(); }
        }
        /// <summary>
        /// The double getters below that show a message box all follow the same rules as this one.
        /// </summary>
        public double InputCommonModeA
        {
            get
            {
                // temporaryValue only decides which branch runs; the value returned comes from the
                // second parse of the same text.
                double temporaryValue;
                // The invariant format with NumberStyles.Float accepts a leading sign, a '.'
                // decimal point and an exponent such as "1e6", whatever the Windows locale. A ','
                // decimal separator is rejected. TryParse also accepts the invariant "NaN" and
                // "Infinity" symbols, which is why they are excluded explicitly.
                if (
                    double.TryParse(CommonModeTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    // Parse uses Float plus AllowThousands, so any text that passed the check
                    // above parses to the same value.
                    return double.Parse(CommonModeTextBoxA.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    // Invalid text shows a warning box with the text as message and notANumber as
                    // caption, then yields 0. Callers get 0, not an exception, and the box appears
                    // again on every read of the property.
                    MessageBox.Show(CommonModeTextBoxA.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A return of 0 looks the same whether the box held "0" or text that failed, so
                // callers cannot tell the two apart from the value alone.
                return 0;
            }
        }
        public double InputAmplitudeA
        {
            get
            {
                double temporaryValue;
                // Example: "2.5e-3" passes and returns 0.0025, while "2,5" fails because the comma
                // is not the invariant decimal separator, so the warning shows and 0 is returned.
                if (
                    double.TryParse(AmplitudeTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(AmplitudeTextBoxA.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(AmplitudeTextBoxA.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }

        public double InputFrequencyA
        {
            get
            {
                double temporaryValue;
                // Text whose value overflows a double, such as "1e400", is rejected either by
                // TryParse itself or by the IsInfinity test, depending on the runtime, so it ends
                // in the warning and 0 either way.
                if (
                    double.TryParse(InputFrequencyTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(InputFrequencyTextBoxA.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(InputFrequencyTextBoxA.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public double SamplingFrequencyA
        {
            get
            {
                double temporaryValue;
                // NumberStyles.Float allows leading and trailing white space, so " 1000 " passes
                // and returns 1000. An empty box fails and shows the warning with an empty
                // message.
                if (
                    double.TryParse(SamplingFrequencyTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(SamplingFrequencyTextBoxA.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(SamplingFrequencyTextBoxA.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;

            }
        }
        /// <summary>
        /// Returns the TabIndex of the checked button, so the value depends on the designer tab
        /// order of the buttons. First throws if none is checked.
        /// </summary>
        public int PulldownRadioButtonACheckedIndex => PulldownRadioButtonListA.Controls.OfType<RadioButton>()
                    .First(r => r.Checked).TabIndex;

        public double PulldownResistanceA
        {
            get
            {
                double temporaryValue;
                // The check accepts a sign and has no range test, so "-10" returns -10, and a
                // typed "0" is returned without complaint.
                if (
                    double.TryParse(PulldownTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(PulldownTextBoxA.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(PulldownTextBoxA.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;

            }
        }
        // cal
        public bool GainErrorCompCheckedA => GainErrorCompCheckBoxA.Checked;
        public double GainErrorA
        {
            get
            {
                double temporaryValue;
                // Thousands separators are rejected by this check even though the Parse below
                // would accept them. So "1,000" fails here, shows the warning and gives 0 rather
                // than 1000.
                if (
                    double.TryParse(GainErrorTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(GainErrorTextBoxA.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(GainErrorTextBoxA.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public bool PhaseDelayCompCheckedA => PhaseDelayCompCheckBoxA.Checked;
        public double PhaseDelayValueA
        {
            get
            {
                double temporaryValue;
                // A bare leading or trailing decimal point is allowed, so ".5" returns 0.5 and
                // "5." returns 5.
                if (
                    double.TryParse(PhaseDelayTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(PhaseDelayTextBoxA.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(PhaseDelayTextBoxA.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public bool OffsetErrorCompCheckedA => OffsetErrorCompCheckBoxA.Checked;
        public double OffsetErrorA
        {
            get
            {
                double temporaryValue;
                // Units, currency symbols and parentheses are not allowed by NumberStyles.Float,
                // so "0.1V" or "(0.1)" fail, show the warning and give 0.
                if (
                    double.TryParse(OffsetErrorTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(OffsetErrorTextBoxA.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(OffsetErrorTextBoxA.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public bool OversamplingCheckedA => OversamplingCheckBoxA.Checked;
        /// <summary>
        /// The getter returns -1 when no ratio is selected, so a caller that uses it as a list
        /// index has to handle that case first.
        /// </summary>
        public int OversamplingRatioIndexA
        {
            get { return OversamplingRatioComboBoxA.SelectedIndex; }
            // As with RangeIndexA, assigning a different index raises SelectedIndexChanged on
            // OversamplingRatioComboBoxA before the setter returns.
            set { OversamplingRatioComboBoxA.SelectedIndex = value; }
        }
        /// <summary>
        /// SelectedText is the highlighted text in the editable part of the box, which is not the
        /// same as SelectedItem.
        /// </summary>
        public string OversamplingRatioTextA => OversamplingRatioComboBoxA.Text;
        public bool OversamplingPaddingCheckedA => OversamplingPaddingCheckBoxA.Checked;
        /// <summary>
        /// Unlike the neighbouring getters, invalid text here shows no message box.
        /// </summary>
        public double RequestedInternalOsrPeriodA
        {
            get
            {
                double temporaryValue;
                // Hexadecimal text such as "0x10" fails because NumberStyles.Float includes no hex
                // specifier. An empty or partly typed box, such as "-", fails as well, so all of
                // these reach the throw below.
                if (
                    double.TryParse(RequestedInternalOsrPeriodTextBoxA.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(RequestedInternalOsrPeriodTextBoxA.Text,
                        System.Globalization.CultureInfo.InvariantCulture);
                }
                // This throws instead of returning 0, so every reader of this property must be
                // ready to catch FormatException.
                throw new FormatException("Not a number, or hexadecimal value entered");
            }
        }
        public bool AutostandbyCheckedA => AutoStandbyCheckBoxA.Checked;
        public bool ExternalClockCheckedA => ExternalClockCheckBoxA.Checked;

        public bool CrcCheckPartACheckedA => CrcCheckPartACheckBoxA.Checked;
        public bool CrcCheckStatusHeaderCheckedA => CrcCheckStatusHeaderCheckBoxA.Checked;
        public bool CrcInterfaceCheckCheckedA => CrcInterfaceCheckCheckBoxA.Checked;
        #endregion

        #region b
        /// <summary>
        /// Config B members follow the same rules as their config A counterparts.
        /// </summary>
        public string ModeRadioButtonBChecked
        {
            get
            {
                if (ModeListB.Controls.OfType<RadioButton>().First(r => r.Checked).ToString() !=
                    "System.Windows.Forms.RadioButton, Checked: False")
                {
                    return ModeListB.Controls.OfType<RadioButton>().First(r => r.Checked).Text;
                }
                    return "Hardware Mode";
            }
        }
        // input
        public int RangeIndexB
        {
            get { return RangeComboBoxB.SelectedIndex; }
            set { RangeComboBoxB.SelectedIndex = value; }
        }
        public string InputRangeTypeB
        {
            // The result is the selected item's ToString, so for string items it is exactly the
            // text shown in RangeComboBoxB.
            get { return RangeComboBoxB.SelectedItem.ToString(); }
        }
        public double InputCommonModeB
        {
            get
            {
                double temporaryValue;
                if (
                    double.TryParse(CommonModeTextBoxB.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(CommonModeTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(CommonModeTextBoxB.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public double InputAmplitudeB
        {
            get
            {
                double temporaryValue;
                // Partial input such as "-", "." or "1e" fails the check, so a read made while the
                // user is still typing in AmplitudeTextBoxB produces the warning and 0.
                if (
                    double.TryParse(AmplitudeTextBoxB.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(AmplitudeTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(AmplitudeTextBoxB.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }

        public double InputFrequencyB
        {
            get
            {
                double temporaryValue;
                // Example: "1e3" returns 1000, and so does "1E3", since the exponent letter may be
                // either case.
                if (
                    double.TryParse(InputFrequencyTextBoxB.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(InputFrequencyTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(InputFrequencyTextBoxB.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public double SamplingFrequencyB
        {
            get
            {
                double temporaryValue;
                if (
                    double.TryParse(SamplingFrequencyTextBoxB.Text, System.Globalization.NumberStyles.Float,
                        System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                    && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(SamplingFrequencyTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(SamplingFrequencyTextBoxB.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }

        public int PulldownRadioButtonBCheckedIndex => PulldownRadioButtonListB.Controls.OfType<RadioButton>()
                    .First(r => r.Checked).TabIndex;

        public double PulldownResistanceB
        {
            get
            {
                double temporaryValue;
                if (
                    double.TryParse(PulldownTextBoxB.Text, System.Globalization.NumberStyles.Float,
                    System.Globalization.NumberFormatInfo.InvariantInfo,
                    out temporaryValue) && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(PulldownTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(PulldownTextBoxB.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;

            }
        }
        // cal
        public bool GainErrorCompCheckedB => GainErrorCompCheckBoxB.Checked;
        public double GainErrorB
        {
            get
            {
                double temporaryValue;
                // Trailing symbols such as "5%" fail because NumberStyles.Float allows no percent
                // sign; only the bare "5" returns 5.
                if (
                    double.TryParse(GainErrorTextBoxB.Text, System.Globalization.NumberStyles.Float,
                    System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                        && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(GainErrorTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(GainErrorTextBoxB.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public bool PhaseDelayCompCheckedB => PhaseDelayCompCheckBoxB.Checked;
        public double PhaseDelayValueB
        {
            get
            {
                double temporaryValue;
                // The value is returned as typed, with no unit conversion or range test in this
                // getter, so "-12.5" returns -12.5.
                if (
                    double.TryParse(PhaseDelayTextBoxB.Text, System.Globalization.NumberStyles.Float,
                    System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                        && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(PhaseDelayTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(PhaseDelayTextBoxB.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public bool OffsetErrorCompCheckedB => OffsetErrorCompCheckBoxB.Checked;
        public double OffsetErrorB
        {
            get
            {
                double temporaryValue;
                // "+0.1" passes with its explicit sign and returns 0.1.
                if (
                    double.TryParse(OffsetErrorTextBoxB.Text, System.Globalization.NumberStyles.Float,
                    System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                        && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(OffsetErrorTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                    MessageBox.Show(OffsetErrorTextBoxB.Text, AfmViewTooltips.notANumber, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public bool OversamplingCheckedB => OversamplingCheckBoxB.Checked;
        public int OversamplingRatioIndexB
        {
            get { return OversamplingRatioComboBoxB.SelectedIndex; }
            set { OversamplingRatioComboBoxB.SelectedIndex = value; }
        }
        /// <summary>
        /// Text is the box's current display text. With an editable drop-down style it can hold
        /// typed text that matches no item, so it need not agree with OversamplingRatioIndexB.
        /// </summary>
        public string OversamplingRatioTextB => OversamplingRatioComboBoxB.Text;
        public bool OversamplingPaddingCheckedB => OversamplingPaddingCheckBoxB.Checked;
        public double RequestedInternalOsrPeriodB
        {
            get
            {
                double temporaryValue;
                // Clearing RequestedInternalOsrPeriodTextBoxB makes every later read throw until a
                // number is entered again.
                if (
                    double.TryParse(RequestedInternalOsrPeriodTextBoxB.Text, System.Globalization.NumberStyles.Float,
                    System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue)
                        && !double.IsNaN(temporaryValue) && !double.IsInfinity(temporaryValue))
                {
                    return double.Parse(RequestedInternalOsrPeriodTextBoxB.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                // Throws like RequestedInternalOsrPeriodA; readers must catch FormatException.
                throw new FormatException("Not a number, or hexadecimal value entered");
            }
        }
        public bool AutostandbyCheckedB => AutoStandbyCheckBoxB.Checked;
        public bool ExternalClockCheckedB => ExternalClockCheckBoxB.Checked;

        public bool CrcCheckPartACheckedB => CrcCheckPartACheckBoxB.Checked;
        public bool CrcCheckStatusHeaderCheckedB => CrcCheckStatusHeaderCheckBoxB.Checked;
        public bool CrcInterfaceCheckCheckedB => CrcInterfaceCheckCheckBoxB.Checked;
        #endregion
        #endregion

        #region Step response frames
        public bool StepResponseFramesAutoChecked => StepResponseFrameVisibleCountAuto.Checked;
        /// <summary>
        /// Convert.ToInt32(decimal) rounds to the nearest even integer, so 2.5 gives 2 and 3.5
        /// gives 4.
        /// </summary>
        public int StepResponseFramesValue => Convert.ToInt32(StepResponseFrameVisibleCountNumeric.Value);
        #endregion
        #region Step response ch0-ch7 checkboxes
        /// <summary>
        /// Each of the eight channel properties reads its own check box when called, so toggling a
        /// box changes the next read with no event involved.
        /// </summary>
        public bool StepResponseCh0Checked => StepResponseCh0.Checked;
        public bool StepResponseCh1Checked => StepResponseCh1.Checked;
        public bool StepResponseCh2Checked => StepResponseCh2.Checked;
        public bool StepResponseCh3Checked => StepResponseCh3.Checked;
        public bool StepResponseCh4Checked => StepResponseCh4.Checked;
        public bool StepResponseCh5Checked => StepResponseCh5.Checked;
        public bool StepResponseCh6Checked => StepResponseCh6.Checked;
        public bool StepResponseCh7Checked => StepResponseCh7.Checked;
        #endregion

        #region Register Map GUI Outputs

        /// <summary>
        /// Null until Program assigns it after the form is constructed. Code that runs during
        /// construction cannot use it.
        /// </summary>
        public RegisterMapModule RegisterMapModule { get; internal set; }

        #endregion
        #region DC Hist
        /// <summary>
        /// Unlike the other numeric getters, invalid text yields 0 with no warning. NaN and
        /// Infinity text are not filtered out here.
        /// </summary>
        public double DcInput
        {
            get
            {
                // TryParse writes 0 to the out value when it fails, and its bool result is
                // discarded. The 0d here is therefore overwritten in both cases: "-0.25" returns
                // -0.25, while an empty box or "1,5" returns 0.
                var temporaryValue = 0d;
                double.TryParse(HistogramDCInputAmplitudeTextBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out temporaryValue);
                return temporaryValue;
            }
        }
        #endregion

        internal State State;

        /// <summary>
        /// Time-domain x values 0 to 4095, filled once in the constructor.
        /// </summary>
        private readonly List<double> timeDomainXDataMap;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Every property above reads designer-created controls, so InitializeComponent must run
        /// before any of them is touched.
        /// </summary>
        public AfmView( UserInputs _userInputs, InputSignalVisualisationCalculator inputSignalVisualisationCalculator)
        {
            #region INITIALIZECOMPONENTS
            // The properties are plain getters over controls, so any of them called before this
            // line would reach a null control field and throw NullReferenceException.
            InitializeComponent();
            #endregion

            #region SET DEFAULT USER INPUTS
            // Each config is reset on the passed inputs before the matching form controls are
            // initialised.
            _userInputs.ConfigA.DefaultConfigA();
            // DefaultConfigA is called on the ConfigA object the caller passed in, so constructing
            // the view changes the caller's configuration as a side effect.
            this.InitialStateConfigA();
            _userInputs.ConfigB.DefaultConfigB();
            this.InitialStateConfigB();
            #endregion

            #region INITIALIZE X-AXIS LISTS
            // The field is readonly, so it can only be assigned during construction, though the
            // list's contents stay mutable to any code in the class.
            this.timeDomainXDataMap = new List<double>();

            // 8193 / 2 is integer division and gives 4096, so the loop adds 0 through 4095.
            for (var i = 0; i < 8193/2; i++)
            {
                // Each int i is widened to double on Add, so the list holds 0.0, 1.0 up to 4095.0,
                // one x value per index.
                timeDomainXDataMap.Add(i);
            }

            // ModelOutputs is created during construction, so it already exists when the first
            // Tick can run.
            this.ModelOutputs = new ModelOutputs();

            // A Windows Forms timer raises Tick on the UI thread only while the message loop runs.
            // Ticks therefore start after Application.Run, once the field below is set.
            this.timer1.Enabled = true;

            // _userInputs is used only to reset its two configs and is not kept. The calculator is
            // stored as passed, so the caller chooses the instance and can share it.
            this.inputSignalVisualisationCalculator = inputSignalVisualisationCalculator;
            #endregion
        }
        #endregion
    }
}
