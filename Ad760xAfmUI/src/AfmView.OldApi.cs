/*
 * Builds the view's starting state and turns a run request into derived digital-interface
 * settings. The constructor creates the controls, the chart, the visualisation calculator and
 * fresh input, default and output objects, then hides or disables the open-detect and CRC panels.
 * RunButtonPressed replaces the input object, syncs the pulldown resistor boxes with the R2
 * fields, and sets the output's maximum data-line count from the interface selection and data-out
 * format. GetUserInputs derives an X-axis range from the output's point count. These methods share
 * the input and output objects.
 */
using Ad760x.Afm.UI.InputSignalVisualisation;
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Ad760x.Afm.UI
{
    public partial class AfmView
    {
        /// <summary>
        /// Default constructor loading default UI definition and restoring window state.
        /// </summary>
        public AfmView()
        {
            // InitializeComponent creates the designer controls, so it has to run first because
            // every later line in this constructor reads or changes those controls.
            this.InitializeComponent();

            this.InitializeChart();

            this.inputSignalVisualisationCalculator = new InputSignalVisualisationCalculator();



            this.input = new DataTransferObjects.UserInputs();
            // defaultInput is a separate instance from input, so replacing input later in
            // RunButtonPressed or SetUserInputs leaves defaultInput untouched.
            this.defaultInput = new DataTransferObjects.UserInputs();
            this.output = new DataTransferObjects.ModelOutputs();

            this.softwareModeTabPageCopy = new TabPage();
            this.softwareModeTabPageCopy = this.originalSoftwareModeTabPage;

            this.softwareModeResultsTabPageCopy = new TabPage();
            this.softwareModeResultsTabPageCopy = this.originalSoftwareModeResultsTabPage;

            // The open-detect config and result boxes for both channels start hidden, and the
            // config boxes are also disabled.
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
            // The data boxes for 1, 2, 4 and 8 SDO lines stay on screen but disabled, while their
            // result boxes are hidden.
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
            // The register data box follows the same pattern: it is shown but disabled, and its
            // results box is hidden.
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
            MessageBox.Show(parameterName + " is invalid, please adjust.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void RunButtonPressed(int numberOfXAxisPoints)
        {
            // A new input object is created on each run, so values from the previous run do not
            // carry over into ReadInputs.
            this.input = new DataTransferObjects.UserInputs();

            this.EffectiveResistanceSwitchChangedState();

            this.ReadInputs();
        }

        public void SetUserInputs(DataTransferObjects.UserInputs a_input)
        {
            this.input = a_input;
        }

        public void GetUserInputs(out DataTransferObjects.UserInputs a_input)
        {
            a_input = new DataTransferObjects.UserInputs();

            double outputFreqResolution = 0.1;

            // The range runs from 2% to 102% of the point count times the 0.1 resolution. For
            // example, 1000 points gives 100, so XAxisStart is 2 and XAxisEnd is 102. The other
            // fields of the new object keep their defaults.
            a_input.XAxisStart = (outputFreqResolution * Convert.ToDouble(this.output.NumberOfXAxisPointsP1S8DS8)) * 0.02;
            a_input.XAxisEnd = outputFreqResolution * Convert.ToDouble(this.output.NumberOfXAxisPointsP1S8DS8) * 1.02;
        }

        private void ReadInputs()
        {
            this.input.ClockCh1Switched = 3.3; //CE
            this.input.ClockCh2Switched = 1.8; //VDRIVE

            this.input.ClockCh1Switched = 1.8; // CE
            this.input.ClockCh2Switched = 3.3; // VDRIVE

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
                // DoutFormatA maps to 1, 2 or 4 lines. Any value not listed, including negative
                // ones, falls through to 4.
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

                // The maximum is twice the line count plus 6: one line gives 8, two give 10 and
                // four give 14.
                this.output.DigitalModeMaxDataLinesA = (numberOfQSPILines * 2.0) + 6.0;
            }
        }

        private void ReadOutputs()
        {
        }

        private void EffectiveResistanceSwitchChangedState()
        {
            // The comparison is exact and case-sensitive, so only the text "Disabled" disables the
            // matching pulldown box. Any other text, including empty, enables it.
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
