/*
 * Simulates 2048 noisy conversions of a fixed differential DC input and counts how many samples
 * land on each output code. Calculate stores the inputs, then runs Setup, GenerateCodes and
 * CreateHistogramData in that order, because each step reads the fields the previous one filled.
 * Offset error is added only in software mode with offset calibration on. Each call creates a new
 * unseeded Random, so repeated calls give different histograms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation {
    internal class HistogramAd7606C_18 : IHistogram {
        private ConfigInputs input;
        private HistogramOutputs output;

        private List<double> codes;
        private List<int> bins;
        private List<int> binValues;
        private List<Tuple<int, int>> histogramData;

        private double overallNoise;
        private double currentThroughInternalPulldown;
        private double lsb;
        private double offsetVoltage;
        private double gain;
        private double offsetError;
        private int maxCode;
        private int minCode;

        public HistogramOutputs Calculate(ConfigInputs _configInputs, double _overallNoise, double _offsetError) {
            input = _configInputs;
            overallNoise = _overallNoise;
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

        private void GenerateCodes() {
            Random seed = new Random();
            double inputVoltage = input.InputDifferentialDcLevel;
            double inputVoltageIn = inputVoltage*gain;
            double noisyValue;
            int code;
            // Each sample uses the scaled input as the mean and adds Gaussian noise with sigma
            // overallNoise, then divides by lsb, rounds and clamps to ±2^17. Example: InputRange
            // 10 and a 1 V input give 0.44, and 0.44 / (8.8 / 2^18) ≈ 13107.2, so the code is
            // 13107.
            for (int i = 0; i < 2048; i++) {
                noisyValue = GenerateNoise(inputVoltageIn, overallNoise, seed) + offsetVoltage + offsetError;
                code = (int)Math.Round(noisyValue / lsb);

                if (code > maxCode)
                    code = maxCode;
                else if (code < minCode)
                    code = minCode;

                codes.Add(code);
            }
        }

        private void CreateHistogramData() {
            int numberofBins;
            int index;
            // Bins cover every integer from the lowest to the highest code, including empty ones,
            // so codes 13105 to 13110 give 6 bins. Codes are whole numbers, so the index below
            // stays within 0..numberofBins-1.
            numberofBins = (int)Math.Round(codes.Max() - codes.Min()) + 1;
            for (int i = 0; i < numberofBins; i++) {
                bins.Add((int)Math.Round(codes.Min()) + i);
                binValues.Add(0);
            }

            foreach (var value in codes) {
                int intValue = (int)value;
                index =  intValue - (int)codes.Min();
                binValues[index]++;
            }

            for (int i = 0; i < bins.Count; i++)
                histogramData.Add(new Tuple<int, int>(bins[i], binValues[i]));
        }

        private void Setup() {
            if (input.InputRange == 10)
                currentThroughInternalPulldown = 349E-9;
            else if (input.InputRange == 10)
                currentThroughInternalPulldown = 268E-9;
            else
                currentThroughInternalPulldown = 182E-9;

            // The input is mapped onto a fixed 8.8 span with gain 4.4 / InputRange, and lsb
            // divides that span into 2^18 codes.
            gain = 4.4/input.InputRange;
            offsetVoltage = 0;
            lsb = 8.8/ Math.Pow(2, 18);
            maxCode = (int)Math.Pow(2, 17);
            minCode = -(int)Math.Pow(2, 17);

            codes = new List<double>();
            bins = new List<int>();
            binValues = new List<int>();
            histogramData = new List<Tuple<int, int>>();
        }

        private double GenerateNoise(double _mean, double _sigma, Random seed) {
            // This is the Box–Muller method; subtracting from 1 turns NextDouble's [0, 1) range
            // into (0, 1], so Log(u1) never receives zero.
            var u1 = 1.0 - seed.NextDouble();
            var u2 = 1.0 - seed.NextDouble();
            var value = Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2);
            return value * _sigma + _mean;
        }
    }
}
