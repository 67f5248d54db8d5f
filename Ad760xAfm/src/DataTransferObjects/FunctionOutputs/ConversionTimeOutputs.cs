/*
 * Holds a validity flag and a conversion time, starting at false and zero, which only this
 * assembly can set.
 */
namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class ConversionTimeOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public double ConversionTime { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public ConversionTimeOutputs()
        {
            this.Valid = false;
            this.ConversionTime = 0.0;
        }

        #endregion
    }
}
