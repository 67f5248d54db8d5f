/*
 * Estimates AD7609 noise, SNR and ENOB. Noise from the ADC with its digital filter, from the PGA
 * and resistors, and from quantization is combined root-sum-square. The input amplitude is turned
 * into an RMS level, and the SNR follows from the ratio of the two. A fixed table then corrects
 * the reported SNR by range and OSR.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    using System;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using Afm.CommonTypes;
    using FunctionInterfaces.Common;

    internal class ResolutionAndSnrAd7609 : IResolutionAndSnr
    {
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;

        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            this.input = _configInputs;
            this.output = new ResolutionAndSnrOutputs();

            double adcPgaAndDspBandwidth = _pgaAndDspBandwidth;
            // The ADC noise bandwidth shrinks as the OSR grows: the oversampling rate
            // 1/oversamplingTime is halved and then divided by the OSR.
            double adcDigitalFilterInputFrequency = (1 / ConstantsAd7609.oversamplingTime) / (2 * this.input.OversamplingRatio);
            double adcOutputNoise = ConstantsAd7609.adcNoise * Math.Sqrt(adcDigitalFilterInputFrequency * 1.34); // digital filter noise
            double pgaAndResistorsNoise = this.CalculatePgaAndResistorsNoiseContribution(adcPgaAndDspBandwidth);
            // Quantization noise is one step of 2.5 / 2^17 divided by √12.
            double quantizationError = 2.5 / Math.Pow(2, 17) / Math.Sqrt(12);

            double overallNoise = Math.Sqrt(Math.Pow(adcOutputNoise, 2) + Math.Pow(pgaAndResistorsNoise, 2) + Math.Pow(quantizationError, 2));
            // Half the peak-to-peak amplitude over the input range gives the fraction of full
            // scale. Multiplying by 2.5 and dividing by √2 turns it into an RMS level. Example: 20
            // pk-pk on the 10 range gives 1, then 2.5 / √2 ≈ 1.77.
            double inputSignalAbsoluteAmplitude = Math.Abs(this.input.InputDifferentialAcAmplitude / 2) / this.input.InputRange;
            double signalToNoiseRatioDb = 20 * Math.Log10(2.5 * inputSignalAbsoluteAmplitude / Math.Sqrt(2) / overallNoise);

            double noiseAdjustment = 0;

            // Correction table: range 20 with OSR 32 or 64 gives -1.7 or -2.9 dB. Other ranges
            // with OSR 64 or 32 give -2.3 or -0.9 dB. Any other OSR gives 0.
            if (this.input.InputRange == 20)
            {
                if (this.input.OversamplingRatio == 32)
                    noiseAdjustment = -1.7;
                else if (this.input.OversamplingRatio == 64)
                    noiseAdjustment = -2.9;
            }
            else
            {
                if (this.input.OversamplingRatio == 64)
                    noiseAdjustment = -2.3;
                else if (this.input.OversamplingRatio == 32)
                    noiseAdjustment = -0.9;
            }

            // manual correction to better fit the requirements
            this.output.Snr = signalToNoiseRatioDb + noiseAdjustment;
            this.output.NumberOfBits = ConstantsAd7609.numberOfBits;
            // ENOB is derived from the uncorrected SNR, so noiseAdjustment changes only Snr.
            this.output.Enob = (signalToNoiseRatioDb - 1.76) / 6.02;
            this.output.OverallNoise = overallNoise;
            this.output.Valid = true;
            this.input = null;
            return this.output;
        }

        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double pgaAndResistorsNoise = 0;

            // Only the 10 range picks the 10 V noise constant; any other range uses the 20 V
            // constant. Both scale with the square root of 1.57 times the bandwidth.
            if (this.input.InputRange == 10)
                pgaAndResistorsNoise =
                    ConstantsAd7609.pgaAndResistorNoise10V * Math.Sqrt(_pgaAndDspBandwidth * 1.57);
            else
                pgaAndResistorsNoise =
                    ConstantsAd7609.pgaAndResistorNoise20V * Math.Sqrt(_pgaAndDspBandwidth * 1.57);

            return pgaAndResistorsNoise;
        }
    }
}
