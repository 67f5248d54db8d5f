/*
 * Gives the offset error in two forms, an integer register value and a double analog value, plus a
 * validity flag. All of them start at false or zero.
 */
namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class OffsetErrorOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public int RegisterValue { get; internal set; }
        public double AnalogValue { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public OffsetErrorOutputs()
        {
            this.Valid = false;
            this.RegisterValue = 0;
            this.AnalogValue = 0;
        }

        #endregion
    }
}
