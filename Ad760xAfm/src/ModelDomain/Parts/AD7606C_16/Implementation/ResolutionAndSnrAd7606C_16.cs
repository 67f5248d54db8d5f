/*
 * Estimates SNR, effective number of bits and total noise for one converter configuration.
 * Calculate combines three noise terms by root-sum-square: one that depends on the oversampling
 * ratio, one from the range-dependent helper, and a constant. It then compares the input signal's
 * RMS level against that total. The configuration is held in a field while Calculate runs so the
 * helper can read it, and the field is cleared before Calculate returns.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    internal class ResolutionAndSnrAd7606C_16 : IResolutionAndSnr
    {

        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            input = _configInputs;
            output = new ResolutionAndSnrOutputs();


            double inputBandwidth = _pgaAndDspBandwidth;

            #region Initial Calculations
            // Bandwidth falls as oversampling rises. For example, an OversamplingRatio of 4 gives
            // 1e6 / 8 = 125000.
            double aapBandwidth = (1e6) / (2 * input.OversamplingRatio);

            double initialAapNoise = 8.8e-08 * Math.Sqrt(aapBandwidth * 1);

            double initialPgaResistorsNoiseContribution = CalculatePgaAndResistorsNoiseContribution(inputBandwidth);

            double refBufAndRefNoise = 3.87625e-05;

            // The three terms are added as powers, by root-sum-square, rather than summed
            // linearly.
            var initialOverallNoise = Math.Sqrt(Math.Pow(initialAapNoise, 2) +
                                              Math.Pow(initialPgaResistorsNoiseContribution, 2) +
                                              Math.Pow(refBufAndRefNoise, 2));

            // Half the absolute differential amplitude, as a fraction of the input range. For
            // example, an amplitude of 20 on a range of 10 gives 10 / 10 = 1.
            double inputToAdcAttenuation = Math.Abs(input.InputDifferentialAcAmplitude / 2) / input.InputRange;

            // The scaled peak level is divided by √2 to get an RMS value, then expressed in dB
            // relative to the total noise.
            double SNR = 20 * Math.Log10(4.4 * inputToAdcAttenuation / Math.Sqrt(2) / initialOverallNoise);
            #endregion

            #region Output
            output.Snr = SNR;

            output.NumberOfBits = ConstantsAd7606C_16.numberOfBits;

            // Standard ENOB relation. For example, an SNR of 90 dB gives (90 − 1.76) / 6.02 ≈
            // 14.66 bits.
            output.Enob = (SNR - 1.76) / 6.02;

            output.OverallNoise = initialOverallNoise;

            // Valid is set to true on every path; no input is rejected here.
            output.Valid = true;

            input = null;

            return output;

            #endregion
        }


        /// <summary>
        /// Reads the input field, so it only works while Calculate has it set. A coefficient is
        /// chosen by range type and exact range value, then scaled by √(bandwidth × 1.2). Any
        /// unlisted combination returns 0, which then adds nothing to the total noise.
        /// </summary>
        private double CalculatePgaAndResistorsNoiseContribution(double _bandwidth)
        {
            double pgaNoiseContribution = 0.0;

            #region SEU Range
            if (input.InputRangeType == RangeType.SEU)
            {
                // These are exact double equality tests, so a range such as 12.4999 falls through
                // to 0.
                if (input.InputRange == 12.5)
                    pgaNoiseContribution = 4.35385e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 10)
                    pgaNoiseContribution = 4.35385e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 5)
                    pgaNoiseContribution = 7.66384e-07 * Math.Sqrt(_bandwidth * 1.2);
                else
                    pgaNoiseContribution = 0;
            }
            #endregion

            #region DIFF Range
            else if (input.InputRangeType == RangeType.DIFF)
            {
                if (input.InputRange == 20)
                    pgaNoiseContribution = 1.71401e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 12.5)
                    pgaNoiseContribution = 2.66554e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 10)
                    pgaNoiseContribution = 3.09473e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 5)
                    pgaNoiseContribution = 3.9324e-07 * Math.Sqrt(_bandwidth * 1.2);
                else
                    pgaNoiseContribution = 0;
            }
            #endregion

            #region SEB Range
            else if (input.InputRangeType == RangeType.SEB)
            {
                if (input.InputRange == 12.5)
                    pgaNoiseContribution = 2.66554e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 10)
                    pgaNoiseContribution = 2.21397e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 6.25)
                    pgaNoiseContribution = 3.09473e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 5)
                    pgaNoiseContribution = 3.5144e-07 * Math.Sqrt(_bandwidth * 1.2);
                else if (input.InputRange == 2.5)
                    pgaNoiseContribution = 6.14316e-07 * Math.Sqrt(_bandwidth * 1.2);
                else
                    pgaNoiseContribution = 0;
            }
            #endregion

            return pgaNoiseContribution;
        }


        /// <summary>
        /// Assigned at the start of Calculate and set back to null just before it returns.
        /// </summary>
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;
    }
}
