using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B
{
    /// <summary>
    /// Each key is the text shown to the user and each value is what the model uses; software mode
    /// adds ranges and oversampling ratios.
    /// </summary>
    public static class DictionariesAd7606B
    {
        /// <summary>
        /// Dictionary containing user interface text as keys, and corresponding configuration modes as values
        /// </summary>
        public static readonly Dictionary<string, double> mode = new Dictionary<string, double>
        {
            { "Hardware", 0.0 },
            { "Software", 1.0 }
        };

        /// <summary>
        /// Dictionary containing user interface text as keys,
        /// and corresponding input range values while in hardware mode as values
        /// </summary>
        public static readonly Dictionary<string, double> inputRangeHardware = new Dictionary<string, double>
        {
            { "SE ±5", 5.0 },
            { "SE ±10", 10.0 }
        };

        /// <summary>
        /// Dictionary containing user interface text as keys,
        /// and corresponding input range values while in software mode as values
        /// </summary>
        public static readonly Dictionary<string, double> inputRangeSoftware = new Dictionary<string, double>
        {
            { "SE ±2.5", 2.5 },
            { "SE ±5", 5.0 },
            { "SE ±10", 10.0 }
        };

        /// <summary>
        /// Dictionary containing user interface text as keys,
        /// and corresponding oversampling ratio values while in hardware mode as values
        /// </summary>
        public static readonly Dictionary<string, double> oversamplingRatioHardware = new Dictionary<string, double>
        {
            { "1", 1.0 },
            { "2", 2.0 },
            { "4", 4.0 },
            { "8", 8.0 },
            { "16", 16.0 },
            { "32", 32.0 },
            { "64", 64.0 }
        };

        /// <summary>
        /// Dictionary containing user interface text as keys,
        /// and corresponding oversampling ratio values while in software mode as values
        /// </summary>
        public static readonly Dictionary<string, double> oversamplingRatioSoftware = new Dictionary<string, double>
        {
            { "1", 1.0 },
            { "2", 2.0 },
            { "4", 4.0 },
            { "8", 8.0 },
            { "16", 16.0 },
            { "32", 32.0 },
            { "64", 64.0 },
            { "128", 128.0 },
            { "256", 256.0}
        };
    }
}
