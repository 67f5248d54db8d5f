/*
 * Shared limits and sizes for the model: point counts for plots, caps on frames and component
 * values, length limits for CRC entries, and integer codes for timing-diagram traces. Public
 * members are visible outside the assembly, while internal ones are visible only within it.
 */
namespace Ad760x.Afm.CommonTypes
{   
    public static class CommonConstants
    {
        #region CONSTANTS & FIELDS
 
        public const string currentVersion = "Version 2.1";
        
        /// <summary>
        /// The transfer-function sweep uses this many points between the start and stop frequencies
        /// below, 10 to 1e6, which is a span of five decades.
        /// </summary>
        public const int transferFunctionPoints = 1000;

        public const double transferFunctionFreqStart = 10.0;

        public const double transferFunctionFreqStop = 1e6;

        /// <summary>
        /// Upper caps on the frames and sampling points a calculation may produce.
        /// </summary>
        internal const int maximumCalculatedFrames = 200;

        internal const int maximumCalculatedSamplingPoints = 500;

        internal const double maximumTimeConstant1stOrder = 0.1;

        internal const double maximumTimeConstant2ndOrder = 0.00001;

        public const int timeDomainPoints = 4096;
        
        public const int stepResponsePoints = 4096;

        public const int histogramPoints = 2048;

        internal const double maximumResistance = 1.0e+7;

        internal const double maximumCapacitance = 1.0e-6;

        /// <summary>
        /// Character-count limits for CRC entries, split by serial or parallel interface, status
        /// off or on, and 16-bit or 18-bit parts; register data has a single limit.
        /// </summary>
        public const int crcMaxSerialStatusOffCharacters16b = 4;

        public const int crcMaxSerialStatusOnCharacters16b = 6;

        public const int crcMaxParallelStatusOffCharacters16b = 4;

        public const int crcMaxParallelStatusOnCharacters16b = 8;

        public const int crcMaxSerialStatusOffCharacters18b = 5;

        public const int crcMaxSerialStatusOnCharacters18b = 7;

        public const int crcMaxParallelStatusOffCharacters18b = 8;

        public const int crcMaxParallelStatusOnCharacters18b = 8;

        public const int crcMaxRegisterDataCharacters = 4;

        internal const int timingDiagramTimeGapInPointsDefault = 100;

        /// <summary>
        /// One low code and one high code per trace, eight values from 1 to 8 that are all
        /// different, so each timing-diagram level can be told apart.
        /// </summary>
        internal const int timingDiagramDataLow = 1;

        internal const int timingDiagramDataHigh = 2;

        internal const int timingDiagramBusyLow = 3;

        internal const int timingDiagramBusyHigh = 4;

        internal const int timingDiagramIntConvstLow = 5;

        internal const int timingDiagramIntConvstHigh = 6;

        internal const int timingDiagramConvstLow = 7;

        internal const int timingDiagramConvstHigh = 8;

        internal const int openDetectPoints = 10000;

        internal const int openDetectNumberOfSamplingPeriods = 100;

        internal const double openDetectConvstHigh = 1.5;

        internal const double openDetectConvstLow = 0.5;

        internal const int openDetectDetectionHigh = 4;

        internal const int openDetectDetectionLow = 3;

        internal const double minimumInputFrequency = 0.1;

        internal const double minimumSamplingFrequency = 1.0;
        
        #endregion
    }
}
