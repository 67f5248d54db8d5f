/*
 * Simulates 2048 noisy conversions of a DC input and counts the resulting codes per integer bin.
 * Calculate stores the inputs, and then Setup must run first: it resets every list and derives the
 * gain, offset, LSB and code limits. GenerateCodes fills the code list using Gaussian noise, and
 * CreateHistogramData turns it into (code, count) pairs. Because Setup recreates the lists,
 * repeated calls on one instance do not accumulate data. The Random is created without a seed, so
 * results differ between runs.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class HistogramAd7608 : IHistogram
    {
        private ConfigInputs input;
        private HistogramOutputs output;
        private List<double> codes;
        private List<int> bins;
        private List<int> binValues;
        private List<Tuple<int, int>> histogramData;
        private double overallNoise;
        private double currentThroughInternalPulldown, lsb, offsetVoltage, gain;
        private int maxCode, minCode;

        public HistogramOutputs Calculate(ConfigInputs _configInputs, double _overallNoise, double _offsetError)
        {
            input = _configInputs;
            overallNoise = _overallNoise;
            output = new HistogramOutputs();

            Setup();
            GenerateCodes();
            CreateHistogramData();

            output.Data = histogramData;
            output.Valid = true;
            input = null;

            return output;
        }

        private void GenerateCodes()
        {
            Random seed = new Random();
            double _meanInput = input.InputDifferentialDcLevel;
            // The DC level is scaled by 2.5/range before noise is added, so 5 V on the 10 V range
            // becomes 1.25 V.
            double _input = _meanInput * gain;
            double _inputWithNoise;

            for (int i = 0; i < 2048; i++)
            {
                _inputWithNoise = GenerateNoise(_input, overallNoise, seed) + offsetVoltage;

                // Rounds to the nearest LSB and then clamps to ±2^17; with lsb = 5/2^18, a
                // noiseless 1.25 V maps to code 65536.
                int _outputCode = (int)Math.Round(_inputWithNoise / lsb);
                if (_outputCode > maxCode)
                    _outputCode = maxCode;
                else if (_outputCode < minCode)
                    _outputCode = minCode;

                codes.Add(_outputCode);
            }
        }

        private void CreateHistogramData()
        {
            // One bin per integer from the minimum to the maximum code inclusive, so codes 10..13
            // give 4 bins, and codes that never occur keep a count of 0.
            int _numberOfBins = (int)Math.Round(codes.Max() - codes.Min()) + 1;
            int _index;

            for (int i = 0; i < _numberOfBins; i++)
            {
                bins.Add((int)Math.Round(codes.Min()) + i);
                binValues.Add(0);
            }

            foreach (var tempCode in codes)
            {
                int code = (int)tempCode;
                // Offsetting by the minimum code puts the smallest code in bin 0 and the largest
                // in the last bin.
                _index = code - (int)codes.Min();
                binValues[_index]++;
            }

            for (int i = 0; i < bins.Count; i++)
                histogramData.Add(new Tuple<int, int>(bins[i], binValues[i]));
        }

        private void Setup()
        {
            if (input.InputRange == 10)
                currentThroughInternalPulldown = ConstantsAd7608.pulldownCurrent10V;
            else
                currentThroughInternalPulldown = ConstantsAd7608.pulldownCurrent5V;

            // The 10 V range gives a gain of 0.25, and 5 V gives 0.5.
            gain = 2.5 / input.InputRange;
            offsetVoltage = ConstantsAd7608.offsetVoltage;
            // 5 V spread over 2^18 codes, which matches the ±2^17 clamp limits set next.
            lsb = 5.0 / (Math.Pow(2, 18));
            maxCode = (int)Math.Pow(2, 17);
            minCode = -(int)Math.Pow(2, 17);
            codes = new List<double>();
            bins = new List<int>();
            binValues = new List<int>();
            histogramData = new List<Tuple<int, int>>();
        }

        // Formula grabbed from https://stackoverflow.com/questions/218060/random-gaussian-variables
        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {
            // Box-Muller transform: taking 1 minus the sample keeps Math.Log away from 0, so the
            // square-root argument is finite and non-negative.
            double u1 = 1.0 - seed.NextDouble(); //uniform(0,1] random doubles
            double u2 = 1.0 - seed.NextDouble();
            double standardNormal = Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2);
            // A sigma of 0 returns the mean exactly.
            return standardNormal * _sigma + _mean;
        }
    }
}
