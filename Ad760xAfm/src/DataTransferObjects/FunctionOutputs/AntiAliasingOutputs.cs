/*
 * Holds anti-aliasing results that code in this assembly sets and outside callers can only read. A
 * new instance starts invalid, with zero frequency and efficiency and a null aliasing pair.
 */
using System;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class AntiAliasingOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public double InternalSamplingFrequency { get; internal set; }
        public Tuple<double, double> InputSignalAliasing { get; internal set; }
        public double OversamplingEfficiency { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public AntiAliasingOutputs()
        {
            this.Valid = false;
            this.InternalSamplingFrequency = 0.0;
            this.InputSignalAliasing = null;
            this.OversamplingEfficiency = 0.0;
        }

        #endregion
    }
}
