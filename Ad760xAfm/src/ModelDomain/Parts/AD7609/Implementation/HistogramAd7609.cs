/*
 * Simulates a DC histogram for the AD7609. It draws 2048 Gaussian-noise conversions around the
 * input DC level, turns each one into a clamped output code, and counts how often each code
 * occurs. Calculate runs Setup, GenerateCodes and CreateHistogramData in that order, because each
 * step fills lists that the next one reads. The fields hold this working state for one call only.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    internal class HistogramAd7609 : IHistogram
    {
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
        private int maxCode;
        private int minCode;

        public HistogramOutputs Calculate(ConfigInputs _configInputs, double _overallNoise, double _offsetError)
        {
            this.input = _configInputs;
            this.overallNoise = _overallNoise;
            this.output = new HistogramOutputs();

            this.Setup();
            this.GenerateCodes();
            this.CreateHistogramData();

            this.output.Data = this.histogramData;
            this.output.Valid = true;

            this.input = null;
            return this.output;
        }

        private void GenerateCodes()
        {
            // A new unseeded Random is created per call, so repeated calls with the same inputs
            // give different histograms.
            Random seed = new Random();

            double dcOnInput = this.input.InputDifferentialDcLevel;
            // The DC level is scaled by gain (2.5 / InputRange). For example, 4 V on the 10 range
            // becomes 1 V.
            double dcOnPgaOutput = dcOnInput * this.gain;

            for (int i = 0; i < 2048; i++)
            {
                double noisePgaOutput = this.GenerateNoise(dcOnPgaOutput, this.overallNoise, seed) + this.offsetVoltage;

                // Each value is rounded to the nearest LSB. Example: 1 V / (5 / 2^18) = 52428.8,
                // which gives code 52429.
                int conversionResultInCodes = (int)Math.Round(noisePgaOutput / this.lsb);

                // Codes are clamped to ±2^17, so noise beyond full scale piles up in the end
                // codes.
                if (conversionResultInCodes > this.maxCode)
                    conversionResultInCodes = this.maxCode;
                else if (conversionResultInCodes < this.minCode)
                    conversionResultInCodes = this.minCode;
      

                this.codes.Add(conversionResultInCodes);
            }
        }

        private void CreateHistogramData()
        {
            // There is one bin per integer code from the smallest to the largest generated code,
            // including codes that never occur. Example: codes {-2, 0, 1} give bins -2..1 with
            // counts 1, 0, 1, 1.
            int numberOfBins = (int)Math.Round(this.codes.Max() - this.codes.Min()) + 1;
            int binIndex;

            for (int i = 0; i < numberOfBins; i++)
            {
                this.bins.Add((int)Math.Round(this.codes.Min()) + i);
                this.binValues.Add(0);
            }
            foreach (double code in this.codes)
            {
                // Subtracting the minimum code maps each code to its bin index, starting at 0.
                binIndex = (int)code - (int)this.codes.Min();
                this.binValues[binIndex]++;
            }

            for (int i = 0; i < this.bins.Count; i++)
                this.histogramData.Add(new Tuple<int, int>(this.bins[i], this.binValues[i]));
        }

        private void Setup()
        {
            // A range of 20 selects the 20 V pulldown constant; any other range uses the 10 V one.
            if (this.input.InputRange == 20)
                this.currentThroughInternalPulldown = ConstantsAd7609.pulldownCurrent20V;
            else
                this.currentThroughInternalPulldown = ConstantsAd7609.pulldownCurrent10V;

            this.gain = 2.5 / this.input.InputRange; // 2.5 for reference voltage

            this.offsetVoltage = ConstantsAd7609.offsetVoltage;
            // One LSB is 5 over 2^18 codes, about 19.07 µV.
            this.lsb = 5 / Math.Pow(2, 18);
            this.maxCode = (int)Math.Pow(2, 17);
            this.minCode = -(int)Math.Pow(2, 17);

            // The lists are recreated on each call, so the previous histogram does not leak into
            // the next one.
            this.codes = new List<double>();
            this.bins = new List<int>();
            this.binValues = new List<int>();

            this.histogramData = new List<Tuple<int, int>>();
        }

        /// <summary>
        /// Box-Muller transform: two uniform values give one standard normal value, which is then
        /// scaled by the sigma and shifted by the mean.
        /// </summary>
        private double GenerateNoise(double _mean, double _sigma, Random seed)
        {
            // Subtracting from 1 maps NextDouble's [0, 1) onto (0, 1], so Math.Log(u1) never
            // receives 0.
            double u1 = 1.0 - seed.NextDouble();
            double u2 = 1.0 - seed.NextDouble();
            double randStdNormal = Math.Sqrt(-2.0 * Math.Log(u1)) *
                         Math.Sin(2.0 * Math.PI * u2);
            return randStdNormal * _sigma + _mean;
        }
    }
}
