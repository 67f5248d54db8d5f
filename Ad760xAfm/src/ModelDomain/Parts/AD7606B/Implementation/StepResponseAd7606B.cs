/*
 * Simulates how the analog front end responds to a voltage step and how the converter samples that
 * response. It produces an input step trace, a 4096-point analog output trace, oversampling
 * points, averaged digital output points and a settling time. Calculate copies its arguments into
 * fields and runs one or two passes. Each pass calls Setup, which derives the clock, time-axis,
 * PGA and RC-filter constants and allocates fresh output lists, then CalculateStepResponse, then
 * CalculateDigitalDomain, which reads the analog trace the previous step wrote. The settling time
 * always comes from a pass on the automatic time scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    // ReSharper disable once InconsistentNaming
    internal class StepResponseAd7606B : IStepResponse
    {
        #region fields

        /// <summary>
        /// Set by Calculate and set back to null before it returns; every helper below reads it.
        /// </summary>
        private ConfigInputs input;
        private StepResponseOutputs output;
        private ITransferFunction transferFunction;
        /// <summary>
        /// True when Setup receives zero frames; it switches both the time-axis length and where
        /// GetCurrentTime puts the step.
        /// </summary>
        private bool autoMode = false;
        private int numberOfFrames;
        /// <summary>
        /// Index of the first analog point at or after time zero; -1 until CalculateStepResponse
        /// finds it.
        /// </summary>
        private int stepIndex = -1;
        /// <summary>
        /// Total span of the 4096-point axis; timeStep is this span divided by 4095 intervals.
        /// </summary>
        private double timeAxisSize;
        private double timeStep;
        private double conversionTime;
        private double[] rcFilterResponse;
        private double currentTime;
        /// <summary>
        /// timeConstant is used only by the first-order filter; chartTimeConstant sets the
        /// automatic axis length and the pre-step lead.
        /// </summary>
        private double timeConstant;
        private double chartTimeConstant;
        
        //filter poles and ratios
        private double s1;
        /// <summary>
        /// Poles of the second-order filter and the residue denominators that go with them, all set
        /// in SetRcFilterParameters.
        /// </summary>
        private double s2;
        private double s3;
        private double ratio1denom;
        private double ratio2denom;
        private double ratio3denom;

        // PGA constants
        private double a0;
        /// <summary>
        /// a0 and K are the PGA coefficients for the selected input range; previousPgaResult
        /// carries the recursive PGA state from one point to the next.
        /// </summary>
        private double K;
        private double pgaAlpha;
        private double previousPgaResult;

        //conversion constants
        private double samplingFrequency;
        private double samplingPeriod;
        /// <summary>
        /// Extra time added to each oversampling slot, built from OsPadding clock periods.
        /// </summary>
        private double oversamplingPaddingTime;
        private double oversamplingTime;

        //calibration constants
        private double offsetValue;
        /// <summary>
        /// Number of leading oversampling slots that are skipped; it is zero unless phase-delay
        /// calibration is on.
        /// </summary>
        private int phaseDelayValue;

        #endregion

        #region public code

        /// <summary>
        /// Stores the inputs, allocates the output and a 4096-point RC buffer, runs the passes,
        /// then marks the result valid.
        /// </summary>
        public StepResponseOutputs Calculate(ConfigInputs _configInputs, 
                                             ITransferFunction _transferFunction,
                                             double _conversionTime,
                                             double _offsetValue)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            conversionTime = _conversionTime;
            offsetValue = _offsetValue;

            output = new StepResponseOutputs();
            rcFilterResponse = new double[4096];

            // With a frame count given, the first pass on the automatic scale (Setup(0)) runs only
            // to get the settling time. The second Setup replaces all four output lists, so the
            // returned traces use the requested frame count while SettlingTime keeps the value
            // from the automatic pass.
            if (input.StepResponseNumberOfFrames != 0)
            {
                Setup(0);
                CalculateStepResponse();
                CalculateDigitalDomain();
                CalculateSettlingTime();
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse();
                CalculateDigitalDomain();
            }
            else
            {
                // The frame count is zero here, so this single pass is already the automatic one.
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse();
                CalculateDigitalDomain();
                CalculateSettlingTime();
            }

            output.Valid = true;
            input = null;

            return output;
        }

        #endregion

        #region private code

        /// <summary>
        /// Points must be computed in index order. CalculatePgaResponse reads rcFilterResponse[i],
        /// which is written on the line just before it, and it carries previousPgaResult over from
        /// index i-1.
        /// </summary>
        private void CalculateStepResponse()
        {
            double pgaResponse = 0;

            for (int i = 0; i < 4096; i++)               // discrete time domain
            {
                currentTime = GetCurrentTime(i);
                
                // The input step jumps from 0 to InputRange at t = 0. stepIndex keeps the first
                // such index, which CalculateDigitalDomain uses as the frame origin.
                if (currentTime >= 0)
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, input.InputRange));
                    if (stepIndex == -1)
                        stepIndex = i;
                }
                else
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0));
                }

                rcFilterResponse[i] = CalculateRcFilterResponse(i);
                pgaResponse = CalculatePgaResponse(i);
                output.AnalogOutput.Add(new Tuple<double, double>(currentTime, pgaResponse));
            }

            // Runs only after all 4096 points exist, because it compares points near the end of
            // the trace.
            NormalizePgaResponse();
        }

        private void CalculateDigitalDomain()
        {
            double pgaSum, currentTimeCopy, valueAtTime;
            double zeroTime = output.InputStep[stepIndex].Item1;
            // Frames start half a sampling period before the step; for example, at 1 MSPS the
            // origin is 0.5 µs before the step.
            zeroTime -= 1.0 / (2.0 * samplingFrequency);
            // Caps the number of frames evaluated at about 200. For example, 1000 frames give
            // frameStep 5, so i runs from 0 to 199 and each value stands for every fifth frame.
            int frameStep;
            if (numberOfFrames > 200)
                frameStep = numberOfFrames / 200;
            else
                frameStep = 1;

            // Caps the oversampling points. For example, 100 frames at OSR 16 gives 1600 > 500, so
            // oversampleStep is 3 and each frame visits slots 0, 3, 6 and so on.
            int oversampleStep;
            if (numberOfFrames * input.OversamplingRatio > 500)
                oversampleStep = numberOfFrames * input.OversamplingRatio / 500;
            else
                oversampleStep = 1;

            int _zeroCountedAvgValues = 0;
            for (int i = 0; i < numberOfFrames / frameStep; i++)                      // frame number
            {
                pgaSum = 0;
                // Individual oversampling points are plotted and averaged only below 200 frames;
                // at 200 or more, each digital point is read straight from the analog trace.
                if (numberOfFrames < 200)
                {
                    _zeroCountedAvgValues = 0;
                    for (int j = 0; j < (input.OversamplingRatio + phaseDelayValue) / oversampleStep; j++)    // oversampling/conversion number
                    {
                        currentTimeCopy = zeroTime + (i * samplingPeriod);
                        currentTimeCopy += oversampleStep * j * (oversamplingTime + oversamplingPaddingTime);
                        // Slots that fall outside the analog trace's time span are dropped, so
                        // they are neither plotted nor counted in the average.
                        if (currentTimeCopy >= output.AnalogOutput.First().Item1 && currentTimeCopy < output.AnalogOutput.Last().Item1)
                        {
                            // This equals "slot index ≥ phaseDelayValue": delayed slots still
                            // advance the time but contribute no sample.
                            if (oversampleStep * j > phaseDelayValue - 1)
                            {
                                valueAtTime = GetApproxValueAtTime(output.AnalogOutput, currentTimeCopy);
                                output.SamplingPoints.Add(new Tuple<double, double>(currentTimeCopy, valueAtTime));
                                pgaSum += valueAtTime;
                                _zeroCountedAvgValues++;
                            }
                        }
                    }
                }
                // The digital result is placed at the frame start plus conversionTime. The inner
                // loop uses i without frameStep, which matches this line because frameStep is 1
                // below 200 frames.
                currentTimeCopy = zeroTime + (frameStep * i * samplingPeriod) + conversionTime;

                if (currentTimeCopy >= output.AnalogOutput.First().Item1 && currentTimeCopy < output.AnalogOutput.Last().Item1)
                {
                    double avg;
                    // Averages the in-range samples when there are any. Otherwise it falls back to
                    // the nearest analog value. The offset is added in both cases.
                    if (numberOfFrames < 200 && _zeroCountedAvgValues > 0)
                        avg = offsetValue + (pgaSum / _zeroCountedAvgValues);
                    else
                        avg = offsetValue + GetApproxValueAtTime(output.AnalogOutput, currentTimeCopy);

                    output.DigitalOutputPoints.Add(new Tuple<double, double>(currentTimeCopy, avg));
                }
            }
        }

        /// <summary>
        /// sets the required parameters based on input parameters
        /// _numberOfFrames = 0 -> autoframe mode
        /// </summary>
        /// <param name="_numberOfFrames">number of frames for the timescale</param>
        private void Setup(int _numberOfFrames)
        {
            // With an external clock in Software mode, one conversion takes one clock period and
            // the frame rate is the clock divided by OSR; for example, 1 MHz at OSR 4 gives 1 µs
            // per conversion and 250 kSPS. All other cases use the fixed conversion time and the
            // configured sampling frequency.
            if (input.Mode == "Software")
            {
                if (input.ExternalClockMode)
                {
                    oversamplingTime = 1.0 / input.ExternalClockFrequency;
                    samplingFrequency = input.ExternalClockFrequency / input.OversamplingRatio;
                }
                else
                {
                    oversamplingTime = ConstantsAd7606B.oversamplingTime;
                    samplingFrequency = input.SamplingFrequency;
                }
            }
            else
            {
                oversamplingTime = ConstantsAd7606B.oversamplingTime;
                samplingFrequency = input.SamplingFrequency;
            }

            // Reset so the next CalculateStepResponse finds the step again on the new time axis.
            stepIndex = -1;
            numberOfFrames = _numberOfFrames;

            if (numberOfFrames == 0)                                            // automatic number of frames 
                autoMode = true;
            else
                autoMode = false;


            if (input.PhaseDelayCalibration)
                phaseDelayValue = input.PhaseDelayRegister;
            else
                phaseDelayValue = 0;

            // The PGA constants must come first, because SetRcFilterParameters clamps
            // chartTimeConstant with a0. Both must run before the automatic branch below, which
            // reads chartTimeConstant.
            SetPgaParameters();
            SetRcFilterParameters();

            // Fixed mode spans the frames plus half a frame; for example, 10 frames at 100 kSPS
            // gives 105 µs. Automatic mode spans 11 chart time constants and derives the frame
            // count as span × fs + 2, truncated.
            if (!autoMode)
                timeAxisSize = (numberOfFrames + 0.5) / samplingFrequency;
            else
            {
                timeAxisSize = 11.0 * chartTimeConstant;
                numberOfFrames = (int)(timeAxisSize * samplingFrequency + 2);
            }

            timeStep = timeAxisSize / 4095.0;
            samplingPeriod = 1 / samplingFrequency;
            oversamplingPaddingTime = input.OsPadding * ConstantsAd7606B.oversamplingPaddingClockPeriod;

            // New lists on every call; this is what lets the second pass in Calculate replace the
            // first one's traces.
            output.InputStep = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }


        private void SetRcFilterParameters()
        {
            if (input.FilterOrder == 1)             // first order filter
            {
                // The first-order time constant is 2·R1·C1, and the chart scale is 1.5 times that.
                timeConstant = 2 * input.CapacitorC1 * input.ResistorR1;
                chartTimeConstant = 1.5 * timeConstant;
            }
            else if (input.FilterOrder == 2)        // second order filter
            {
                // The second-order filter has the denominator denom·p² + s·p + 1. s2 and s3 are
                // its roots by the quadratic formula, which are real only when s² ≥ 4·denom. s1 =
                // 0 is the pole added by the step input.
                double denom = 4 * input.CapacitorC1 * input.ResistorR1 * input.CapacitorC2 * input.ResistorR2;
                double s = 2 * input.CapacitorC2 * input.ResistorR2 + 2 * input.CapacitorC1 * input.ResistorR2 + 2 * input.CapacitorC2 * input.ResistorR1;
                double increment = 1;

                s1 = 0;
                s2 = (-s + Math.Sqrt(Math.Pow(s, 2) - 4 * denom * increment)) / (2.0 * denom);
                s3 = (-s - Math.Sqrt(Math.Pow(s, 2) - 4 * denom * increment)) / (2.0 * denom);

                // Each term is P'(p_k) for P(p) = p·(denom·p² + s·p + 1), with P'(p) = 3·denom·p²
                // + 2·s·p + 1. Dividing exp(p_k·t) by P'(p_k) gives the partial-fraction step
                // response. For s1 = 0 this denominator is 1, so the final value is 1.
                ratio1denom = Math.Pow(s1, 2) * 3 * denom + 2 * s * s1 + 1;
                ratio2denom = Math.Pow(s2, 2) * 3 * denom + 2 * s * s2 + 1;
                ratio3denom = Math.Pow(s3, 2) * 3 * denom + 2 * s * s3 + 1;

                // s has units of seconds, so 1.5·s serves as the chart scale, in the same way as
                // 1.5·tau for first order.
                chartTimeConstant = 1.5 * s;
            }
            else
            {
                // Any other filter order, including 0, leaves only the PGA to set the time scale.
                chartTimeConstant = 1.5 / a0;
            }

            // Floor the scale so the chart is never shorter than 1.5 PGA time constants.
            if (chartTimeConstant < (1.5 / a0))
                chartTimeConstant = 1.5 / a0;
        }

        private void SetPgaParameters()
        {
            // Exact comparison: any range other than exactly 10 or 5 gets the 2.5 V coefficients.
            if (input.InputRange == 10.0)
            {
                a0 = ConstantsAd7606B.pgaCoeffA010V;
                K = ConstantsAd7606B.pgaCoeffK10V;
            }
            else if (input.InputRange == 5.0)
            {
                a0 = ConstantsAd7606B.pgaCoeffA05V;
                K = ConstantsAd7606B.pgaCoeffK5V;
            }
            else
            {
                a0 = ConstantsAd7606B.pgaCoeffA02V5;
                K = ConstantsAd7606B.pgaCoeffK2V5;
            }

            pgaAlpha = (timeStep) / ((1.0 / a0) + timeStep);
            // Reset the recursion so each pass starts with the PGA at rest.
            previousPgaResult = 0;
        }

        /// <summary>
        /// Returns the closed-form RC filter output at one axis point. The output is zero before
        /// the step and its amplitude is half the differential AC amplitude. Order 0 passes the
        /// amplitude straight through and any unhandled order throws.
        /// </summary>
        private double CalculateRcFilterResponse(int _timeInPoints)
        {
            double result;
            double time = GetCurrentTime(_timeInPoints);
            double input_amplitude = input.InputDifferentialAcAmplitude / 2;

            if (time < 0)
                return 0;

            switch (input.FilterOrder)
            {
                case 0:
                    result = input_amplitude;
                    break;
                case 1:
                    // For example, at t = timeConstant this gives about 63.2 % of the amplitude.
                    result = input_amplitude * (1 - Math.Exp(-1.0 * time / timeConstant));
                    break;
                case 2:
                    double add1 = (Math.Exp(time * s1)) / ratio1denom;
                    double add2 = (Math.Exp(time * s2)) / ratio2denom;
                    double add3 = (Math.Exp(time * s3)) / ratio3denom;

                    // For positive components, the three terms cancel at t = 0. add2 and add3 then
                    // decay, leaving add1 = 1, the full amplitude.
                    result = input_amplitude * (add1 + add2 + add3);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }

            return result;
        }

        /// <summary>
        /// Discrete first-order stage: y[n] = K·x[n] + e^(−a0·dt)·y[n−1], returned times dt. For a
        /// constant input x and small dt, the output settles near K·x/a0.
        /// </summary>
        private double CalculatePgaResponse(int _timeInPoints)
        {
            double result = (K) * rcFilterResponse[_timeInPoints] + Math.Exp(-timeStep * a0) * previousPgaResult;

            previousPgaResult = result;
            return result * timeStep;
        }

        /// <summary>
        /// Checks whether the trace has settled by comparing point 4055 (40 points before the end)
        /// with the last point, within ±0.1 % of the earlier value. If so, it scales the whole
        /// trace so that the last point equals the step level, InputRange. For example, 9.990 and
        /// 9.995 lie within ±0.00999, so the ratio is 10/9.995 ≈ 1.0005. An unsettled trace is left
        /// unscaled.
        /// </summary>
        private void NormalizePgaResponse()
        {
            double prevValue, lastValue;
            prevValue = output.AnalogOutput[4055].Item2;
            lastValue = output.AnalogOutput.Last().Item2;

            if (lastValue <= prevValue + Math.Abs(prevValue) * 0.001 && 
                lastValue >= prevValue - Math.Abs(prevValue) * 0.001)
            {
                double ratio = output.InputStep.Last().Item2 / lastValue;

                for (int i = 0; i < 4096; i++)
                {
                    output.AnalogOutput[i] = new Tuple<double, double>(output.AnalogOutput[i].Item1, ratio * output.AnalogOutput[i].Item2);
                }
            }
        }

        /// <summary>
        /// In fixed mode the step sits 8192/(3·frames) points in, using integer division; for
        /// example, 10 frames gives 273 points, and 2731 or more frames gives none. In automatic
        /// mode the step sits one chartTimeConstant in, which is 1/11 of the span.
        /// </summary>
        private double GetCurrentTime(int _timeInPoints)
        {
            if (!autoMode)
                return (_timeInPoints - 8192 / (3 * numberOfFrames)) * timeStep;
            return _timeInPoints * timeStep - chartTimeConstant;
        }

        /// <summary>
        /// Walks back from the last point and records the time of the latest point outside a ±0.01
        /// % band around InputRange; for 10 V the band is 9.999 to 10.001. If the final point is
        /// outside, the result is NaN. Points before the step are zero, so a nonzero range always
        /// finds a point.
        /// </summary>
        public void CalculateSettlingTime()
        {
            const double akceptableError = 0.01;
            double upper = input.InputRange + akceptableError/100*Math.Abs(input.InputRange);
            double lower = input.InputRange - akceptableError/100*Math.Abs(input.InputRange);
            for (int i = 4095; i >= 0; i--)
            {
                double currentValue = output.AnalogOutput[i].Item2;
                double currentTime = output.AnalogOutput[i].Item1;
                if (currentValue < lower || currentValue > upper)
                {
                    if (i == 4095)
                    {
                        output.SettlingTime = double.NaN;
                        break;
                    }
                    output.SettlingTime = currentTime;
                    break;
                }
            }
        }

        /// <summary>
        /// Linear scan for the point whose time is nearest _time; on a tie the later point wins,
        /// and an empty list makes Aggregate throw.
        /// </summary>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            Tuple<double, double> nearestPoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            return nearestPoint.Item2;
        }

        #endregion
    }
}
