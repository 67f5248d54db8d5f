using System;
using System.Collections.Generic;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.UI.InputSignalVisualisation
{
    /// <summary>
    /// A class for calculating the data needed for simple animation and explanation of how setup of the Input Signal affects
    /// the ADC differential input.
    /// </summary>
    public class InputSignalVisualisationCalculator
    {
        // input
        private UserInputs input;

        // output
        private InputSignalVisualisationOutputs output;

        /// <summary>
        /// Calculates the animation states based on settings (input range) and stores them in the output.
        /// </summary>
        /// <param name="_userInputs">User input data.</param>
        /// <returns>The animation states calculated from user input data.</returns>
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

            // Draws 1000 points of sin(pi*i/235). That sine has a period of 470 points, so the
            // chart shows about 2.1 cycles.
            for (int i = 0; i < 1000; i++)
            {
                double tempA;
                // for AD7609 there is an extra /2 to get from diffamplitude to amplitude of each input
                if (input.ConfigA.Part != "AD7609")
                    tempA = input.ConfigA.InputDifferentialAcAmplitude * Math.Sin(Math.PI * i / (235));
                else
                {
                    tempA = (input.ConfigA.InputDifferentialAcAmplitude / 2) * Math.Sin(Math.PI * i / (235));
                    // Filled only for AD7609; for other parts this list stays empty, not null.
                    output.SineWaveDiffA.Add(2 * tempA); //this is for animation only
                }
                // Positive and inverted inputs swing around the same common mode, so their
                // difference is 2 * tempA. For example, a 5 V AD7609 amplitude gives 2.5 V per
                // input and a 5 V difference.
                output.SineWaveA.Add(tempA + input.ConfigA.InputSignalDcCommonMode);
                output.SineWaveAInv.Add(-1 * tempA + input.ConfigA.InputSignalDcCommonMode);

                //B
                double tempB;
                // for AD7609 there is an extra /2 to get from diffamplitude to amplitude of each input
                if (input.ConfigB.Part != "AD7609")
                    tempB = input.ConfigB.InputDifferentialAcAmplitude * Math.Sin(Math.PI * i / (235));
                else
                {
                    tempB = (input.ConfigB.InputDifferentialAcAmplitude / 2) * Math.Sin(Math.PI * i / (235));
                    output.SineWaveDiffB.Add(2 * tempB); //this is for animation only
                }
                output.SineWaveB.Add(tempB + input.ConfigB.InputSignalDcCommonMode);
                output.SineWaveBInv.Add(-1 * tempB + input.ConfigB.InputSignalDcCommonMode);
            }
            // Valid is set only here, so a freshly constructed output stays invalid.
            output.Valid = true;
            return output;
        }
    }
}
