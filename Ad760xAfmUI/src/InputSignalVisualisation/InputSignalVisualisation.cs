/*
 * Turns the amplitude, range type and DC common mode of the two configurations, A and B, into
 * sampled sine waves for plotting. Calculate fills six 1000-point lists in one loop. For each
 * configuration these are the leg, its mirror about the common mode, and the differential signal.
 * Every call builds a fresh InputSignalVisualisationOutputs and marks it Valid only after the
 * loop.
 */
using System;
using System.Collections.Generic;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.UI.InputSignalVisualisation
{
    public class InputSignalVisualisationCalculator
    {
        /// <summary>
        /// Both fields are replaced at the start of each Calculate call. Because output is a new
        /// object each time, results returned earlier keep their own lists.
        /// </summary>
        private UserInputs input;
        private InputSignalVisualisationOutputs output;
        public InputSignalVisualisationOutputs Calculate(UserInputs _userInputs)
        {
            input = _userInputs;
            output = new InputSignalVisualisationOutputs();
            output.SineWaveA = new List<double>();
            output.SineWaveAInv = new List<double>();
            output.SineWaveB = new List<double>();
            output.SineWaveBInv = new List<double>();
            output.SineWaveDiffA = new List<double>();
            output.SineWaveDiffB = new List<double>();

            double legSwingA;
            double legSwingB;
            // Math.Sin(Math.PI*i/235) repeats every 470 samples, so the 1000 points hold about 2.1
            // cycles. At i = 235 the phase is π and the sine is back at zero.
            for (int i = 0; i < 1000; i++)
            {
                if (input.ConfigA.InputRangeType == RangeType.SEB)
                {
                    // SEB swings by plus or minus amplitude / 2 around zero. For
                    // example, amplitude 10 gives -5 to 5.
                    legSwingA = input.ConfigA.InputDifferentialAcAmplitude/2*Math.Sin(Math.PI*i/235);
                    output.SineWaveDiffA.Add(legSwingA);

                }
                else if (input.ConfigA.InputRangeType == RangeType.SEU)
                {
                    // SEU is lifted by amplitude / 2, so the wave spans 0 to amplitude.
                    // For example, amplitude 10 gives 0 to 10.
                    legSwingA = input.ConfigA.InputDifferentialAcAmplitude/2*(1)*Math.Sin(Math.PI*i/235) + input.ConfigA.InputDifferentialAcAmplitude/2;
                    output.SineWaveDiffA.Add(legSwingA);

                }
                else
                {
                    // Differential ranges split the swing between two legs, each moving by
                    // amplitude / 4. Amplitude 10 gives ±2.5 per leg, and the added value 2 × leg
                    // spans ±5, which is 10 peak-to-peak.
                    legSwingA = input.ConfigA.InputDifferentialAcAmplitude/4*Math.Sin(Math.PI*i/235);
                    output.SineWaveDiffA.Add(2 * legSwingA);
                }

                // Leg and mirror are both centred on the common mode, and single-ended ranges get
                // a mirror too. With SEU, amplitude 10 and common mode 0, the inverted wave spans
                // −10 to 0.
                output.SineWaveA.Add(legSwingA + input.ConfigA.InputSignalDcCommonMode);
                output.SineWaveAInv.Add(-1 * legSwingA + input.ConfigA.InputSignalDcCommonMode);

                // B repeats A's three-way choice on its own settings, so the two configurations
                // can use different range types.
                if (input.ConfigB.InputRangeType == RangeType.SEB)
                {
                    legSwingB = input.ConfigB.InputDifferentialAcAmplitude / 2 * Math.Sin(Math.PI * i / 235);
                    output.SineWaveDiffB.Add(legSwingB);
                }
                else if (input.ConfigB.InputRangeType == RangeType.SEU)
                {
                    legSwingB = input.ConfigB.InputDifferentialAcAmplitude / 2 * (1) * Math.Sin(Math.PI * i / 235) + input.ConfigB.InputDifferentialAcAmplitude / 2;
                    output.SineWaveDiffB.Add(legSwingB);
                }
                else
                {
                    legSwingB = input.ConfigB.InputDifferentialAcAmplitude / 4 * Math.Sin(Math.PI * i / 235);
                    output.SineWaveDiffB.Add(2 * legSwingB);
                }

                output.SineWaveB.Add(legSwingB + input.ConfigB.InputSignalDcCommonMode);
                output.SineWaveBInv.Add(-1 * legSwingB + input.ConfigB.InputSignalDcCommonMode);
            }

            // This is the only place Valid becomes true. The constructor leaves it false.
            output.Valid = true;
            return output;
        }
    }

    public class InputSignalVisualisationOutputs
    {
        public bool Valid { get; internal set; }
        public List<double> SineWaveA { get; internal set; }
        public List<double> SineWaveAInv { get; internal set; }
        public List<double> SineWaveB { get; internal set; }
        public List<double> SineWaveBInv { get; internal set; }
        public List<double> SineWaveDiffA { get; internal set; }
        public List<double> SineWaveDiffB { get; internal set; }

        /// <summary>
        /// Starts invalid with the four leg lists null. SineWaveDiffA and SineWaveDiffB are not
        /// assigned here and keep their default of null.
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
