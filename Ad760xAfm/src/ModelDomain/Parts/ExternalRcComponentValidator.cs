/*
 * Range-checks the pulldown resistor, R1, C1, R2 and C2 values of a ConfigInputs object and
 * records each outcome in the matching field of a ConfigInputValidation object. It then applies a
 * time-constant limit that depends on the filter order looked up from FilterOrderKey. Each field
 * is marked Checked first and then either set Valid or given an ErrorMessage. The time-constant
 * step runs last, so it can override a component that passed its range check. The resolved filter
 * order is also stored into the inputs as an int, and the method returns true only if no check
 * failed.
 */
using Ad760x.Afm.DataTransferObjects;
using System;

namespace Ad760x.Afm.ModelDomain.Parts
{
    /// <summary>
    /// Checks the pulldown resistor and the RC filter components, marking each field Checked and
    /// either Valid or with an error message.
    /// </summary>
    internal class ExternalRcComponentValidator
    {
        #region members
        /// <summary>
        /// Holds the ConfigInputValidation passed to the latest Validate call; it is reassigned at
        /// the start of each call and kept afterwards.
        /// </summary>
        private ConfigInputValidation validation;
        /// <summary>
        /// The ConfigInputs of the latest call; besides being read, its FilterOrder is assigned
        /// further down.
        /// </summary>
        private ConfigInputs input;
        #endregion

