using System;
using System.Collections.Generic;
using System.Linq;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using Ad760x.Afm;
using System.Windows.Forms;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// This class aggregates the register maps with their associated register/bit field core and interface controls.
    /// </summary>
    public class RegisterMapAggregate
    {
        public IRegisterMap RegisterMap { get; private set; }
        /// <summary>
        /// The list of all register aggregates of this register map.
        /// </summary>
        public List<RegisterAggregate> Registers { get; private set; }
        /// <summary>
        /// The number of registers defined in this register map.
        /// </summary>
        public int RegisterCount { get; private set; }
        /// <summary>
        /// The table layout panel that aggregates the layout of the register of this register map.
        /// </summary>
        public DBTableLayoutPanel TableLayoutPanel { get; private set; }
        /// <summary>
        /// Indicate whether this register map is valid or not.
        /// </summary>
        public bool Valid { get; private set; }

        public PartsWithRegisterMap Part {get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="registerMap">The core register map.</param>
        /// <param name="tableLayoutPanel">The table layout panel that aggregates the layout of the register of this register map.</param>
        public RegisterMapAggregate(IRegisterMap registerMap, DBTableLayoutPanel tableLayoutPanel, PartsWithRegisterMap _part)
        {
            RegisterMap = registerMap;
            // Fixes how many registers AddRegister accepts; any call past this count is silently
            // ignored.
            RegisterCount = RegisterMap.Registers.Count();
            TableLayoutPanel = tableLayoutPanel;
            Registers = new List<RegisterAggregate>();
            Part = _part;
        }
        /// <summary>
        /// Add a new register aggregate to the lists of register.
        /// </summary>
        /// <param name="register">The core register.</param>
        /// <param name="tableLayoutPanel">The register table layout panel.</param>
        /// <param name="nameLabel">The name label.</param>
        /// <param name="valueLabel">The value label.</param>
        public void AddRegister(IRegister register, bool readOnly, DBTableLayoutPanel tableLayoutPanel, Label nameLabel, Label valueLabel)
        {
            if (Registers.Count < RegisterCount)
            {
                RegisterAggregate registerAggregate = new RegisterAggregate(register, readOnly, tableLayoutPanel, nameLabel, valueLabel);
                // The register is reset before it joins the list, so its label shows the default
                // from the start.
                registerAggregate.SetToDefault();
                Registers.Add(registerAggregate);
            }
        }
        /// <summary>
        /// Call the SetToDefault() of each register aggregates only if there were changes.
        /// </summary>
        public void SetToDefault()
        {
            foreach (RegisterAggregate registerAggregate in Registers)
            {
                // Registers already at their default are skipped. An invalid register has Value -1
                // and is always reset.
                if (registerAggregate.Value != registerAggregate.DefaultValue)
                    registerAggregate.SetToDefault();
            }
            // Valid is set without checking any register, because every register that differed has
            // just been reset.
            Valid = true;
        }
        /// <summary>
        /// Call the Recalculate() function of each register.
        /// </summary>
        public void Recalculate()
        {
            bool allValid = true;
            foreach (RegisterAggregate registerAggregate in Registers)
            {
                registerAggregate.Recalculate();
                if (!registerAggregate.Valid)
                    allValid = false;
            }
            Valid = allValid;
        }
        /// <summary>
        /// Check all register aggregates in the register map.
        /// </summary>
        public void Refresh()
        {
            bool allValid = true;
            foreach (RegisterAggregate registerAggregate in Registers)
            {
                registerAggregate.Refresh();
                if (!registerAggregate.Valid)
                    allValid = false;
            }
            Valid = allValid;
        }
        /// <summary>
        /// Fill the register map with the values defined in _data list.
        /// </summary>
        /// <param name="_data">The list of (address, value) to fill the register map with.</param>
        /// <returns>A string that contains the name of the register that were modified.</returns>
        public string Fill(List<Tuple<int, int>> _data)
        {
            string _report = null;

            // Registers whose address does not appear in _data end up at their defaults rather
            // than keeping earlier edits.
            SetToDefault();

            for (int i = 0; i < _data.Count; i++)
            {
                for (int j = 0; j < Registers.Count; j++)
                {
                    // Addresses that match no register are ignored. A repeated address is applied
                    // again, so the last entry wins, but both passes add names to the report.
                    if (Registers[j].Address == _data[i].Item1)
                    {
                        // String concatenation treats a null report as empty, so appending to the
                        // initial null works.
                        _report += SetRegisterToValue(Registers[j], _data[i].Item2);
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(_report))
            {
                // This removes the trailing ", " left by the last field name. With no changes the
                // result stays null.
                _report = _report.Substring(0, _report.Length - 2);
            };
            return _report;
        }
        /// <summary>
        /// Set a given register to a given value.
        /// </summary>
        /// <param name="_register">The register whose value is to be changed.</param>
        /// <param name="_value">The new value of the register.</param>
        /// <returns>A string that contains the name of the register that were modified.</returns>
        private string SetRegisterToValue(RegisterAggregate _register, int _value)
        {
            string _report = null;

            int currentValue = _value;

            foreach (BitFieldAggregate _bitField in _register.BitFields)
            {
                // All fields are cleared first, so the comparison below is against 0 and not
                // against the old field values.
                _bitField.SetValue(0);
            }

            // Fields are decomposed from the last index down, which assumes BitFields are ordered
            // by rising weight. For example, with weights 1 and 16, 0x35 gives 3 for the weight-16
            // field and then 5 for the weight-1 field.
            for (int i = _register.BitFieldCount - 1; i >= 0; i--)
            {
                // A field whose weight is above the remainder keeps 0. If the value is 0 no field
                // changes and the register shows all zeros.
                if (currentValue >= _register.BitFields[i].BinaryWeight)
                {
                    // Floor of the quotient equals integer division here, because both operands
                    // are non-negative by the check above.
                    int bitFieldValue = (int)Math.Floor(1.0 * currentValue / _register.BitFields[i].BinaryWeight);
                    // When the quotient equals the field's current value, the remainder is not
                    // reduced, so the fields below see the whole remainder.
                    if (_register.BitFields[i].Value != bitFieldValue)
                    {
                        _register.BitFields[i].SetValue(bitFieldValue);
                        currentValue -= _register.BitFields[i].BinaryWeight * bitFieldValue;
                        // Only fields that end up different from their own default are named in
                        // the report.
                        if (_register.BitFields[i].DefaultValue != bitFieldValue)
                            _report = _report + _register.BitFields[i].BitField.Name.ToUpper() + ", ";
                        if (currentValue == 0)
                        {
                            break;
                        }
                        else if (currentValue < 0)
                            throw (new Exception("Wrong calculation!"));
                    }
                }
            }
            
            // Refresh rebuilds Value from the fields, and the checks below throw if it does not
            // match the requested value or if any field is invalid.
            _register.Refresh();

            // Throws when _value needs bits outside the fields, or when a field cannot hold the
            // computed quotient.
            if (_register.Value != _value)
                throw (new Exception("Wrong final register value!"));
            if (!_register.Valid)
                throw (new Exception("Invalid register value!"));

            return _report;
        }
    }
}
