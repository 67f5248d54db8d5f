/*
 * Builds AD7608 timing diagram traces as lists of (time, level) points that draw step waveforms,
 * with one lane per signal: data on levels 1 and 2, BUSY on 3 and 4, internal CONVST on 5 and 6,
 * and CONVST on 7 and 8. Setup must run first, because it sets the time window and the conversion
 * start times and creates the lists that each Calculate step fills. Every trace starts with two
 * low points, at startTime and startTime/2, and ends with a point at endTime. Each transition
 * takes edgeTime, so edges are drawn as 1 ns slopes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
	internal class TimingDiagramAd7608 : ITimingDiagram
	{
		private TimingDiagramOutputs output;
		private ConfigInputs input;
		private double busyTime;
		private double oversamplingTime;
		private double convstPulseWidth;
		private double conversionTime;
		private double startTime;
		private double endTime;
		private List<double> convstStartTimes;
		private double samplingPeriod;
		private double edgeTime;
		private int numberOfFrames;
		private List<Tuple<double, double>> convst;
		private List<Tuple<double, double>> intConvst;
		private List<Tuple<double, double>> busy;
		private List<Tuple<double, double>> data1;
		private List<Tuple<double, double>> data2;


		public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
		{
			input = _configInputs;
			busyTime = _busyTime;
			output = new TimingDiagramOutputs();

			Setup();
			CalculateConvst();
			CalculateIntConvst();
			CalculateBusy();
			CalculateData();

			output.Convst = convst;
			output.InternalConvst = intConvst;
			output.Busy = busy;
			output.Data1 = data1;
			output.Data2 = data2;

			output.Valid = true;

			input = null;

			return output;
		}

		private void Setup()
		{
			numberOfFrames = input.TimingDiagramNumberOfFrames;

			oversamplingTime = ConstantsAd7608.oversamplingTime;
			convstPulseWidth = ConstantsAd7608.convstDefaultWidth;
			conversionTime = ConstantsAd7608.conversionTime;

			samplingPeriod = 1 / input.SamplingFrequency;
			edgeTime = 1e-9;

			// With frames, the view starts one ninth of the shown span before the first CONVST:
			// 100 kHz sampling with 2 frames gives −20 µs / 9 ≈ −2.2 µs. With 0 frames the view
			// starts at −busyTime/8.
			if (numberOfFrames != 0)
				startTime = -(samplingPeriod * numberOfFrames) * 1.0 / 9.0;
			else
				startTime = -busyTime / 8;

			convstStartTimes = new List<double>();
			convstStartTimes.Add(0);
			// Only a frame count of exactly 2 adds a second CONVST one sampling period later; any
			// other count draws a single conversion.
			if (numberOfFrames == 2)
				convstStartTimes.Add(convstStartTimes.First() + samplingPeriod);

			// With 0 frames the window ends as long after BUSY falls as it started before 0: a
			// busyTime of 4 µs gives a window from −0.5 µs to 4.5 µs.
			if (numberOfFrames != 0)
				endTime = Math.Abs(convstStartTimes.First() + samplingPeriod * numberOfFrames);
			else
				endTime = Math.Abs(convstStartTimes.First() + busyTime + Math.Abs(startTime));

			convst = new List<Tuple<double, double>>();
			intConvst = new List<Tuple<double, double>>();
			busy = new List<Tuple<double, double>>();
			data1 = new List<Tuple<double, double>>();
			data2 = new List<Tuple<double, double>>();
		}

		private void CalculateConvst()
		{
			// Start line
			convst.Add(new Tuple<double, double>(startTime, 7));
			convst.Add(new Tuple<double, double>(startTime / 2, 7));

			foreach (var convstStartTime in convstStartTimes)
			{
				convst.Add(new Tuple<double, double>(convstStartTime, 7));
				convst.Add(new Tuple<double, double>((convstStartTime + edgeTime), 8));
				convst.Add(new Tuple<double, double>((convstStartTime + convstPulseWidth), 8));
				convst.Add(new Tuple<double, double>(convstStartTime + convstPulseWidth + edgeTime, 7));
			}

			// End line
			convst.Add(new Tuple<double, double>(endTime, 7));

		}

		private void CalculateIntConvst()
		{
			// Start line
			intConvst.Add(new Tuple<double, double>(startTime, 5));
			intConvst.Add(new Tuple<double, double>(startTime/2, 5));

			foreach (var convstStartTime in convstStartTimes)
			{
				// One internal conversion pulse is drawn per oversample, each conversionTime wide
				// and spaced oversamplingTime apart. Ratio 4 draws pulses starting at 0, 1, 2 and
				// 3 × oversamplingTime after each CONVST.
				for (int i = 0; i < input.OversamplingRatio; i++)
				{
					intConvst.Add(new Tuple<double, double>(convstStartTime + (i * oversamplingTime), 5));
					intConvst.Add(new Tuple<double, double>(convstStartTime + (i * oversamplingTime) + edgeTime, 6));
					intConvst.Add(new Tuple<double, double>(convstStartTime + (i * oversamplingTime) + conversionTime, 6));
					intConvst.Add(new Tuple<double, double>(convstStartTime + (i * oversamplingTime) + conversionTime + edgeTime, 5));
				}
			}
			// End line
			intConvst.Add(new Tuple<double, double>(endTime, 5));
		}

		private void CalculateBusy()
		{
			// Start line
			busy.Add(new Tuple<double, double>(startTime, 3));
			busy.Add(new Tuple<double, double>(startTime / 2, 3));
			foreach (var convstStartTime in convstStartTimes)
			{
				// BUSY rises with each CONVST and falls busyTime later.
				busy.Add(new Tuple<double, double>(convstStartTime, 3));
				busy.Add(new Tuple<double, double>(convstStartTime + edgeTime, 4));
				busy.Add(new Tuple<double, double>(convstStartTime + busyTime, 4));
				busy.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 3));

			}
			// End line
			busy.Add(new Tuple<double, double>(endTime, 3));
		}
		
		private void CalculateData()
		{
			// Start line
			data1.Add(new Tuple<double, double>(startTime, 1));
			data2.Add(new Tuple<double, double>(startTime, 2));

			data1.Add(new Tuple<double, double>(startTime / 2, 1));
			data2.Add(new Tuple<double, double>(startTime / 2, 2));

			foreach (var convstStartTime in convstStartTimes)
			{
				// The two data lines swap levels at each falling edge of BUSY, drawing a crossing
				// pattern. The last level of data1 decides which way the swap goes.
				if (data1.Last().Item2 == 1)
				{
					data1.Add(new Tuple<double, double>((convstStartTime + busyTime), 1));
					data1.Add(new Tuple<double, double>((convstStartTime + busyTime + edgeTime), 2));

					data2.Add(new Tuple<double, double>((convstStartTime + busyTime), 2));
					data2.Add(new Tuple<double, double>((convstStartTime + busyTime + edgeTime), 1));
				}
				else
				{
					data1.Add(new Tuple<double, double>((convstStartTime + busyTime), 2));
					data1.Add(new Tuple<double, double>((convstStartTime + busyTime + edgeTime), 1));

					data2.Add(new Tuple<double, double>((convstStartTime + busyTime), 1));
					data2.Add(new Tuple<double, double>((convstStartTime + busyTime + edgeTime), 2));
				}
			}
			// Each data line holds its last level out to endTime.
			data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
			data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
		}
	}
}
