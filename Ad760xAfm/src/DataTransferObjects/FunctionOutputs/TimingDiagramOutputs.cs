/*
 * Holds timing-diagram traces as lists of (double, double) pairs: two data lines, busy, an
 * internal convst and convst. Every list starts null and Valid starts false. Only this assembly
 * can assign them, so outside readers get null until that happens.
 */
using System;
using System.Collections.Generic;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class TimingDiagramOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public List<Tuple<double, double>> Data1 { get; internal set; }
        public List<Tuple<double, double>> Data2 { get; internal set; }
        public List<Tuple<double, double>> Busy { get; internal set; }       
        public List<Tuple<double, double>> InternalConvst { get; internal set; }
        public List<Tuple<double, double>> Convst { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public TimingDiagramOutputs()
        {
            this.Valid = false;
            this.Data1 = null;
            this.Data2 = null;
            this.Busy = null;
            this.InternalConvst = null;
            this.Convst = null;
        }

        #endregion
    }
}
