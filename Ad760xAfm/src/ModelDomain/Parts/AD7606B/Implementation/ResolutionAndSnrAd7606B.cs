using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using System;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    class ResolutionAndSnrAd7606B : IResolutionAndSnr 
    {
        private ConfigInputs input;
        private ResolutionAndSnrOutputs output;

        public ResolutionAndSnrOutputs Calculate(ConfigInputs _configInputs, double _pgaAndDspBandwidth)
        {
            input = _configInputs;
            output = new ResolutionAndSnrOutputs();

            double PGAandDSPbandwidth = _pgaAndDspBandwidth;

            //Samplingfrequency after oversampling is divided by 2 times oversamplingratio
            double adcOutputRate = 799999.9999999999 / (2 * input.OversamplingRatio);

            //Calculate contribution of the ADC itself 
            double adcNoiseContribution = ConstantsAd7606B.adcNoise * Math.Sqrt(adcOutputRate * 1.34);

            //Calculate contribution of PGA and resistors RG of the AFE 
            //  Formulas are based on TI recommendations
            double pgaAndResistorsContribution = CalculatePgaAndResistorsNoiseContribution(PGAandDSPbandwidth);

            //Obtain Vrms from measurements
            double voltageNoiseRms = ConstantsAd7606B.quantizationNoise;

            //Sum all noise contributions in root-sum-square manner
            double overallNoise = Math.Sqrt(Math.Pow(adcNoiseContribution, 2) + Math.Pow(pgaAndResistorsContribution, 2)
                                                + Math.Pow(voltageNoiseRms, 2));

            //Determine input RMS voltage 
            double inputSignalRms = Math.Abs(input.InputDifferentialAcAmplitude / 2) / input.InputRange;

            //SNR calculation
            double snr = 20 * Math.Log10((ConstantsAd7606B.adcVoltageReference * inputSignalRms) / Math.Sqrt(2) / overallNoise);
            
            //Result contains all vital information about all SNR parameters
            output.Snr = snr;
            output.NumberOfBits = ConstantsAd7606B.numberOfBits; 
            // This is the standard conversion (SNR - 1.76 dB) / 6.02 dB per bit, so 90 dB gives
            // about 14.7 bits.
            output.Enob = (snr - 1.76) / 6.02;          //Calculate effective number of bits
            output.OverallNoise = overallNoise;
            output.Valid = true; 

            input = null; 
            return output;
        }


        //Empiriraclly determined formulas
        //  Not provided by manufacturer because output noise 
        //  contribution is dominant by default. 
        private double CalculatePgaAndResistorsNoiseContribution(double _pgaAndDspBandwidth)
        {
            double result = 0;
            // Any range other than 10 or 5 falls through to the 2.5 V coefficient.
            if (input.InputRange == 10)
            {
                result = ConstantsAd7606B.pgaAndResistorNoise10V * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            else if (input.InputRange == 5)
            {
                result = ConstantsAd7606B.pgaAndResistorNoise5V * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            else
            {
                result = ConstantsAd7606B.pgaAndResistorNoise2V5 * Math.Sqrt(_pgaAndDspBandwidth * 1.2);
            }
            return result; 
        }

    }
}
