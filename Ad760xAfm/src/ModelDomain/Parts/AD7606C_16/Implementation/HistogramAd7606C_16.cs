/*
 * Simulates 2048 noisy conversions of a DC differential input and returns a histogram of the
 * resulting codes. Calculate stores its inputs in instance fields, then runs Setup, GenerateCodes
 * and CreateHistogramData in that order. Setup sets the scaling constants and fresh lists,
 * GenerateCodes fills the code list, and CreateHistogramData counts that list into bins. Because
 * the working state lives in fields, one instance cannot serve overlapping calls.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    internal class HistogramAd7606C_16 : IHistogram
    {
        //Function Members
        private ConfigInputs input;
        private HistogramOutputs output;
        private List<double> codes;
        private List<int> bins;
        private List<int> binValues;

        private List<Tuple<int, int>> histogramData;

        //Function Variables
        private double overallNoise;
        private double currentThroughInternalPulldown;
        private double lsb;
        private double offsetVoltage;
        private double gain;
        private double offsetError;
        private int maxCode;
        private int minCode;

        public HistogramOutputs Calculate(ConfigInputs _configInputs, 
                                            double _overallNoise,
                                            double _offsetError)
        {
            input = _configInputs;

            overallNoise = _overallNoise;

            // The supplied offset error is added only when software mode has offset calibration
            // on; otherwise samples carry no offset error.
            if ((input.Mode == "Software") && input.OffsetErrorCalibration)
            {
                offsetError = _offsetError;
            }
            else
            {
                offsetError = 0.0;
            }

            output = new HistogramOutputs();

            // Must come before code generation, which reads gain, lsb and the code limits and
            // appends to the lists created here.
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
            // Each call makes a new default-seeded generator, so repeated calls can give different
            // histograms.
            var randTiming = new Random();

            var inputDcLevel = input.InputDifferentialDcLevel;
            var analogCurrentThroughModel = inputDcLevel * gain;
            double analogCurrent;
            int code;

            for (var x = 0; x < 2048; x++)
            {
                // Each sample is the scaled DC level plus Gaussian noise with standard deviation
                // overallNoise, plus both offsets.
                analogCurrent = GenerateNoise(analogCurrentThroughModel, overallNoise, randTiming) + offsetVoltage + offsetError;

                // With lsb = 8.8/65536 ≈ 134.3 µV, a range of 10 and a DC level of 1 give 0.44 V,
                // about code 3277.
                code = (int) Math.Round(analogCurrent / lsb);
                if (code > maxCode)
                {
                    code = maxCode;
                }
                else if (code < minCode)
                {
                    code = minCode;
                }

                codes.Add(code);
            }
        }
        private void CreateHistogramData()
        {      
            // Bins cover every code from the lowest sample to the highest, so codes with no hits
            // still appear with a count of 0.
            int rangeOfBins = (int) Math.Round(codes.Max() - codes.Min()) + 1;

            for (int x = 0; x < rangeOfBins; x++)
            {
                bins.Add((int)Math.Round(codes.Min()) + x);

                binValues.Add(0);
            }

            foreach (var value in codes)
            {
                var code = (int) value;

                // Shifts codes so the minimum code lands at index 0.
                var index = code - (int) codes.Min();

                binValues[index]++;
            }

            for (int x = 0; x < bins.Count; x++)
            {
                histogramData.Add(new Tuple<int, int>(bins[x], binValues[x]));
            }
        }

        private void Setup()
        {
            if (input.InputRange == 10.0)
            {
                currentThroughInternalPulldown = 349.0e-9;
            }
            else if (input.InputRange == 10.0)
            {
                currentThroughInternalPulldown = 268.0e-9;
            }
            else
            {
                currentThroughInternalPulldown = 182.0e-9;
            }

            gain = 4.4 / input.InputRange;
            offsetVoltage = 0.0;
            lsb = 8.8 / (Math.Pow(2.0, 16.0));
            maxCode = (int) Math.Pow(2.0, 15.0);
            minCode = -(int)Math.Pow(2.0, 15.0);

            codes = new List<double>();
            bins = new List<int>();
            binValues = new List<int>();
            histogramData = new List<Tuple<int, int>>();
        }

        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {

            //Standard Normal Distribution - Box-Mueller Transform
            var uOne = 1.0 - seed.NextDouble();

            // Subtracting from 1 keeps uOne in (0, 1], so the logarithm stays finite.
            var uTwo = 1.0 - seed.NextDouble();

            var standardNormalNoise = Math.Sqrt(-2.0*Math.Log(uOne))*Math.Sin(2.0*Math.PI*uTwo);

            //Return Noise
            return standardNormalNoise * _sigma + _mean;
        }
    }
}
