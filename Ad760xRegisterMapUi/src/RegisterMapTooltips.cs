/*
 * Holds fixed tooltip texts for the register map screen: the register name and value headings,
 * buttons for defaults, file writing and import, bit field states, input controls, and two input
 * error messages.
 */
namespace Ad760x.RegisterMapUi
{
    using System;

    public static class RegisterMapTooltips
    {
        /// <summary>
        /// Spans two lines because Environment.NewLine splits the name from the address and access
        /// legend; since NewLine is not a compile-time constant, these fields are static readonly
        /// rather than const.
        /// </summary>
        public static readonly String registerName = "Register Name" + Environment.NewLine + "Register Address (R - read only | RW - read write)";
        public static readonly String registerValue = "Register value corresponding to current settings";
        public static readonly String defaultSettingsButton = "Set all Registers to their default state";
        /// <summary>
        /// This text and the next describe alternative choices of which registers Write to File
        /// writes.
        /// </summary>
        public static readonly String saveAllRadioButton = "If checked, Write to File button will write all Register Addresses and Values to a text file";
        public static readonly String saveNonDefaultRadioButton = "If checked, Write to File button will write only non-default Register Addresses and Values to a text file";
        public static readonly String writeToFileButton = "Write Register Addresses and Register Values to a text file";
        public static readonly String importSettingsButton = "Import a selected Config from Evaluation Model into the Register Map";
        public static readonly String readOnlyField = "This bit field is read only";
        public static readonly String reservedField = "This bit field is unused";
        public static readonly String checkBox = "Check to set this bit, uncheck to clear";
        public static readonly String comboBox = "Select one of the available options";
        /// <summary>
        /// These two texts report rejected input rather than describe a control.
        /// </summary>
        public static readonly String notAHex = "Not a HEX number";
        public static readonly String outOfRange = "Input out of range";
    }
}
