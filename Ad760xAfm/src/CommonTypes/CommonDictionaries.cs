/*
 * Static lookup tables that map display labels to double codes for parts, on/off and low/high
 * settings, filter order, mode and frame choices. Each key is the label text and each value is its
 * numeric code.
 */
using System.Collections.Generic;


namespace Ad760x.Afm.CommonTypes
{
    public static class CommonDictionaries
    {
        #region FIELDS & CONSTANTS

        /// <summary>
        /// The part codes run from 0 to 5 in a different order from the Parts enum; AD7606 is 3
        /// here but 0 there. The first three codes match PartsWithRegisterMap.
        /// </summary>
        public static readonly Dictionary<string, double> parts = new Dictionary<string, double>()
        {
            {"AD7606C-18",  0.0},
            {"AD7606C-16",  1.0},
            {"AD7606B",     2.0},
            {"AD7606",      3.0},
            {"AD7608",      4.0},
            {"AD7609",      5.0},
        };

        public static readonly Dictionary<string, double> onOff = new Dictionary<string, double>()
        {
            {"Off",    0.0},
            {"On",     1.0},
        };

        public static readonly Dictionary<string, double> lowHigh = new Dictionary<string, double>()
        {
            {"Low",    0.0},
            {"High",   1.0},
        };

        public static readonly Dictionary<string, double> rcFilterOrder = new Dictionary<string, double>()
        {
            {"0",    0.0},
            {"1",    1.0},
            {"2",    2.0},
        };
       
        /// <summary>
        /// Holds a single entry, so Hardware is the only choice it offers.
        /// </summary>
        public static readonly Dictionary<string, double> defaultMode = new Dictionary<string, double>()
        {
            {"Hardware",    0.0},
        };

        /// <summary>
        /// The value 0 marks the "Fs/Fin" choice rather than a count of frames; every other key
        /// maps to its own number.
        /// </summary>
        public static readonly Dictionary<string, double> timeDomainFrames = new Dictionary<string, double>()
        {
            {"1",      1.0},
            {"2",      2.0},
            {"Fs/Fin",     0.0},
        };
        
        
        /// <summary>
        /// "Auto" is coded as 0, outside the 2, 5 and 10 counts.
        /// </summary>
        public static readonly Dictionary<string, double> stepResponseFrames = new Dictionary<string, double>()
        {
            {"2",    2.0},
            {"5",    5.0},
            {"10",   10.0},      
            {"Auto", 0.0},
        };

        /// <summary>
        /// "Zoom" is coded as 0, while the other keys map to their own counts.
        /// </summary>
        public static readonly Dictionary<string, double> timingDiagramFrames = new Dictionary<string, double>()
        {
            {"Zoom",    0.0},
            {"1",       1.0},
            {"2",       2.0},
        };
        #endregion
    }
}