        /// <summary>
        /// Returns true only when all five range checks and any time-constant check pass. An
        /// unknown FilterOrderKey throws after the pulldown field has already been marked, so a
        /// caller that catches the exception sees that field updated and the later fields
        /// untouched.
        /// </summary>
        public bool Validate(ConfigInputs _configInputs, ConfigInputValidation _configInputValidation)
        {
            validation = _configInputValidation;
            input = _configInputs;
            // All fields are checked even after a failure so every error is reported at once.
            bool allValid = true;

            // Checked is set before the test, so it ends true whatever the outcome; Valid is only
            // set in the else branch.
            validation.PulldownResistor.Checked = true;
            // Zero is allowed here and means the pulldown resistor is disconnected; R1, R2, C1 and
            // C2 must instead be strictly positive.
            if (input.PulldownResistor < 0)
            {
                allValid = false;
                validation.PulldownResistor.ErrorMessage = "Pulldown resistance cannot be negative. Set this to 0 to disconnect the resistor.";
            }
            else if (input.PulldownResistor > CommonTypes.CommonConstants.maximumResistance)
            {
                // Unlike the R1 and R2 checks, no margin is added to the limit here, so a value
                // equal to maximumResistance passes and anything above it fails.
                allValid = false;
                // "E1" gives one decimal and a signed three-digit exponent, e.g. 1000000 becomes
                // 1.0E+006, with the decimal separator taken from the current culture.
                validation.PulldownResistor.ErrorMessage = "Resistance cannot be larger than " + CommonTypes.CommonConstants.maximumResistance.ToString("E1") + " Ohm." + Environment.NewLine + 
                  "To disconnect the pulldown resistor, insert 0 Ohms instead.";
            }
            else
                validation.PulldownResistor.Valid = true;

            // The dictionary values are doubles, so filterOrder is a double and is compared with 1
            // and 2 below; the int cast truncates, e.g. 2.0 gives 2.
            double filterOrder;
            // An unknown filter order key is treated as a program error and throws instead of
            // producing a validation message.
            bool test = CommonTypes.CommonDictionaries.rcFilterOrder.TryGetValue(input.FilterOrderKey, out filterOrder);
            if (!test)
                throw new ArgumentOutOfRangeException(nameof(input.FilterOrder));
            // FilterOrder is written back into the inputs, so later calculations depend on this
            // validator having run.
            input.FilterOrder = (int)filterOrder;

            validation.ResistorR1.Checked = true;
            // Zero and negative values fail. The upper limit carries a 1 Ω margin, so
            // maximumResistance + 1 passes but maximumResistance + 1.5 fails, while the message
            // quotes the bare limit.
            if (input.ResistorR1 <= 0)
            {
                allValid = false;
                validation.ResistorR1.ErrorMessage = "Resistance must be positive.";
            }
            else if (input.ResistorR1 > CommonTypes.CommonConstants.maximumResistance + 1)
            {
                allValid = false;
                validation.ResistorR1.ErrorMessage = "Resistance cannot be larger than " + CommonTypes.CommonConstants.maximumResistance.ToString("E1") + " Ohm.";
            }
            else
                validation.ResistorR1.Valid = true;

            validation.CapacitorC1.Checked = true;
            // The capacitance limit carries a 1e-9 F margin in the same way, so maximumCapacitance
            // + 1e-9 itself still passes.
            if (input.CapacitorC1 <= 0)
            {
                allValid = false;
                validation.CapacitorC1.ErrorMessage = "Capacitance must be positive.";
            }
            else if (input.CapacitorC1 > CommonTypes.CommonConstants.maximumCapacitance + 1e-9)
            {
                allValid = false;
                validation.CapacitorC1.ErrorMessage = "Capacitance cannot be larger than " + CommonTypes.CommonConstants.maximumCapacitance.ToString("E1") + " Farad.";
            }
            else
                validation.CapacitorC1.Valid = true;

            // R2 and C2 are range-checked for every filter order, including first order, where
            // only R1 and C1 enter the time constant.
            validation.ResistorR2.Checked = true;
            if (input.ResistorR2 <= 0)
            {
                allValid = false;
                validation.ResistorR2.ErrorMessage = "Resistance must be positive.";
            }
            else if (input.ResistorR2 > CommonTypes.CommonConstants.maximumResistance + 1)
            {
                allValid = false;
                validation.ResistorR2.ErrorMessage = "Resistance cannot be larger than " + CommonTypes.CommonConstants.maximumResistance.ToString("E1") + " Ohm.";
            }
            else
                validation.ResistorR2.Valid = true;

            validation.CapacitorC2.Checked = true;
            if (input.CapacitorC2 <= 0)
            {
                allValid = false;
                validation.CapacitorC2.ErrorMessage = "Capacitance must be positive.";
            }
            else if (input.CapacitorC2 > CommonTypes.CommonConstants.maximumCapacitance + 1e-9)
            {
                allValid = false;
                validation.CapacitorC2.ErrorMessage = "Capacitance cannot be larger than " + CommonTypes.CommonConstants.maximumCapacitance.ToString("E1") + " Farad.";
            }
            else
                validation.CapacitorC2.Valid = true;

            // The time-constant check runs after the range checks and can mark a component invalid
            // that passed them; for other filter orders no time-constant check is made.
            if (filterOrder == 1)
            {
                // For example, R1 = 10 kΩ and C1 = 100 nF give 10000 × 1e-7 = 1e-3 s, which must
                // not exceed maximumTimeConstant1stOrder by more than 1e-7.
                double timeConstant = input.ResistorR1 * input.CapacitorC1;
                if (timeConstant > CommonTypes.CommonConstants.maximumTimeConstant1stOrder + 1e-7)
                {
                    allValid = false;
                    // This message replaces any range-check message already written for the same
                    // field; timeConstant.ToString() uses the default format and the current
                    // culture.
                    validation.ResistorR1.ErrorMessage = "Time constant (R1 * C1 = " + timeConstant.ToString() + " s) cannot be larger than " + CommonTypes.CommonConstants.maximumTimeConstant1stOrder.ToString() +
                        " s." + Environment.NewLine + "Please input lower value of R1 and/or C1.";
                    validation.CapacitorC1.ErrorMessage = "Time constant (R1 * C1 = " + timeConstant.ToString() + " s) cannot be larger than " + CommonTypes.CommonConstants.maximumTimeConstant1stOrder.ToString() +
                        " s." + Environment.NewLine + "Please input lower value of R1 and/or C1.";
                    // Valid is reset explicitly because the range checks above may already have
                    // set it to true.
                    validation.ResistorR1.Valid = false;
                    validation.CapacitorC1.Valid = false;
                }
            }
            else if (filterOrder == 2)
            {
                // For second order, the product R1·C1·R2·C2 is tested, e.g. 1 kΩ·1 nF·1 kΩ·1 nF =
                // 1e-12 against the 1e-5 limit with a 1e-7 tolerance.
                double timeConstant = input.ResistorR1 * input.CapacitorC1 * input.ResistorR2 * input.CapacitorC2;
                // The same 1e-7 tolerance applies. On failure, all four fields get the same
                // message and are marked invalid, even if only one value is large.
                if (timeConstant > CommonTypes.CommonConstants.maximumTimeConstant2ndOrder + 1e-7)
                {
                    allValid = false;
                    validation.ResistorR1.ErrorMessage = "Time constant (R1 * C1 * R2 * C2 = " + timeConstant.ToString() + " s) cannot be larger than " + CommonTypes.CommonConstants.maximumTimeConstant2ndOrder.ToString() +
                        " s." + Environment.NewLine + "Please input lower value of R1, C1, R2 and/or C2.";
                    validation.CapacitorC1.ErrorMessage = "Time constant (R1 * C1 * R2 * C2 = " + timeConstant.ToString() + " s) cannot be larger than " + CommonTypes.CommonConstants.maximumTimeConstant2ndOrder.ToString() +
                        " s." + Environment.NewLine + "Please input lower value of R1, C1, R2 and/or C2.";
                    validation.ResistorR2.ErrorMessage = "Time constant (R1 * C1 * R2 * C2 = " + timeConstant.ToString() + " s) cannot be larger than " + CommonTypes.CommonConstants.maximumTimeConstant2ndOrder.ToString() +
                        " s." + Environment.NewLine + "Please input lower value of R1, C1, R2 and/or C2.";
                    validation.CapacitorC2.ErrorMessage = "Time constant (R1 * C1 * R2 * C2 = " + timeConstant.ToString() + " s) cannot be larger than " + CommonTypes.CommonConstants.maximumTimeConstant2ndOrder.ToString() +
                        " s." + Environment.NewLine + "Please input lower value of R1, C1, R2 and/or C2.";
                    validation.ResistorR1.Valid = false;
                    validation.CapacitorC1.Valid = false;
                    validation.ResistorR2.Valid = false;
                    validation.CapacitorC2.Valid = false;
                }
            }

            // False if any branch above failed, including a range failure followed by a
            // time-constant check that passes.
            return allValid;

        }
    }
}
