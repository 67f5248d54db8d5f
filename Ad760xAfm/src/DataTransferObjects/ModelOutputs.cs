/*
 * Holds the full outputs for both configurations, A and B, each created empty in the constructor
 * for the model to fill.
 */
namespace Ad760x.Afm.DataTransferObjects
{
    public class ModelOutputs
    {
        #region properties

        public ConfigOutputs ConfigA { get; internal set; }
        public ConfigOutputs ConfigB { get; internal set; }
        #endregion

        #region construction

        public ModelOutputs()
        {
            ConfigA = new ConfigOutputs();
            ConfigB = new ConfigOutputs();
        }
        #endregion
    }
}
