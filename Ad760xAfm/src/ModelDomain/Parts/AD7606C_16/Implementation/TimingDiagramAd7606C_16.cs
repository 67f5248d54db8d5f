/*
 * Builds the point lists for a timing diagram of CONVST, internal CONVST, BUSY and two data lines
 * over one or two conversion frames. Calculate stores the inputs, and Setup derives the shared
 * window (startTime, endTime), the frame start times and empty trace lists. Then either the
 * external-clock builder fills both CONVST traces, or CalculateConvst and CalculateIntConvst do.
 * CalculateBusy and CalculateData run last. Every builder reads fields Setup sets, so Setup must
 * run first. Each trace starts with a point at startTime and one at its midpoint, adds edges for
 * each frame, and ends with a point at endTime.
 */
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    /// <summary>
    /// Builds step-shaped control and data timing traces. Each trace has its own fixed vertical
    /// level pair so the traces stack without overlap: CONVST 7/8, internal CONVST 5/6, BUSY 3/4,
    /// data 1/2. Every edge is a pair of points 1 ns apart.
    /// </summary>
    internal class TimingDiagramAd7606C_16 : ITimingDiagram
    {
        private TimingDiagramOutputs output;
        private ConfigInputs input;

        /// <summary>
        /// Supplied by the caller. It is both the width of each BUSY pulse and the moment the data
        /// lines swap after a frame start.
        /// </summary>
        private double busyTime;
        private double oversamplingTime;
        private double convstPulseWidth;
        private double conversionTime;

        private double startTime;
        private double endTime;
        /// <summary>
        /// Always begins with 0. Setup adds a second entry only when the frame count is exactly 2,
        /// so every builder draws at most two frames of pulses.
        /// </summary>
        private List<double> convstStartTimes;

        private double samplingPeriod;
        /// <summary>
        /// Edge pairs sit 1 ns apart, which draws near-vertical transitions that are not exactly
        /// vertical.
        /// </summary>
        private double edgeTime;
        private int numberOfFrames;
        private double externalClockPeriod;
        private int phaseDelayValue;
        /// <summary>
        /// A count of padding units. The internal pulse spacing converts it with 0.07812 us per
        /// unit.
        /// </summary>
        private int osPadding;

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

            // The external clock drives one CONVST pulse per clock period, so a single method
            // builds both CONVST traces together, with the internal pulses tied to the same clock
            // slots.
            if (input.Mode == SelectMode.Software.ToString() && input.ExternalClockMode)
                CalculateConvstSignalsExternalClock();
            else
            {
                CalculateConvst();
                CalculateIntConvst();
            }
            CalculateBusy();
            CalculateData();

            output.Convst = convst;
            output.InternalConvst = intConvst;
            output.Busy = busy;
            output.Data1 = data1;
            output.Data2 = data2;
            output.Valid = true;
            // Clearing the input keeps no reference to the caller's configuration between calls.
            // The output lists remain owned by the returned object.
            input = null;

            return output;
        }

        private void Setup()
        {
            // Zero selects an auto window sized from busyTime instead of from the sampling period.
            numberOfFrames = input.TimingDiagramNumberOfFrames;

            // These timings come from the part constants even when the external clock is active.
            // Only the pulse width is replaced below.
            oversamplingTime = ConstantsAd7606C_16.oversamplingTime;
            convstPulseWidth = ConstantsAd7606C_16.convstDefaultWidth;
            conversionTime = ConstantsAd7606C_16.conversionTime;

            samplingPeriod = 1 / input.SamplingFrequency;
            edgeTime = 1e-9;

            if (input.Mode == SelectMode.Software.ToString() && input.ExternalClockMode)
            {
                externalClockPeriod = 1 / input.ExternalClockFrequency;
                // For example, a 10 MHz clock gives a 100 ns period and a 50 ns CONVST pulse.
                convstPulseWidth = externalClockPeriod / 2;
            }

            // Phase delay applies only in software mode. Oversampling padding is shown only in
            // software mode when neither phase delay nor the external clock is active.
            if (input.Mode == SelectMode.Software.ToString() && input.PhaseDelayCalibration)
                phaseDelayValue = input.PhaseDelayRegister;
            else
                phaseDelayValue = 0;

            if (input.Mode == SelectMode.Software.ToString() && !input.PhaseDelayCalibration && !input.ExternalClockMode)
                osPadding = input.OsPadding;
            else
                osPadding = 0;

            if (input.Mode == SelectMode.Software.ToString() && input.ExternalClockMode)
            {
                // With the external clock, zero frames is treated as one frame.
                if (numberOfFrames == 0)
                    numberOfFrames = 1;

                // The view starts one ninth of the total span before the first pulse. In auto mode
                // without the external clock, it starts busyTime/8 before.
                startTime = -(externalClockPeriod * (input.OversamplingRatio + phaseDelayValue) * numberOfFrames) * 1 / 9;
            }
            else
            {
                // For example, 2 frames at 1 MHz span 2 us, so the view starts about 0.222 us
                // before the first pulse.
                if (numberOfFrames != 0)
                    startTime = -(samplingPeriod * numberOfFrames) * 1 / 9;
                else
                    startTime = -(busyTime) / 8;
            }

            convstStartTimes = new List<double>();

            convstStartTimes.Add(0);

            if (input.Mode == SelectMode.Software.ToString() && input.ExternalClockMode)
            {
                // A second frame begins one full frame later: one sampling period, or (ratio +
                // phase delay) clock periods with the external clock.
                if (numberOfFrames == 2)
                    convstStartTimes.Add(convstStartTimes.First() + externalClockPeriod * (input.OversamplingRatio + phaseDelayValue));

                // With a 10 MHz clock, ratio 4, phase delay 1 and 2 frames, the span is 100 ns × 5
                // × 2 = 1 us, and startTime is about −0.111 us.
                endTime = Math.Abs(convstStartTimes.First() + externalClockPeriod * (input.OversamplingRatio + phaseDelayValue) * numberOfFrames);
            }
            else
            {
                if (numberOfFrames == 2)
                    convstStartTimes.Add(convstStartTimes.First() + samplingPeriod);

                // In auto mode the window ends busyTime plus the lead-in after zero, which is
                // busyTime × 9/8, so the BUSY pulse sits centered with equal margins.
                if (numberOfFrames != 0)
                    endTime = Math.Abs(convstStartTimes.First() + samplingPeriod * numberOfFrames);
                else
                    endTime = Math.Abs(convstStartTimes.First() + busyTime + Math.Abs(startTime));
            }

            convst = new List<Tuple<double, double>>();
            intConvst = new List<Tuple<double, double>>();
            busy = new List<Tuple<double, double>>();
            data1 = new List<Tuple<double, double>>();
            data2 = new List<Tuple<double, double>>();
        }

        private void CalculateConvst()
        {
            // CONVST rests at level 7 and rises to 8 for each pulse. The four points per frame
            // draw a rising edge, a flat top and a falling edge.
            convst.Add(new Tuple<double, double>(startTime, 7));
            // The midpoint before time zero adds a flat point so each trace begins with a level
            // segment.
            convst.Add(new Tuple<double, double>(startTime / 2, 7));

            foreach (double frameStartTime in convstStartTimes)
            {
                convst.Add(new Tuple<double, double>(frameStartTime, 7));
                convst.Add(new Tuple<double, double>(frameStartTime + edgeTime, 8));
                convst.Add(new Tuple<double, double>(frameStartTime + convstPulseWidth, 8));
                convst.Add(new Tuple<double, double>(frameStartTime + convstPulseWidth + edgeTime, 7));
            }

            convst.Add(new Tuple<double, double>(endTime, 7));
        }

        private void CalculateIntConvst()
        {
            intConvst.Add(new Tuple<double, double>(startTime, 5));
            intConvst.Add(new Tuple<double, double>(startTime / 2, 5));

            // Each oversampling slot lasts the base interval plus padding. For example, OsPadding
            // 3 adds 3 × 0.07812 us ≈ 0.234 us per slot.
            double osTime = oversamplingTime + osPadding * 0.07812e-6;

            foreach (double frameStartTime in convstStartTimes)
            {
                // Phase-delay slots take time but produce no internal conversion pulse, so the
                // first shown pulse is offset by phaseDelayValue oversampling intervals.
                for (int i = 0; i < phaseDelayValue + input.OversamplingRatio; i++)
                {
                    if (i >= phaseDelayValue)
                    {
                        intConvst.Add(new Tuple<double, double>(frameStartTime + i * osTime, 5));
                        intConvst.Add(new Tuple<double, double>(frameStartTime + i * osTime + edgeTime, 6));
                        // Each internal pulse stays high for the conversion time, so it overlaps
                        // the next pulse if the conversion time exceeds osTime.
                        intConvst.Add(new Tuple<double, double>(frameStartTime + i * osTime + conversionTime, 6));
                        intConvst.Add(new Tuple<double, double>(frameStartTime + i * osTime + conversionTime + edgeTime, 5));
                    }
                }
            }

            intConvst.Add(new Tuple<double, double>(endTime, 5));
        }

        private void CalculateBusy()
        {
            busy.Add(new Tuple<double, double>(startTime, 3));
            busy.Add(new Tuple<double, double>(startTime / 2, 3));

            foreach (double frameStartTime in convstStartTimes)
            {
                // BUSY goes high at each frame start and drops busyTime later. The trace draws
                // overlapping pulses as given, without merging them.
                busy.Add(new Tuple<double, double>(frameStartTime, 3));
                busy.Add(new Tuple<double, double>(frameStartTime + edgeTime, 4));
                busy.Add(new Tuple<double, double>(frameStartTime + busyTime, 4));
                busy.Add(new Tuple<double, double>(frameStartTime + busyTime + edgeTime, 3));
            }

            busy.Add(new Tuple<double, double>(endTime, 3));
        }

        private void CalculateData()
        {
            data1.Add(new Tuple<double, double>(startTime, 1));
            data2.Add(new Tuple<double, double>(startTime, 2));
            data1.Add(new Tuple<double, double>(startTime / 2, 1));
            data2.Add(new Tuple<double, double>(startTime / 2, 2));

            foreach (double frameStartTime in convstStartTimes)
            {
                // The two data lines swap levels at the end of each busy period, which draws the
                // crossover that marks a new data word.
                if (data1.Last().Item2 == 1)
                {
                    data1.Add(new Tuple<double, double>(frameStartTime + busyTime, 1));
                    data1.Add(new Tuple<double, double>(frameStartTime + busyTime + edgeTime, 2));
                    data2.Add(new Tuple<double, double>(frameStartTime + busyTime, 2));
                    data2.Add(new Tuple<double, double>(frameStartTime + busyTime + edgeTime, 1));
                }
                else
                {
                    data1.Add(new Tuple<double, double>(frameStartTime + busyTime, 2));
                    data1.Add(new Tuple<double, double>(frameStartTime + busyTime + edgeTime, 1));
                    data2.Add(new Tuple<double, double>(frameStartTime + busyTime, 1));
                    data2.Add(new Tuple<double, double>(frameStartTime + busyTime + edgeTime, 2));
                }
            }

            // The end points repeat the final levels, so each line holds flat to the window edge.
            data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
            data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
        }

        private void CalculateConvstSignalsExternalClock()
        {
            convst.Add(new Tuple<double, double>(startTime, 7));
            convst.Add(new Tuple<double, double>(startTime / 2, 7));

            intConvst.Add(new Tuple<double, double>(startTime, 5));
            intConvst.Add(new Tuple<double, double>(startTime / 2, 5));

            foreach (double frameStartTime in convstStartTimes)
            {
                // The loop runs one slot per clock period, ratio plus phase-delay slots per frame.
                // For example, ratio 4 with phase delay 2 gives 6 CONVST pulses but only 4
                // internal pulses.
                for (int i = 0; i < phaseDelayValue + input.OversamplingRatio; i++)
                {
                    // With the external clock, every clock period gives a CONVST pulse of
                    // half-period width, including the phase-delay slots. Internal pulses follow
                    // only the slots after the phase delay.
                    convst.Add(new Tuple<double, double>(frameStartTime + 2 * i * (externalClockPeriod / 2), 7));
                    convst.Add(new Tuple<double, double>(frameStartTime + 2 * i * (externalClockPeriod / 2) + edgeTime, 8));
                    convst.Add(new Tuple<double, double>(frameStartTime + 2 * i * (externalClockPeriod / 2) + externalClockPeriod / 2, 8));
                    convst.Add(new Tuple<double, double>(frameStartTime + 2 * i * (externalClockPeriod / 2) + externalClockPeriod / 2 + edgeTime, 7));

                    // Here internal pulses copy the CONVST timing of half a clock period, not the
                    // fixed conversion time used in CalculateIntConvst.
                    if (i >= phaseDelayValue)
                    {
                        intConvst.Add(new Tuple<double, double>(frameStartTime + 2 * i * (externalClockPeriod / 2), 5));
                        intConvst.Add(new Tuple<double, double>(frameStartTime + 2 * i * (externalClockPeriod / 2) + edgeTime, 6));
                        intConvst.Add(new Tuple<double, double>(frameStartTime + 2 * i * (externalClockPeriod / 2) + externalClockPeriod / 2, 6));
                        intConvst.Add(new Tuple<double, double>(frameStartTime + 2 * i * (externalClockPeriod / 2) + externalClockPeriod / 2 + edgeTime, 5));
                    }
                }
            }

            // Both traces are closed at their low levels at the common window end.
            convst.Add(new Tuple<double, double>(endTime, 7));
            intConvst.Add(new Tuple<double, double>(endTime, 5));
        }
    }
}
