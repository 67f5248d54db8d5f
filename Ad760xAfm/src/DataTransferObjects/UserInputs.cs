/*
 * Holds the two editable configurations and a fixed version string; construction and SetToDefault
 * both rebuild A and B from their presets.
 */
namespace Ad760x.Afm.DataTransferObjects
{
    [System.Serializable]
    public class UserInputs
    {
        #region properties

        public ConfigInputs ConfigA { get; set; }
        public ConfigInputs ConfigB { get; set; }

        public readonly string version = "Version 2.1";

        /// <summary>
        /// Replaces both objects instead of resetting them, so references held elsewhere keep the
        /// old settings.
        /// </summary>
        public void SetToDefault()
        {
            ConfigA = new ConfigInputs();
            ConfigA.DefaultConfigA();

            ConfigB = new ConfigInputs();
            ConfigB.DefaultConfigB();
        }

        #endregion

        #region construction

        public UserInputs()
        {
            SetToDefault();
        }
        #endregion
    }
}
