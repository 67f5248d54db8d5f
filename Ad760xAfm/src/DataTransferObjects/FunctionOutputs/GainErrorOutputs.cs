/*
 * Holds a gain error as a double and a register value as an int, plus a validity flag. Everything
 * starts invalid and zero, and only this assembly can set it.
 */
namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class GainErrorOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public double GainError { get; internal set; }
        public int RegisterValue { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public GainErrorOutputs()
        {
            this.Valid = false;
            this.GainError = 0.0;
            this.RegisterValue = 0;
        }

        #endregion
    }
}
