/*
 * Simulates an AD7606 DC histogram. Setup derives the input gain, offset and LSB size and creates
 * empty lists; GenerateCodes then draws 2048 noisy samples around the scaled DC level and
 * quantises them; CreateHistogramData counts the samples into contiguous one-code bins. Each step
 * reads what the step before it filled, so the order matters. A new Random is made on every call,
 * so repeated runs differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
	internal class HistogramAd7606 : IHistogram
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
			Random randomSeed = new Random();

			double dc = input.InputDifferentialDcLevel;
			double meanV = dc * gain;
			double currentV;
			int currentQ;

			for (int i = 0; i < 2048; i++)
			{
				currentV = GenerateNoise(meanV, overallNoise, randomSeed) + offsetVoltage;
				// The LSB is 5 V / 65536 ≈ 76.3 µV. A 4 V input on the ±10 range gives a mean of 4
				// × 0.25 = 1 V, which is about code 13107.
				currentQ = ((int)Math.Round(currentV / lsb));

				// Codes are clamped to ±32768, so saturated samples pile up at the ends of the
				// scale.
				if (currentQ > maxCode)
					currentQ = maxCode;
				else if (currentQ < minCode)
					currentQ = minCode;

				codes.Add(currentQ);
			}
		}

		private void CreateHistogramData()
		{
			// The bins cover every code from the lowest drawn to the highest, including empty
			// ones. For example, codes {3, 5, 5} give bins 3, 4, 5 with counts 1, 0, 2.
			int numberOfBins = (int)Math.Round(codes.Max() - codes.Min()) + 1;
			int offset = 0;

			for (int i = 0; i < numberOfBins; i++)
			{
				bins.Add((int)Math.Round(codes.Min()) + i);
				binValues.Add(0);
			}

			foreach (var currentCode in codes)
			{
				int code = (int)currentCode;
				offset = (code - (int)codes.Min());
				binValues[offset]++;
			}

			for (int i = 0; i < bins.Count; i++)
				histogramData.Add(new Tuple<int, int>(bins[i], binValues[i]));

		}

		private void Setup()
		{
			if (input.InputRange == 10)
				currentThroughInternalPulldown = ConstantsAd7606.pulldownCurrent10V;
			else
				currentThroughInternalPulldown = ConstantsAd7606.pulldownCurrent5V;

			gain = 2.5 / input.InputRange;
			offsetVoltage = ConstantsAd7606.offsetVoltage;
			lsb = 5.0 / Math.Pow(2, 16);

			maxCode = (int)Math.Pow(2, 15);
			minCode = -(int)Math.Pow(2, 15);

			codes = new List<double>();
			bins = new List<int>();
			binValues = new List<int>();
			histogramData = new List<Tuple<int, int>>();
		}

		private double GenerateNoise(double _mean, double _sigma, Random seed)
		{
			// Subtracting from 1 moves the range to (0, 1], so the logarithm in the Box-Muller
			// step below never receives zero.
			double Ran1 = 1 - seed.NextDouble();
			double Ran2 = 1 - seed.NextDouble();

			double radius = Math.Sqrt(-2 * Math.Log(Ran1));
			double sine = Math.Sin(2 * Math.PI * Ran2);
			double standardNormal = radius * sine;

			return ((standardNormal * _sigma) + _mean);
		}
	}
}
