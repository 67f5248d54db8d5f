/*
 * Holds three lookup tables for mode, input range and oversampling ratio, each mapping a display
 * key string to a numeric value.
 */
using System.Collections.Generic;


namespace Ad760x.Afm.DataTransferObjects
{
    public class ConfigDictionaries
    {
        #region properties

        public Dictionary<string, double> Mode { get; internal set; }
        public Dictionary<string, double> InputRange { get; internal set; }
        public Dictionary<string, double> OversamplingRatio { get; internal set; }

        #endregion
    }
}
