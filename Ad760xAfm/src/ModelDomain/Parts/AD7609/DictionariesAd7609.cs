/*
 * Lookup tables that map the labels of AD7609 options to the numbers the model uses.
 */
using System.Collections.Generic;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609
{
    static class DictionariesAd7609
    {
        /// <summary>
        /// Only one mode is offered, with value 0.
        /// </summary>
        public static readonly Dictionary<string, double> mode = new Dictionary<string, double>()
        {
            { "Hardware", 0 }
        };
        public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>()
        {
            { "Diff ±10", 10 },
            { "Diff ±20", 20 }
        };
        /// <summary>
        /// Seven powers of two from 1 to 64; each key is its value written as text.
        /// </summary>
        public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double>()
        {
            { "1" , 1 },
            { "2" , 2 },
            { "4" , 4 },
            { "8" , 8 },
            { "16" , 16 },
            { "32" , 32 },
            { "64" , 64 }
        };
    }
}
