/*
 * Holds a validity flag and a list of integer pairs for the histogram. The list starts null, so
 * readers must handle null until it is assigned.
 */
using System;
using System.Collections.Generic;


namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    public class HistogramOutputs
    {
        #region PROPERTIES

        public bool Valid { get; internal set; }
        public List<Tuple<int, int>> Data { get; internal set; }

        #endregion

        #region CONSTRUCTORS

        public HistogramOutputs()
        {
            this.Valid = false;
            this.Data = null;
        }

        #endregion
    }
}
