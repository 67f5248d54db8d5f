/*
 * Holds time-domain results as four lists of (double, double) pairs: the input sinewave, the
 * analog output, the sampling points and the digital output points. Each list starts null with
 * Valid false, and all setters are internal to this assembly.
 */
using System;
using System.Collections.Generic;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class TimeDomainOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public List<Tuple<double, double>> InputSinewave { get; internal set; }
        public List<Tuple<double, double>> AnalogOutput { get; internal set; }
        public List<Tuple<double, double>> SamplingPoints { get; internal set; }
        public List<Tuple<double, double>> DigitalOutputPoints { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public TimeDomainOutputs()
        {
            this.Valid = false;
            this.InputSinewave = null;
            this.AnalogOutput = null;
            this.SamplingPoints = null;
            this.DigitalOutputPoints = null;
        }

        #endregion
    }
}
