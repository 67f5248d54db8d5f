/*
 * Simulates a histogram of codes for a DC input. Calculate runs Setup to fix the scaling and clear
 * the lists. GenerateCodes then draws 2048 samples with Gaussian noise around the gained DC level
 * and quantizes them to clamped codes, and CreateHistogramData counts how often each code occurs.
 * The result is a list of (code, count) pairs covering every code from the lowest to the highest
 * drawn, including codes with a zero count. A new unseeded Random is created on each call, so
 * repeated calls give different histograms.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    internal class HistogramAd7606B : IHistogram
    {
        #region Private fields
        private ConfigInputs input;
        private HistogramOutputs output;

        private List<double> codes;
        private List<int> bins;
        private List<int> binValues;
        private List<Tuple<int, int>> histogramData;

        private double overallNoise;
        private double currentThroughInternalPulldown;
        private double lsb, offsetVoltage, gain, offsetError;
        private int maxCode, minCode;
        #endregion

        #region Interface methods
        public HistogramOutputs Calculate(ConfigInputs _configInputs, double _overallNoise, double _offsetError)
        {
            input = _configInputs;
            overallNoise = _overallNoise;
            // The supplied offset error is added only in software mode with offset error
            // calibration enabled; otherwise it contributes nothing.
            if (input.Mode == "Software" && input.OffsetErrorCalibration)
                offsetError = _offsetError;
            else
                offsetError = 0;
            output = new HistogramOutputs();

            Setup();
            GenerateCodes();
            CreateHistogramData();
            output.Data = histogramData;

            output.Valid = true;
            input = null;

            return output;
        }
        #endregion

        #region Private methods
        private void GenerateCodes()
        {
            Random rnd = new Random();

            double differentialDcSignal = input.InputDifferentialDcLevel;
            double inputSignalAtInternalAdc = differentialDcSignal * gain;

            double codeNoise;
            int code;

            // For each sample, noise around the DC level plus the fixed and calibrated offsets is
            // divided by the LSB size, rounded to the nearest code, and then limited to the range
            // minCode to maxCode.
            for (int i = 0; i < 2048; i++)
            {
                codeNoise = GenerateNoise(inputSignalAtInternalAdc, overallNoise, rnd) + offsetVoltage + offsetError;
                code = (int)Math.Round(codeNoise / lsb);
                if (code > maxCode)
                    code = maxCode;
                else if (code < minCode)
                    code = minCode;

                codes.Add(code);
            }
        }

        private void CreateHistogramData()
        {
            // Codes are whole numbers stored as doubles, so max − min + 1 counts the bins exactly.
            // For example, codes {-2, 0, 0} give three bins, -2, -1 and 0, with counts 1, 0 and 2.
            int numberOfBins = (int)Math.Round(codes.Max() - codes.Min()) + 1;
            int binNumber;

            for (int i = 0; i < numberOfBins; i++)
            {
                bins.Add((int)Math.Round(codes.Min()) + i);
                binValues.Add(0);
            }

            foreach (var code in codes)
            {
                int code2 = (int)code;
                // The offset from the smallest code is the bin index, which always falls between 0
                // and numberOfBins − 1.
                binNumber = code2 - (int)codes.Min();
                binValues[binNumber]++;
            }

            for (int i = 0; i < bins.Count; i++)
                histogramData.Add(new Tuple<int, int>(bins[i], binValues[i]));
        }

        private void Setup()
        {
            if (input.InputRange == 10)
                currentThroughInternalPulldown = ConstantsAd7606B.pulldownCurrent10V;
            else if (input.InputRange == 10)
                currentThroughInternalPulldown = ConstantsAd7606B.pulldownCurrent5V;
            else
                currentThroughInternalPulldown = ConstantsAd7606B.pulldownCurrent2V5;

            // gain scales the differential input to the internal ADC level: the reference divided
            // by the selected input range.
            gain = ConstantsAd7606B.adcVoltageReference / input.InputRange;
            offsetVoltage = ConstantsAd7606B.offsetVoltage;
            lsb = 8.8 / Math.Pow(2, 16);
            // Codes are clamped to the range -32768 to 32768.
            maxCode = (int)Math.Pow(2, 15);
            minCode = -1 * (int)Math.Pow(2, 15);

            // The lists are recreated on every call, so nothing from a previous histogram carries
            // over.
            codes = new List<double>();
            bins = new List<int>();
            binValues = new List<int>();
            histogramData = new List<Tuple<int, int>>();
        }

        /// <summary>
        /// Box–Muller transform: two uniform values give one standard normal value, which is then
        /// scaled by _sigma and shifted by _mean. Using 1.0 − NextDouble keeps value1 in (0, 1], so
        /// Log never receives zero.
        /// </summary>
        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {
            double value1 = 1.0 - seed.NextDouble();
            double value2 = 1.0 - seed.NextDouble();

            double standardNormalDistribution = Math.Sqrt(-2.0 * Math.Log(value1)) * Math.Sin(2.0 * Math.PI * value2);

            return standardNormalDistribution * _sigma + _mean;
        }
        #endregion
    }
}
