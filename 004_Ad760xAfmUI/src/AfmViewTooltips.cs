/*
 * Holds the fixed English text shown to users: validation messages for numeric, integer and
 * hexadecimal inputs, and tooltip text for input fields, result fields, buttons and charts. The
 * class has no methods and no logic. Each member is a string built once, mostly by joining
 * sentences with Environment.NewLine so that one tooltip spans several lines. Tabs, registers and
 * parts are named here only as plain words, so renaming a tab or control elsewhere leaves these
 * strings unchanged, and they must be edited by hand.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.UI.InputSignalVisualisation;
using Ad760x.Afm.ModelDomain.Maths.FrequencyDomain;
using Ad760x.Afm.Utils;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// Because the class is static and internal, it can never be instantiated and its strings are
    /// shared across the whole assembly.
    /// </summary>
    internal static class AfmViewTooltips
    {
        /// <summary>
        /// The two consts are fixed at compile time and inlined where they are used, while the
        /// static fields below are set when the class is first touched. This message tells users
        /// that decimals and e-notation such as 1e6 are accepted, so keep it in step with the
        /// parser behind the numeric fields.
        /// </summary>
        internal const string notANumber = "Input a numerical value! Decimal points and scientific notation (such as 1e6) are allowed.";
        internal const string notAnInteger = "Input an integer!";
        internal static string notAHexNumber = "Input a hexadecimal value!";

        /// <summary>
        /// Setup-field tooltips start here. This one ties Software Mode to AD7606B only.
        /// </summary>
        internal static readonly string modeTooltip = "For AD7606B, Software Mode enables advanced features.";

        /// <summary>
        /// Environment.NewLine gives the platform line break, so the abbreviation key appears as a
        /// second tooltip line.
        /// </summary>
        internal static readonly string rangeTooltip = "Select input range setting from the list of available options." + Environment.NewLine + "(SE = Single Ended, Diff = Differential)";
        /// <summary>
        /// The rule that a nonzero common mode is allowed only for AD7606B and AD7609 is text for
        /// the user, not a check.
        /// </summary>
        internal static readonly string commonModeTooltip = "Set DC common mode voltage at the input of the ADC." + Environment.NewLine + "Common mode voltage differing from 0 V is only allowed for AD7606B and AD7609." + Environment.NewLine + "See Input Signal tab for visual explanation.";

        /// <summary>
        /// Three continuation lines joined with + build one static initializer of six lines. It
        /// explains where the sine is applied for single-ended versus differential parts.
        /// </summary>
        internal static readonly string amplitudeTooltip = "Set the amplitude of the input sine wave signal (a positive number smaller than current input range setting)." + Environment.NewLine
                            + "The sine wave is applied to the Vx+ terminal for Single Ended parts, " + Environment.NewLine + "or to both V+ and Vx- (inverted) for Differential parts." + Environment.NewLine
                            + "The amplitude is used for the Time Domain chart or SNR calculations." + Environment.NewLine + "See Input Signal tab for visual explanation.";
        /// <summary>
        /// Gives users the rule 0 &lt; Fin &lt; Fs / 2. For example, at Fs = 200 kHz the input must
        /// stay below 100 kHz.
        /// </summary>
        internal static readonly string inputFrequencyTooltip = "Set the frequency of the input sine wave signal." + Environment.NewLine + "Affects Phase Delay, Aliasing calculations or Time Domain chart." + Environment.NewLine
                            + "Has to be a positive number smaller than Fs / 2." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
        /// <summary>
        /// Warns that in External Clock Mode on AD7606B the entered sampling frequency does not
        /// apply.
        /// </summary>
        internal static readonly string samplingFrequencyTooltip = "Set the sampling frequency of the ADC, i.e. the frequency of the CONVST signal." + Environment.NewLine +
                            "This setting is overriden for AD7606B in External Clock Mode.";
        /// <summary>
        /// Per this text, entering 0 means the RPD resistor is disconnected, not replaced by a
        /// zero-ohm link.
        /// </summary>
        internal static readonly string pulldownTooltip = "Set the resistance of the RPD resistor (see schematic diagram) or insert 0 to disconnect it.";
        internal static readonly string gainErrorTooltip = "Gain Error Calibration can compensate for gain error produced by an external RC filter connected to the ADC's input.";
        /// <summary>
        /// This is the calibration input. phaseDelayTooltip further down describes the computed
        /// result, and phaseDelayChartTooltip describes the chart.
        /// </summary>
        internal static readonly string phaseDelayValueTooltip = "Set the desired phase delay between the CONVST signal rising edge and the sampling instant." + Environment.NewLine + "Phase Delay Calibration can compensate phase mismatch between the channels caused by external components.";
        /// <summary>
        /// Pairs with offsetErrorRegisterTooltip, which describes the result field where the
        /// matching register value appears.
        /// </summary>
        internal static readonly string offsetErrorTooltip = "Insert the offset error present at the input of the ADC that you want to compensate." + Environment.NewLine + "The ideal value of the Offset Error Register for compensating this error" + Environment.NewLine + "will be shown below in the Results section Software Mode tab.";
        /// <summary>
        /// A six-line tooltip that also lists the two features this one cannot be combined with:
        /// Phase Delay Calibration and External Clock Mode.
        /// </summary>
        internal static readonly string oversamplingPaddingTooltip = "When oversampling is on, this feature allows the user to delay the" + Environment.NewLine
                                      + "internal sampling so that the input is sampled at regular intervals." + Environment.NewLine
                                      + "Sampling at regular intervals is optimal." + Environment.NewLine
                                      + "See the effect of this feature in the Timing Diagram tab." + Environment.NewLine
                                      + "For details, see AD7606B datasheet page 28." + Environment.NewLine
                                      + "This feature is incompatible with Phase Delay Calibration or External Clock Mode.";
        /// <summary>
        /// The second line starts with a space, so it shows slightly indented under the first.
        /// </summary>
        internal static readonly string autostandbyTooltip = "In autostandby mode, the device automatically enters standby upon BUSY signal falling edge," + Environment.NewLine
                                      + " and automatically wakes up on next CONVST rising edge." + Environment.NewLine
                                      + "See Timing Diagram tab to find out more about BUSY and CONVST signals.";
        internal static readonly string externalClockModeTooltip = "External clock can be used to alter the sampling rate of the ADC." + Environment.NewLine + "For details, see AD7606B datasheet page 28.";
        /// <summary>
        /// Tooltips for computed result fields start here. They describe outputs, not values the
        /// user types.
        /// </summary>
        internal static readonly string resolutionTooltip = "The number of bits of the ADC.";
        internal static readonly string snrTooltip = "The Signal-to-Noise Ratio of the ADC." + Environment.NewLine + "To maximize the SNR, use large input signal amplitude and high oversampling ratio.";
        internal static readonly string conversionTimeTooltip = "The time it takes for a single full conversion to finish, " + Environment.NewLine + "equal to length of BUSY signal positive pulse (see Timing Diagram).";
        /// <summary>
        /// Describes the worst-case delay at the chosen Fin. The full curve is left to the Phase
        /// Delay tab.
        /// </summary>
        internal static readonly string phaseDelayTooltip = "Maximum phase delay between input and output signals at the specified Fin frequency." + Environment.NewLine +
                       "To see the full phase delay vs. frequency function, see Phase Delay tab.";
        internal static readonly string iddTooltip = "The average current consumption of the device.";
        internal static readonly string gainErrorValueTooltip = "Gain error produced by external RC components." + Environment.NewLine + "Can be compensated for AD7606B in Software Mode by Gain Error Calibration feature.";
        internal static readonly string bandwidthTooltip = "The -3 dB frequency of the ADC.";
        /// <summary>
        /// Defines settling as reaching within 0.01 % of the final value after an input step.
        /// </summary>
        internal static readonly string settlingTimeTooltip = "The time it takes for the ADC's PGA output signal to settle within" + Environment.NewLine + "0.01% of the final value after a step at the ADC's input." + Environment.NewLine + "See Step Response tab chart for details.";
        internal static readonly string internalSamplingTooltip = "Internal sampling frequency of the ADC.";
        /// <summary>
        /// Both aliasing tooltips define the alias as Fsi - Fin. For example, Fsi = 800 kHz and Fin
        /// = 1 kHz give 799 kHz.
        /// </summary>
        internal static readonly string finAliasFreqTooltip = "Aliasing frequency of the input signal, equal to Fsi - Fin.";
        internal static readonly string rejectionTooltip = "The gain of the ADC at the Fin Aliasing frequency (Fsi - Fin).";
        internal static readonly string oversamplingEfficiencyTooltip = "A measure of how evenly the input signal is sampled when oversampling is on." + Environment.NewLine + "Regular and evenly spaced sampling is optimal for anti-aliasing performance.";
        /// <summary>
        /// These three register tooltips describe result fields that suggest register values for
        /// phase, gain and offset compensation.
        /// </summary>
        internal static readonly string phaseRegisterTooltip = "The value of the Phase Delay Register corresponding the best to desired Phase Delay Value.";
        internal static readonly string gainErrorRegisterTooltip = "The value of the Gain Error Register providing the best gain error compensation for the given external RC components.";
        internal static readonly string offsetErrorRegisterTooltip = "The value of the Offset Error Register providing the best offset error compensation" + Environment.NewLine + "for the given offset error at the ADC's input.";
        /// <summary>
        /// States that the histogram DC input is separate from every other calculation and from the
        /// Input Signal tab.
        /// </summary>
        internal static readonly string histogramDcInputTooltip = "Input a differential DC voltage." + Environment.NewLine + "The histogram will show the typical statistical distribution of codes for the given DC signal." + Environment.NewLine + "This setting does not affect any other calculations or the Input Signal tab.";

        /// <summary>
        /// Tooltips for the open-detect inputs start here.
        /// </summary>
        internal static readonly string voltageWhenOpenTooltip = "Insert the value of the ADC's input voltage at the instant of connection break.";
        /// <summary>
        /// Tells users that the accepted range is 2 to 255 conversions. This is text only, so any
        /// range check lives elsewhere.
        /// </summary>
        internal static readonly string openDetectRegisterTooltip = "Insert the minimum number of subsequent conversions with no output code change required" + Environment.NewLine
                                                                    + "before the PGA common mode voltage is internally changed to test whether there is a disconnect at the ADC input." + Environment.NewLine
                                                                    + "Accepted range is 2 to 255.";
        /// <summary>
        /// Tooltips for the status-header and interface-check options, which are labelled CRC here.
        /// </summary>
        internal static readonly string crcStatusHeaderTooltip = "If enabled, Status Header is appended to the ADC conversion result." + Environment.NewLine + "The Status Header contains information about potential errors, over/undervoltage, open detect etc.";
        internal static readonly string crcInterfaceCheckTooltip = "If enabled, the ADC outputs fixed digital values." + Environment.NewLine + "This is useful for verifying the integrity of the digital interface between the ADC and its controller.";
        /// <summary>
        /// Button tooltips for saving and loading the model state and the register map follow.
        /// </summary>
        internal static readonly string saveConfigurationTooltip = "Save the current Evaluation Model state to file.";
        internal static readonly string loadConfigurationTooltip = "Load Evaluation Model state from a file.";
        internal static readonly string saveRegisterMapTooltip = "Save Register Map data as a text file.";
        internal static readonly string loadRegisterMapTooltip = "Load Register Map data from a text file.";
        internal static readonly string datasheetTooltip = "Click to open the selected part's datasheet in your default Internet browser.";
        /// <summary>
        /// Describes three run-button icons (green tick, blue arrow, red exclamation mark), one per
        /// line. The wording must stay matched to the icons the button actually shows.
        /// </summary>
        internal static readonly string runButtonTooltip = "Click to Run the Evaluation Model." + Environment.NewLine +
                     "Green tick: Model recalculated successfully, current user inputs match the displayed results" + Environment.NewLine +
                     "Blue arrow: User inputs have been changed, click this button to recalculate the results" + Environment.NewLine +
                     "Red exclamation mark: At least one of the user inputs is invalid, please fix all issues before proceeding";

        internal static readonly string defaultButtonTooltip = "Click to reset the Evaluation Model to its default state.";

        /// <summary>
        /// Chart tooltips start here. This one explains what the input-signal charts combine.
        /// </summary>
        internal static readonly string inputSignalSetupTooltip = "These charts illustrate the interaction between Input DC Common Mode," + Environment.NewLine + "Input Voltage Range setting and Input Diff. Amplitude.";
        /// <summary>
        /// The zoom and cursor instructions are repeated word for word in the phase delay chart
        /// tooltip, so edit both together.
        /// </summary>
        internal static readonly string frequencyResponseTooltip = "Gain response of the ADC." + Environment.NewLine + "This chart is zoomable (click and drag your mouse)." + Environment.NewLine +
        "Point the cursor on a datapoint to display its coordinates.";
        internal static readonly string phaseDelayChartTooltip = "Phase delay between input and output waveforms." + Environment.NewLine + "This chart is zoomable (click and drag your mouse)." + Environment.NewLine +
                                                                 "Point the cursor on a datapoint to display its coordinates.";
        /// <summary>
        /// Explains the two step-response choices: a fixed number of CONVST frames, or Auto, which
        /// rescales to fit the settling waveform.
        /// </summary>
        internal static readonly string stepResponseFramesTooltip = "Select number of visible Convst Frames (number of visible conversions)," + Environment.NewLine + "or select Auto mode to make the chart automatically re-scale to fit the PGA output settling waveform.";
    }
    public partial class AfmView : Form, IAfmView
    {
    }
}
