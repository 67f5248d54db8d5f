using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Frames = Ad760x.Afm.Enumerations.Ad760xEnums.Ad760xTimingDiagramEnum;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    /// <summary>
    /// Builds vertex lists for a stepped timing plot. Each signal sits on its own level pair
    /// (CONVST 7/8, internal CONVST 5/6, BUSY 3/4, DATA 1/2), so the traces stack without
    /// overlapping.
    /// </summary>
    class TimingDiagramAd7609 : ITimingDiagram
    {
        // Input and output objects
        private TimingDiagramOutputs output;
        private ConfigInputs input;

        // Local constants
        private double busyTime;
        private double oversamplingTime;
        private double convstPulseWidth;
        private double conversionTime;

        // Vertices of lines on graph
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

        /// <summary>
        /// For a given configInputs, calculates theoretical timing diagram.
        /// </summary>
        /// <param name="_configInputs">The ConfigInputs object with the current inputs.</param>
        /// <param name="_busyTime">Current busy time.</param>
        /// <returns>The output object, valid property is set to false if any errors occured.</returns>
        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {

            input = _configInputs;
            busyTime = _busyTime;

            output = new TimingDiagramOutputs();
            
            // All required parameters are calculated
            Setup();
				
            // Timing lines are calculated
            CalculateConvst();
            CalculateIntConvst();
            CalculateBusy();
            CalculateData();

            // Vertex lists are assigned to a new output object
            output.Convst = convst;
            output.InternalConvst = intConvst;
            output.Busy = busy;
            output.Data1 = data1;
            output.Data2 = data2;


            // The calculations are done and the output is valid. To terminate:
            output.Valid = true;
            input = null;
            // return the output object.
            return output;
        }

        private void Setup()
        {
            // Frames.Zoom means a single conversion zoomed to the busy time. One and Two show
            // whole sampling periods.
            numberOfFrames = input.TimingDiagramNumberOfFrames;

            // Local constants
            oversamplingTime = 5 * Math.Pow(10,-6);    // Hard-wired to equal 5us. For AD7609, oversampling files are prepared 
                                        // with oversampling times different than this - they are then NOT the same as the hardware
            convstPulseWidth = 5 * Math.Pow(10, -7);
            conversionTime = 4 * Math.Pow(10, -6);
            samplingPeriod = 1 / input.SamplingFrequency;
            // A 1 ns edge makes each transition a near-vertical step instead of a slanted line
            // between two levels.
            edgeTime = 1 * Math.Pow(10, -9);

            // Determine sequence start and end times
            if (numberOfFrames != (int)Frames.Zoom) startTime = -samplingPeriod * numberOfFrames * (1.0 / 9); // Start time... Need some white space before the action starts!
            else startTime = -busyTime / 8;

            convstStartTimes = new List<double>();
            convstStartTimes.Add(0); // At time 0, the first conversion starts. In two-frame cases, another start is added with relative delay of one sampling period.
            if (numberOfFrames == (int)Frames.TwoFrames) convstStartTimes.Add(convstStartTimes.First() + samplingPeriod);
            // With Frames.Zoom the view ends one busy time after 0, plus the same lead-in length.
            if (numberOfFrames != (int)Frames.Zoom) endTime = Math.Abs(convstStartTimes.First() + samplingPeriod * numberOfFrames);
            else endTime = Math.Abs(convstStartTimes.First() + busyTime + Math.Abs(startTime));

            // Vertex lists for timing signals
            convst = new List<Tuple<double, double>>();
            intConvst = new List<Tuple<double, double>>();
            busy = new List<Tuple<double, double>>();
            data1 = new List<Tuple<double, double>>();
            data2 = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// For a given inputs information, calculates theoretical timing diagram for CONVST signal.
        /// </summary>
        private void CalculateConvst()
        {
            // The point at half the lead-in keeps the line idle, so each trace has two vertices
            // before the first edge.
            convst.Add(new Tuple<double, double>(startTime, 7));
            convst.Add(new Tuple<double, double>(startTime / 2, 7));

            foreach (double convstStart in convstStartTimes)
            {
                convst.Add(new Tuple<double, double>(convstStart, 7));
                convst.Add(new Tuple<double, double>(convstStart + edgeTime, 8));
                convst.Add(new Tuple<double, double>(convstStart + convstPulseWidth, 8));
                convst.Add(new Tuple<double, double>(convstStart + convstPulseWidth + edgeTime, 7));
            }
            convst.Add(new Tuple<double, double>(endTime, 7));
        }

        /// <summary>
        /// For a given inputs information, calculates theoretical timing diagram for INTERNAL CONVST signal.
        /// </summary>
        private void CalculateIntConvst()
        {
            intConvst.Add(new Tuple<double, double>(startTime, 5));
            intConvst.Add(new Tuple<double, double>(startTime / 2, 5));

            foreach (double convstStart in convstStartTimes)
            {
                // Each oversampled conversion starts 5 us after the previous one and stays high
                // for 4 us. Ratios where this runs past the sampling period are not clipped.
                for (int step = 0; step < input.OversamplingRatio; step++)
                {
                    intConvst.Add(new Tuple<double, double>(convstStart + step * oversamplingTime, 5));
                    intConvst.Add(new Tuple<double, double>(convstStart + step * oversamplingTime + edgeTime, 6));
                    intConvst.Add(new Tuple<double, double>(convstStart + step * oversamplingTime + conversionTime, 6));
                    intConvst.Add(new Tuple<double, double>(convstStart + step * oversamplingTime + conversionTime + edgeTime, 5));
                }
            }
            intConvst.Add(new Tuple<double, double>(endTime, 5));
        }

        /// <summary>
        /// For a given inputs information, calculates theoretical timing diagram for BUSY signal.
        /// </summary>
        private void CalculateBusy()
        {
            busy.Add(new Tuple<double, double>(startTime, 3));
            busy.Add(new Tuple<double, double>(startTime / 2, 3));

            foreach (double convstStart in convstStartTimes)
            {
                busy.Add(new Tuple<double, double>(convstStart, 3));
                busy.Add(new Tuple<double, double>(convstStart + edgeTime, 4));
                // BUSY stays high for the busy time passed in, measured from each CONVST start.
                busy.Add(new Tuple<double, double>(convstStart + busyTime, 4));
                busy.Add(new Tuple<double, double>(convstStart + busyTime + edgeTime, 3));
            }
            busy.Add(new Tuple<double, double>(endTime, 3));
        }

        /// <summary>
        /// For a given inputs information, calculates theoretical timing diagram for DATA1 and DATA2 signal.
        /// </summary>
        private void CalculateData()
        {
            data1.Add(new Tuple<double, double>(startTime, 1));
            data2.Add(new Tuple<double, double>(startTime, 2));

            data1.Add(new Tuple<double, double>(startTime / 2, 1));
            data2.Add(new Tuple<double, double>(startTime / 2, 2));
            
            foreach (double convstStart in convstStartTimes)
            {
                // DATA1 and DATA2 swap levels at each busy end, which draws a crossing. The next
                // swap direction is chosen from DATA1's current level, so the two lines always
                // stay opposite.
                if (data1.Last().Item2 == 1)
                {
                    data1.Add(new Tuple<double, double>(convstStart + busyTime, 1));
                    data1.Add(new Tuple<double, double>(convstStart + busyTime + edgeTime, 2));

                    data2.Add(new Tuple<double, double>(convstStart + busyTime, 2));
                    data2.Add(new Tuple<double, double>(convstStart + busyTime + edgeTime, 1));
                }
                else
                {
                    data1.Add(new Tuple<double, double>(convstStart + busyTime, 2));
                    data1.Add(new Tuple<double, double>(convstStart + busyTime + edgeTime, 1));

                    data2.Add(new Tuple<double, double>(convstStart + busyTime, 1));
                    data2.Add(new Tuple<double, double>(convstStart + busyTime + edgeTime, 2));
                }
            }
            // The last level is held to the end of the view.
            data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
            data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
        }
    }
}
