/*
 * Holds resolution and noise results: an SNR, a bit count, an ENOB and an overall noise figure,
 * plus a validity flag. Everything starts at false or zero, and only code in this assembly can set
 * it.
 */
namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class ResolutionAndSnrOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public double Snr { get; internal set; }
        public int NumberOfBits { get; internal set; }
        public double Enob { get; internal set; }
        public double OverallNoise { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public ResolutionAndSnrOutputs()
        {
            this.Valid = false;
            this.Snr = 0.0;
            this.NumberOfBits = 0;
            this.Enob = 0.0;
            this.OverallNoise = 0.0;
        }

        #endregion
    }
}
