/*
 * Carries the CRC options for one configuration: whether CRC is on, the data interface, the number
 * of data output lines and two flags, plus a register value. It also holds five groups of eight
 * integer fields, one group per name prefix (EightSdo, FourSdo, TwoSdo, OneSdo, Parallel). Within
 * each group the fields are indexed by a letter and a digit.
 */
using Ad760x.Afm.CommonTypes;


namespace Ad760x.Afm.DataTransferObjects.Special
{
    [System.Serializable]
    public class CrcInputs
    {
        #region properties

        /// <summary>
        /// Off by default; DefaultConfigB is the only preset that turns it on.
        /// </summary>
        public bool Active { get; set; }
        public CrcInterface Interface { get; set; }
        public CrcNumberOfDoutLines NumberOfDoutLines { get; set; }
        public bool StatusAppend { get; set; }
        public bool InterfaceCheck { get; set; }

        /// <summary>
        /// Not assigned in the constructor, so it starts at 0, just as StatusAppend and
        /// InterfaceCheck start false.
        /// </summary>
        public int RegisterData { get; set; }
        
        /// <summary>
        /// The letter runs A-H with digit 0 here, A-D with digits 0-1 for FourSdo, A-B with 0-3 for
        /// TwoSdo, and A alone with 0-7 for OneSdo.
        /// </summary>
        public int EightSdoA0 { get; set; }
        public int EightSdoB0 { get; set; }
        public int EightSdoC0 { get; set; }
        public int EightSdoD0 { get; set; }
        public int EightSdoE0 { get; set; }
        public int EightSdoF0 { get; set; }
        public int EightSdoG0 { get; set; }
        public int EightSdoH0 { get; set; }

        public int FourSdoA0 { get; set; }
        public int FourSdoA1 { get; set; }
        public int FourSdoB0 { get; set; }
        public int FourSdoB1 { get; set; }
        public int FourSdoC0 { get; set; }
        public int FourSdoC1 { get; set; }
        public int FourSdoD0 { get; set; }
        public int FourSdoD1 { get; set; }

        public int TwoSdoA0 { get; set; }
        public int TwoSdoA1 { get; set; }
        public int TwoSdoA2 { get; set; }
        public int TwoSdoA3 { get; set; }
        public int TwoSdoB0 { get; set; }
        public int TwoSdoB1 { get; set; }
        public int TwoSdoB2 { get; set; }
        public int TwoSdoB3 { get; set; }

        public int OneSdoA0 { get; set; }
        public int OneSdoA1 { get; set; }
        public int OneSdoA2 { get; set; }
        public int OneSdoA3 { get; set; }
        public int OneSdoA4 { get; set; }
        public int OneSdoA5 { get; set; }
        public int OneSdoA6 { get; set; }
        public int OneSdoA7 { get; set; }

        public int Parallel0 { get; set; }
        public int Parallel1 { get; set; }
        public int Parallel2 { get; set; }
        public int Parallel3 { get; set; }
        public int Parallel4 { get; set; }
        public int Parallel5 { get; set; }
        public int Parallel6 { get; set; }
        public int Parallel7 { get; set; }
        #endregion

        #region construction

        /// <summary>
        /// Sets CRC off, serial interface and two output lines; the explicit zeroes match the
        /// defaults the int fields would have anyway.
        /// </summary>
        public CrcInputs()
        {
            Active = false;
            Interface = CrcInterface.Serial;
            NumberOfDoutLines = CrcNumberOfDoutLines.Two;

            EightSdoA0 = 0;
            EightSdoB0 = 0;
            EightSdoC0 = 0;
            EightSdoD0 = 0;
            EightSdoE0 = 0;
            EightSdoF0 = 0;
            EightSdoG0 = 0;
            EightSdoH0 = 0;

            FourSdoA0 = 0;
            FourSdoA1 = 0;
            FourSdoB0 = 0;
            FourSdoB1 = 0;
            FourSdoC0 = 0;
            FourSdoC1 = 0;
            FourSdoD0 = 0;
            FourSdoD1 = 0;

            TwoSdoA0 = 0;
            TwoSdoA1 = 0;
            TwoSdoA2 = 0;
            TwoSdoA3 = 0;
            TwoSdoB0 = 0;
            TwoSdoB1 = 0;
            TwoSdoB2 = 0;
            TwoSdoB3 = 0;

            OneSdoA0 = 0;
            OneSdoA1 = 0;
            OneSdoA2 = 0;
            OneSdoA3 = 0;
            OneSdoA4 = 0;
            OneSdoA5 = 0;
            OneSdoA6 = 0;
            OneSdoA7 = 0;

            Parallel0 = 0;
            Parallel1 = 0;
            Parallel2 = 0;
            Parallel3 = 0;
            Parallel4 = 0;
            Parallel5 = 0;
            Parallel6 = 0;
            Parallel7 = 0;
        }
        #endregion
    }
}
