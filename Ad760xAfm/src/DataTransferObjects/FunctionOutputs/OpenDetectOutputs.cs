/*
 * Holds open-detect results: three lists of (double, double) pairs for the input, detect and
 * convst traces, the time and the number of conversions to error, a maximum common-mode step and a
 * status message. The lists start null and the numbers start at zero.
 */
using System;
using System.Collections.Generic;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class OpenDetectOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public List<Tuple<double, double>> InputSignal { get; internal set; }
        public List<Tuple<double, double>> DetectSignal { get; internal set; }
        public List<Tuple<double, double>> Convst { get; internal set; }
        public double TimeToError { get; internal set; }
        public int ConversionsToError { get; internal set; }
        public double CommonModeStepMaximum { get; internal set; }
        /// <summary>
        /// The constructor does not assign this property, so it keeps the string default of null.
        /// </summary>
        public string StatusMessage { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public OpenDetectOutputs()
        {
            this.Valid = false;
            this.InputSignal = null;
            this.DetectSignal = null;
            this.Convst = null;
            this.TimeToError = 0.0;
            this.ConversionsToError = 0;
            this.CommonModeStepMaximum = 0.0;
        }

        #endregion
    }
}
