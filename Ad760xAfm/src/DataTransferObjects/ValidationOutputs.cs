/*
 * Records one input's validation result: whether it was checked, whether it passed, and error and
 * warning text. It starts unchecked and invalid, with empty messages.
 */
namespace Ad760x.Afm.DataTransferObjects
{
    public class ValidationOutputs
    {
        #region properties

        public bool Checked { get; internal set; }
        public bool Valid { get; internal set; }
        public string ErrorMessage { get; internal set; }
        public string WarningMessage { get; internal set; }
        #endregion

        #region construction

        public ValidationOutputs()
        {
            Checked = false;
            Valid = false;
            ErrorMessage = string.Empty;
            WarningMessage = string.Empty;
        }
        #endregion
    }
}
