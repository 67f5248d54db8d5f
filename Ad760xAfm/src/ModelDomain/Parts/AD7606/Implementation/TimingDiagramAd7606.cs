/*
 * Produces five stacked step traces for a timing chart. Setup fixes the visible window and the
 * list of conversion start times. CalculateConvst, CalculateIntConvst, CalculateBusy and
 * CalculateData then each walk that list and append (time, level) points to their own trace. Every
 * trace begins with flat points at startTime and startTime/2 and ends with a point at endTime, so
 * all traces share one horizontal span. Setup must run first, because the other four read its
 * fields and fill the lists it creates; those four do not depend on each other.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    using System;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.Enumerations;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Builds step-shaped waveforms for the timing chart. Each signal sits on its own integer level
    /// so the traces stack: data 1-2, busy 3-4, internal convst 5-6, convst 7-8.
    /// </summary>
    internal class TimingDiagramAd7606 : ITimingDiagram
    {
        private TimingDiagramOutputs output;

        private ConfigInputs input;

        /// <summary>
        /// Length of each busy pulse, supplied by the caller rather than read from the constants.
        /// </summary>
        private double busyTime;
        private double oversamplingTime;
        private double convstPulseWidth;
        private double conversionTime;

        /// <summary>
        /// startTime is negative, so the chart shows a lead-in before the first conversion at t =
        /// 0.
        /// </summary>
        private double startTime;
        private double endTime;

        //algorithm based signals
        private List<double> convstStartTimes;
        private double samplingPeriod;
        /// <summary>
        /// Shared by all four trace builders, so every drawn edge has the same duration.
        /// </summary>
        private double edgeTime;
        private int numberOfFrames;

        private List<Tuple<double, double>> convst;
        private List<Tuple<double, double>> intConvst;
        private List<Tuple<double, double>> busy;
        private List<Tuple<double, double>> data1;
        private List<Tuple<double, double>> data2;

        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            this.input = _configInputs;
            this.busyTime = _busyTime;

            this.output = new TimingDiagramOutputs();

            // Setup must come first: it builds the start-time list and the empty trace lists that
            // the four calls below append to.
            this.Setup();

            this.CalculateConvst();
            this.CalculateIntConvst();
            this.CalculateBusy();
            this.CalculateData();

            // The output receives these list references directly. Setup creates new lists on the
            // next call, so a later call does not alter earlier results.
            this.output.Convst = this.convst;
            this.output.InternalConvst = this.intConvst;
            this.output.Busy = this.busy;
            this.output.Data1 = this.data1;
            this.output.Data2 = this.data2;

            this.output.Valid = true;

            this.input = null;
            return this.output;
        }

        private void Setup()
        {
            this.numberOfFrames = this.input.TimingDiagramNumberOfFrames;

            this.oversamplingTime = ConstantsAd7606.oversamplingTime;
            this.convstPulseWidth = ConstantsAd7606.convstDefaultWidth;
            this.conversionTime = ConstantsAd7606.conversionTime;
            this.samplingPeriod = 1 / this.input.SamplingFrequency;
            this.edgeTime = 1e-09;

            // A frame count of 0 gives a single-conversion view scaled on busyTime instead of the
            // sampling period.
            if (this.numberOfFrames != 0)
            {
                // The window starts one ninth of the frame span before t = 0. Example: 100 kHz
                // sampling with 2 frames gives a 20 us span and a startTime of about -2.22 us.
                this.startTime = -(this.samplingPeriod * this.numberOfFrames) * 1 / 9;
            }
            else
            {
                // Example: a 4 us busy time gives a startTime of -0.5 us.
                this.startTime = -(this.busyTime / 8);
            }

            this.convstStartTimes = new List<double>();
            // The first conversion always starts at t = 0, which anchors every trace.
            this.convstStartTimes.Add(0.0D);

            // Only the TwoFrames setting adds a second conversion start, one sampling period
            // later.
            if (this.numberOfFrames == (int)Ad760x.Afm.Enumerations.Ad760xEnums.Ad760xTimingDiagramEnum.TwoFrames)
            {
                this.convstStartTimes.Add(this.convstStartTimes.First() + this.samplingPeriod);
            }

            if (this.numberOfFrames != 0)
            {
                // The window ends the frame count of sampling periods after the first start; two
                // frames at 100 kHz end at 20 us.
                this.endTime = Math.Abs(this.convstStartTimes.First() + (this.samplingPeriod * this.numberOfFrames));
            }
            else
            {
                // With zero frames, the window ends as far after the busy pulse as it started
                // before t = 0. Example: a 4 us busy time gives an endTime of 4.5 us.
                this.endTime = Math.Abs(this.convstStartTimes.First() + this.busyTime + Math.Abs(this.startTime));
            }

            // New lists on each call, so points from a previous chart are not carried over.
            this.convst = new List<Tuple<double, double>>();
            this.intConvst = new List<Tuple<double, double>>();
            this.busy = new List<Tuple<double, double>>();
            this.data1 = new List<Tuple<double, double>>();
            this.data2 = new List<Tuple<double, double>>();
        }

        private void CalculateConvst()
        {
            // Every trace starts with the same two flat points at startTime and startTime/2, so
            // all traces share one left edge.
            this.convst.Add(new Tuple<double, double>(this.startTime, 7));
            this.convst.Add(new Tuple<double, double>(this.startTime / 2, 7));

            foreach (double iterationStartTime in this.convstStartTimes)
            {
                this.convst.Add(new Tuple<double, double>(iterationStartTime, 7));
                // Edges are given a 1 ns rise so each transition is drawn as a steep slope rather
                // than two points at the same time.
                this.convst.Add(new Tuple<double, double>(iterationStartTime + this.edgeTime, 8));
                // Convst stays high for convstPulseWidth, measured from the start of its rising
                // edge.
                this.convst.Add(new Tuple<double, double>(iterationStartTime + this.convstPulseWidth, 8));
                this.convst.Add(new Tuple<double, double>(iterationStartTime + this.convstPulseWidth + this.edgeTime, 7));
            }

            // A final low point holds the level out to the right edge of the window.
            this.convst.Add(new Tuple<double, double>(this.endTime, 7));
        }

        private void CalculateIntConvst()
        {
            this.intConvst.Add(new Tuple<double, double>(this.startTime, 5));
            this.intConvst.Add(new Tuple<double, double>(this.startTime / 2, 5));

            foreach (double iterationStartTime in this.convstStartTimes)
            {
                // One internal pulse is drawn every 5 us per oversample. Each is 4 us wide, so
                // pulses never overlap.
                for (int n = 0; n < this.input.OversamplingRatio; n++)
                {
                    // Pulse n starts n oversampling periods after the conversion start and stays
                    // high for conversionTime. With a ratio of 0 the loop adds no pulses and the
                    // trace stays flat.
                    this.intConvst.Add(new Tuple<double, double>(iterationStartTime + n * this.oversamplingTime, 5));
                    this.intConvst.Add(new Tuple<double, double>(iterationStartTime + n * this.oversamplingTime + this.edgeTime, 6));
                    this.intConvst.Add(new Tuple<double, double>(iterationStartTime + n * this.oversamplingTime + this.conversionTime, 6));
                    this.intConvst.Add(new Tuple<double, double>(iterationStartTime + n * this.oversamplingTime + this.conversionTime + this.edgeTime, 5));
                }
            }

            this.intConvst.Add(new Tuple<double, double>(this.endTime, 5));
        }

        private void CalculateBusy()
        {
            this.busy.Add(new Tuple<double, double>(this.startTime, 3));
            this.busy.Add(new Tuple<double, double>(this.startTime / 2, 3));

            foreach (double iterationStartTime in this.convstStartTimes)
            {
                this.busy.Add(new Tuple<double, double>(iterationStartTime, 3));
                this.busy.Add(new Tuple<double, double>(iterationStartTime + this.edgeTime, 4));
                // Busy stays high for busyTime after each conversion start, then drops over one
                // edgeTime.
                this.busy.Add(new Tuple<double, double>(iterationStartTime + this.busyTime, 4));
                this.busy.Add(new Tuple<double, double>(iterationStartTime + this.busyTime + this.edgeTime, 3));
            }

            this.busy.Add(new Tuple<double, double>(this.endTime, 3));
        }

        private void CalculateData()
        {
            // data1 starts at level 1 and data2 at level 2. The first conversion therefore puts
            // data1 at 2 and data2 at 1, and a second conversion swaps them back.
            this.data1.Add(new Tuple<double, double>(this.startTime, 1));
            this.data2.Add(new Tuple<double, double>(this.startTime, 2));

            this.data1.Add(new Tuple<double, double>(this.startTime / 2, 1));
            this.data2.Add(new Tuple<double, double>(this.startTime / 2, 2));

            foreach (double iterationStartTime in this.convstStartTimes)
            {
                // The two data lines swap levels at the end of each busy period, alternating by
                // whichever level data1 is currently at.
                if (this.data1.Last().Item2 == 1)
                {
                    this.data1.Add(new Tuple<double, double>(iterationStartTime + this.busyTime, 1));
                    this.data1.Add(new Tuple<double, double>(iterationStartTime + this.busyTime + this.edgeTime, 2));

                    this.data2.Add(new Tuple<double, double>(iterationStartTime + this.busyTime, 2));
                    this.data2.Add(new Tuple<double, double>(iterationStartTime + this.busyTime + this.edgeTime, 1));
                }
                else
                {
                    // The same swap in the opposite direction, used when an earlier conversion has
                    // already raised data1 to level 2.
                    this.data1.Add(new Tuple<double, double>(iterationStartTime + busyTime, 2));
                    this.data1.Add(new Tuple<double, double>(iterationStartTime + this.busyTime + this.edgeTime, 1));

                    this.data2.Add(new Tuple<double, double>(iterationStartTime + this.busyTime, 1));
                    this.data2.Add(new Tuple<double, double>(iterationStartTime + this.busyTime + this.edgeTime, 2));
                }
            }

            // Both data lines hold whatever level they last reached until endTime.
            this.data1.Add(new Tuple<double, double>(this.endTime, this.data1.Last().Item2));
            this.data2.Add(new Tuple<double, double>(this.endTime, this.data2.Last().Item2));
        }
    }
}
