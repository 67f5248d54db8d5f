/*
 * Holds an Idd value and a validity flag, which start invalid and zero and can be set only inside
 * this assembly.
 */
namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class IddOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public double Idd { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public IddOutputs()
        {
            this.Valid = false;
            this.Idd = 0.0;
        }

        #endregion
    }
}
