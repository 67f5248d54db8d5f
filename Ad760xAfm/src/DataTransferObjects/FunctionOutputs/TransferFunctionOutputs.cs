/*
 * Holds transfer-function results: gain, phase-delay and time-delay curves as lists of (double,
 * double) pairs, both delays at the input frequency, two bandwidth points, a phase-delay register
 * value and an optional warning text. Everything starts null, zero or false, and the setters are
 * internal.
 */
using System;
using System.Collections.Generic;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class TransferFunctionOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public string WarningMessage { get; internal set; }
        public List<Tuple<double, double>> Gain { get; internal set; }
        public List<Tuple<double, double>> PhaseDelay { get; internal set; }
        public List<Tuple<double, double>> TimeDelay { get; internal set; }
        public double PhaseDelayAtInputFrequency { get; internal set; }
        public double TimeDelayAtInputFrequency { get; internal set; }
        /// <summary>
        /// These two are single (double, double) points rather than lists, and they stay null until
        /// assigned. One is the overall bandwidth point and the other is the PGA and DSP bandwidth
        /// point.
        /// </summary>
        public Tuple<double, double> BandwidthPoint { get; internal set; }
        public Tuple<double, double> PgaAndDspBandwidthPoint { get; internal set; }
        public int PhaseDelayRegister { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public TransferFunctionOutputs()
        {
            this.Valid = false;
            this.WarningMessage = null;
            this.Gain = null;
            this.PhaseDelay = null;
            this.TimeDelay = null;
            this.PhaseDelayAtInputFrequency = 0.0;
            this.TimeDelayAtInputFrequency = 0.0;
            this.BandwidthPoint = null;
            this.PgaAndDspBandwidthPoint = null;
            this.PhaseDelayRegister = 0;
        }

        #endregion
    }
}
