using System.Collections.Generic;

namespace Ad760x.Afm.UI.InputSignalVisualisation
{
    /// <summary>
    /// A class containing the output data from <c>InputSignalVisualisationCalculator</c> 
    /// </summary>
    public class InputSignalVisualisationOutputs
    {
        // calculation output validity flag
        public bool Valid { get; internal set; }

        // input single ended waveforms
        public List<double> SineWaveA { get; internal set; }
        public List<double> SineWaveAInv { get; internal set; }

        public List<double> SineWaveB { get; internal set; }
        public List<double> SineWaveBInv { get; internal set; }

        // differential waveforms
        public List<double> SineWaveDiffA { get; internal set; }
        public List<double> SineWaveDiffB { get; internal set; }

        /// <summary>
        /// A new instance is invalid with null waveform lists. Only code in this assembly can fill
        /// them, because the setters are internal.
        /// </summary>
        public InputSignalVisualisationOutputs()
        {
            Valid = false;
            SineWaveA = null;
            SineWaveAInv = null;
            SineWaveB = null;
            SineWaveBInv = null;
        }
    }
}
