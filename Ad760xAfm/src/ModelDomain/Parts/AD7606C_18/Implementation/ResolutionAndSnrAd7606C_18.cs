using System;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    /// <summary>
    /// Estimates total noise as the root-sum-square of the ADC, PGA/resistor and oversampling
    /// terms, then derives SNR and ENOB from it.
    /// </summary>
    internal class ResolutionAndSnrAd7606C_18 : IResolutionAndSnr
    {
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;

        /// <summary>
        /// Main Calculate method.
        /// </summary>
        /// <param name="_configInputs">Arguments needed for calculating resolution and SNR.</param>
        /// <returns>Returns object with SNR, ENOB, number of bits and overall noise.</returns>
        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            this.input = _configInputs;
            this.output = new ResolutionAndSnrOutputs();

            double pgaAndDspBandwidth = _pgaAndDspBandwidth;
            // The conversion rate is taken as 1 MHz / (2·OSR), e.g. OSR 4 gives 125 kHz; an OSR of
            // 0 gives infinity.
            double convstFreq = 1e6 / (2 * this.input.OversamplingRatio);

            // ADC noise scales with the square root of bandwidth, e.g. 125 kHz gives 88 nV·√125000
            // ≈ 31 µV.
            double adcNoiseContribution = ConstantsAd7606C_18.adcNoise * Math.Sqrt(convstFreq * 1);
            double pgaAndResistorsNoiseContribution = this.CalculatePgaAndResistorsNoiseContribution(pgaAndDspBandwidth);
            double settledOversamplingNoiseContribution = 9.69063e-6;

            double totalNoise = Math.Sqrt(Math.Pow(adcNoiseContribution, 2) + Math.Pow(pgaAndResistorsNoiseContribution, 2) + Math.Pow(settledOversamplingNoiseContribution, 2));

            // total SNR calculation
            double amplitudeReal = Math.Abs(this.input.InputDifferentialAcAmplitude / 2);
            // Ratio of half the differential amplitude to the range; a zero amplitude makes the
            // log below return negative infinity.
            double gain = amplitudeReal / (this.input.InputRange);

            // SNR of the scaled sine RMS (4.4·gain/√2) against total RMS noise; e.g. gain 1 and
            // 100 µV noise give about 89.9 dB.
            double dbRms = 20 * Math.Log10(4.4 * gain / Math.Sqrt(2) / totalNoise);

            #region Comment from TINA document
            // According to TINA, sometimes data sheet will specify SNR as a ratio between the full-scale RMS amplitude and the total 
            // noise at the converter output. This means that the SNR depends upon the gain of the amplifier in front of the ADC. In 
            // other words, an amplifier with a gain of 10 reduces the noise at the converter output by a factor of 10, while leaving 
            // the fullscale output amplitude unchanged. This means that the SNR is improved by 20dB, which is obvious since the input 
            // signal is 10 times bigger than the noise. In this project, gain of 1 will be put on ADC, which is full-scale gain.
            #endregion

            this.output.Snr = dbRms;
            this.output.NumberOfBits = ConstantsAd7606C_18.numberOfBits;
            // Standard ENOB relation; 89.9 dB gives about 14.6 bits.
            this.output.Enob = (dbRms - 1.76) / 6.02;
            this.output.OverallNoise = totalNoise;

            this.output.Valid = true;
            this.input = null;
            return this.output;
        }

        /// <summary>
        /// Calculate pga and resistors noise contribution.
        /// </summary>
        /// <param name="_pgaAndDspBandwidth">PGA bandwidth depends on a chosen mode (low or high) and DSP bandwidth.</param>
        /// <returns>Sum of pga and resistors noise contribution.</returns>
        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double pgaAndResistorsNoiseContributionResult = 0;

            // Unlisted range and type pairs give zero PGA noise, so the total falls back to the
            // ADC and oversampling terms.
            if (this.input.InputRangeType == CommonTypes.RangeType.SEU)
            {
                if (this.input.InputRange == 12.5)
                    pgaAndResistorsNoiseContributionResult = 435.385e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 10)
                    pgaAndResistorsNoiseContributionResult = 435.385e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 5)
                    pgaAndResistorsNoiseContributionResult = 766.384e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else
                    pgaAndResistorsNoiseContributionResult = 0;
            }
            else if (this.input.InputRangeType == CommonTypes.RangeType.DIFF)
            {
                if (this.input.InputRange == 20)
                    pgaAndResistorsNoiseContributionResult = 171.401e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 12.5)
                    pgaAndResistorsNoiseContributionResult = 266.554e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 10)
                    pgaAndResistorsNoiseContributionResult = 309.473e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 5)
                    pgaAndResistorsNoiseContributionResult = 393.24e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else
                    pgaAndResistorsNoiseContributionResult = 0;
            }
            else if (this.input.InputRangeType == CommonTypes.RangeType.SEB)
            {
                if (this.input.InputRange == 12.5)
                    pgaAndResistorsNoiseContributionResult = 266.554e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 10)
                    pgaAndResistorsNoiseContributionResult = 221.397e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 6.25)
                    pgaAndResistorsNoiseContributionResult = 309.473e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 5)
                    pgaAndResistorsNoiseContributionResult = 351.44e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else if (this.input.InputRange == 2.5)
                    pgaAndResistorsNoiseContributionResult = 614.316e-9 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
                else
                    pgaAndResistorsNoiseContributionResult = 0;
            } // end of checking which input methodology was trigger

            return pgaAndResistorsNoiseContributionResult;
        }
    }
}
