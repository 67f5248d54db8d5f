/*
 * Holds step-response results as four lists of (double, double) pairs, for the input step, the
 * analog output, the sampling points and the digital output points, plus a settling time. The
 * lists start null, the settling time starts at zero and Valid starts false. All setters are
 * internal to this assembly.
 */
using System;
using System.Collections.Generic;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class StepResponseOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public List<Tuple<double, double>> InputStep { get; internal set; }
        public List<Tuple<double, double>> AnalogOutput { get; internal set; }
        public List<Tuple<double, double>> SamplingPoints { get; internal set; }
        public List<Tuple<double, double>> DigitalOutputPoints { get; internal set; }
        public double SettlingTime { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public StepResponseOutputs()
        {
            this.Valid = false;
            this.InputStep = null;
            this.AnalogOutput = null;
            this.SamplingPoints = null;
            this.DigitalOutputPoints = null;
            this.SettlingTime = 0.0;
        }

        #endregion
    }
}
