/*
 * Estimates noise, SNR and ENOB for a configuration. It combines three noise terms as a
 * root-sum-square: a DSP term that shrinks as the oversampling ratio grows, a PGA and resistor
 * term chosen by input range, and quantization noise. The SNR compares the RMS of the AC
 * amplitude, scaled to a 2.5 V span, against that total, and the combined noise is also returned.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class ResolutionAndSnrAd7608 : IResolutionAndSnr
    {
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;

        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            input = _configInputs;
            output = new ResolutionAndSnrOutputs();

            double _pgaBandwidth = _pgaAndDspBandwidth;
            // The bandwidth halves each time the ratio doubles: ratio 1 gives about 100000, and
            // ratio 4 gives about 25000.
            double _dspBandwidth = 199999.99999999997 / (2 * input.OversamplingRatio);

            double _dspNoiseContribution = ConstantsAd7608.adcNoise * Math.Sqrt(_dspBandwidth * 1.34); // estimation with bcteq functions

            double _pgaAndResitorsNoiseContribution = CalculatePgaAndResistorsNoiseContribution(_pgaBandwidth);
            // One step of 2.5/2^17 divided by √12, the RMS of a uniform quantization error, comes
            // to about 5.5e-6.
            double _quantizationNoiseContribution = (2.5 / Math.Pow(2, 17)) / Math.Sqrt(12);
            double _overallNoise = Math.Sqrt(Math.Pow(_dspNoiseContribution, 2) + Math.Pow(_pgaAndResitorsNoiseContribution, 2) + Math.Pow(_quantizationNoiseContribution, 2));

            // Half the differential AC amplitude, normalized by range: 20 on the 10 V range gives
            // 1.0, which the SNR formula turns into an RMS of 2.5/√2 ≈ 1.77.
            double _amplitudeNoRefZoom = Math.Abs(input.InputDifferentialAcAmplitude / 2) / input.InputRange;
            double _snr = 20 * Math.Log10(2.5 * _amplitudeNoRefZoom / (Math.Sqrt(2) * _overallNoise));

            // Only the 10 V range at ratio 64 gets the −1.5 dB adjustment; every other combination
            // keeps the computed SNR.
            double _snrCorrection = 0;
            if (input.InputRange == 10)
            {
                if (input.OversamplingRatio == 64)
                    _snrCorrection = -1.5;
            }

            output.Snr = _snr + _snrCorrection;
            output.NumberOfBits = ConstantsAd7608.numberOfBits;
            // ENOB uses the SNR before that adjustment, so the correction does not change it.
            output.Enob = (_snr - 1.76) / 6.02;
            output.OverallNoise = _overallNoise;
            output.Valid = true;
            input = null;

            return output;
        }

        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double _noise = 0;

            // Any range other than 10 uses the 5 V coefficient.
            if (input.InputRange == 10)
                _noise = ConstantsAd7608.pgaAndResistorNoise10V * Math.Sqrt(_pgaAndDspBandwidth * 1.57);
            else
                _noise = ConstantsAd7608.pgaAndResistorNoise5V * Math.Sqrt(_pgaAndDspBandwidth * 1.57);

            return _noise;
        }
    }
}
