/*
 * Builds the waveforms for a timing diagram of the converter's conversion-start, internal
 * conversion, busy and data lines. Each trace is a list of (time, level) points joined by 1 ns
 * edges. Each trace toggles between its own pair of levels (data 1/2, busy 3/4, internal 5/6,
 * convst 7/8), so the traces stack without overlapping. Calculate stores its arguments and Setup
 * derives the timing constants, the time window and the frame start times. The convst and internal
 * traces then come from the external-clock routine or from two separate routines. Busy and data
 * follow, and all five lists are copied into the output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    // ReSharper disable once InconsistentNaming
    internal class TimingDiagramAd7606B : ITimingDiagram
    {
        #region fields

        private TimingDiagramOutputs output;
        private ConfigInputs input;
        private double busyTime;
        private double oversamplingTime;
        private double convstPulseWidth;
        private double conversionTime;
        /// <summary>
        /// Edges of the plotted window: startTime is a negative lead-in and endTime closes every
        /// trace.
        /// </summary>
        private double startTime, endTime;
        /// <summary>
        /// Start times of the frames that are drawn, beginning at 0 and holding at most two
        /// entries.
        /// </summary>
        List<double> convstStartTimes;
        private double samplingPeriod;
        private double edgeTime;
        private int numberOfFrames;
        private double externalClockPeriod;
        private int phaseDelayValue;
        private int osPadding;

        private List<Tuple<double, double>> convst, intConvst;
        private List<Tuple<double, double>> busy;
        private List<Tuple<double, double>> data1;
        private List<Tuple<double, double>> data2; 

        #endregion

        #region public code

        /// <summary>
        /// The order matters: Setup must fill the window and start times before any trace routine
        /// runs. The input is set back to null at the end.
        /// </summary>
        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            input = _configInputs;
            busyTime = _busyTime;

            output = new TimingDiagramOutputs();
            Setup();

            if (input.Mode == "Software" && input.ExternalClockMode)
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
            input = null;

            return output;
        }

        #endregion

        #region private code

        /// <summary>
        /// all required parameters are set    
        /// </summary>
        private void Setup()
        {
            numberOfFrames = input.TimingDiagramNumberOfFrames;

            oversamplingTime = ConstantsAd7606B.oversamplingTime;
            convstPulseWidth = ConstantsAd7606B.convstDefaultWidth;
            conversionTime = ConstantsAd7606B.conversionTime;
            samplingPeriod = 1.0 / input.SamplingFrequency;
            // Every edge is drawn with a 1 ns ramp so the traces show a visible slope.
            edgeTime = 1e-9;

            if (input.Mode == "Software" && input.ExternalClockMode)
            {
                externalClockPeriod = 1.0 / input.ExternalClockFrequency;
                // With an external clock, each conversion-start pulse lasts half a clock period.
                convstPulseWidth = externalClockPeriod / 2.0;
            }

            // Phase delay applies only in Software mode with calibration on; otherwise no slots
            // are skipped.
            if (input.Mode == "Software")
            {
                if (input.PhaseDelayCalibration)
                    phaseDelayValue = input.PhaseDelayRegister;
                else
                    phaseDelayValue = 0;
            }
            else
                phaseDelayValue = 0;

            // OS padding is drawn only in Software mode with neither phase-delay calibration nor
            // an external clock.
            if (input.Mode == "Software" && !input.PhaseDelayCalibration && !input.ExternalClockMode)
                osPadding = input.OsPadding;
            else
                osPadding = 0;

            // With an external clock, a frame lasts (OSR + phase delay) clock periods, and zero
            // frames becomes one. The lead-in is 1/9 of the frames' length; for example, a 1 MHz
            // clock at OSR 4 with one frame gives 4 µs, so the window starts at −0.444 µs.
            if (input.Mode == "Software" && input.ExternalClockMode)
            {
                if (numberOfFrames == 0)
                    numberOfFrames = 1;

                startTime = -((externalClockPeriod * (input.OversamplingRatio + phaseDelayValue) * numberOfFrames) * 1.0 / 9.0);
            }
            else
            {
                // Without a frame count, the lead-in is an eighth of the busy time.
                if (numberOfFrames != 0)
                    startTime = -((samplingPeriod * numberOfFrames) * 1.0/9.0);
                else
                    startTime = -(busyTime / 8.0);
            }

            // Only a second frame is added. Frame counts above 2 lengthen the window without
            // drawing more pulses.
            convstStartTimes = new List<double> { 0 };

            if (input.Mode == "Software" && input.ExternalClockMode)
            {
                if (numberOfFrames == 2)
                    convstStartTimes.Add(convstStartTimes.First() + externalClockPeriod * (input.OversamplingRatio + phaseDelayValue));

                endTime = System.Math.Abs(convstStartTimes.First() + externalClockPeriod * (input.OversamplingRatio + phaseDelayValue) * numberOfFrames);
            }
            else
            {
                if (numberOfFrames == 2)
                    convstStartTimes.Add(convstStartTimes.First() + samplingPeriod);

                // For example, a 5 µs period with 2 frames ends at 10 µs. With zero frames the
                // window ends at busyTime + |startTime|, which is 1.125 × busyTime.
                if (numberOfFrames != 0)
                    endTime = System.Math.Abs(convstStartTimes.First() + samplingPeriod * numberOfFrames);
                else
                    endTime = System.Math.Abs(convstStartTimes.First() + busyTime + System.Math.Abs(startTime));
            }

            convst = new List<Tuple<double, double>>();
            intConvst = new List<Tuple<double, double>>();
            busy = new List<Tuple<double, double>>();
            data1 = new List<Tuple<double, double>>();
            data2 = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// The line idles at level 7 from the window start, with an extra point at the midpoint of
        /// the lead-in. It pulses to 8 for convstPulseWidth at each frame start.
        /// </summary>
        private void CalculateConvst()
        {
            convst.Add(new Tuple<double, double>(startTime, 7));
            convst.Add(new Tuple<double, double>(startTime / 2, 7));

            foreach (double element in convstStartTimes)
            {
                convst.Add(new Tuple<double, double>(element, 7));
                convst.Add(new Tuple<double, double>(element + edgeTime, 8));
                convst.Add(new Tuple<double, double>(element + convstPulseWidth, 8));
                convst.Add(new Tuple<double, double>(element + convstPulseWidth + edgeTime, 7));
            }

            convst.Add(new Tuple<double, double>(endTime, 7));
        }

        private void CalculateIntConvst()
        {
            intConvst.Add(new Tuple<double, double>(startTime, 5));
            intConvst.Add(new Tuple<double, double>(startTime / 2, 5));
            // Internal conversions repeat every osPeriod within a frame. The first phaseDelayValue
            // slots are skipped, but their time is kept; for example, OSR 4 with a delay of 2
            // draws slots 2 to 5, starting at 2·osPeriod. Each pulse lasts conversionTime.
            double osPeriod = oversamplingTime + osPadding * ConstantsAd7606B.oversamplingPaddingClockPeriod;

            foreach (double element in convstStartTimes)
            {
                for (int i = 0; i < phaseDelayValue + input.OversamplingRatio; i++)
                {
                    if (i < phaseDelayValue)
                        continue;
                    intConvst.Add(new Tuple<double, double>(element + i * osPeriod, 5));
                    intConvst.Add(new Tuple<double, double>(element + i * osPeriod + edgeTime, 6));
                    intConvst.Add(new Tuple<double, double>(element + i * osPeriod + conversionTime, 6));
                    intConvst.Add(new Tuple<double, double>(element + i * osPeriod + conversionTime + edgeTime, 5));
                }
            }

            intConvst.Add(new Tuple<double, double>(endTime, 5));
        }

        /// <summary>
        /// Busy goes high at each frame start and stays high for busyTime.
        /// </summary>
        private void CalculateBusy()
        {
            busy.Add(new Tuple<double, double>(startTime, 3));
            busy.Add(new Tuple<double, double>(startTime / 2, 3));

            foreach (double element in convstStartTimes)
            {
                busy.Add(new Tuple<double, double>(element, 3));
                busy.Add(new Tuple<double, double>(element + edgeTime, 4));
                busy.Add(new Tuple<double, double>(element + busyTime, 4));
                busy.Add(new Tuple<double, double>(element + busyTime + edgeTime, 3));
            }

            busy.Add(new Tuple<double, double>(endTime, 3));
        }

        /// <summary>
        /// The two data traces swap levels at the end of each busy period, so they cross there.
        /// Checking data1's last level makes successive frames alternate. The final points hold
        /// each trace's level out to endTime.
        /// </summary>
        private void CalculateData()
        {
            data1.Add(new Tuple<double, double>(startTime, 1));
            data2.Add(new Tuple<double, double>(startTime, 2));
            data1.Add(new Tuple<double, double>(startTime / 2, 1));
            data2.Add(new Tuple<double, double>(startTime / 2, 2));

            foreach (double element in convstStartTimes)
            {
                if (data1.Last().Item2 == 1)
                {
                    data1.Add(new Tuple<double, double>(element + busyTime, 1));
                    data1.Add(new Tuple<double, double>(element + busyTime + edgeTime, 2));
                    data2.Add(new Tuple<double, double>(element + busyTime, 2));
                    data2.Add(new Tuple<double, double>(element + busyTime + edgeTime, 1));
                }
                else
                {
                    data1.Add(new Tuple<double, double>(element + busyTime, 2));
                    data1.Add(new Tuple<double, double>(element + busyTime + edgeTime, 1));
                    data2.Add(new Tuple<double, double>(element + busyTime, 1));
                    data2.Add(new Tuple<double, double>(element + busyTime + edgeTime, 2));
                }
            }

            data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
            data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
        }

        ///<summary>
        /// basic convst and intconvst signals with custom clk
        ///</summary>
        private void CalculateConvstSignalsExternalClock()
        {
            convst.Add(new Tuple<double, double>(startTime, 7));
            convst.Add(new Tuple<double, double>(startTime / 2, 7));
            intConvst.Add(new Tuple<double, double>(startTime, 5));
            intConvst.Add(new Tuple<double, double>(startTime / 2, 5));

            foreach (double element in convstStartTimes)
            {
                //frame
                for (int i = 0; i < phaseDelayValue + input.OversamplingRatio; i++)
                {
                    convst.Add(new Tuple<double, double>(element + 2 * i *
                        externalClockPeriod / 2,
                        7));
                    convst.Add(new Tuple<double, double>(element + 2 * i *
                        externalClockPeriod / 2 + edgeTime,
                        8));
                    convst.Add(new Tuple<double, double>(element + 2 * i *
                        externalClockPeriod / 2 + externalClockPeriod / 2,
                        8));
                    convst.Add(new Tuple<double, double>(element + 2 * i *
                        externalClockPeriod / 2 + externalClockPeriod / 2 + edgeTime,
                        7));
                    //intconvst
                    if (i < phaseDelayValue)
                        continue;
                    intConvst.Add(new Tuple<double, double>(element + 2 * i *
                        externalClockPeriod / 2,
                        5));
                    intConvst.Add(new Tuple<double, double>(element + 2 * i *
                        externalClockPeriod / 2 + edgeTime,
                        6));
                    intConvst.Add(new Tuple<double, double>(element + 2 * i *
                        externalClockPeriod / 2 + externalClockPeriod / 2,
                        6));
                    intConvst.Add(new Tuple<double, double>(element + 2 * i *
                        externalClockPeriod / 2 + externalClockPeriod / 2 + edgeTime,
                        5));
                }
            }

            convst.Add(new Tuple<double, double>(endTime, 7));
            intConvst.Add(new Tuple<double, double>(endTime, 5));
        }
        #endregion
    }
}
