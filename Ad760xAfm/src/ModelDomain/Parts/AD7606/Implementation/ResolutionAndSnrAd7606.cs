/*
 * Estimates SNR and ENOB by adding three noise terms in root-sum-square. The first is ADC noise,
 * scaled by the square root of an internal rate that falls as the oversampling ratio rises. The
 * second is PGA and input resistor noise, scaled by the square root of the system bandwidth passed
 * in. The third is the quantization noise of a 2.5 / 2^15 step. The signal is half the
 * differential amplitude as a fraction of the input range, converted to RMS on a 2.5 scale and
 * compared with that total in decibels.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    using System;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    internal class ResolutionAndSnrAd7606 : IResolutionAndSnr
    {
        private ConfigInputs input;

        private ResolutionAndSnrOutputs output;

        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            this.input = _configInputs;
            this.output = new ResolutionAndSnrOutputs();

            double pgaAndAdcDspMaxBandwidth = _pgaAndDspBandwidth;
            // Half the oversampling rate divided by the ratio; for example, an oversampling time
            // of 5e-6 s and a ratio of 4 give 200000 / 8 = 25000 Hz.
            double internalSamplingFrequency = (1.0D / ConstantsAd7606.oversamplingTime) / (2.0D * this.input.OversamplingRatio);

            double adcNoiseDensity = ConstantsAd7606.adcNoise *
                                     Math.Sqrt(internalSamplingFrequency * 1.34);

            double pgaAndInputNoise = this.CalculatePgaAndResistorsNoiseContribution(pgaAndAdcDspMaxBandwidth);

            // Uniform quantization noise of a step q is q / sqrt(12), taken here for a step of 2.5
            // / 2^15.
            double referenceQuantizationNoise = 2.5
                                                / Math.Pow(2.0D, 15.0D)
                                                / Math.Sqrt(12.0D);

            // The noise sources are combined in power, so the total is the square root of the sum
            // of their squares.
            double overallNoiseDensity = Math.Sqrt(Math.Pow(adcNoiseDensity, 2)
                                                   + Math.Pow(pgaAndInputNoise, 2)
                                                   + Math.Pow(referenceQuantizationNoise, 2));

            // Abs keeps a negative amplitude from producing the log of a negative number; for
            // example, an amplitude of 20 with a range of 10 gives 1.0.
            double normalizedAmplitude = Math.Abs(this.input.InputDifferentialAcAmplitude / 2.0D) / this.input.InputRange;

            // Scaling to 2.5 and dividing by sqrt 2 gives the RMS value of a sine, about 1.77 at a
            // normalized amplitude of 1.0, before conversion to dB.
            double snr = 20 * Math.Log10(2.5 * normalizedAmplitude
                                         / Math.Sqrt(2.0D)
                                         / overallNoiseDensity);

            this.output.Snr = snr;
            this.output.NumberOfBits = ConstantsAd7606.numberOfBits;
            // This is the standard ENOB relation: remove 1.76 dB and count 6.02 dB per bit.
            this.output.Enob = (snr - 1.76) / 6.02;
            this.output.OverallNoise = overallNoiseDensity;

            this.output.Valid = true;

            this.input = null;

            return this.output;
        }

        /// <summary>
        /// Calculates the PGA, input R1 and R2 noise contribution
        /// </summary>
        /// <param name="_pgaAndDspBandwidth">The calculated maximum bandwidth of the system</param>
        /// <returns>The pga noise contribution to total noise</returns>
        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double pgaNoiseContribution = 0.0D;

            // Only an exact range of 10.0 selects the 10 V coefficient; every other range uses the
            // 5 V one.
            if (this.input.InputRange == 10.0D)
            {
                pgaNoiseContribution = ConstantsAd7606.pgaAndResistorNoise10V
                                       * Math.Sqrt(_pgaAndDspBandwidth * 1.57);
            }
            else
            {
                pgaNoiseContribution = ConstantsAd7606.pgaAndResistorNoise5V
                                       * Math.Sqrt(_pgaAndDspBandwidth * 1.57);
            }

            return pgaNoiseContribution;
        }
    }
}
