namespace Ad760x.Afm.Enumerations
{
    /// <summary>
    /// Integer keys of the frame, filter order and oversampling dictionaries (CommonDictionaries).
    /// </summary>
    public static class Ad760xEnums
    {
        public enum NumberOfFramesEnum { Auto = 0, One = 1, Two = 2 }

        public enum AnalogLowPassFilterOrderEnum { Bypassed = 0, One = 1, Two = 2 }

        public enum OversamplingEnum { Off = 1 }

        public enum Ad760xTimingDiagramEnum { Zoom = 0, OneFrame = 1, TwoFrames = 2 }
    }
}
