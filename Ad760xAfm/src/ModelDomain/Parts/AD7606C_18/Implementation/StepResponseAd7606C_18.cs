/*
 * Simulates how the analog front end responds to a voltage step and what the ADC then reads.
 * Calculate runs Setup, CalculateStepResponse, CalculateDigitalDomain and CalculateSettlingTime in
 * that order over a fixed 4096-point time axis. These steps share state through instance fields,
 * so each one relies on fields the previous one filled. The analog curve is the RC filter's
 * closed-form step response passed through a discrete first-order PGA recursion, then rescaled to
 * the input range once it has settled. Digital points come from nearest-point lookups on that
 * curve at frame and oversampling instants. When a frame count is given, an auto-sized pass runs
 * first to get the settling time, and a second pass then rebuilds the curves for the requested
 * frames.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ad760x.Afm.CommonTypes;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    /// <summary>
    /// Class responsible for calculating step response.
    /// </summary>
    internal class StepResponseAd7606C_18 : IStepResponse
    {
        /// <summary>
        /// Indicates that the time axis is sized automatically.
        /// </summary>
        private bool autoMode = false;
        /// <summary>
        /// Index of the first time-axis point at or after the step (time ≥ 0). Setup resets it to
        /// -1 and CalculateStepResponse sets it; CalculateDigitalDomain reads it to anchor its
        /// sampling grid.
        /// </summary>
        private int stepIndex = -1;

        /// <summary>
        /// Holds given user inputs retrieved from view model.
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Holds all necessary output values.
        /// </summary>
        private StepResponseOutputs output;

        /// <summary>
        /// Represents AFE Transfer Function and allows to use interface methods.
        /// </summary>
        private ITransferFunction transferFunction;

        private int numberOfFrames;
        private double timeAxisSize;
        private double timeStep;
        private double conversionTime;
        /// <summary>
        /// RC filter output for the current pass, one entry per time-axis point.
        /// CalculatePgaResponse reads the entry at the same index.
        /// </summary>
        private double[] rcFilterResponse;
        private double currentTime;
        private double timeConstant;
        private double chartTimeConstant;
        /// <summary>
        /// Poles of the second-order step response. s1 is the step's own pole at zero; s2 and s3
        /// are the roots of the filter polynomial.
        /// </summary>
        private double s1;
        private double s2;
        private double s3;
        /// <summary>
        /// Denominators of the partial-fraction terms, one per pole. Each is 3·a1·s² + 2·a2·s + 1,
        /// the derivative of s·(a1·s² + a2·s + 1), evaluated at that pole.
        /// </summary>
        private double ratio1denom;
        private double ratio2denom;
        private double ratio3denom;
        /// <summary>
        /// Pole and gain of the PGA recursion. They are always set equal, which gives close to
        /// unity DC gain when a0 times the time step is small.
        /// </summary>
        private double a0;
        private double K;
        private double pgaAlpha;
        /// <summary>
        /// Running state of the PGA recursion, carried from one point to the next. SetPgaParameters
        /// zeroes it so each pass starts from rest.
        /// </summary>
        private double previousPgaResult;
        private double samplingFrequency;
        private double samplingPeriod;
        private double oversamplingPaddingTime;
        private double oversamplingTime;
        private double offsetValue;
        private int phaseDelayValue;

        /// <summary>
        /// Calculation method.
        /// </summary>
        /// <param name = "_configInputs">The config inputs.</param>
        /// <param name = "_transferFunction">The transfer function.</param>
        /// <param name = "_conversionTime">The conversion time.</param>
        /// <param name = "_offsetValue">The offset value.</param>
        /// <returns>Object containing calculation output and flag indicating successful calculation.</returns>
        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime, double _offsetValue)
        {
            this.input = _configInputs;
            this.transferFunction = _transferFunction;
            this.conversionTime = _conversionTime;
            this.offsetValue = _offsetValue;
            this.output = new StepResponseOutputs();
            // Allocated once per call and reused by both passes; its 4096 entries match the fixed
            // number of time-axis points.
            this.rcFilterResponse = new double[4096];

            // With a frame count, the first pass calls Setup(0) (auto mode) only to obtain a
            // settling time on an axis sized to the filter. The second pass then rebuilds every
            // curve for the requested frames: Setup's fresh lists replace the first-pass curves,
            // while SettlingTime keeps its value.
            if (this.input.StepResponseNumberOfFrames != 0)
            {
                this.Setup(0);
                this.CalculateStepResponse();
                this.CalculateDigitalDomain();
                this.CalculateSettlingTime();

                this.Setup(this.input.StepResponseNumberOfFrames);
                this.CalculateStepResponse();
                this.CalculateDigitalDomain();
            }
            else
            {
                // Zero frames means a single auto-sized pass, in which Setup derives the frame
                // count from the chart time constant.
                this.Setup(this.input.StepResponseNumberOfFrames);
                this.CalculateStepResponse();
                this.CalculateDigitalDomain();
                this.CalculateSettlingTime();
            }

            this.output.Valid = true;
            // The input reference is dropped after the run; the other fields keep their last
            // values until the next call.
            this.input = null;

            return this.output;
        }

        /// <summary>
        /// Calculates the step response.
        /// </summary>
        private void CalculateStepResponse()
        {
            double currentValue = 0;

            // Points are computed strictly in order, because each PGA value depends on the
            // previous point's result.
            for (int i = 0; i < 4096; i++)
            {
                this.currentTime = this.GetCurrentTime(i);

                //// Calculate input step response.
                if (this.currentTime >= 0)
                {
                    // The ideal step jumps from 0 to the full input range at time zero.
                    this.output.InputStep.Add(new Tuple<double, double>(this.currentTime, this.input.InputRange));

                    // Only the first non-negative point is recorded.
                    if (this.stepIndex == -1)
                    {
                        this.stepIndex = i;
                    }
                }
                else
                {
                    this.output.InputStep.Add(new Tuple<double, double>(this.currentTime, 0));
                }

                ////Calculate analog input (ADC) step response.
                this.rcFilterResponse[i] = this.CalculateRcFilterResponse(i);
                // The RC entry must be stored just before this call, which reads it back from the
                // array.
                currentValue = this.CalculatePgaResponse(i);
                this.output.AnalogOutput.Add(new Tuple<double, double>(this.currentTime, currentValue));
            }

            // Normalization needs the finished curve, because it compares the curve's last points.
            this.NormalizePgaResponse();
        }

        /// <summary>
        /// Calculates the digital domain (sampled analog input signal).
        /// </summary>
        private void CalculateDigitalDomain()
        {
            double digitalSummary, sampleTime;
            // The frame grid starts half a sampling period before the step point. For example, at
            // 200 kHz it starts 2.5 µs before the step.
            double gridStartTime = this.output.InputStep[this.stepIndex].Item1 - 1 / (2 * this.samplingFrequency);

            int frameStep;
            if (this.numberOfFrames > 200)
            {
                // Thins drawn frames to about 200. For example, 1000 frames give a step of 5, so
                // 200 frames are drawn, each 5 sampling periods apart.
                frameStep = this.numberOfFrames / 200;
            }
            else
            {
                frameStep = 1;
            }

            int ospStep;
            if (this.numberOfFrames * this.input.OversamplingRatio > 500)
            {
                // Thins oversamples to about 500 in total. For example, 100 frames at ratio 16
                // make 1600, and integer division by 500 gives a step of 3, so every third
                // oversample is taken.
                ospStep = this.numberOfFrames * this.input.OversamplingRatio / 500;
            }
            else
            {
                ospStep = 1;
            }

            int osNumber = 0;

            for (int i = 0; i < this.numberOfFrames / frameStep; i++)
            {
                digitalSummary = 0;

                // Oversamples are simulated only for fewer than 200 frames. In that case frameStep
                // is 1, so i counts frames one by one and agrees with the frame time below.
                if (this.numberOfFrames < 200)
                {
                    osNumber = 0;
                    // The loop runs past the ratio by the phase-delay count, so a full
                    // OversamplingRatio set can remain after the delayed conversions are skipped.
                    for (int j = 0; j < (this.input.OversamplingRatio + this.phaseDelayValue) / ospStep; j++)
                    {
                        // Oversample j lies ospStep·j conversion slots after the frame start; each
                        // slot is one oversampling time plus the padding.
                        sampleTime = gridStartTime + i * this.samplingPeriod + ospStep * j * (this.oversamplingTime + this.oversamplingPaddingTime);

                        // Samples outside the computed curve's time span are dropped, since a
                        // nearest-point lookup there would return an edge value.
                        if (sampleTime >= this.output.AnalogOutput.First().Item1 && sampleTime < this.output.AnalogOutput.Last().Item1)
                        {
                            // Conversions with an index below phaseDelayValue are skipped. For
                            // example, with a delay of 2 and ospStep 1, j = 0 and j = 1 are left
                            // out.
                            if (ospStep * j > this.phaseDelayValue - 1)
                            {
                                double sampleValue = this.GetApproxValueAtTime(this.output.AnalogOutput, sampleTime);
                                this.output.SamplingPoints.Add(new Tuple<double, double>(sampleTime, sampleValue));
                                digitalSummary += sampleValue;
                                osNumber++;
                            }
                        }
                    }
                }

                // A frame's digital output appears one conversion time after the frame start, and
                // is added only if that time falls inside the curve.
                sampleTime = gridStartTime + frameStep * i * this.samplingPeriod + this.conversionTime;

                if (sampleTime >= this.output.AnalogOutput.First().Item1 && sampleTime < this.output.AnalogOutput.Last().Item1)
                {
                    double sampleDigitalValue;
                    if (this.numberOfFrames < 200 && osNumber > 0)
                    {
                        // Averages only the oversamples that were kept; osNumber counts them.
                        sampleDigitalValue = (this.offsetValue + (digitalSummary / osNumber));
                    }
                    else
                    {
                        // With 200 or more frames, or with no kept oversample, the curve is read
                        // directly at the output time.
                        sampleDigitalValue = (this.offsetValue + this.GetApproxValueAtTime(this.output.AnalogOutput, sampleTime));
                    }

                    this.output.DigitalOutputPoints.Add(new Tuple<double, double>(sampleTime, sampleDigitalValue));
                }
            }
        }

        /// <summary>
        /// Setups all necessary variables used in calculations.
        /// </summary>
        /// <param name = "_numberOfFrames">The number of frames.</param>
        private void Setup(int _numberOfFrames)
        {
            // In software mode with an external clock, each conversion takes one clock period, and
            // the frame rate is the clock divided by the oversampling ratio. For example, 1 MHz at
            // ratio 4 gives 250 kHz.
            if (this.input.Mode == "Software" && this.input.ExternalClockMode)
            {
                this.oversamplingTime = 1 / this.input.ExternalClockFrequency;
                this.samplingFrequency = this.input.ExternalClockFrequency / this.input.OversamplingRatio;
            }
            else
            {
                this.oversamplingTime = ConstantsAd7606C_18.oversamplingTime;
                this.samplingFrequency = this.input.SamplingFrequency;
            }

            this.stepIndex = -1;
            this.numberOfFrames = _numberOfFrames;
            // Zero frames selects auto mode, in which the time axis is sized from the filter
            // rather than from the frame count.
            if (this.numberOfFrames == 0)
            {
                this.autoMode = true;
            }
            else
            {
                this.autoMode = false;
            }

            if (this.input.PhaseDelayCalibration)
            {
                this.phaseDelayValue = this.input.PhaseDelayRegister;
            }
            else
            {
                this.phaseDelayValue = 0;
            }

            // Order matters here. SetPgaParameters sets a0, which SetRcFilterParameters uses as
            // the lower bound of chartTimeConstant, and chartTimeConstant must be known before the
            // auto-mode axis size below.
            this.SetPgaParameters();
            this.SetRcFilterParameters();

            if (!this.autoMode)
            {
                // With explicit frames, the axis covers N + 0.5 sampling periods. For example, 10
                // frames at 200 kHz span 52.5 µs.
                this.timeAxisSize = (this.numberOfFrames + 0.5) / this.samplingFrequency;
            }
            else
            {
                // In auto mode, the axis spans eleven chart time constants, the first of them
                // before the step. The frame count follows from that span plus 2; for example, 110
                // µs at 200 kHz gives 24 frames.
                this.timeAxisSize = 11 * this.chartTimeConstant;
                this.numberOfFrames = (int)(this.timeAxisSize * this.samplingFrequency + 2);
            }

            // 4096 points give 4095 intervals, so the last point lands exactly at the end of the
            // axis.
            this.timeStep = this.timeAxisSize / 4095;
            this.samplingPeriod = 1 / this.samplingFrequency;
            this.oversamplingPaddingTime = this.input.OsPadding * ConstantsAd7606C_18.oversamplingPaddingClockPeriod;
            // New lists on every call, so a second pass starts from empty curves.
            this.output.InputStep = new List<Tuple<double, double>>();
            this.output.AnalogOutput = new List<Tuple<double, double>>();
            this.output.SamplingPoints = new List<Tuple<double, double>>();
            this.output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// Sets the rc filter parameters.
        /// </summary>
        private void SetRcFilterParameters()
        {
            if (this.input.FilterOrder == 1)
            {
                // First order: the time constant is 2·C1·R1, and the chart window is 1.5 times
                // that.
                this.timeConstant = 2 * this.input.CapacitorC1 * this.input.ResistorR1;
                this.chartTimeConstant = 1.5 * this.timeConstant;
            }
            else if (this.input.FilterOrder == 2)
            {
                // Second order: a1, a2 and a3 are the coefficients of the filter's denominator
                // polynomial a1·s² + a2·s + a3.
                double a1 = 4 * this.input.CapacitorC1 * this.input.ResistorR1 * this.input.CapacitorC2 * this.input.ResistorR2;
                double a2 = (2 * this.input.CapacitorC2 * this.input.ResistorR2) + (2 * this.input.CapacitorC1 * this.input.ResistorR2) + (2 * this.input.CapacitorC2 * this.input.ResistorR1);
                double a3 = 1;

                this.s1 = 0;
                // Poles from the quadratic formula; the sum of exponentials used later assumes two
                // distinct poles.
                this.s2 = (-a2 + Math.Sqrt(Math.Pow(a2, 2) - (4 * a1 * a3))) / (2 * a1);
                this.s3 = (-a2 - Math.Sqrt(Math.Pow(a2, 2) - (4 * a1 * a3))) / (2 * a1);
                this.ratio1denom = (Math.Pow(this.s1, 2) * 3 * a1) + (2 * a2 * this.s1) + 1;
                this.ratio2denom = (Math.Pow(this.s2, 2) * 3 * a1) + (2 * a2 * this.s2) + 1;
                this.ratio3denom = (Math.Pow(this.s3, 2) * 3 * a1) + (2 * a2 * this.s3) + 1;

                // a2 is the sum of the doubled RC products and serves as the overall time scale of
                // the chart.
                this.chartTimeConstant = 1.5 * a2;
            }
            else
            {
                this.chartTimeConstant = 1.5 / this.a0; // Simplification just for charting to have at least some response.
            }

            // The window is never shorter than 1.5 / a0, so the PGA's own rise stays visible; at
            // a0 = 158336 that is about 9.47 µs.
            if (this.chartTimeConstant < 1.5 / this.a0)
            {
                this.chartTimeConstant = 1.5 / this.a0;
            }
        }

        /// <summary>
        /// Sets the pga parameters.
        /// </summary>
        private void SetPgaParameters()
        {
            // Low bandwidth mode uses the smallest pole; otherwise the pole depends on the input
            // range and the range type.
            if (this.input.BandwidthModeLow)
            {
                this.a0 = 158336;
                this.K = 158336;
            }
            else
            {
                // The && operators bind tighter than ||, so this is true for the 2.5 range as SEB
                // or the 5 range as SEU.
                if (this.input.InputRange == 2.5 && this.input.InputRangeType == RangeType.SEB || this.input.InputRange == 5 && this.input.InputRangeType == RangeType.SEU)
                {
                    this.a0 = 847800;
                    this.K = 847800;
                }
                else
                {
                    this.a0 = 967119.9999999999;
                    this.K = 967119.9999999999;
                }
            }

            this.pgaAlpha = this.timeStep / ((1 / this.a0) + this.timeStep);
            this.previousPgaResult = 0;
        }

        /// <summary>
        /// Calculates the rc filter response.
        /// </summary>
        /// <param name = "_timeInPoints">The point of time on the time axis.</param>
        /// <returns>Rc filter response.</returns>
        private double CalculateRcFilterResponse(int _timeInPoints)
        {
            double rcFilterResponse;
            double timeAtPoint = this.GetCurrentTime(_timeInPoints);
            // The filter settles at half the differential AC amplitude; NormalizePgaResponse later
            // rescales the curve to the input range.
            double inputSineAmplitude = this.input.InputDifferentialAcAmplitude / 2;

            // Before the step, the filter is at rest.
            if (timeAtPoint < 0)
            {
                return 0;
            }

            switch (this.input.FilterOrder)
            {
                case 0:
                    // Order 0 has no filter, so the output follows the step at once.
                    rcFilterResponse = inputSineAmplitude;
                    break;
                case 1:
                    rcFilterResponse = inputSineAmplitude * (1 - Math.Exp(-1 * timeAtPoint / this.timeConstant));
                    break;
                case 2:
                    // The step response is a sum of residues e^(s·t)/P'(s) over the three poles.
                    // The s1 = 0 term gives the final value, and the other two terms decay.
                    double ratio1 = Math.Exp(timeAtPoint * this.s1) / this.ratio1denom;
                    double ratio2 = Math.Exp(timeAtPoint * this.s2) / this.ratio2denom;
                    double ratio3 = Math.Exp(timeAtPoint * this.s3) / this.ratio3denom;

                    rcFilterResponse = inputSineAmplitude * (ratio1 + ratio2 + ratio3);
                    break;
                default:
                    // Any other filter order throws here, on the first point at or after the step,
                    // because SetRcFilterParameters does not reject it.
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }

            return rcFilterResponse;
        }

        /// <summary>
        /// Calculates pga response.
        /// </summary>
        /// <param name = "_timeInPoints">The point of time on the time axis.</param>
        /// <returns>Pga response.</returns>
        private double CalculatePgaResponse(int _timeInPoints)
        {
            // Discrete first-order low-pass: the new state is the scaled input plus the previous
            // state decayed by e^(−a0·timeStep). Multiplying by timeStep turns the running sum
            // into an integral.
            double currentSample = (this.K * this.rcFilterResponse[_timeInPoints]) + (Math.Exp(-this.timeStep * this.a0) * this.previousPgaResult);
            this.previousPgaResult = currentSample;

            return currentSample * this.timeStep;
        }

        /// <summary>
        /// Normalizes the pga response - adjust step rise to 1.
        /// </summary>
        private void NormalizePgaResponse()
        {
            // Point 4055 and the last point lie 40 steps apart; comparing them decides whether the
            // curve has flattened.
            double max = this.output.AnalogOutput[4055].Item2;
            double settled = this.output.AnalogOutput.Last().Item2;

            // The tolerance is ±0.1% of |max|: for a max of 1.000, a last value between 0.999 and
            // 1.001 is accepted. Otherwise the curve is left unscaled.
            if (settled <= max + (Math.Abs(max) * 0.001) && settled >= max - (Math.Abs(max) * 0.001))
            {
                // Scales the curve so its last point equals the step's final level. For example, a
                // settled value of 1.25 with an input range of 5 gives a ratio of 4.
                double normalizeRatio = this.output.InputStep.Last().Item2 / settled;

                for (int i = 0; i < 4096; i++)
                {
                    this.output.AnalogOutput[i] = new Tuple<double, double>(this.output.AnalogOutput[i].Item1, normalizeRatio * this.output.AnalogOutput[i].Item2);
                }
            }
        }

        /// <summary>
        /// Gets the value of current point on time axis.
        /// </summary>
        /// <param name = "_timeInPoints">The point of time on the time axis.</param>
        /// <returns>Current time.</returns>
        private double GetCurrentTime(int _timeInPoints)
        {
            if (!this.autoMode)
            {
                // With explicit frames, time zero lies 8192/(3·N) points into the axis, using
                // integer division. For example, 10 frames put the step at point 273, and from
                // 2731 frames on the offset is 0.
                return (_timeInPoints - (8192 / (3 * this.numberOfFrames))) * this.timeStep;
            }

            // In auto mode, the axis starts one chart time constant before the step, which is
            // 4095/11 ≈ 372.3 points, so the first non-negative point is 373.
            return (_timeInPoints * this.timeStep) - this.chartTimeConstant;
        }

        /// <summary>
        /// Calculates the settling time.
        /// </summary>
        public void CalculateSettlingTime()
        {
            double settlingTimeMargin = 0.01;

            // The margin is a percentage, so the band is ±0.01% of the range; a 10 V range gives
            // 9.999 to 10.001. The band is centred on InputRange, so only a curve at that level
            // can settle.
            double topThreshold = this.input.InputRange + ((settlingTimeMargin / 100) * Math.Abs(this.input.InputRange));
            double bottomThreshold = this.input.InputRange - ((settlingTimeMargin / 100) * Math.Abs(this.input.InputRange));

            double currentValue;
            double currentTime;

            // Scans backward from the end for the last point outside the band; that point's time,
            // measured from the step at zero, becomes the settling time. If every point lies
            // inside the band, SettlingTime is left unassigned.
            int i = 4095;

            while (i >= 0)
            {
                currentValue = this.output.AnalogOutput[i].Item2;
                currentTime = this.output.AnalogOutput[i].Item1;

                if (currentValue < bottomThreshold || currentValue > topThreshold)
                {
                    // If the very last point is still outside the band, the curve has not settled
                    // within the window, and NaN is reported.
                    if (i == 4095)
                    {
                        this.output.SettlingTime = double.NaN;
                        return;
                    }

                    this.output.SettlingTime = currentTime;
                    return;
                }

                i--;
            }
        }

        /// <summary>
        /// Gets the approximation value - value assigned to the closest time of the signal.
        /// </summary>
        /// <param name = "_signal">The signal.</param>
        /// <param name = "_time">The time.</param>
        /// <returns>Approximation value.</returns>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double approxValue;

            // Linear scan over all points that keeps the one with the nearest time. On a tie the
            // later point wins, because the comparison is strict; Aggregate throws on an empty
            // list.
            Tuple<double, double> nearestTime = _signal.Aggregate(
            (x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);

            int index = _signal.IndexOf(nearestTime);
            approxValue = nearestTime.Item2;

            return approxValue;
        }
    }
}
