using System;
using System.Collections.Generic; //for using the List class
using System.Linq;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.UI
{
	/// <summary>
	/// The Windows Form (UI) version of the application.
	/// </summary>
	public partial class AfmView: Form, IAfmView
	{
		//methods
		/// <summary>
		/// Contains all validation actions, calls to the ValidateControl methods.
		/// </summary>
		private void ValidateInputs()
		{
			//configuration A
			ConfigInputValidation cVal = this.output.ConfigA.Validation;
			this.ValidateControl(this.inputSignalAcLevelATextBox, cVal.InputSignalAcAmplitude);
			this.ValidateControl(this.samplingFreqATextBox, cVal.SamplingFrequency);
			this.ValidateControl(this.inputFreqATextBox, cVal.InputFrequency);
			this.ValidateControl(this.oversamplingRatioAComboBox, cVal.OversamplingRatio);
			this.ValidateControl(this.ainCommonModeATextBox, cVal.InputSignalCommonMode);
			this.ValidateControl(this.pulldownResistorATextBox, cVal.PulldownResistor);
			this.ValidateControl(this.resistorR1ATextBox, cVal.ResistorR1);
			this.ValidateControl(this.capacitorC1ATextBox, cVal.CapacitorC1);
			this.ValidateControl(this.resistorR2ATextBox, cVal.ResistorR2);
			this.ValidateControl(this.capacitorC2ATextBox, cVal.CapacitorC2);
			this.ValidateControl(this.gainErrorCalAComboBox, cVal.GainErrorCalibration);
			this.ValidateControl(this.phaseDelayValueATextBox, cVal.PhaseDelayValue);
			this.ValidateControl(this.offsetErrorValueATextBox, cVal.OffsetErrorValue);
			this.ValidateControl(this.osPaddingATextBox, cVal.OversamplingPadding);
			this.ValidateControl(this.externalClockATextBox, cVal.ExternalClockFrequency);
			this.ValidateControl(this.openDetectVoltageWhenOpenATextBox, cVal.VoltageWhenOpen);
			this.ValidateControl(this.openDetectRegisterATextBox, cVal.OpenDetectRegister);
			this.ValidateControl(this.histogramDcInputATextBox, cVal.InputSignalDcPlusLevel);
			//configuration B
			cVal = this.output.ConfigB.Validation;
			this.ValidateControl(this.inputSignalAcLevelBTextBox, cVal.InputSignalAcAmplitude);
			this.ValidateControl(this.samplingFreqBTextBox, cVal.SamplingFrequency);
			this.ValidateControl(this.inputFreqBTextBox, cVal.InputFrequency);
			this.ValidateControl(this.oversamplingRatioBComboBox, cVal.OversamplingRatio);
			this.ValidateControl(this.ainCommonModeBTextBox, cVal.InputSignalCommonMode);
			this.ValidateControl(this.pulldownResistorBTextBox, cVal.PulldownResistor);
			this.ValidateControl(this.resistorR1BTextBox, cVal.ResistorR1);
			this.ValidateControl(this.capacitorC1BTextBox, cVal.CapacitorC1);
			this.ValidateControl(this.resistorR2BTextBox, cVal.ResistorR2);
			this.ValidateControl(this.capacitorC2BTextBox, cVal.CapacitorC2);
			this.ValidateControl(this.gainErrorCalBComboBox, cVal.GainErrorCalibration);
			this.ValidateControl(this.phaseDelayValueBTextBox, cVal.PhaseDelayValue);
			this.ValidateControl(this.offsetErrorValueBTextBox, cVal.OffsetErrorValue);
			this.ValidateControl(this.osPaddingBTextBox, cVal.OversamplingPadding);
			this.ValidateControl(this.externalClockBTextBox, cVal.ExternalClockFrequency);
			this.ValidateControl(this.openDetectVoltageWhenOpenBTextBox, cVal.VoltageWhenOpen);
			this.ValidateControl(this.openDetectRegisterBTextBox, cVal.OpenDetectRegister);
			this.ValidateControl(this.histogramDcInputBTextBox, cVal.InputSignalDcPlusLevel);

			//choose which configuration to use when validating the CRC tab
			ConfigInputValidation cFinalVal = cVal;
			// Starts from configuration B's validation, so any crcActiveConfig value other than
			// ConfigA or ConfigB still validates the CRC tab against configuration B.
			if (this.crcActiveConfig == Config.ConfigA)
			{
				cFinalVal = this.output.ConfigA.Validation;
			}
			else if (this.crcActiveConfig == Config.ConfigB)
			{
				cFinalVal = this.output.ConfigB.Validation;
			}

			// When the chosen validation is null, the CRC labels are not validated and the CRC
			// text boxes keep whatever error marks they already have.
			if (cFinalVal != null)
			{
				//crc tab / crc serial sdo panel
				//note part C always has crc off so no need to validate for that
				this.ValidateControl(this.crc8DoutALabel, cFinalVal.Crc.Sdo8A);
				this.ValidateControl(this.crc8DoutBLabel, cFinalVal.Crc.Sdo8B);
				this.ValidateControl(this.crc8DoutCLabel, cFinalVal.Crc.Sdo8C);
				this.ValidateControl(this.crc8DoutDLabel, cFinalVal.Crc.Sdo8D);
				this.ValidateControl(this.crc8DoutELabel, cFinalVal.Crc.Sdo8E);
				this.ValidateControl(this.crc8DoutFLabel, cFinalVal.Crc.Sdo8F);
				this.ValidateControl(this.crc8DoutGLabel, cFinalVal.Crc.Sdo8G);
				this.ValidateControl(this.crc8DoutHLabel, cFinalVal.Crc.Sdo8H);
				this.ValidateControl(this.crc4DoutALabel, cFinalVal.Crc.Sdo4A);
				this.ValidateControl(this.crc4DoutBLabel, cFinalVal.Crc.Sdo4B);
				this.ValidateControl(this.crc4DoutCLabel, cFinalVal.Crc.Sdo4C);
				this.ValidateControl(this.crc4DoutDLabel, cFinalVal.Crc.Sdo4D);
				this.ValidateControl(this.crc2DoutALabel, cFinalVal.Crc.Sdo2A);
				this.ValidateControl(this.crc2DoutBLabel, cFinalVal.Crc.Sdo2B);
				this.ValidateControl(this.crc1DoutALabel, cFinalVal.Crc.Sdo1A);
				//crc tab / crc parallel sdo panel
				this.ValidateControl(this.crcParallelSdoLabel, cFinalVal.Crc.Parallel);
				//crc tab / register data panel
				this.ValidateControl(this.crcRegisterDataLabel, cFinalVal.Crc.RegisterData);

				//clear validation for textbox controls
				//crc tab / crc serial sdo panel
				this.ClearError(this.crc4DoutA0TextBox);
				// These ClearError calls run after the label checks above. Each call recomputes
				// state from the invalidControls count, so the final state still reflects any
				// label errors set above.
				this.ClearError(this.crc4DoutA1TextBox);
				this.ClearError(this.crc4DoutB0TextBox);
				this.ClearError(this.crc4DoutB1TextBox);
				this.ClearError(this.crc4DoutC0TextBox);
				this.ClearError(this.crc4DoutC1TextBox);
				this.ClearError(this.crc4DoutD0TextBox);
				this.ClearError(this.crc4DoutD1TextBox);
				this.ClearError(this.crc2DoutA0TextBox);
				this.ClearError(this.crc2DoutA1TextBox);
				this.ClearError(this.crc2DoutA2TextBox);
				this.ClearError(this.crc2DoutA3TextBox);
				this.ClearError(this.crc2DoutB0TextBox);
				this.ClearError(this.crc2DoutB1TextBox);
				this.ClearError(this.crc2DoutB2TextBox);
				this.ClearError(this.crc2DoutB3TextBox);
				this.ClearError(this.crc1DoutA0TextBox);
				this.ClearError(this.crc1DoutA1TextBox);
				this.ClearError(this.crc1DoutA2TextBox);
				this.ClearError(this.crc1DoutA3TextBox);
				this.ClearError(this.crc1DoutA4TextBox);
				this.ClearError(this.crc1DoutA5TextBox);
				this.ClearError(this.crc1DoutA6TextBox);
				this.ClearError(this.crc1DoutA7TextBox);
				//crc tab / crc parallel sdo panel
				this.ClearError(this.crcParallelSdo0TextBox);
				this.ClearError(this.crcParallelSdo1TextBox);
				this.ClearError(this.crcParallelSdo2TextBox);
				this.ClearError(this.crcParallelSdo3TextBox);
				this.ClearError(this.crcParallelSdo4TextBox);
				this.ClearError(this.crcParallelSdo5TextBox);
				this.ClearError(this.crcParallelSdo6TextBox);
				this.ClearError(this.crcParallelSdo7TextBox);
				//crc tab / register data panel
				this.ClearError(this.crcRegisterDataTextBox);
			}

		}

		/// <summary>
		/// Attempts to convert input to type double.
		/// </summary>
		private bool TextBoxTryParseDouble(TextBox _textBox, out double _output)
		{
			// While events are suppressed, the box's error mark is left untouched and the caller
			// gets false with an output of 0. Callers cannot tell this case from a parse failure
			// by the return value alone.
			if (this.suppressEvents == false)
			{
				// Double.TryParse uses the current culture. The decimal separator depends on the
				// machine's settings, and thousands separators are accepted.
				double d = 0;

				//try to parse the input value, checking for input validity (i.e. only numbers allowed)
				if (Double.TryParse(_textBox.Text, out d) == true) //i.e. all characters are valid, evaluates to true if the string that was entered is a double
				{
					_output = d; //set output
					this.ClearError(_textBox); //clear any existing error status 
					return true;
				}
				else
				{
					_output = 0;
					this.SetError(_textBox, "Input a numerical value! Decimal points and scientific notation (such as 1e6) are allowed.");
					return false;
				}
			}
			else
			{
				_output = 0;
				return false;
			}
		}

		/// <summary>
		/// Attempts to convert input to type double, allowing setting the icon padding.
		/// </summary>
		private bool TextBoxTryParseDouble(TextBox _textBox, out double _output, int _padding)
		{
			if (this.suppressEvents == false)
			{
				double d = 0;

				//try to parse the input value, checking for input validity (i.e. only numbers allowed)
				if (Double.TryParse(_textBox.Text, out d) == true) //i.e. all characters are valid, evaluates to true if the string that was entered is a double
				{
					_output = d; //set output
					this.ClearError(_textBox); //clear any existing error status 
					return true;
				}
				else
				{
					_output = 0;
					this.SetError(_textBox, "Input a numerical value! Decimal points and scientific notation (such as 1e6) are allowed.", _padding);
					return false;
				}
			}
			else
			{
				_output = 0;
				return false;
			}
		}

		/// <summary>
		/// Attempts to convert input to type int.
		/// </summary>
		private bool TextBoxTryParseInt(TextBox _textBox, out int _output)
		{
			if (this.suppressEvents == false)
			{
				// Int32.TryParse rejects decimal points and any value outside the Int32 range, and
				// both cases show the same message.
				int i = 0;

				//try to parse the input value, checking for input validity (i.e. only integers allowed)
				if (Int32.TryParse(_textBox.Text, out i) == true) //i.e. all characters are valid, evaluates to true if the string that was entered is an int
				{
					_output = i; //set output
					this.ClearError(_textBox); //clear any existing error status 
					return true;
				}
				else
				{
					_output = 0;
					this.SetError(_textBox, "Input an integer!");
					return false;
				}
			}
			else
			{
				_output = 0;
				return false;
			}
		}

		/// <summary>
		/// Attempts to convert input to hex number.
		/// </summary>
		private bool TextBoxTryParseHex(TextBox _textBox, int _chars, out int _output)
		{
			if (this.suppressEvents == false)
			{
				int i = 0;

				// The length check runs before parsing, so an over-long entry gets the
				// character-limit message and not the hex message. An empty box passes this check
				// and then fails to parse. For example, with _chars = 4, "1A2B" gives 6699 and
				// "1A2B3" is rejected.
				if (_textBox.Text.Length <= _chars)
				{
					//try to parse the input value, checking for input validity (i.e. only hex numbers allowed)
					if (Int32.TryParse(_textBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out i) == true)
					{
						// With AllowHexSpecifier, an 8-character value whose top digit is 8 to F
						// parses to a negative int. For example, "FFFFFFFF" gives -1. A "0x"
						// prefix or surrounding spaces make the parse fail.
						_output = i; //set output
						this.ClearError(_textBox); //clear any existing error status 
						return true;
					}
					else
					{
						_output = 0;
						this.SetError(_textBox, AfmViewTooltips.notAHexNumber);
						return false;
					}
				}
				else
				{
					_output = 0;
					this.SetError(_textBox, "Maximum of " + _chars + " hex characters allowed for the current settings.");
					return false;
				}
			}
			else
			{
				_output = 0;
				return false;
			}
		}

		/// <summary>
		/// Used to translate a ValidationOutputs object from the model into an ErrorProvider control that will be properly displayed at _control.
		/// This overload prioritizes the error message over the warning message.
		/// If both messages are null or string.Empty the error and warning on the control are cleared.
		/// The control has iconAlignment set to the middle left.
		/// By definition, a control with an error global flag (set by the errorProvider and checked by the state member inside the Button_Calculate_OnClick method)
		/// has an error message of the same value. If the error flag is removed from the control, the message is also removed.
		/// </summary>
		/// <param name="_control">A control which can have an error provider icon. If this is a Button, have to set a padding member in the error provider for the button for the icon to be displayed properly. </param>
		/// <param name="_validationOutputs">A ValidationOutputs object that is winthin the scope of the _control.</param>
		private void ValidateControl(Control _control, ValidationOutputs _validationOutputs)
		{
			//front run related: error flag set if not nullOrEmpty
			if (string.IsNullOrEmpty(_validationOutputs.ErrorMessage) == false)
			{	//this mechanism out of the scope of SetError which addes to the list of invalid controls
				//This would cause issues when deciding to re-enable the calculate buttons if we re-record controls which are already recorded.
				//The messages in the tooltips and error provider objects will not lead to disabling the calculate buttons when you decide to ignore them (ie terminate run in progress).
				this.SetError(_control, _validationOutputs.ErrorMessage);
			}
			else if (string.IsNullOrEmpty(_validationOutputs.WarningMessage) == false)
			{
				// A warning only sets the icon. It does not add the control to invalidControls and
				// does not change state, so warnings never make the state Invalid.
				this.SetWarning(_control, _validationOutputs.WarningMessage);
			}
			else
			{				
				// When both the error message and the warning message are null or empty, the
				// control is cleared. That also removes it from invalidControls and may return the
				// state to Ready.
				this.ClearError(_control);
			}
		}

		/// <summary>
		/// Used in validating error messages based on variables which so not have preset limits (ie the HEX code registers).
		/// Here we send in a string outputed into the model by the register validation class.
		/// </summary>
		/// <param name="_control">Control on which to put the error provider icon, as well as which acts as the scope for this and subsequent validation/error setting calls.</param>
		/// <param name="_errorString">Error message to be displayed in the tool tip over the control.</param>
		private void ValidateControl(Control _control, string _errorString, int _padding)
		{
			//front run related: error flag set if not nullOrEmpty
			if (string.IsNullOrEmpty(_errorString) == false)
			{	//this mechanism out of the scope of SetError which addes to the list of invalid controls
				//This would cause issues when deciding to re-enable the calculate buttons if we re-record controls which are already recorded.
				//The messages in the tooltips and error provider objects will not lead to disabling the calculate buttons when you decide to ignore them (ie terminate run in progress).
				this.SetError(_control, _errorString, _padding);
			}			
			else
			{
				this.ClearError(_control);
			}
		}


		/// <summary>
		/// Used to mark controls as invalid, setting the errorProvider flag on, recording the control into the private list of invalid controls, and disabling the calculate button.
		/// It also displays _message for this control and colors the control red (textboxes only).
		/// </summary>
		private void SetError(Control _control, string _message)
		{
			// The alignment is set on every call, so the icon always sits at the middle left even
			// if another call moved it.
			this.errorProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
			this.errorProvider.SetError(_control, _message);
			if (_control is TextBox)
			{
				_control.ForeColor = System.Drawing.Color.Red;
			}
			// Any error makes the state Invalid immediately, whatever the state of the other
			// controls.
			this.state = State.Invalid;

			// The Contains check keeps each control in the list only once, so the single Remove in
			// ClearError is enough to take it out.
			if (this.invalidControls.Contains(_control) == false)
			{
				this.invalidControls.Add(_control);
			}
		}

		/// <summary>
		/// Sets the warning warningProvider element on the _control with _message.
		/// </summary>
		private void SetWarning(Control _control, string _message)
		{
			this.warningProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
			this.warningProvider.SetError(_control, _message);
		}

		/// <summary>
		/// Same as the SetError(Control _control, string _message) overload but for the buttons.
		/// </summary>
		private void SetError(Control _control, string _message, int _padding)
		{
			this.errorProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
			this.errorProvider.SetError(_control, _message);
			// The padding stays set on the control after ClearError, because ClearError only
			// empties the message.
			this.errorProvider.SetIconPadding(_control, _padding);
			if (_control is TextBox)
			{
				_control.ForeColor = System.Drawing.Color.Red;
			}
			this.state = State.Invalid;

			// The Contains check keeps each control in the list only once, so the single Remove in
			// ClearError is enough to take it out.
			if (this.invalidControls.Contains(_control) == false)
			{
				this.invalidControls.Add(_control);
			}
		}

		/// <summary>
		/// Clears the warning warningProvider element and any error errorProvider element on the _control.
		/// </summary>
		private void ClearError(Control _control)
		{
			//clear the warning message
			this.warningProvider.SetError(_control, string.Empty);
			//the _control was found in the recording of invalid controls, which means it had an error flag assigned to it. Need to clear the error.
			//otherwise there is nothing to do besides, maybe change the state private member
			if (this.invalidControls.Contains(_control) == true)
			{
				this.errorProvider.SetError(_control, string.Empty);
				// The colour is reset to Black for any recorded control, labels included, although
				// SetError only turns TextBox controls red.
				_control.ForeColor = System.Drawing.Color.Black;
				this.invalidControls.Remove(_control);
			}

			//change state as soon as the list of invalid controls is cleared
			if (this.invalidControls.Count == 0)
			{
				state = State.Ready;
			}
			else
			{
				state = State.Invalid;
			}
			
		}

		//helper methods for CRC
		private int GetCrcSerialMaxCharacters()
		{
			//note part C always has CRC off so logic is simpler
			int maxCharacters;
			// Any crcActiveConfig other than ConfigA reads configuration B. The part name is
			// compared as an exact, case-sensitive string.
			if (this.crcActiveConfig == Config.ConfigA)
			{
				if (this.input.ConfigA.Part != "AD7606C-18")
				{
					// The limit is 6 characters when status is appended and 4 when it is not. For
					// "AD7606C-18", the limits are 7 and 5.
					maxCharacters = this.input.ConfigA.Crc.StatusAppend ? CommonConstants.crcMaxSerialStatusOnCharacters16b : CommonConstants.crcMaxSerialStatusOffCharacters16b; //for P this is CRC8/CRC4, no need for CRC1 map here
				}
				else
				{
					maxCharacters = this.input.ConfigA.Crc.StatusAppend ? CommonConstants.crcMaxSerialStatusOnCharacters18b : CommonConstants.crcMaxSerialStatusOffCharacters18b; //for C-18 you only have CRC1 map and no DC_ERR bit
				}
			}
			else
			{
				if (this.input.ConfigB.Part != "AD7606C-18")
				{
					maxCharacters = this.input.ConfigB.Crc.StatusAppend ? CommonConstants.crcMaxSerialStatusOnCharacters16b : CommonConstants.crcMaxSerialStatusOffCharacters16b; //for P this is CRC8/CRC4, no need for CRC1 map here
				}
				else
				{
					maxCharacters = this.input.ConfigB.Crc.StatusAppend ? CommonConstants.crcMaxSerialStatusOnCharacters18b : CommonConstants.crcMaxSerialStatusOffCharacters18b; //for C-18 you only have CRC1 map and no DC_ERR bit
				}
			}
			return maxCharacters;
		}
		private int GetCrcParallelMaxCharacters()
		{
			//note part C always has CRC off so logic is simpler
			int maxCharacters;
			if (this.crcActiveConfig == Config.ConfigA)
			{
				if (this.input.ConfigA.Part != "AD7606C-18")
				{
					// The limit is 8 characters when status is appended and 4 when it is not. For
					// "AD7606C-18", both branches give 8, so StatusAppend has no effect there.
					maxCharacters = this.input.ConfigA.Crc.StatusAppend ? CommonConstants.crcMaxParallelStatusOnCharacters16b : CommonConstants.crcMaxParallelStatusOffCharacters16b; //for P this is CRC8/CRC4, no need for CRC1 map here
				}
				else
				{
					maxCharacters = this.input.ConfigA.Crc.StatusAppend ? CommonConstants.crcMaxParallelStatusOnCharacters18b : CommonConstants.crcMaxParallelStatusOffCharacters18b; //for C-18 similar to above but an additional 0/1 bit occupies the "empty" slot in the CRC#Dout7bit[7:0] with [1]=CRC1len=1
				}
			}
			else
			{
				if (this.input.ConfigB.Part != "AD7606C-18")
				{
					maxCharacters = this.input.ConfigB.Crc.StatusAppend ? CommonConstants.crcMaxParallelStatusOnCharacters16b : CommonConstants.crcMaxParallelStatusOffCharacters16b; //for P this is CRC8/CRC4, no need for CRC1 map here
				}
				else
				{
					maxCharacters = this.input.ConfigB.Crc.StatusAppend ? CommonConstants.crcMaxParallelStatusOnCharacters18b : CommonConstants.crcMaxParallelStatusOffCharacters18b; //for C-18 similar to above but an additional 0/1 bit occupies the "empty" slot in the CRC#Dout7bit[7:0] with [1]=CRC1len=1
				}
			}
			return maxCharacters;
		}
		//Need to clear the warning messages for the invalid controls at the beginning of SetupGui... all disabled controls don't trigger the set warning 
		//messages action, only the clearing of the referenced warning tooltip member.
		//need to count the number of enabled controls in the invalidControls list, to make sure we don't have valid controls registed.
		private void RefreshListOfInvalidControls()
		{
			int nControls = 0;
			// Only enabled controls are counted, so disabled controls left in the list cannot
			// force Invalid here. This method never sets Ready.
			foreach (Control c in this.invalidControls)
			{
				if (c.Enabled == true) nControls++;
			}
			if (nControls > 0)
			{
				state = State.Invalid;
			}
		}

		/// <summary>
		/// Contains all initialization methods for the Gui.
		/// </summary>
		private void SetupGui()
		{
			this.CheckSoftwareModeTabs();
			this.SetupSoftwareModeTabElements();
			this.SetupSamplingFrequencyTextBox();
			this.SetupCrcTab();
			this.SetupCrcTabInterface();
			this.SetupCrcTabSerial();
			this.SetupOpenDetectTab();
			this.SetupSchematicDiagrams();
			this.SetupRcComponentTextBoxes();
			this.SetupCommonModeEntryField();
		}
    }
}
