using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Numerics;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using System.Drawing;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// This class contains all the informations about a register.
    /// </summary>
    public class RegisterAggregate
    {
        public IRegister Register { get; private set; }
        public List<BitFieldAggregate> BitFields { get; private set; }
        /// <summary>
        /// Contains the number of bit fields.
        /// </summary>
        public int BitFieldCount { get; private set; }
        public BigInteger DefaultValue { get; private set; }
        public BigInteger Value { get; private set; }
        /// <summary>
        /// Indicate if the register is read-only or not.
        /// </summary>
        public bool ReadOnly { get; private set; }
        /// <summary>
        /// Contains the address of the register (10 instead of 0xA).
        /// </summary>
        public int Address { get; private set; }
        /// <summary>
        /// Indicate if the register value is valid or not.
        /// </summary>
        public bool Valid { get; private set; }

        /// <summary>
        /// A reference to the table layout panel of the register.
        /// </summary>
        public DBTableLayoutPanel TableLayoutPanel { get; private set; }
        /// <summary>
        /// A reference to the name label.
        /// </summary>
        public Label NameLabel { get; private set; }
        /// <summary>
        /// A reference to the value label.
        /// </summary>
        public Label ValueLabel { get; private set; }

        /// <summary>
        /// The font used when the register holds its default value.
        /// </summary>
        private Font defaultFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
        /// <summary>
        /// The font used when the register value differs from its default value.
        /// </summary>
        private Font changedFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        /// <summary>
        /// The font that is used when there is an error.
        /// </summary>
        private Font errorFont = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <param name="readOnly">Indicate if the register is read-only or not.</param>
        /// <param name="tableLayoutPanel">The table layout panel corresponding to the register.</param>
        /// <param name="nameLabel">The name label.</param>
        /// <param name="valueLabel">The value label.</param>
        public RegisterAggregate(IRegister register, bool readOnly, DBTableLayoutPanel tableLayoutPanel, Label nameLabel, Label valueLabel)
        {
            Register = register;
            ReadOnly = readOnly;
            // Fixes how many bit fields AddBitField accepts; any call past this count is silently
            // ignored.
            BitFieldCount = Register.GetBitFieldsWithinElement().Count();
            TableLayoutPanel = tableLayoutPanel;
            NameLabel = nameLabel;
            ValueLabel = valueLabel;
            // The value read from the core register at construction becomes the reference for the
            // default and changed display states.
            DefaultValue = Register.GetData();
            Value = DefaultValue;
            BitFields = new List<BitFieldAggregate>();
            Address = register.Address;
        }
        /// <summary>
        /// Add a new aggregate to the list of bitfields in the class.
        /// </summary>
        /// <param name="bitField">The core bit field attached to the aggregate.</param>
        /// <param name="bitSlice">The bit slice corresponding to the bit field.</param>
        /// <param name="control">The control associated with the aggregate.</param>
        /// <param name="nameLabel">The name label associated with the aggregate.</param>
        public void AddBitField(IBitField bitField, IBitSlice bitSlice, Control control, Label nameLabel)
        {
            // Extra bit fields beyond the count reported by the core register are dropped without
            // any error.
            if (BitFields.Count < BitFieldCount)
            {
                BitFieldAggregate bitFieldAggregate = new BitFieldAggregate(bitField, bitSlice, control, nameLabel);
                // Each bit field shows its default before it joins the list, so a freshly built
                // register starts unchanged.
                bitFieldAggregate.SetToDefault();
                BitFields.Add(bitFieldAggregate);
            }
        }
        /// <summary>
        /// Call the UpdateValue() function of each bit field of the register to compare them with their core to see if they have been changed.
        /// </summary>
        public void Recalculate()
        {
            // UpdateValue returns 0 for a valid field, 1 for a value that is not hex and 2 for one
            // out of range; the first nonzero result stops the loop.
            int updateResult = 0;
            BigInteger value = 0;
            foreach (BitFieldAggregate bitFieldAggregate in BitFields)
            {
                updateResult = bitFieldAggregate.UpdateValue();
                if (updateResult != 0)
                {
                    break;
                }
                // Each field adds value times its binary weight, e.g. weight 16 with value 3 and
                // weight 1 with value 5 gives 0x35.
                value += (bitFieldAggregate.BinaryWeight * bitFieldAggregate.Value);
            }
            if (updateResult == 1)
            {
                ValueLabel.Text = RegisterMapTooltips.notAHex;
                ValueLabel.Font = errorFont;
                ValueLabel.ForeColor = Color.Red;
                // -1 marks the value as unusable, so it never equals DefaultValue and the
                // map-level reset will redo this register.
                Value = -1;
                Valid = false;
            }
            else if (updateResult == 2)
            {
                ValueLabel.Text = RegisterMapTooltips.outOfRange;
                ValueLabel.Font = errorFont;
                ValueLabel.ForeColor = Color.Red;
                Value = -1;
                Valid = false;
            }
            else
            {
                Value = value;
                Valid = true;

                // X2 pads to at least two digits and BigInteger may add a leading 0 to keep the
                // number positive: 0xF0 formats as "0F0", and removing the first character gives
                // "F0".
                string reg_val = Value.ToString("X2");
                // This drops the first character of any result longer than two digits, so a value
                // such as 0x123 would show as 0x23.
                if (reg_val.Length > 2) reg_val = reg_val.Substring(1, reg_val.Length - 1);
                reg_val = "0x" + reg_val;
                ValueLabel.Text = reg_val.ToString();

                // Regular black marks the default value, bold green marks a changed one.
                if (Value == DefaultValue)
                {
                    ValueLabel.Font = defaultFont;
                    ValueLabel.ForeColor = Color.Black;
                }
                else
                {
                    ValueLabel.Font = changedFont;
                    ValueLabel.ForeColor = Color.Green;
                }
            }
        }
        /// <summary>
        /// Set all the bit fields and the registers aggregates to their default values in the interface.
        /// </summary>
        public void SetToDefault()
        {
            // Unlike Recalculate, this sums the fields' stored default values without validating
            // any input text.
            BigInteger value = 0;

            Valid = true;

            foreach (BitFieldAggregate bitFieldAggregate in BitFields)
            {
                bitFieldAggregate.SetToDefault();
                value += (bitFieldAggregate.BinaryWeight * bitFieldAggregate.Value);
            }

            Value = value;

            string reg_val = Value.ToString("X2");
            if (reg_val.Length > 2) reg_val = reg_val.Substring(1, reg_val.Length - 1);
            reg_val = "0x" + reg_val;
            ValueLabel.Text = reg_val.ToString();

            if (Value == DefaultValue)
            {
                ValueLabel.Font = defaultFont;
                ValueLabel.ForeColor = Color.Black;
            }
            else
            {
                // A sum that differs from the core default after a reset is shown in the error
                // style, not the changed style.
                ValueLabel.Font = errorFont;
                ValueLabel.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Check the states of the bit fields and update the value (in the interface) if they are valid or do nothing in the other case.
        /// </summary>
        public void Refresh()
        {
            // Invalid fields are skipped, and any one of them makes the whole register invalid.
            BigInteger value = 0;

            Valid = true;

            foreach (BitFieldAggregate bitFieldAggregate in BitFields)
            {
                if (bitFieldAggregate.Valid)
                    value += (bitFieldAggregate.BinaryWeight * bitFieldAggregate.Value);
                else
                    Valid = false;
            }
            // When invalid, Value and the label keep whatever they showed before.
            if (Valid)
            {
                Value = value;

                string reg_val = Value.ToString("X2");
                if (reg_val.Length > 2) reg_val = reg_val.Substring(1, reg_val.Length - 1);
                reg_val = "0x" + reg_val;
                ValueLabel.Text = reg_val.ToString();

                if (Value == DefaultValue)
                {
                    ValueLabel.Font = defaultFont;
                    ValueLabel.ForeColor = Color.Black;
                }
                else
                {
                    ValueLabel.Font = changedFont;
                    ValueLabel.ForeColor = Color.Green;
                }
            }
        }
    }
}
