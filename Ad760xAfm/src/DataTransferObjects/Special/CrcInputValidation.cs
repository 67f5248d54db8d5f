/*
 * Collects a validation result for each CRC input field, plus an overall flag. There is one
 * ValidationOutputs per serial line in the eight-, four-, two- and one-line layouts, one for the
 * parallel entry and one for register data. The constructor fills every field with a new object,
 * so none of them is null, while AllInputsValid starts false.
 */
namespace Ad760x.Afm.DataTransferObjects.Special
{
    public class CrcInputValidation
    {
        #region PROPERTIES

        public bool AllInputsValid { get; internal set; }
        /// <summary>
        /// These fifteen serial entries mirror the per-line CRC fields of CrcOutputs, in groups of
        /// eight, four, two and one, lettered from A.
        /// </summary>
        public ValidationOutputs Sdo8A { get; internal set; }
        public ValidationOutputs Sdo8B { get; internal set; }
        public ValidationOutputs Sdo8C { get; internal set; }
        public ValidationOutputs Sdo8D { get; internal set; }
        public ValidationOutputs Sdo8E { get; internal set; }
        public ValidationOutputs Sdo8F { get; internal set; }
        public ValidationOutputs Sdo8G { get; internal set; }
        public ValidationOutputs Sdo8H { get; internal set; }
        public ValidationOutputs Sdo4A { get; internal set; }
        public ValidationOutputs Sdo4B { get; internal set; }
        public ValidationOutputs Sdo4C { get; internal set; }
        public ValidationOutputs Sdo4D { get; internal set; }
        public ValidationOutputs Sdo2A { get; internal set; }
        public ValidationOutputs Sdo2B { get; internal set; }
        public ValidationOutputs Sdo1A { get; internal set; }
        public ValidationOutputs Parallel { get; internal set; }
        public ValidationOutputs RegisterData { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public CrcInputValidation()
        {
            // Starts false, so a newly built instance reports its inputs as not valid.
            this.AllInputsValid = false;
            // Builds seventeen separate instances, so no two fields share an object at
            // construction.
            this.Sdo8A = new ValidationOutputs();
            this.Sdo8B = new ValidationOutputs();
            this.Sdo8C = new ValidationOutputs();
            this.Sdo8D = new ValidationOutputs();
            this.Sdo8E = new ValidationOutputs();
            this.Sdo8F = new ValidationOutputs();
            this.Sdo8G = new ValidationOutputs();
            this.Sdo8H = new ValidationOutputs();
            this.Sdo4A = new ValidationOutputs();
            this.Sdo4B = new ValidationOutputs();
            this.Sdo4C = new ValidationOutputs();
            this.Sdo4D = new ValidationOutputs();
            this.Sdo2A = new ValidationOutputs();
            this.Sdo2B = new ValidationOutputs();
            this.Sdo1A = new ValidationOutputs();
            this.Parallel = new ValidationOutputs();
            this.RegisterData = new ValidationOutputs();
        }

        #endregion
    }
}
