/*
 * Copies the two input configurations held in `input` (ConfigA and ConfigB) into the form's
 * controls, scaling SI values into display units such as kHz, kOhm, nF, µs and mV. It also rebinds
 * the mode, input-range and oversampling combo boxes to dictionaries from `output`, keeping each
 * current selection where the new dictionary still has its key. RefreshInputElements writes a Key
 * into a guarded combo box only once that box has a DataSource, so FillComboBox has to bind it
 * first. SetActiveCrc sets crcActive and crcActiveConfig, and RefreshInputElements reads
 * crcActiveConfig to choose which configuration fills the CRC panel. CutStringToLengthFromLeft
 * trims the hex strings written to the CRC fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.Special;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region Private methods

        /// <summary>
        /// Writes every displayed input field from both configurations. Values are only written to
        /// controls here and nothing is read back. Fields stored in base units are scaled into the
        /// units the text boxes show.
        /// </summary>
        private void RefreshInputElements()
        {
            this.partAComboBox.Text = this.input.ConfigA.Part;
            this.partBComboBox.Text = this.input.ConfigB.Part;

            // Guarded combo boxes are written only after a DataSource is bound. For an unbound box
            // the assignment is skipped and the box keeps its current text. For a bound box, the
            // config's Key string is set as Text so the entry with that displayed Key is shown.
            if (this.modeAComboBox.DataSource != null)
                this.modeAComboBox.Text = this.input.ConfigA.Mode;
            if (this.modeBComboBox.DataSource != null)
                this.modeBComboBox.Text = this.input.ConfigB.Mode;

            if (this.inputRangeAComboBox.DataSource != null)
                this.inputRangeAComboBox.Text = this.input.ConfigA.InputRangeKey;
            if (this.inputRangeBComboBox.DataSource != null)
                this.inputRangeBComboBox.Text = this.input.ConfigB.InputRangeKey;

            this.ainCommonModeATextBox.Text = this.input.ConfigA.InputSignalDcCommonMode.ToString();
            this.ainCommonModeBTextBox.Text = this.input.ConfigB.InputSignalDcCommonMode.ToString();

            this.inputSignalAcLevelATextBox.Text = this.input.ConfigA.InputDifferentialAcAmplitude.ToString();
            this.inputSignalAcLevelBTextBox.Text = this.input.ConfigB.InputDifferentialAcAmplitude.ToString();

            // The sampling frequency is stored in Hz and shown in kHz. For example, 200000 is
            // shown as "200".
            this.samplingFreqATextBox.Text = (this.input.ConfigA.SamplingFrequency / 1E3).ToString();
            this.samplingFreqBTextBox.Text = (this.input.ConfigB.SamplingFrequency / 1E3).ToString();

            // Input frequency, common mode and AC amplitude are shown unscaled, exactly as stored.
            this.inputFreqATextBox.Text = this.input.ConfigA.InputFrequency.ToString();
            this.inputFreqBTextBox.Text  = this.input.ConfigB.InputFrequency.ToString();

            if (this.oversamplingRatioAComboBox.DataSource != null)
                this.oversamplingRatioAComboBox.Text = this.input.ConfigA.OversamplingRatioKey;
            if (this.oversamplingRatioBComboBox.DataSource != null)
                this.oversamplingRatioBComboBox.Text = this.input.ConfigB.OversamplingRatioKey;

            // Resistances are stored in ohms and shown in kOhm. For example, 10000 is shown as
            // "10".
            this.pulldownResistorATextBox.Text = (this.input.ConfigA.PulldownResistor / 1E3).ToString();   // kOhm
            this.pulldownResistorBTextBox.Text = (this.input.ConfigB.PulldownResistor / 1E3).ToString();

            if (this.rcFilterOrderAComboBox.DataSource != null)
                this.rcFilterOrderAComboBox.Text = this.input.ConfigA.FilterOrderKey;
            if(this.rcFilterOrderBComboBox.DataSource != null)
                this.rcFilterOrderBComboBox.Text = this.input.ConfigB.FilterOrderKey;

            this.resistorR1ATextBox.Text = (this.input.ConfigA.ResistorR1 / 1E3).ToString(); // kOhm
            this.resistorR1BTextBox.Text = (this.input.ConfigB.ResistorR1 / 1E3).ToString();

            // Capacitances are stored in farads and shown in nF by multiplying by 1E9. For
            // example, 1E-9 is shown as "1".
            this.capacitorC1ATextBox.Text = (this.input.ConfigA.CapacitorC1 * 1E9).ToString(); // nF
            this.capacitorC1BTextBox.Text = (this.input.ConfigB.CapacitorC1 * 1E9).ToString();

            this.resistorR2ATextBox.Text = (this.input.ConfigA.ResistorR2 / 1E3).ToString(); // kOhm
            this.resistorR2BTextBox.Text = (this.input.ConfigB.ResistorR2 / 1E3).ToString();

            this.capacitorC2ATextBox.Text = (this.input.ConfigA.CapacitorC2 * 1E9).ToString(); // nF
            this.capacitorC2BTextBox.Text = (this.input.ConfigB.CapacitorC2 * 1E9).ToString();

            if (this.gainErrorCalAComboBox.DataSource != null)
                this.gainErrorCalAComboBox.Text = this.input.ConfigA.GainErrorCalibrationKey;
            if (this.gainErrorCalBComboBox.DataSource != null)
                this.gainErrorCalBComboBox.Text = this.input.ConfigB.GainErrorCalibrationKey;

            // One check box serves both configurations. It is checked when either A or B has phase
            // delay calibration on, so a true in only one of them still shows checked. The text
            // boxes below still show each configuration's own value.
            if (this.input.ConfigA.PhaseDelayCalibration || this.input.ConfigB.PhaseDelayCalibration)
                this.phaseDelayValueCheckBox.Checked = true;
            else
                this.phaseDelayValueCheckBox.Checked = false;
            // The phase delay is stored in seconds and shown in microseconds. For example, 2.5E-6
            // is shown as "2.5".
            this.phaseDelayValueATextBox.Text = (1E6 * this.input.ConfigA.PhaseDelayValue).ToString();// usec
            this.phaseDelayValueBTextBox.Text = (1E6 * this.input.ConfigB.PhaseDelayValue).ToString();

            // The shared offset-error check box follows the same either-A-or-B rule as the phase
            // delay check box.
            if (this.input.ConfigA.OffsetErrorCalibration || this.input.ConfigB.OffsetErrorCalibration)
                this.offsetErrorValueCheckBox.Checked = true;
            else
                this.offsetErrorValueCheckBox.Checked = false;
            // The offset error is stored in volts and shown in mV. For example, 0.005 is shown as
            // "5".
            this.offsetErrorValueATextBox.Text = (this.input.ConfigA.OffsetErrorValue * 1E3).ToString(); // mV
            this.offsetErrorValueBTextBox.Text = (this.input.ConfigB.OffsetErrorValue * 1E3).ToString();

            this.osPaddingATextBox.Text = this.input.ConfigA.OsPadding.ToString();
            this.osPaddingBTextBox.Text = this.input.ConfigB.OsPadding.ToString();

            if (this.bandwidthModeAComboBox.DataSource != null)
                this.bandwidthModeAComboBox.Text = this.input.ConfigA.BandwidthModeKey;
            if (this.bandwidthModeBComboBox.DataSource != null)
                this.bandwidthModeBComboBox.Text = this.input.ConfigB.BandwidthModeKey;

            if (this.autostandbyModeAComboBox.DataSource != null)
                this.autostandbyModeAComboBox.Text = this.input.ConfigA.AutostandbyModeKey;
            if (this.autostandbyModeBComboBox.DataSource != null)
                this.autostandbyModeBComboBox.Text = this.input.ConfigB.AutostandbyModeKey;

            // The shared external-clock check box is checked when either configuration uses
            // external clock mode. The frequencies below are scaled from Hz to kHz.
            if (this.input.ConfigA.ExternalClockMode || this.input.ConfigB.ExternalClockMode)
                this.externalClockCheckBox.Checked = true;
            else
                this.externalClockCheckBox.Checked = false;
            this.externalClockATextBox.Text = (this.input.ConfigA.ExternalClockFrequency / 1E3).ToString();
            this.externalClockBTextBox.Text = (this.input.ConfigB.ExternalClockFrequency / 1E3).ToString();

            // The three frame-count boxes are filled from ConfigA only. ConfigB's frame-count keys
            // are not shown. These boxes are written without a DataSource check.
            this.numberOfFramesTimeDomainComboBox.Text = this.input.ConfigA.TimeDomainNumberOfFramesKey;
            this.numberOfFramesStepResponseComboBox.Text = this.input.ConfigA.StepResponseNumberOfFramesKey;
            this.numberOfFramesTimingDiagramComboBox.Text = this.input.ConfigA.TimingDiagramNumberOfFramesKey;

            // The CRC panel shows a single configuration. It uses ConfigA when crcActiveConfig is
            // ConfigA and ConfigB for any other value. SetActiveCrc is what sets crcActiveConfig.
            CrcInputs crc = null;
            if (crcActiveConfig == Config.ConfigA)
                crc = this.input.ConfigA.Crc;
            else
                crc = this.input.ConfigB.Crc;
            // When the chosen configuration has no CrcInputs, every CRC control is left exactly as
            // it was. The open-detect and histogram fields at the end of the method are still
            // refreshed.
            if (crc != null)
            {
                // SetupCrcFormatting is called before any hex field below is formatted with
                // crcSerialHexFormatting or crcParallelHexFormatting. The same holds for trimming
                // to crcSerialLength or crcParallelLength.
                SetupCrcFormatting();

                // Both buttons of each radio pair are set explicitly. Any interface value other
                // than Parallel is shown as Serial.
                if (crc.Interface == CrcInterface.Parallel)
                {
                    crcParallelRadioButton.Checked = true;
                    crcSerialRadioButton.Checked = false;
                }
                else
                {
                    crcParallelRadioButton.Checked = false;
                    crcSerialRadioButton.Checked = true;
                }

                // The DOUT count is chosen as Eight, Four or Two. Every other value, not only One,
                // falls through to the 1-DOUT button.
                if (crc.NumberOfDoutLines == CrcNumberOfDoutLines.Eight)
                {
                    crc8DoutRadioButton.Checked = true;
                    crc4DoutRadioButton.Checked = false;
                    crc2DoutRadioButton.Checked = false;
                    crc1DoutRadioButton.Checked = false;
                }
                else if (crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four)
                {
                    crc8DoutRadioButton.Checked = false;
                    crc4DoutRadioButton.Checked = true;
                    crc2DoutRadioButton.Checked = false;
                    crc1DoutRadioButton.Checked = false;
                }
                else if (crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two)
                {
                    crc8DoutRadioButton.Checked = false;
                    crc4DoutRadioButton.Checked = false;
                    crc2DoutRadioButton.Checked = true;
                    crc1DoutRadioButton.Checked = false;
                }
                else
                {
                    crc8DoutRadioButton.Checked = false;
                    crc4DoutRadioButton.Checked = false;
                    crc2DoutRadioButton.Checked = false;
                    crc1DoutRadioButton.Checked = true;
                }

                // When StatusAppend is false, the Off button is selected.
                if (crc.StatusAppend == true)
                {
                    crcStatusAppendOnRadioButton.Checked = true;
                    crcStatusAppendOffRadioButton.Checked = false;
                }
                else
                {
                    crcStatusAppendOnRadioButton.Checked = false;
                    crcStatusAppendOffRadioButton.Checked = true;
                }

                // When InterfaceCheck is false, the Off button is selected. The same flag also
                // decides the read-only state of the hex boxes further down.
                if (crc.InterfaceCheck == true)
                {
                    crcInterfaceCheckOnRadioButton.Checked = true;
                    crcInterfaceCheckOffRadioButton.Checked = false;
                }
                else
                {
                    crcInterfaceCheckOnRadioButton.Checked = false;
                    crcInterfaceCheckOffRadioButton.Checked = true;
                }

                // Event suppression is lifted only while the CRC hex boxes and the register box
                // are written. The caller's flag is saved here and restored right after
                // RegisterData. Everything after that restore runs under the caller's setting
                // again.
                bool callerSuppressEvents = this.suppressEvents;
                this.suppressEvents = false;
                // Each value is formatted as hex and then trimmed to keep its rightmost
                // crcSerialLength characters. For example, "01A3F" with a length of 4 becomes
                // "1A3F". Shorter strings are not padded here.
                this.crc8DoutATextBox.Text = CutStringToLengthFromLeft(crc.EightSdoA0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc8DoutBTextBox.Text = CutStringToLengthFromLeft(crc.EightSdoB0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc8DoutCTextBox.Text = CutStringToLengthFromLeft(crc.EightSdoC0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc8DoutDTextBox.Text = CutStringToLengthFromLeft(crc.EightSdoD0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc8DoutETextBox.Text = CutStringToLengthFromLeft(crc.EightSdoE0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc8DoutFTextBox.Text = CutStringToLengthFromLeft(crc.EightSdoF0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc8DoutGTextBox.Text = CutStringToLengthFromLeft(crc.EightSdoG0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc8DoutHTextBox.Text = CutStringToLengthFromLeft(crc.EightSdoH0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc4DoutA0TextBox.Text = CutStringToLengthFromLeft(crc.FourSdoA0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc4DoutA1TextBox.Text = CutStringToLengthFromLeft(crc.FourSdoA1.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc4DoutB0TextBox.Text = CutStringToLengthFromLeft(crc.FourSdoB0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc4DoutB1TextBox.Text = CutStringToLengthFromLeft(crc.FourSdoB1.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc4DoutC0TextBox.Text = CutStringToLengthFromLeft(crc.FourSdoC0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc4DoutC1TextBox.Text = CutStringToLengthFromLeft(crc.FourSdoC1.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc4DoutD0TextBox.Text = CutStringToLengthFromLeft(crc.FourSdoD0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc4DoutD1TextBox.Text = CutStringToLengthFromLeft(crc.FourSdoD1.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc2DoutA0TextBox.Text = CutStringToLengthFromLeft(crc.TwoSdoA0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc2DoutA1TextBox.Text = CutStringToLengthFromLeft(crc.TwoSdoA1.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc2DoutA2TextBox.Text = CutStringToLengthFromLeft(crc.TwoSdoA2.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc2DoutA3TextBox.Text = CutStringToLengthFromLeft(crc.TwoSdoA3.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc2DoutB0TextBox.Text = CutStringToLengthFromLeft(crc.TwoSdoB0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc2DoutB1TextBox.Text = CutStringToLengthFromLeft(crc.TwoSdoB1.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc2DoutB2TextBox.Text = CutStringToLengthFromLeft(crc.TwoSdoB2.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc2DoutB3TextBox.Text = CutStringToLengthFromLeft(crc.TwoSdoB3.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc1DoutA0TextBox.Text = CutStringToLengthFromLeft(crc.OneSdoA0.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc1DoutA1TextBox.Text = CutStringToLengthFromLeft(crc.OneSdoA1.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc1DoutA2TextBox.Text = CutStringToLengthFromLeft(crc.OneSdoA2.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc1DoutA3TextBox.Text = CutStringToLengthFromLeft(crc.OneSdoA3.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc1DoutA4TextBox.Text = CutStringToLengthFromLeft(crc.OneSdoA4.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc1DoutA5TextBox.Text = CutStringToLengthFromLeft(crc.OneSdoA5.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc1DoutA6TextBox.Text = CutStringToLengthFromLeft(crc.OneSdoA6.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                this.crc1DoutA7TextBox.Text = CutStringToLengthFromLeft(crc.OneSdoA7.ToString(
                    crcSerialHexFormatting), crcSerialLength);
                // The eight parallel SDO values use the parallel format string and length instead
                // of the serial ones. They are trimmed from the left in the same way.
                this.crcParallelSdo0TextBox.Text = CutStringToLengthFromLeft(crc.Parallel0.ToString(
                    crcParallelHexFormatting), crcParallelLength);
                this.crcParallelSdo1TextBox.Text = CutStringToLengthFromLeft(crc.Parallel1.ToString(
                    crcParallelHexFormatting), crcParallelLength);
                this.crcParallelSdo2TextBox.Text = CutStringToLengthFromLeft(crc.Parallel2.ToString(
                    crcParallelHexFormatting), crcParallelLength);
                this.crcParallelSdo3TextBox.Text = CutStringToLengthFromLeft(crc.Parallel3.ToString(
                    crcParallelHexFormatting), crcParallelLength);
                this.crcParallelSdo4TextBox.Text = CutStringToLengthFromLeft(crc.Parallel4.ToString(
                    crcParallelHexFormatting), crcParallelLength);
                this.crcParallelSdo5TextBox.Text = CutStringToLengthFromLeft(crc.Parallel5.ToString(
                    crcParallelHexFormatting), crcParallelLength);
                this.crcParallelSdo6TextBox.Text = CutStringToLengthFromLeft(crc.Parallel6.ToString(
                    crcParallelHexFormatting), crcParallelLength);
                this.crcParallelSdo7TextBox.Text = CutStringToLengthFromLeft(crc.Parallel7.ToString(
                    crcParallelHexFormatting), crcParallelLength);

                // The "X4" format pads the register data to at least four uppercase hex digits but
                // does not trim it. For example, 0x1F is shown as "001F".
                this.crcRegisterDataTextBox.Text = crc.RegisterData.ToString("X4");
                this.suppressEvents = callerSuppressEvents;

                // With interface check on, all 40 expected-CRC hex boxes become read-only; with it
                // off, they are all editable. These are the 8-, 4-, 2- and 1-DOUT boxes plus the
                // parallel boxes. The register data box is not affected.
                if (crc.InterfaceCheck == true)
                {
                    this.crc8DoutATextBox.ReadOnly = true;
                    this.crc8DoutBTextBox.ReadOnly = true;
                    this.crc8DoutCTextBox.ReadOnly = true;
                    this.crc8DoutDTextBox.ReadOnly = true;
                    this.crc8DoutETextBox.ReadOnly = true;
                    this.crc8DoutFTextBox.ReadOnly = true;
                    this.crc8DoutGTextBox.ReadOnly = true;
                    this.crc8DoutHTextBox.ReadOnly = true;
                    this.crc4DoutA0TextBox.ReadOnly = true;
                    this.crc4DoutA1TextBox.ReadOnly = true;
                    this.crc4DoutB0TextBox.ReadOnly = true;
                    this.crc4DoutB1TextBox.ReadOnly = true;
                    this.crc4DoutC0TextBox.ReadOnly = true;
                    this.crc4DoutC1TextBox.ReadOnly = true;
                    this.crc4DoutD0TextBox.ReadOnly = true;
                    this.crc4DoutD1TextBox.ReadOnly = true;
                    this.crc2DoutA0TextBox.ReadOnly = true;
                    this.crc2DoutA1TextBox.ReadOnly = true;
                    this.crc2DoutA2TextBox.ReadOnly = true;
                    this.crc2DoutA3TextBox.ReadOnly = true;
                    this.crc2DoutB0TextBox.ReadOnly = true;
                    this.crc2DoutB1TextBox.ReadOnly = true;
                    this.crc2DoutB2TextBox.ReadOnly = true;
                    this.crc2DoutB3TextBox.ReadOnly = true;
                    this.crc1DoutA0TextBox.ReadOnly = true;
                    this.crc1DoutA1TextBox.ReadOnly = true;
                    this.crc1DoutA2TextBox.ReadOnly = true;
                    this.crc1DoutA3TextBox.ReadOnly = true;
                    this.crc1DoutA4TextBox.ReadOnly = true;
                    this.crc1DoutA5TextBox.ReadOnly = true;
                    this.crc1DoutA6TextBox.ReadOnly = true;
                    this.crc1DoutA7TextBox.ReadOnly = true;
                    this.crcParallelSdo0TextBox.ReadOnly = true;
                    this.crcParallelSdo1TextBox.ReadOnly = true;
                    this.crcParallelSdo2TextBox.ReadOnly = true;
                    this.crcParallelSdo3TextBox.ReadOnly = true;
                    this.crcParallelSdo4TextBox.ReadOnly = true;
                    this.crcParallelSdo5TextBox.ReadOnly = true;
                    this.crcParallelSdo6TextBox.ReadOnly = true;
                    this.crcParallelSdo7TextBox.ReadOnly = true;
                }
                else
                {
                    this.crc8DoutATextBox.ReadOnly = false;
                    this.crc8DoutBTextBox.ReadOnly = false;
                    this.crc8DoutCTextBox.ReadOnly = false;
                    this.crc8DoutDTextBox.ReadOnly = false;
                    this.crc8DoutETextBox.ReadOnly = false;
                    this.crc8DoutFTextBox.ReadOnly = false;
                    this.crc8DoutGTextBox.ReadOnly = false;
                    this.crc8DoutHTextBox.ReadOnly = false;
                    this.crc4DoutA0TextBox.ReadOnly = false;
                    this.crc4DoutA1TextBox.ReadOnly = false;
                    this.crc4DoutB0TextBox.ReadOnly = false;
                    this.crc4DoutB1TextBox.ReadOnly = false;
                    this.crc4DoutC0TextBox.ReadOnly = false;
                    this.crc4DoutC1TextBox.ReadOnly = false;
                    this.crc4DoutD0TextBox.ReadOnly = false;
                    this.crc4DoutD1TextBox.ReadOnly = false;
                    this.crc2DoutA0TextBox.ReadOnly = false;
                    this.crc2DoutA1TextBox.ReadOnly = false;
                    this.crc2DoutA2TextBox.ReadOnly = false;
                    this.crc2DoutA3TextBox.ReadOnly = false;
                    this.crc2DoutB0TextBox.ReadOnly = false;
                    this.crc2DoutB1TextBox.ReadOnly = false;
                    this.crc2DoutB2TextBox.ReadOnly = false;
                    this.crc2DoutB3TextBox.ReadOnly = false;
                    this.crc1DoutA0TextBox.ReadOnly = false;
                    this.crc1DoutA1TextBox.ReadOnly = false;
                    this.crc1DoutA2TextBox.ReadOnly = false;
                    this.crc1DoutA3TextBox.ReadOnly = false;
                    this.crc1DoutA4TextBox.ReadOnly = false;
                    this.crc1DoutA5TextBox.ReadOnly = false;
                    this.crc1DoutA6TextBox.ReadOnly = false;
                    this.crc1DoutA7TextBox.ReadOnly = false;
                    this.crcParallelSdo0TextBox.ReadOnly = false;
                    this.crcParallelSdo1TextBox.ReadOnly = false;
                    this.crcParallelSdo2TextBox.ReadOnly = false;
                    this.crcParallelSdo3TextBox.ReadOnly = false;
                    this.crcParallelSdo4TextBox.ReadOnly = false;
                    this.crcParallelSdo5TextBox.ReadOnly = false;
                    this.crcParallelSdo6TextBox.ReadOnly = false;
                    this.crcParallelSdo7TextBox.ReadOnly = false;
                }
            }

            // Open-detect and histogram values sit outside the CRC branch, so they are refreshed
            // even when the CRC inputs are null. They are shown unscaled.
            this.openDetectVoltageWhenOpenATextBox.Text = this.input.ConfigA.VoltageWhenOpen.ToString();
            this.openDetectRegisterATextBox.Text = this.input.ConfigA.OpenDetectRegister.ToString();
            this.openDetectVoltageWhenOpenBTextBox.Text = this.input.ConfigB.VoltageWhenOpen.ToString();
            this.openDetectRegisterBTextBox.Text = this.input.ConfigB.OpenDetectRegister.ToString();
            this.histogramDcInputATextBox.Text = this.input.ConfigA.InputDifferentialDcLevel.ToString();
            this.histogramDcInputBTextBox.Text = this.input.ConfigB.InputDifferentialDcLevel.ToString();
        }

        /// <summary>
        /// Rebinds only the mode, input-range and oversampling boxes of both configurations, using
        /// the current `output` dictionaries. The other guarded combo boxes keep whatever binding
        /// they already have. Run this before RefreshInputElements so these boxes have a DataSource
        /// when the config keys are written.
        /// </summary>
        private void RepopulateComboBoxes()
        {
            FillComboBox(this.modeAComboBox, this.output.ConfigA.Dictionaries.Mode);
            FillComboBox(this.modeBComboBox, this.output.ConfigB.Dictionaries.Mode);

            FillComboBox(this.inputRangeAComboBox, this.output.ConfigA.Dictionaries.InputRange);
            FillComboBox(this.inputRangeBComboBox, this.output.ConfigB.Dictionaries.InputRange);

            FillComboBox(this.oversamplingRatioAComboBox, this.output.ConfigA.Dictionaries.OversamplingRatio);
            FillComboBox(this.oversamplingRatioBComboBox, this.output.ConfigB.Dictionaries.OversamplingRatio);
        }

        /// <summary>
        /// Binds a combo box to a string-to-double dictionary, showing each Key and using its
        /// Value. It enables the box only when there is more than one choice. It also tries to keep
        /// the entry that was selected before the rebind.
        /// </summary>
        private void FillComboBox(ComboBox _comboBox, Dictionary<string, double> _dictionary)
        {
            bool keyPresent = false;
            KeyValuePair<string, double> selectedKeyValuePair = new KeyValuePair<string, double>();
            // A selection is remembered only when the box was already bound and has a selected
            // item. On the first fill there is nothing to restore.
            if (_comboBox.DataSource != null && _comboBox.SelectedItem != null)
            {
                keyPresent = true;
                // The cast holds as long as every binding of this box goes through this method,
                // since its items are then KeyValuePair<string, double>.
                selectedKeyValuePair = (KeyValuePair<string, double>) _comboBox.SelectedItem;
            }
            // Binding a BindingSource over the dictionary makes each item a KeyValuePair. That is
            // why "Key" and "Value" work as member names.
            _comboBox.DataSource = new BindingSource(_dictionary, null);
            _comboBox.DisplayMember = "Key";
            _comboBox.ValueMember = "Value"; // "Key" and "Value" are actual properties in KeyValuePair<,> struct.
            // A dictionary with one entry, or with none, disables the box. The user then has no
            // alternative to pick.
            if (_dictionary.Count > 1)
                _comboBox.Enabled = true;
            else
                _comboBox.Enabled = false;
            if (keyPresent)
            {
                // If the new dictionary still contains the old key, the old pair is reselected. If
                // the key is gone, the first entry is selected. If the new dictionary is empty, no
                // selection is set.
                if (_dictionary.ContainsKey(selectedKeyValuePair.Key))
                    _comboBox.SelectedItem = selectedKeyValuePair;
                else if (_dictionary.Count > 0)
                    _comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Searches the control tree below _container for _target, recursing into each child in
        /// turn. It returns true as soon as any level's Contains reports the target, and false once
        /// every branch has been searched.
        /// </summary>
        private bool FindControlInControl(Control _container, Control _target)
        {
            if (_container.Contains(_target))
                return true;
            else
            {
                foreach (Control control in _container.Controls)
                {
                    if (FindControlInControl(control, _target) == true)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Decides which configuration, if any, drives the CRC panel, based on the part radio
        /// button that is checked. Both Crc objects are dereferenced without a null check, so both
        /// must exist before this is called.
        /// </summary>
        private void SetActiveCrc()
        {
            // Every flag is cleared first, so at most one configuration ends up marked active.
            // When nothing matches, crcActive stays false and crcActiveConfig keeps its previous
            // value.
            crcActive = false;
            this.input.ConfigA.Crc.Active = false;
            this.input.ConfigB.Crc.Active = false;
            // The part buttons are tested in the order AD7606B, AD7606C-18, AD7606C-16. If none is
            // checked, CRC stays inactive.
            if (this.crcAd7606BRadioButton.Checked)
            {
                // A configuration qualifies only when its Part equals the chosen part name and its
                // Mode is "Software", both compared as exact, case-sensitive strings. ConfigA is
                // tested first, so when both qualify ConfigA wins.
                if (this.input.ConfigA.Part == "AD7606B" && this.input.ConfigA.Mode == "Software")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigA;
                    this.input.ConfigA.Crc.Active = true;
                }
                else if (this.input.ConfigB.Part == "AD7606B" && this.input.ConfigB.Mode == "Software")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigB;
                    this.input.ConfigB.Crc.Active = true;
                }
            }
            else if (this.crcAd7606C18RadioButton.Checked)
            {
                // This branch uses the same A-before-B rule for AD7606C-18.
                if (this.input.ConfigA.Part == "AD7606C-18" && this.input.ConfigA.Mode == "Software")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigA;
                    this.input.ConfigA.Crc.Active = true;
                }
                else if (this.input.ConfigB.Part == "AD7606C-18" && this.input.ConfigB.Mode == "Software")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigB;
                    this.input.ConfigB.Crc.Active = true;
                }
            }
            else if (this.crcAd7606C16RadioButton.Checked)
            {
                // This branch uses the same A-before-B rule for AD7606C-16.
                if (this.input.ConfigA.Part == "AD7606C-16" && this.input.ConfigA.Mode == "Software")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigA;
                    this.input.ConfigA.Crc.Active = true;
                }
                else if (this.input.ConfigB.Part == "AD7606C-16" && this.input.ConfigB.Mode == "Software")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigB;
                    this.input.ConfigB.Crc.Active = true;
                }
            }
        }

        /// <summary>
        /// Drops characters from the left so that only the last _maxLength characters remain. For
        /// example, "FFFF1234" with a length of 4 becomes "1234". A string no longer than
        /// _maxLength is returned unchanged and unpadded, and _input must not be null.
        /// </summary>
        private string CutStringToLengthFromLeft(string _input, int _maxLength)
        {
            if (_input.Length > _maxLength)
            {
                return _input.Substring(_input.Length - _maxLength, _maxLength);
            }
            else
                return _input;
        }

        #endregion
    }
}
