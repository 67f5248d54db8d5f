/*
 * Keeps the input-tab controls for ADC A and ADC B in step with the user's choices, and writes the
 * matching values into input.ConfigA and input.ConfigB. Each method handles A first and then B
 * with mirrored logic. Whenever a control is hidden or disabled, the related input fields are
 * reset from defaultInput and the control's error marker is cleared, so an unused feature neither
 * keeps an earlier value nor leaves a validation error behind. The methods share the form
 * controls, the live input object and the defaultInput object; the schematic and
 * sampling-frequency methods read values already stored in input rather than the controls, so
 * their result depends on what input holds when they run.
 */
using System.Drawing;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using System.Collections.Generic;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// This will setup all the controls in the software model tab.
        /// </summary>
        private void SetupSoftwareModeTabElements()
        {
            // The whole block depends on the exact combo text "Software"; any other text,
            // including an empty string, falls into the hardware branch below, which hides every
            // software-only control and resets its fields.
            if (modeAComboBox.Text == "Software")  //If Adc A is in software mode
            {
                // Only these two part strings offer a user-selectable bandwidth mode. The
                // comparison is exact and case-sensitive, so any other part string takes the else
                // branch.
                if ((input.ConfigA.Part == "AD7606C-18") || (input.ConfigA.Part == "AD7606C-16"))
                {
                    // The combo is shown so the choice can be made, and its current text is copied
                    // into the input on every call. This keeps BandwidthModeLow in line with the
                    // combo even if the combo changed without its own handler running.
                    bandwidthModeAComboBox.Visible = true;
                    // Only the exact text "Low" gives true; any other text, empty included, stores
                    // false.
                    if(bandwidthModeAComboBox.Text == "Low")    //if low bandwidth mode is chosen
                        input.ConfigA.BandwidthModeLow = true;
                    else    //enables bypassed bw mode
                        input.ConfigA.BandwidthModeLow = false;
                }
                else
                {
                    // For other parts the combo is hidden and low bandwidth is forced to true, so
                    // a false value chosen under an earlier part does not carry over after the
                    // part changes.
                    bandwidthModeAComboBox.Visible = false;
                    input.ConfigA.BandwidthModeLow = true;     //auto enables low bw mode             
                }
                // In software mode the gain-calibration controls are always visible, but the
                // register box can only be edited when the combo reads exactly "On".
                gainErrorCalAComboBox.Visible = true;
                gainErrorRegATextBox.Visible = true;
                if (gainErrorCalAComboBox.Text == "On")
                    gainErrorRegATextBox.Enabled = true;
                else
                {
                    // With calibration off, the key goes back to its default, so a key typed while
                    // it was on is not kept in the input.
                    gainErrorRegATextBox.Enabled = false;
                    input.ConfigA.GainErrorCalibrationKey = defaultInput.ConfigA.GainErrorCalibrationKey;
                }
                // Phase-delay boxes for A are shown here but enabled by phaseDelayValueCheckBox,
                // one checkbox that also drives the B boxes further down.
                phaseDelayValueATextBox.Visible = true;
                phaseDelayRegATextBox.Visible = true;
                if (phaseDelayValueCheckBox.Checked == true)
                {
                    phaseDelayValueATextBox.Enabled = true;
                    phaseDelayRegATextBox.Enabled = true;
                }   
                else
                {
                    // Turning the feature off disables the value box, clears its error marker and
                    // resets both the value and its calibration field from the defaults. Both must
                    // be reset, or the calibration would still reflect the old value. Only the
                    // value box has its error cleared here.
                    phaseDelayValueATextBox.Enabled = false;
                    ClearError(phaseDelayValueATextBox);
                    input.ConfigA.PhaseDelayValue =  defaultInput.ConfigA.PhaseDelayValue;
                    input.ConfigA.PhaseDelayCalibration = defaultInput.ConfigA.PhaseDelayCalibration;
                    phaseDelayRegATextBox.Enabled = false;
                }   
                // Offset-error handling follows the same pattern as phase delay and is driven by
                // offsetErrorValueCheckBox, which is shared with ADC B.
                offsetErrorValueATextBox.Visible = true;
                offsetErrorRegATextBox.Visible = true;
                if (offsetErrorValueCheckBox.Checked == true)
                {
                    offsetErrorValueATextBox.Enabled = true;
                    offsetErrorRegATextBox.Enabled = true;
                }
                else
                {
                    // With offset correction off, both the value and the calibration field return
                    // to their defaults and the value box's error marker is cleared.
                    offsetErrorValueATextBox.Enabled = false;
                    ClearError(offsetErrorValueATextBox);
                    input.ConfigA.OffsetErrorValue = defaultInput.ConfigA.OffsetErrorValue;
                    input.ConfigA.OffsetErrorCalibration = defaultInput.ConfigA.OffsetErrorCalibration;
                    offsetErrorRegATextBox.Enabled = false;
                }
                // The padding box stays visible in software mode, but whether it can be edited
                // depends on two other features.
                osPaddingATextBox.Visible = true;
                // Either checkbox alone is enough to lock padding. For example, phase delay
                // unchecked and external clock checked still disables the box, clears its error
                // and resets OsPadding to its default. Padding is editable only when both are
                // unchecked.
                if (phaseDelayValueCheckBox.Checked == true || externalClockCheckBox.Checked == true)
                {
                    osPaddingATextBox.Enabled = false;
                    ClearError(osPaddingATextBox);
                    input.ConfigA.OsPadding = defaultInput.ConfigA.OsPadding;
                }
                else
                    osPaddingATextBox.Enabled = true;

                // The auto-standby combo is disabled while the external clock is checked. Unlike
                // the other controls, its value in input is not touched here.
                autostandbyModeAComboBox.Visible = true;
                if (externalClockCheckBox.Checked == true)
                    autostandbyModeAComboBox.Enabled = false;
                else
                    autostandbyModeAComboBox.Enabled = true;

                // The external clock fields are editable only while the shared external clock
                // checkbox is checked.
                externalClockATextBox.Visible = true;
                if (externalClockCheckBox.Checked == true)
                    externalClockATextBox.Enabled = true;
                else
                {
                    // When the external clock is off, both the frequency and the mode flag return
                    // to their defaults, and the box's error is cleared so a bad entry no longer
                    // counts.
                    externalClockATextBox.Enabled = false;
                    ClearError(externalClockATextBox);
                    input.ConfigA.ExternalClockFrequency = defaultInput.ConfigA.ExternalClockFrequency;
                    input.ConfigA.ExternalClockMode = defaultInput.ConfigA.ExternalClockMode;
                }
            }
            else //If mode A is 'Hardware'
            {
                // Hardware branch: every software-only control for A is hidden and every related
                // field is reset, whatever the checkboxes say. Enabled states are left alone
                // because the software branch sets them all again the next time this method runs
                // with "Software" selected.
                bandwidthModeAComboBox.Visible = false;
                // Low bandwidth is forced here, matching the non-selectable-part case above.
                input.ConfigA.BandwidthModeLow = true;
                gainErrorCalAComboBox.Visible = false;
                // The error marker cleared here belongs to the gain-calibration combo box itself.
                ClearError(gainErrorCalAComboBox);
                input.ConfigA.GainErrorCalibrationKey = defaultInput.ConfigA.GainErrorCalibrationKey;
                gainErrorRegATextBox.Visible = false;
                // Phase-delay value and calibration are both reset and the value box's error is
                // cleared, as in the unchecked case of the software branch.
                phaseDelayValueATextBox.Visible = false;
                input.ConfigA.PhaseDelayCalibration = defaultInput.ConfigA.PhaseDelayCalibration;
                input.ConfigA.PhaseDelayValue = defaultInput.ConfigA.PhaseDelayValue;
                ClearError(phaseDelayValueATextBox);
                phaseDelayRegATextBox.Visible = false;
                // Offset value and calibration return to their defaults while their boxes are
                // hidden.
                offsetErrorValueATextBox.Visible = false;
                ClearError(offsetErrorValueATextBox);
                offsetErrorRegATextBox.Visible = false;
                input.ConfigA.OffsetErrorCalibration = defaultInput.ConfigA.OffsetErrorCalibration;
                input.ConfigA.OffsetErrorValue = defaultInput.ConfigA.OffsetErrorValue;
                // Padding goes back to its default because the box is hidden in hardware mode.
                osPaddingATextBox.Visible = false;
                ClearError(osPaddingATextBox);
                input.ConfigA.OsPadding = defaultInput.ConfigA.OsPadding;
                // Only the visibility of the auto-standby combo changes; no auto-standby field in
                // input is reset here.
                autostandbyModeAComboBox.Visible = false;
                // The external clock frequency and mode are reset together, so hardware mode never
                // keeps an external clock setting from an earlier software session.
                externalClockATextBox.Visible = false;
                ClearError(externalClockATextBox);
                input.ConfigA.ExternalClockFrequency = defaultInput.ConfigA.ExternalClockFrequency;
                input.ConfigA.ExternalClockMode = defaultInput.ConfigA.ExternalClockMode;
            }
            // ADC B mirrors ADC A. Mode, bandwidth and gain-calibration come from B's own combo
            // boxes, but phase delay, offset error and external clock use the same three
            // checkboxes as A, so those features switch on and off for both converters together.
            if (modeBComboBox.Text == "Software")   // IF ADC B is set in 'Software'
            {
                // Same two-part test as for A, applied to B's own part string.
                if ((input.ConfigB.Part == "AD7606C-18") || (input.ConfigB.Part == "AD7606C-16"))
                {
                    bandwidthModeBComboBox.Visible = true;
                    // As for A, only the exact text "Low" selects low bandwidth for B.
                    if (bandwidthModeBComboBox.Text == "Low")
                        input.ConfigB.BandwidthModeLow = true;
                    else
                        input.ConfigB.BandwidthModeLow = false;
                }
                else
                {
                    // Other parts hide B's combo and force low bandwidth to true.
                    bandwidthModeBComboBox.Visible = false;
                    input.ConfigB.BandwidthModeLow = true;
                }
                // Gain-calibration register for B can be edited only when B's own combo reads
                // "On".
                gainErrorCalBComboBox.Visible = true;
                gainErrorRegBTextBox.Visible = true;
                if (gainErrorCalBComboBox.Text == "On")
                    gainErrorRegBTextBox.Enabled = true;
                else
                {
                    // With B's gain calibration off, its key is reset to the default.
                    gainErrorRegBTextBox.Enabled = false;
                    input.ConfigB.GainErrorCalibrationKey = defaultInput.ConfigB.GainErrorCalibrationKey;
                }
                // B's phase-delay boxes follow the shared phase-delay checkbox.
                phaseDelayValueBTextBox.Visible = true;
                phaseDelayRegBTextBox.Visible = true;
                if (phaseDelayValueCheckBox.Checked == true)
                {
                    phaseDelayValueBTextBox.Enabled = true;
                    phaseDelayRegBTextBox.Enabled = true;
                }
                else
                {
                    // Turning phase delay off disables B's value box, clears its error and resets
                    // the stored value and calibration.
                    phaseDelayValueBTextBox.Enabled = false;
                    ClearError(phaseDelayValueBTextBox);
                    input.ConfigB.PhaseDelayValue = defaultInput.ConfigB.PhaseDelayValue;
                    input.ConfigB.PhaseDelayCalibration = defaultInput.ConfigA.PhaseDelayCalibration;
                    phaseDelayRegBTextBox.Enabled = false;
                }
                // B's offset boxes follow the shared offset checkbox.
                offsetErrorValueBTextBox.Visible = true;
                offsetErrorRegBTextBox.Visible = true;
                if (offsetErrorValueCheckBox.Checked == true)
                {
                    offsetErrorValueBTextBox.Enabled = true;
                    offsetErrorRegBTextBox.Enabled = true;
                }
                else
                {
                    // Turning offset off disables B's value box, clears its error and resets both
                    // offset fields.
                    offsetErrorValueBTextBox.Enabled = false;
                    ClearError(offsetErrorValueBTextBox);
                    input.ConfigB.OffsetErrorValue = defaultInput.ConfigB.OffsetErrorValue;
                    input.ConfigB.OffsetErrorCalibration = defaultInput.ConfigB.OffsetErrorCalibration;
                    offsetErrorRegBTextBox.Enabled = false;
                }
                // The same two-checkbox rule as for A: phase delay or external clock being checked
                // locks B's padding and resets it to the default.
                osPaddingBTextBox.Visible = true;
                if (phaseDelayValueCheckBox.Checked == true || externalClockCheckBox.Checked == true)
                {
                    osPaddingBTextBox.Enabled = false;
                    ClearError(osPaddingBTextBox);
                    input.ConfigB.OsPadding = defaultInput.ConfigB.OsPadding;
                }
                else
                    osPaddingBTextBox.Enabled = true;
                // B's auto-standby combo is shown in software mode; its Enabled state below
                // depends only on the external clock checkbox.
                autostandbyModeBComboBox.Visible = true;

                if (externalClockCheckBox.Checked == true)
                    autostandbyModeBComboBox.Enabled = false;
                else
                    autostandbyModeBComboBox.Enabled = true;

                // B's external clock box follows the same shared checkbox as A's, so A and B are
                // always both enabled or both disabled while both are in software mode.
                externalClockBTextBox.Visible = true;
                if (externalClockCheckBox.Checked == true)
                    externalClockBTextBox.Enabled = true;
                else
                {
                    // External clock off resets B's frequency and mode and clears the box's error.
                    externalClockBTextBox.Enabled = false;
                    ClearError(externalClockBTextBox);
                    input.ConfigB.ExternalClockFrequency = defaultInput.ConfigB.ExternalClockFrequency;
                    input.ConfigB.ExternalClockMode = defaultInput.ConfigB.ExternalClockMode;
                }
            }
            else    //if ADC B is in 'Hardware' mode
            {
                // Hardware branch for B: hides every software-only control for B and resets the
                // same set of fields as A's hardware branch.
                bandwidthModeBComboBox.Visible = false;
                Input.ConfigB.BandwidthModeLow = true;
                gainErrorCalBComboBox.Visible = false;
                // As for A, the error cleared here is the one on B's gain-calibration combo box.
                ClearError(gainErrorCalBComboBox);
                input.ConfigB.GainErrorCalibrationKey = defaultInput.ConfigB.GainErrorCalibrationKey;
                gainErrorRegBTextBox.Visible = false;
                // B's phase-delay value and calibration are reset and the value box's error is
                // cleared.
                phaseDelayValueBTextBox.Visible = false;
                input.ConfigB.PhaseDelayCalibration = defaultInput.ConfigB.PhaseDelayCalibration;
                input.ConfigB.PhaseDelayValue = defaultInput.ConfigB.PhaseDelayValue;
                ClearError(phaseDelayValueBTextBox);
                phaseDelayRegBTextBox.Visible = false;
                // B's offset fields go back to their defaults while hidden.
                offsetErrorValueBTextBox.Visible = false;
                ClearError(offsetErrorValueBTextBox);
                offsetErrorRegBTextBox.Visible = false;
                input.ConfigB.OffsetErrorCalibration = defaultInput.ConfigB.OffsetErrorCalibration;
                input.ConfigB.OffsetErrorValue = defaultInput.ConfigB.OffsetErrorValue;
                // B's padding is reset to its default while hidden.
                osPaddingBTextBox.Visible = false;
                ClearError(osPaddingBTextBox);
                input.ConfigB.OsPadding = defaultInput.ConfigB.OsPadding;
                // Only the visibility of B's auto-standby combo changes; input is not touched for
                // it.
                autostandbyModeBComboBox.Visible = false;
                // B's external clock frequency and mode are reset so no clock setting survives in
                // hardware mode.
                externalClockBTextBox.Visible = false;
                ClearError(externalClockBTextBox);
                input.ConfigB.ExternalClockFrequency = defaultInput.ConfigB.ExternalClockFrequency;
                input.ConfigB.ExternalClockMode = defaultInput.ConfigB.ExternalClockMode;
            }
        }

        /// <summary>
        /// This method sets up the sampling frequency text boxes
        /// </summary>
        private void SetupSamplingFrequencyTextBox()
        {
            // Reads the stored Mode string rather than modeAComboBox, so the result reflects
            // whatever the input held when this was called. Any value other than exactly
            // "Software" takes the hardware path.
            if (input.ConfigA.Mode == "Software")
            {
                // In software mode the checkbox drives two linked settings: checked gives
                // ExternalClockMode true and disables the sampling frequency box; unchecked gives
                // false and enables it. The two are never editable together.
                input.ConfigA.ExternalClockMode = externalClockCheckBox.Checked;
                samplingFreqATextBox.Enabled = !externalClockCheckBox.Checked;
            }
            else
            {
                // Hardware mode ignores the checkbox completely: external clock mode is forced off
                // and the sampling frequency can always be typed.
                input.ConfigA.ExternalClockMode = false;
                samplingFreqATextBox.Enabled = true;
            }

            // B uses the same rule with the same shared checkbox, so two software-mode converters
            // always agree on external clock mode.
            if (input.ConfigB.Mode == "Software")
            {
                input.ConfigB.ExternalClockMode = externalClockCheckBox.Checked;
                samplingFreqBTextBox.Enabled = !externalClockCheckBox.Checked;
            }
            else
            {
                // In hardware mode B's external clock mode is forced off and its sampling
                // frequency box is enabled.
                input.ConfigB.ExternalClockMode = false;
                samplingFreqBTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// This method sets up the RC component textboxes according to the chosen filter order.
        /// </summary>
        private void SetupRcComponentTextBoxes()
        {
            // The selected item is unboxed as KeyValuePair<string, double>, so the combo must hold
            // items of that type and must have a selection. A null SelectedItem would throw when
            // unboxed, and an item of another type would throw InvalidCastException. Only the Key
            // is checked; "0" and "1" are handled explicitly and every other key falls into the
            // last branch.
            if (((KeyValuePair<string, double>)rcFilterOrderAComboBox.SelectedItem).Key == "0")
            {
                // With no filter, all four component boxes for A are disabled, their values reset
                // to defaults and their error markers cleared, so none of them still affects
                // validation.
                resistorR1ATextBox.Enabled = false;
                capacitorC1ATextBox.Enabled = false;
                resistorR2ATextBox.Enabled = false;
                capacitorC2ATextBox.Enabled = false;
                input.ConfigA.ResistorR1 = defaultInput.ConfigA.ResistorR1;
                input.ConfigA.CapacitorC1 = defaultInput.ConfigA.CapacitorC1;
                input.ConfigA.ResistorR2 = defaultInput.ConfigA.ResistorR2;
                input.ConfigA.CapacitorC2 = defaultInput.ConfigA.CapacitorC2;
                ClearError(resistorR1ATextBox);
                ClearError(capacitorC1ATextBox);
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            else if (((KeyValuePair<string, double>)rcFilterOrderAComboBox.SelectedItem).Key == "1")
            {
                // First order: R1 and C1 stay editable and keep their current values, while only
                // R2 and C2 are disabled, reset and cleared.
                resistorR1ATextBox.Enabled = true;
                capacitorC1ATextBox.Enabled = true;
                resistorR2ATextBox.Enabled = false;
                capacitorC2ATextBox.Enabled = false;
                input.ConfigA.ResistorR2 = defaultInput.ConfigA.ResistorR2;
                input.ConfigA.CapacitorC2 = defaultInput.ConfigA.CapacitorC2;
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            else
            {
                // Any other key, such as "2", enables all four boxes. Nothing is reset here, so
                // values kept from earlier choices show up again as entered.
                resistorR1ATextBox.Enabled = true;
                capacitorC1ATextBox.Enabled = true;
                resistorR2ATextBox.Enabled = true;
                capacitorC2ATextBox.Enabled = true;
            }
            // B repeats the same three-way choice using its own combo and its own four boxes; the
            // same cast rules apply.
            if (((KeyValuePair<string, double>)rcFilterOrderBComboBox.SelectedItem).Key == "0")
            {
                // No filter on B: disable, reset and clear all four component boxes.
                resistorR1BTextBox.Enabled = false;
                capacitorC1BTextBox.Enabled = false;
                resistorR2BTextBox.Enabled = false;
                capacitorC2BTextBox.Enabled = false;
                input.ConfigB.ResistorR1 = defaultInput.ConfigB.ResistorR1;
                input.ConfigB.CapacitorC1 = defaultInput.ConfigB.CapacitorC1;
                input.ConfigB.ResistorR2 = defaultInput.ConfigB.ResistorR2;
                input.ConfigB.CapacitorC2 = defaultInput.ConfigB.CapacitorC2;
                ClearError(resistorR1BTextBox);
                ClearError(capacitorC1BTextBox);
                ClearError(resistorR2BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            else if (((KeyValuePair<string, double>)rcFilterOrderBComboBox.SelectedItem).Key == "1")
            {
                // First order on B: R1 and C1 remain editable; R2 and C2 are disabled, reset and
                // cleared.
                resistorR1BTextBox.Enabled = true;
                capacitorC1BTextBox.Enabled = true;
                resistorR2BTextBox.Enabled = false;
                capacitorC2BTextBox.Enabled = false;
                input.ConfigB.ResistorR2 = defaultInput.ConfigB.ResistorR2;
                input.ConfigB.CapacitorC2 = defaultInput.ConfigB.CapacitorC2;
                ClearError(resistorR2BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            else
            {
                // Every other key on B enables all four boxes without resetting anything.
                resistorR1BTextBox.Enabled = true;
                capacitorC1BTextBox.Enabled = true;
                resistorR2BTextBox.Enabled = true;
                capacitorC2BTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// This method changes the images in the picture box to reflect the choice of part,
        /// internal pulldown resistor state and input filter order.
        /// </summary>
        private void SetupSchematicDiagrams()
        {
            // IF the internal pull down resistor is DISABLED for ADC A.
            if (input.ConfigA.PulldownResistor == 0)
            {
                // The picture is chosen from three stored inputs in turn: pulldown state, then
                // filter-order key, then part string. A zero pulldown value picks the images
                // ending in NoRPD. For example, pulldown 0 with key "1" and one of the six listed
                // parts gives that part's first-order NoRPD image. A key other than "0", "1" or
                // "2", or an unlisted part, matches nothing and leaves the previous image in
                // place.
                if (input.ConfigA.FilterOrderKey == "0")//no rc filter option was chosen
                {
                    // Each of the six part strings maps to one resource; comparisons are exact, so
                    // an unlisted part string changes nothing.
                    if (input.ConfigA.Part == "AD7606B")
                        schematicAPictureBox.Image = Properties.Resources.AD7606BNoRPD;
                    else if (input.ConfigA.Part == "AD7606")
                        schematicAPictureBox.Image = Properties.Resources.AD7606NoRPD;
                    else if (input.ConfigA.Part == "AD7608")
                        schematicAPictureBox.Image = Properties.Resources.AD7608NoRPD;
                    else if (input.ConfigA.Part == "AD7609")
                        schematicAPictureBox.Image = Properties.Resources.AD7609NoRPD;
                    else if (input.ConfigA.Part == "AD7606C-16")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_16NoRPD;
                    else if (input.ConfigA.Part == "AD7606C-18")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_18NoRPD;
                }
                else if (input.ConfigA.FilterOrderKey == "1")   //first order RC filter was chosen
                {
                    // First-order images without the pulldown, one per part.
                    if (input.ConfigA.Part == "AD7606B")
                        schematicAPictureBox.Image = Properties.Resources.AD7606B1stOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7606")
                        schematicAPictureBox.Image = Properties.Resources.AD76061stOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7608")
                        schematicAPictureBox.Image = Properties.Resources.AD76081stOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7609")
                        schematicAPictureBox.Image = Properties.Resources.AD76091stOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7606C-16")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_161stOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7606C-18")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_181stOrderNoRPD;
                }
                else if (input.ConfigA.FilterOrderKey == "2")   //second order RC filter was chosen
                {
                    // Second-order images without the pulldown, one per part.
                    if (input.ConfigA.Part == "AD7606B")
                        schematicAPictureBox.Image = Properties.Resources.AD7606B2ndOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7606")
                        schematicAPictureBox.Image = Properties.Resources.AD76062ndOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7608")
                        schematicAPictureBox.Image = Properties.Resources.AD76082ndOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7609")
                        schematicAPictureBox.Image = Properties.Resources.AD76092ndOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7606C-16")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_162ndOrderNoRPD;
                    else if (input.ConfigA.Part == "AD7606C-18")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_182ndOrderNoRPD;
                }
            }
            else    //internal pulldown resistor is enabled for ADC A.
            {
                // Any non-zero pulldown value, not only 1, selects the image set without the NoRPD
                // suffix.
                if (input.ConfigA.FilterOrderKey == "0")//no rc filter option was chosen
                {
                    // No-filter images with the pulldown, one per part.
                    if (input.ConfigA.Part == "AD7606B")
                        schematicAPictureBox.Image = Properties.Resources.AD7606B;
                    else if (input.ConfigA.Part == "AD7606")
                        schematicAPictureBox.Image = Properties.Resources.AD7606;
                    else if (input.ConfigA.Part == "AD7608")
                        schematicAPictureBox.Image = Properties.Resources.AD7608;
                    else if (input.ConfigA.Part == "AD7609")
                        schematicAPictureBox.Image = Properties.Resources.AD7609;
                    else if (input.ConfigA.Part == "AD7606C-16")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_16;
                    else if (input.ConfigA.Part == "AD7606C-18")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_18;
                }
                else if (input.ConfigA.FilterOrderKey == "1")   //first order RC filter was chosen
                {
                    // First-order images with the pulldown, one per part.
                    if (input.ConfigA.Part == "AD7606B")
                        schematicAPictureBox.Image = Properties.Resources.AD7606B1stOrder;
                    else if (input.ConfigA.Part == "AD7606")
                        schematicAPictureBox.Image = Properties.Resources.AD76061stOrder;
                    else if (input.ConfigA.Part == "AD7608")
                        schematicAPictureBox.Image = Properties.Resources.AD76081stOrder;
                    else if (input.ConfigA.Part == "AD7609")
                        schematicAPictureBox.Image = Properties.Resources.AD76091stOrder;
                    else if (input.ConfigA.Part == "AD7606C-16")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_161stOrder;
                    else if (input.ConfigA.Part == "AD7606C-18")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_181stOrder;
                }
                else if (input.ConfigA.FilterOrderKey == "2")   //second order RC filter was chosen
                {
                    // Second-order images with the pulldown, one per part.
                    if (input.ConfigA.Part == "AD7606B")
                        schematicAPictureBox.Image = Properties.Resources.AD7606B2ndOrder;
                    else if (input.ConfigA.Part == "AD7606")
                        schematicAPictureBox.Image = Properties.Resources.AD76062ndOrder;
                    else if (input.ConfigA.Part == "AD7608")
                        schematicAPictureBox.Image = Properties.Resources.AD76082ndOrder;
                    else if (input.ConfigA.Part == "AD7609")
                        schematicAPictureBox.Image = Properties.Resources.AD76092ndOrder;
                    else if (input.ConfigA.Part == "AD7606C-16")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_162ndOrder;
                    else if (input.ConfigA.Part == "AD7606C-18")
                        schematicAPictureBox.Image = Properties.Resources.AD7606C_182ndOrder;
                }
            }


            // IF the internal pull down resistor is DISABLED for ADC B
            if (input.ConfigB.PulldownResistor == 0)
            {
                // ADC B repeats the same three-level choice into schematicBPictureBox using the
                // same resource images as A. If A and B have the same part, pulldown state and
                // key, the two boxes show the same image.
                if (input.ConfigB.FilterOrderKey == "0")//no rc filter option was chosen
                {
                    // Unlisted parts leave B's picture as it was.
                    if (input.ConfigB.Part == "AD7606B")
                        schematicBPictureBox.Image = Properties.Resources.AD7606BNoRPD;
                    else if (input.ConfigB.Part == "AD7606")
                        schematicBPictureBox.Image = Properties.Resources.AD7606NoRPD;
                    else if (input.ConfigB.Part == "AD7608")
                        schematicBPictureBox.Image = Properties.Resources.AD7608NoRPD;
                    else if (input.ConfigB.Part == "AD7609")
                        schematicBPictureBox.Image = Properties.Resources.AD7609NoRPD;
                    else if (input.ConfigB.Part == "AD7606C-16")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_16NoRPD;
                    else if (input.ConfigB.Part == "AD7606C-18")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_18NoRPD;
                }
                else if (input.ConfigB.FilterOrderKey == "1")   //first order RC filter option was chosen
                {
                    // First-order images without the pulldown, for B.
                    if (input.ConfigB.Part == "AD7606B")
                        schematicBPictureBox.Image = Properties.Resources.AD7606B1stOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7606")
                        schematicBPictureBox.Image = Properties.Resources.AD76061stOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7608")
                        schematicBPictureBox.Image = Properties.Resources.AD76081stOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7609")
                        schematicBPictureBox.Image = Properties.Resources.AD76091stOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7606C-16")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_161stOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7606C-18")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_181stOrderNoRPD;
                }
                else if (input.ConfigB.FilterOrderKey == "2")   //second order RC filter option was chosen
                {
                    // Second-order images without the pulldown, for B.
                    if (input.ConfigB.Part == "AD7606B")
                        schematicBPictureBox.Image = Properties.Resources.AD7606B2ndOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7606")
                        schematicBPictureBox.Image = Properties.Resources.AD76062ndOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7608")
                        schematicBPictureBox.Image = Properties.Resources.AD76082ndOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7609")
                        schematicBPictureBox.Image = Properties.Resources.AD76092ndOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7606C-16")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_162ndOrderNoRPD;
                    else if (input.ConfigB.Part == "AD7606C-18")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_182ndOrderNoRPD;
                }
            }
            else    //internal pulldown resistor is enabled for ADC B.
            {
                // A non-zero pulldown on B selects the image set without the NoRPD suffix.
                if (input.ConfigB.FilterOrderKey == "0")//no rc filter option was chosen
                {
                    // No-filter images with the pulldown, for B.
                    if (input.ConfigB.Part == "AD7606B")
                        schematicBPictureBox.Image = Properties.Resources.AD7606B;
                    else if (input.ConfigB.Part == "AD7606")
                        schematicBPictureBox.Image = Properties.Resources.AD7606;
                    else if (input.ConfigB.Part == "AD7608")
                        schematicBPictureBox.Image = Properties.Resources.AD7608;
                    else if (input.ConfigB.Part == "AD7609")
                        schematicBPictureBox.Image = Properties.Resources.AD7609;
                    else if (input.ConfigB.Part == "AD7606C-16")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_16;
                    else if (input.ConfigB.Part == "AD7606C-18")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_18;
                }
                else if (input.ConfigB.FilterOrderKey == "1")   //first order RC filter option was chosen
                {
                    // First-order images with the pulldown, for B.
                    if (input.ConfigB.Part == "AD7606B")
                        schematicBPictureBox.Image = Properties.Resources.AD7606B1stOrder;
                    else if (input.ConfigB.Part == "AD7606")
                        schematicBPictureBox.Image = Properties.Resources.AD76061stOrder;
                    else if (input.ConfigB.Part == "AD7608")
                        schematicBPictureBox.Image = Properties.Resources.AD76081stOrder;
                    else if (input.ConfigB.Part == "AD7609")
                        schematicBPictureBox.Image = Properties.Resources.AD76091stOrder;
                    else if (input.ConfigB.Part == "AD7606C-16")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_161stOrder;
                    else if (input.ConfigB.Part == "AD7606C-18")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_181stOrder;
                }
                else if (input.ConfigB.FilterOrderKey == "2")   //second order RC filter option was chosen
                {
                    // Second-order images with the pulldown, for B.
                    if (input.ConfigB.Part == "AD7606B")
                        schematicBPictureBox.Image = Properties.Resources.AD7606B2ndOrder;
                    else if (input.ConfigB.Part == "AD7606")
                        schematicBPictureBox.Image = Properties.Resources.AD76062ndOrder;
                    else if (input.ConfigB.Part == "AD7608")
                        schematicBPictureBox.Image = Properties.Resources.AD76082ndOrder;
                    else if (input.ConfigB.Part == "AD7609")
                        schematicBPictureBox.Image = Properties.Resources.AD76092ndOrder;
                    else if (input.ConfigB.Part == "AD7606C-16")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_162ndOrder;
                    else if (input.ConfigB.Part == "AD7606C-18")
                        schematicBPictureBox.Image = Properties.Resources.AD7606C_182ndOrder;
                }
            }
        }
    }
}
