using System.Globalization;
using System.Windows.Forms;
using AnalogDevices.Csa.Evaluation.MemoryMap;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// One bit field with its editor (a hex box, drop list or check box, or a label for fields that
    /// are not read-write) and the value the editor holds.
    /// </summary>
    public class BitFieldAggregate
    {
        public IBitField BitField { get; private set; }
        public IBitSlice BitSlice { get; private set; }
        public Control Control { get; private set; }
        public Label NameLabel { get; private set; }
        /// <summary>
        /// The weight of the field's lowest bit in its register (1 for bit 0, 16 for bit 4).
        /// </summary>
        public int BinaryWeight { get; private set; }
        public int DefaultValue { get; private set; }
        public int Value { get; private set; }
        /// <summary>
        /// False when the value does not fit the field's width or is not one of a drop list's options.
        /// </summary>
        public bool Valid { get; private set; }

        public BitFieldAggregate(IBitField bitField, IBitSlice bitSlice, Control control, Label nameLabel)
        {
            BitField = bitField;
            BitSlice = bitSlice;
            Control = control;
            NameLabel = nameLabel;
            BinaryWeight = 1 << bitSlice.TargetBinding.LowBitPosition;
            DefaultValue = bitField.DefaultValue;
            Value = DefaultValue;
            Valid = true;
        }

        private int MaxValue => (1 << BitField.Width) - 1;

        public void SetToDefault()
        {
            SetValue(DefaultValue);
        }

        /// <summary>
        /// Shows the value in the editor and keeps exactly this value. The editor's change event runs
        /// UpdateValue first, so Value and Valid are set after the editor.
        /// </summary>
        public void SetValue(int value)
        {
            if (Control is MaskedTextBox maskedTextBox)
                maskedTextBox.Text = "0x" + value.ToString(BitField.Width > 4 ? "X2" : "X1");
            else if (Control is ComboBox comboBox)
                comboBox.SelectedValue = value;
            else if (Control is CheckBox checkBox)
                checkBox.Checked = value != 0;
            Value = value;
            Valid = value >= 0 && value <= MaxValue && !(Control is ComboBox combo && combo.SelectedIndex < 0);
        }

        /// <summary>
        /// Reads the editor. Returns 0 for a valid value, 1 for hex-box text that is not a hex number
        /// and 2 for a value out of the field's range.
        /// </summary>
        public int UpdateValue()
        {
            int value = Value;
            if (Control is MaskedTextBox maskedTextBox)
            {
                // Text holds only the typed digits where the mask format drops literals, and "0x"
                // with them where it does not.
                string text = maskedTextBox.Text.Replace(maskedTextBox.PromptChar.ToString(), "").Trim();
                if (text.StartsWith("0x")) text = text.Substring(2);
                if (!int.TryParse(text, NumberStyles.AllowHexSpecifier, null, out value))
                {
                    Valid = false;
                    return 1;
                }
            }
            else if (Control is ComboBox comboBox)
                value = comboBox.SelectedIndex < 0 ? -1 : (int)comboBox.SelectedValue;
            else if (Control is CheckBox checkBox)
                value = checkBox.Checked ? 1 : 0;
            Value = value;
            Valid = value >= 0 && value <= MaxValue;
            return Valid ? 0 : 2;
        }
    }
}
