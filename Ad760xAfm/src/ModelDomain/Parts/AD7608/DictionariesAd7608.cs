/*
 * Lookup tables from AD7608 option labels to numeric values; the validator resolves the chosen
 * keys here and throws on any key not listed.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608
{
    static class DictionariesAd7608
    {
        public static readonly Dictionary<string, double> mode = new Dictionary<string, double>()
        {
            {"Hardware", 0},
        };
        /// <summary>
        /// In validation, a value of exactly 10 selects the ±10 V common-mode limits, and any other
        /// value gets the ±5 V limits.
        /// </summary>
        public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>()
        {
            {"SE ±5", 5},
            {"SE ±10", 10},
        };
        public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double>()
        {
            { "1", 1},
            { "2", 2},
            { "4", 4},
            { "8", 8},
            { "16", 16},
            { "32", 32},
            { "64", 64},
        };
    }
}
