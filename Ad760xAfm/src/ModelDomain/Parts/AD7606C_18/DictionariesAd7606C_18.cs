/*
 * Maps the option labels for this part to their numeric values. Ad7606C_18.GetDictionaries returns
 * the mode list plus either the hardware or the software range and oversampling lists. The fields
 * are readonly references, but the dictionaries themselves can still be modified.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18
{
    public static class DictionariesAd7606C_18
    {
        public static readonly Dictionary<string, double> mode = new Dictionary<string, double>
        {
            { "Hardware", 0 },
            { "Software", 1 }
        };

        /// <summary>
        /// Hardware mode offers only two ranges, out of the twelve available in software mode.
        /// </summary>
        public static readonly Dictionary<string, double> inputRangeHardware = new Dictionary<string, double>
        {
            { "SE ±5", 5 }, 
            { "SE ±10", 10 }
        };

        /// <summary>
        /// Several labels share a value; "SE ±5", "Diff ±5" and "SE 0-&gt;5" all map to 5, so the
        /// number alone does not identify the range type.
        /// </summary>
        public static readonly Dictionary<string, double> inputRangeSoftware = new Dictionary<string, double>
        {
            { "SE ±2.5", 2.5 }, 
            { "SE ±5", 5 }, 
            { "SE ±6.25", 6.25 }, 
            { "SE ±10", 10 },
            { "SE ±12.5", 12.5 }, 
            { "Diff ±5", 5}, 
            { "Diff ±10", 10 }, 
            { "Diff ±12.5", 12.5 },
            { "Diff ±20", 20 },
            { "SE 0->5", 5 }, 
            { "SE 0->10", 10 }, 
            { "SE 0->12.5", 12.5 }
        };

        public static readonly Dictionary<string, double> oversamplingRatioHardware = new Dictionary<string, double>
        {
            { "1", 1 }, 
            { "2", 2 }, 
            { "4", 4 }, 
            { "8", 8 }, 
            { "16", 16 }, 
            { "32", 32 }, 
            { "64", 64 }
        };

        /// <summary>
        /// Software mode extends the powers of two beyond the hardware maximum of 64, up to 256.
        /// </summary>
        public static readonly Dictionary<string, double> oversamplingRatioSoftware = new Dictionary<string, double>
        {
            { "1", 1 },
            { "2", 2 },
            { "4", 4 },
            { "8", 8 },
            { "16", 16 },
            { "32", 32 },
            { "64", 64 },
            { "128", 128 },
            { "256", 256 }
        };
    }
}
