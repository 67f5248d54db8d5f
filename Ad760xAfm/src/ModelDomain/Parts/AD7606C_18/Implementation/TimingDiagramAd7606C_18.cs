/*
 * Builds the point lists for a timing diagram: the CONVST, internal CONVST, BUSY and two data
 * lanes, each as (time, level) pairs that a chart joins with straight lines. Calculate runs Setup
 * first, which fixes the visible span (startTime to endTime), the list of conversion start times
 * and fresh empty lists. After that, either the external-clock path builds CONVST and internal
 * CONVST together, or two separate methods build them, and BUSY and the data lanes follow. Each
 * waveform starts with points at startTime and startTime/2 and ends with a point at endTime, so
 * all lanes cover the same span.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    /// <summary>
    /// Class responsible for calculating timing diagram.
    /// </summary>
    internal class TimingDiagramAd7606C_18 : ITimingDiagram
    {
        /// <summary>
        /// Output containing the Timing Diagram data.
        /// </summary>
        private TimingDiagramOutputs output;

        /// <summary>
        /// Holds given user inputs retrieved from view model.
        /// </summary>
        private ConfigInputs input;
        /// <summary>
        /// Supplied by the caller for each run; it sets the BUSY pulse width and the moment the
        /// data lanes swap, and it sets the whole span when there are zero frames.
        /// </summary>
        private double busyTime;
        private double oversamplingTime;
        private double convstPulseWidth;
        private double conversionTime;
        private double startTime;
        private double endTime;
        /// <summary>
        /// Holds one entry, or two when exactly 2 frames are requested; every per-frame loop below
        /// iterates over it.
        /// </summary>
        private List<double> convstStartTimes;
        private double samplingPeriod;
        /// <summary>
        /// Width of each drawn transition. Two points with slightly different times make a steep
        /// slope, so no two points share a time.
        /// </summary>
        private double edgeTime;
        private int numberOfFrames;
        private double externalClockPeriod;
        private int phaseDelayValue;
        /// <summary>
        /// Number of padding clock periods added to each oversample spacing; Setup sets it to 0
        /// outside its one enabling case.
        /// </summary>
        private int osPadding;

        /// <summary>
        /// Each list is rebuilt from scratch by Setup on every call and then handed to the output
        /// object.
        /// </summary>
        private List<Tuple<double, double>> convst;
        private List<Tuple<double, double>> intConvst;
        private List<Tuple<double, double>> busy;
        private List<Tuple<double, double>> data1;
        private List<Tuple<double, double>> data2;

        /// <summary>
        /// Calculation method.
        /// </summary>
        /// <param name = "_configInputs">The config inputs.</param>
        /// <param name = "_busyTime">The busy time.</param>
        /// <returns>
        /// Object containing calculation output and flag indicating successful calculation.
        /// </returns>
        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            this.input = _configInputs;
            this.busyTime = _busyTime;
            this.output = new TimingDiagramOutputs();
            // Setup must run first, because it creates the lists that the methods below append to
            // and sets the start and end times they use.
            this.Setup();

            // In external clock mode one clock cycle drives both CONVST and the internal
            // conversions, so a single method draws both lanes.
            if (this.input.Mode == "Software" && this.input.ExternalClockMode)
            {
                this.CalculateConvstSignalsExternalClock();
            }
            else
            {
                this.CalculateConvst();
                this.CalculateIntConvst();
            }

            // BUSY and the data lanes are drawn the same way in every mode, one pulse and one swap
            // per conversion start.
            this.CalculateBusy();
            this.CalculateData();

            // The output receives these exact list objects; the next call's Setup assigns new
            // lists, so earlier outputs are not changed afterwards.
            this.output.Convst = this.convst;
            this.output.InternalConvst = this.intConvst;
            this.output.Busy = this.busy;
            this.output.Data1 = this.data1;
            this.output.Data2 = this.data2;

            this.output.Valid = true;
            this.input = null;

            return this.output;
        }

        /// <summary>
        /// Setups all necessary variables.
        /// </summary>
        private void Setup()
        {
            this.numberOfFrames = this.input.TimingDiagramNumberOfFrames;
            // Used in internal mode as the high time of each internal CONVST pulse.
            this.oversamplingTime = ConstantsAd7606C_18.oversamplingTime;
            this.convstPulseWidth = ConstantsAd7606C_18.convstDefaultWidth;
            this.conversionTime = ConstantsAd7606C_18.conversionTime;
            // Used only outside external clock mode, where the frame length and second start come
            // from the sampling frequency.
            this.samplingPeriod = 1 / this.input.SamplingFrequency;
            this.edgeTime = 1e-09;

            if (this.input.Mode == "Software" && this.input.ExternalClockMode)
            {
                this.externalClockPeriod = 1 / this.input.ExternalClockFrequency;
                this.convstPulseWidth = this.externalClockPeriod / 2;
            }

            // Phase delay counts only in software mode; in any other mode no delay slots are
            // added.
            if (this.input.Mode == "Software" && this.input.PhaseDelayCalibration)
            {
                this.phaseDelayValue = this.input.PhaseDelayRegister;
            }
            else
            {
                this.phaseDelayValue = 0;
            }

            // Padding applies only in software mode without phase delay calibration or an external
            // clock; otherwise the oversample spacing is exactly oversamplingTime.
            if (this.input.Mode == "Software" && !this.input.PhaseDelayCalibration && !this.input.ExternalClockMode)
            {
                this.osPadding = this.input.OsPadding;
            }
            else
            {
                this.osPadding = 0;
            }

            if (this.input.Mode == "Software" && this.input.ExternalClockMode)
            {
                // Zero frames is raised to one here, so the external clock span always covers at
                // least one full frame of clock cycles.
                if (this.numberOfFrames == 0)
                {
                    this.numberOfFrames = 1;
                }

                // One ninth of the total frame length is shown before the first CONVST edge.
                this.startTime = -(this.externalClockPeriod * (this.input.OversamplingRatio + this.phaseDelayValue) * this.numberOfFrames) * 1.0 / 9.0;
            }
            else
            {
                if (this.numberOfFrames != 0)
                {
                    // For example, 200 kHz sampling gives a 5 µs period; 2 frames span 10 µs and
                    // startTime is about -1.11 µs.
                    this.startTime = -(this.samplingPeriod * this.numberOfFrames) * 1.0 / 9.0;
                }
                else
                {
                    // With zero frames, only one busy period is drawn, with a lead-in of an eighth
                    // of it.
                    this.startTime = -this.busyTime / 8;
                }
            }

            this.convstStartTimes = new List<double>();
            // The first conversion always starts at time zero; a second start is added only when
            // there are exactly 2 frames.
            this.convstStartTimes.Add(0);

            if (this.input.Mode == "Software" && this.input.ExternalClockMode)
            {
                if (this.numberOfFrames == 2)
                {
                    // The second start falls one full frame later, which is OversamplingRatio plus
                    // phaseDelayValue clock periods.
                    this.convstStartTimes.Add(this.convstStartTimes.First() + (this.externalClockPeriod * (this.input.OversamplingRatio + this.phaseDelayValue)));
                }

                // For example, a 1 µs clock, ratio 4 and no delay give a 4 µs frame, so one frame
                // ends at 4 µs and starts at about -0.44 µs.
                this.endTime = Math.Abs(this.convstStartTimes.First() + (this.externalClockPeriod * (this.input.OversamplingRatio + this.phaseDelayValue) * this.numberOfFrames));
            }
            else
            {
                if (this.numberOfFrames == 2)
                {
                    // The second conversion start is one sampling period after the first.
                    this.convstStartTimes.Add(this.convstStartTimes.First() + this.samplingPeriod);
                }

                if (this.numberOfFrames != 0)
                {
                    this.endTime = Math.Abs(this.convstStartTimes.First() + (this.samplingPeriod * this.numberOfFrames));
                }
                else
                {
                    // With zero frames the span is one busy period plus the same lead-in again;
                    // for example, busyTime 8 µs gives startTime -1 µs and endTime 9 µs.
                    this.endTime = Math.Abs(this.convstStartTimes.First() + this.busyTime + Math.Abs(this.startTime));
                }
            }

            this.convst = new List<Tuple<double, double>>();
            this.intConvst = new List<Tuple<double, double>>();
            this.busy = new List<Tuple<double, double>>();
            this.data1 = new List<Tuple<double, double>>();
            this.data2 = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// Calculates the CONVST signal.
        /// </summary>
        private void CalculateConvst()
        {
            // Levels are lane offsets: CONVST 7/8, internal CONVST 5/6, BUSY 3/4, data 1/2. Each
            // pulse is four points so its edges are drawn with edgeTime slopes.
            this.convst.Add(new Tuple<double, double>(this.startTime, 7));
            // The point at startTime/2 keeps the line flat at the idle level until the first
            // pulse.
            this.convst.Add(new Tuple<double, double>(this.startTime / 2, 7));

            foreach (double timePoint in this.convstStartTimes)
            {
                // Each pulse is low at its start, high one edge later, high until the pulse width,
                // and low one edge after that.
                this.convst.Add(new Tuple<double, double>(timePoint, 7));
                this.convst.Add(new Tuple<double, double>(timePoint + this.edgeTime, 8));
                this.convst.Add(new Tuple<double, double>(timePoint + this.convstPulseWidth, 8));
                this.convst.Add(new Tuple<double, double>(timePoint + this.convstPulseWidth + this.edgeTime, 7));
            }

            // Holds the idle level out to the right edge of the chart.
            this.convst.Add(new Tuple<double, double>(this.endTime, 7));
        }

        /// <summary>
        /// Calculates the internal CONVST signal.
        /// </summary>
        private void CalculateIntConvst()
        {
            this.intConvst.Add(new Tuple<double, double>(this.startTime, 5));
            this.intConvst.Add(new Tuple<double, double>(this.startTime / 2, 5));

            // Spacing between oversamples: the oversampling time plus padding clocks. With padding
            // 0 the pulses are exactly oversamplingTime apart.
            double ospPeriod = this.oversamplingTime + (this.osPadding * ConstantsAd7606C_18.oversamplingPaddingClockPeriod);

            foreach (double convstPoint in this.convstStartTimes)
            {
                // Phase delay slots are skipped but still shift every later pulse.
                for (int ospCount = 0; ospCount < this.phaseDelayValue + this.input.OversamplingRatio; ospCount++)
                {
                    // For example, ratio 4 and delay 1 give slots 0 to 4; slot 0 is skipped, and
                    // pulses start at 1, 2, 3 and 4 oversample periods.
                    if (ospCount >= this.phaseDelayValue)
                    {
                        this.intConvst.Add(new Tuple<double, double>(convstPoint + (ospCount * ospPeriod), 5));
                        this.intConvst.Add(new Tuple<double, double>(convstPoint + (ospCount * ospPeriod) + this.edgeTime, 6));
                        // Each internal pulse stays high for the conversion time, so pulses
                        // overlap if the conversion time exceeds the oversample spacing.
                        this.intConvst.Add(new Tuple<double, double>(convstPoint + (ospCount * ospPeriod) + this.conversionTime, 6));
                        this.intConvst.Add(new Tuple<double, double>(convstPoint + (ospCount * ospPeriod) + this.conversionTime + this.edgeTime, 5));
                    }
                }
            }

            this.intConvst.Add(new Tuple<double, double>(this.endTime, 5));
        }

        /// <summary>
        /// Calculates the busy signal.
        /// </summary>
        private void CalculateBusy()
        {
            this.busy.Add(new Tuple<double, double>(this.startTime, 3));
            this.busy.Add(new Tuple<double, double>(this.startTime / 2, 3));

            foreach (double timePoint in this.convstStartTimes)
            {
                this.busy.Add(new Tuple<double, double>(timePoint, 3));
                this.busy.Add(new Tuple<double, double>(timePoint + this.edgeTime, 4));
                // BUSY is drawn as one pulse per conversion start, high for busyTime, covering all
                // of that frame's oversamples.
                this.busy.Add(new Tuple<double, double>(timePoint + this.busyTime, 4));
                this.busy.Add(new Tuple<double, double>(timePoint + this.busyTime + this.edgeTime, 3));
            }

            this.busy.Add(new Tuple<double, double>(this.endTime, 3));
        }

        /// <summary>
        /// Calculates data signals A and B.
        /// </summary>
        private void CalculateData()
        {
            this.data1.Add(new Tuple<double, double>(this.startTime, 1));
            this.data2.Add(new Tuple<double, double>(this.startTime, 2));

            this.data1.Add(new Tuple<double, double>(this.startTime / 2, 1));
            this.data2.Add(new Tuple<double, double>(this.startTime / 2, 2));

            foreach (double timePoint in this.convstStartTimes)
            {
                // The data lanes swap at each busy end, so two frames cross twice and return to
                // their starting levels.
                if (this.data1.Last().Item2 == 1)
                {
                    // When data1 is at the lower level it moves up to 2 while data2 moves down to
                    // 1, drawing a crossing at the end of BUSY.
                    this.data1.Add(new Tuple<double, double>(timePoint + this.busyTime, 1));
                    this.data1.Add(new Tuple<double, double>(timePoint + this.busyTime + this.edgeTime, 2));
                    this.data2.Add(new Tuple<double, double>(timePoint + this.busyTime, 2));
                    this.data2.Add(new Tuple<double, double>(timePoint + this.busyTime + this.edgeTime, 1));
                }
                else
                {
                    this.data1.Add(new Tuple<double, double>(timePoint + this.busyTime, 2));
                    this.data1.Add(new Tuple<double, double>(timePoint + this.busyTime + this.edgeTime, 1));
                    this.data2.Add(new Tuple<double, double>(timePoint + this.busyTime, 1));
                    this.data2.Add(new Tuple<double, double>(timePoint + this.busyTime + this.edgeTime, 2));
                }
            }

            // The final level is carried to endTime so the trace does not end early.
            this.data1.Add(new Tuple<double, double>(this.endTime, this.data1.Last().Item2));
            this.data2.Add(new Tuple<double, double>(this.endTime, this.data2.Last().Item2));
        }

        /// <summary>
        /// Calculates external clock driven CONVST signals.
        /// </summary>
        private void CalculateConvstSignalsExternalClock()
        {
            this.convst.Add(new Tuple<double, double>(this.startTime, 7));
            this.convst.Add(new Tuple<double, double>(this.startTime / 2, 7));

            this.intConvst.Add(new Tuple<double, double>(this.startTime, 5));
            this.intConvst.Add(new Tuple<double, double>(this.startTime / 2, 5));

            foreach (double timePoint in this.convstStartTimes)
            {
                // Every slot, delay slots included, produces one CONVST pulse, so a frame has
                // OversamplingRatio plus phaseDelayValue clock cycles.
                for (int ospCount = 0; ospCount < this.phaseDelayValue + this.input.OversamplingRatio; ospCount++)
                {
                    // Each external clock cycle yields one CONVST pulse, high for half a period;
                    // 2*ospCount*period/2 is just ospCount periods.
                    this.convst.Add(new Tuple<double, double>(timePoint + (2 * ospCount * this.externalClockPeriod / 2), 7));
                    this.convst.Add(new Tuple<double, double>(timePoint + (2 * ospCount * this.externalClockPeriod / 2) + this.edgeTime, 8));
                    this.convst.Add(new Tuple<double, double>(timePoint + (2 * ospCount * this.externalClockPeriod / 2) + (this.externalClockPeriod / 2), 8));
                    this.convst.Add(new Tuple<double, double>(timePoint + (2 * ospCount * this.externalClockPeriod / 2) + (this.externalClockPeriod / 2) + this.edgeTime, 7));

                    // CONVST pulses appear for delay slots too, but internal conversions start
                    // only after the delay.
                    if (ospCount >= this.phaseDelayValue)
                    {
                        // The internal pulse repeats the CONVST pulse timing, high for half a
                        // clock period starting at the same cycle.
                        this.intConvst.Add(new Tuple<double, double>(timePoint + (2 * ospCount * this.externalClockPeriod / 2), 5));
                        this.intConvst.Add(new Tuple<double, double>(timePoint + (2 * ospCount * this.externalClockPeriod / 2) + this.edgeTime, 6));
                        this.intConvst.Add(new Tuple<double, double>(timePoint + (2 * ospCount * this.externalClockPeriod / 2) + +(this.externalClockPeriod / 2), 6));
                        this.intConvst.Add(new Tuple<double, double>(timePoint + (2 * ospCount * this.externalClockPeriod / 2) + +(this.externalClockPeriod / 2) + this.edgeTime, 5));
                    }
                }
            }

            // Both lanes are closed at endTime at their idle levels.
            this.convst.Add(new Tuple<double, double>(this.endTime, 7));
            this.intConvst.Add(new Tuple<double, double>(this.endTime, 5));
        }
    }
}
