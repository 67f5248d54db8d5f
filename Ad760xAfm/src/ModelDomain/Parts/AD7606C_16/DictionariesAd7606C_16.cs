/*
 * Maps the labels offered for mode, input range and oversampling ratio to numeric values; every
 * hardware list is a subset of the matching software list.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16
{
    public static class DictionariesAd7606C_16
    {
        public static readonly Dictionary<string, double> mode = new Dictionary<string, double> { { "Hardware", 0 }, { "Software", 1 } };

        public static readonly Dictionary<string, double> inputRangeHardware = new Dictionary<string, double>
            { { "SE ±5", 5 }, { "SE ±10", 10 } };

        /// <summary>
        /// Several labels share a value: "SE ±5", "Diff ±5" and "SE 0-&gt;5" all map to 5, so the
        /// number alone does not tell which range type was chosen.
        /// </summary>
        public static readonly Dictionary<string, double> inputRangeSoftware = new Dictionary<string, double>
            { { "SE ±2.5", 2.5 }, { "SE ±5", 5 }, { "SE ±6.25", 6.25 }, { "SE ±10", 10 }, { "SE ±12.5", 12.5 },
                { "Diff ±5", 5 }, { "Diff ±10", 10 }, { "Diff ±12.5", 12.5 }, { "Diff ±20", 20 },
                { "SE 0->5", 5 }, { "SE 0->10", 10 }, { "SE 0->12.5", 12.5 }
            };

        public static readonly Dictionary<string, double> oversamplingRatioHardware = new Dictionary<string, double>
            { { "1", 1 }, { "2", 2 }, { "4", 4 }, { "8", 8 }, { "16", 16 }, { "32", 32 }, { "64", 64 } };

        /// <summary>
        /// Software mode adds ratios 128 and 256 to the hardware choices, which stop at 64.
        /// </summary>
        public static readonly Dictionary<string, double> oversamplingRatioSoftware = new Dictionary<string, double>
            { { "1", 1 }, { "2", 2 }, { "4", 4 }, { "8", 8 }, { "16", 16 }, { "32", 32 }, { "64", 64 }, { "128", 128 }, { "256", 256 } };

        }
}
