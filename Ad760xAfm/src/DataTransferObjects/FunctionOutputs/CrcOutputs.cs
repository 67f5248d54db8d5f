/*
 * Holds the CRC results of one calculation: the chosen interface and DOUT line count, a
 * register-data CRC, one CRC per serial output line for each line-count layout, a parallel CRC,
 * and eight interface check values. Only code in this assembly can set them. The defaults describe
 * a serial, four-line setup with every value zero and Valid false.
 */
using Ad760x.Afm.CommonTypes;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class CrcOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public CrcInterface Interface { get; internal set; }
        public CrcNumberOfDoutLines NumberOfDoutLines { get; internal set; }
        public int RegisterDataCrc { get; internal set; }
        /// <summary>
        /// The serial CRCs are grouped by layout, lettered from A: one field for one line, two for
        /// two, four for four and eight for eight, which makes fifteen fields in total.
        /// </summary>
        public int OneSdoACrc { get; internal set; }
        public int TwoSdoACrc { get; internal set; }
        public int TwoSdoBCrc { get; internal set; }
        public int FourSdoACrc { get; internal set; }
        public int FourSdoBCrc { get; internal set; }
        public int FourSdoCCrc { get; internal set; }
        public int FourSdoDCrc { get; internal set; }
        public int EightSdoACrc { get; internal set; }
        public int EightSdoBCrc { get; internal set; }
        public int EightSdoCCrc { get; internal set; }
        public int EightSdoDCrc { get; internal set; }
        public int EightSdoECrc { get; internal set; }
        public int EightSdoFCrc { get; internal set; }
        public int EightSdoGCrc { get; internal set; }
        public int EightSdoHCrc { get; internal set; }
        public int ParallelCrc { get; internal set; }
        /// <summary>
        /// Eight interface check values, indexed 0 to 7 and kept separate from the per-line CRC
        /// fields.
        /// </summary>
        public int InterfaceCheck0 { get; internal set; }
        public int InterfaceCheck1 { get; internal set; }
        public int InterfaceCheck2 { get; internal set; }
        public int InterfaceCheck3 { get; internal set; }
        public int InterfaceCheck4 { get; internal set; }
        public int InterfaceCheck5 { get; internal set; }
        public int InterfaceCheck6 { get; internal set; }
        public int InterfaceCheck7 { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public CrcOutputs()
        {
            this.Valid = false;
            // The default layout is serial with four lines, which matches the FourSdo group of
            // fields above.
            this.Interface = CrcInterface.Serial;
            this.NumberOfDoutLines = CrcNumberOfDoutLines.Four;
            this.RegisterDataCrc = 0;
            this.OneSdoACrc = 0;
            this.TwoSdoACrc = 0;
            this.TwoSdoBCrc = 0;
            this.FourSdoACrc = 0;
            this.FourSdoBCrc = 0;
            this.FourSdoCCrc = 0;
            this.FourSdoDCrc = 0;
            this.EightSdoACrc = 0;
            this.EightSdoBCrc = 0;
            this.EightSdoCCrc = 0;
            this.EightSdoDCrc = 0;
            this.EightSdoECrc = 0;
            this.EightSdoFCrc = 0;
            this.EightSdoGCrc = 0;
            this.EightSdoHCrc = 0;
            this.ParallelCrc = 0;
            this.InterfaceCheck0 = 0;
            this.InterfaceCheck1 = 0;
            this.InterfaceCheck2 = 0;
            this.InterfaceCheck3 = 0;
            this.InterfaceCheck4 = 0;
            this.InterfaceCheck5 = 0;
            this.InterfaceCheck6 = 0;
            this.InterfaceCheck7 = 0;
        }

        #endregion
    }
}
