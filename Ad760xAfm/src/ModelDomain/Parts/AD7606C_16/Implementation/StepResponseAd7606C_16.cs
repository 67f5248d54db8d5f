/*
 * Simulates the step response of the analog front end for charting: an ideal step at time zero
 * passes through a zero-, first- or second-order RC filter and then a recursive first-order PGA
 * model, on a fixed 4096-point time axis. Setup must run before the analog pass because it fixes
 * the axis, filter and PGA constants that later steps read from shared fields. The analog pass
 * must precede the digital pass, which samples AnalogOutput and finds the step through stepIndex.
 * When a frame count is given, an auto-scaled first pass yields the settling time, and a second
 * pass, whose Setup replaces the output lists, yields the plotted curves.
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
    internal class StepResponseAd7606C_16 : IStepResponse
    {
        private ConfigInputs input;
        private StepResponseOutputs output;
        private ITransferFunction transferFunction;

        private int numberOfFrames;
        private double timeAxisSize;
        private double timeStep;
        private double conversionTime;

        private double[] rcFilterResponse;
        private double currentTime;

        private double timeConstant;
        private double chartTimeConstant;
        /// <summary>
        /// Poles of the second-order step-response denominator s·(a·s² + b·s + 1); s1 is the pole
        /// at zero contributed by the step itself.
        /// </summary>
        private double s1, s2, s3;
        /// <summary>
        /// Derivative of that denominator at each pole, 3a·s² + 2b·s + 1; dividing by it gives each
        /// pole's partial-fraction residue. ratio1denom works out to 1 because s1 is 0.
        /// </summary>
        private double ratio1denom, ratio2denom, ratio3denom;

        private double a0;
        private double K;
        private double pgaAlpha;
        /// <summary>
        /// Running state of the PGA recursion; each CalculatePgaResponse call reads and overwrites
        /// it, so points must be computed in index order.
        /// </summary>
        private double previousPgaResult;

        private double samplingFrequency;
        private double samplingPeriod;
        private double oversamplingPaddingTime;
        private double oversamplingTime;

        private double offsetValue;
        private int phaseDelayValue;

        private bool autoMode = false;
        /// <summary>
        /// Index of the first axis point at or after time zero, reset to -1 by Setup and found in
        /// CalculateStepResponse; CalculateDigitalDomain reads it to place the first conversion.
        /// </summary>
        private int stepIndex = -1;

        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime, double _offsetValue)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            conversionTime = _conversionTime;
            offsetValue = _offsetValue;

            output = new StepResponseOutputs();
            rcFilterResponse = new double[4096];

            // With a frame count, settling time comes from an auto-scaled pass (frame count 0)
            // whose window spans ten chart time constants after the step; the second Setup then
            // discards those curves and recomputes them at the requested length.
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
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse();
                CalculateDigitalDomain();
                CalculateSettlingTime();
            }

            output.Valid = true;
            input = null;
            return output;
        }

        private void CalculateStepResponse()
        {
            double analogOutput = 0;

            for (int currentTimeInPoints = 0; currentTimeInPoints < 4096; currentTimeInPoints++)
            {
                currentTime = GetCurrentTime(currentTimeInPoints);

                if (currentTime >= 0)
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, input.InputRange));

                    if (stepIndex == -1)
                        stepIndex = currentTimeInPoints;
                }
                else
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0));

                // The RC value is stored in the array because CalculatePgaResponse reads it back
                // by the same index.
                rcFilterResponse[currentTimeInPoints] = CalculateRcFilterResponse(currentTimeInPoints);
                analogOutput = CalculatePgaResponse(currentTimeInPoints);
                output.AnalogOutput.Add(new Tuple<double, double>(currentTime, analogOutput));
            }

            NormalizePgaResponse();
        }

        private void CalculateDigitalDomain()
        {
            double outputCode;
            double analogValue;
            // Sampling starts half a sampling period before the step, so the first conversion
            // frame straddles the step edge.
            double conversionStartTime = output.InputStep[stepIndex].Item1 - 1 / (2 * samplingFrequency);

            int oversampleStep;
            int frameStep;

            // Decimation keeps the chart readable. Above 200 frames only every frameStep-th
            // frame is plotted; for example, 1000 frames gives a step of 5. Above 500 oversampling
            // points only every oversampleStep-th point is plotted.
            if (numberOfFrames <= 200)
                frameStep = 1;
            else
                frameStep = numberOfFrames / 200;

            if (numberOfFrames * input.OversamplingRatio <= 500)
                oversampleStep = 1;
            else
                oversampleStep = numberOfFrames * input.OversamplingRatio / 500;

            int count = 0;

            for (int frameNumber = 0; frameNumber < numberOfFrames / frameStep; frameNumber++)
            {
                outputCode = 0;

                // Oversampling points are only simulated below 200 frames, where frameStep is 1,
                // which is why the sample time uses frameNumber without frameStep. At exactly 200
                // frames no points are drawn and the nearest analog value is used.
                if (numberOfFrames < 200)
                {
                    count = 0;

                    // The loop covers OversamplingRatio plus phaseDelayValue positions and the
                    // check below drops the first phaseDelayValue of them. Example: ratio 16 at
                    // 100 frames gives oversampleStep 3 and 5 positions, each 3 oversampling
                    // intervals apart.
                    for (int OSnumber = 0; OSnumber < (input.OversamplingRatio + phaseDelayValue) / oversampleStep; OSnumber++)
                    {
                        double time = conversionStartTime + frameNumber * samplingPeriod + oversampleStep * OSnumber * (oversamplingTime + oversamplingPaddingTime);

                        if (time >= output.AnalogOutput[0].Item1 && time < output.AnalogOutput.Last().Item1)
                        {
                            if (oversampleStep * OSnumber > phaseDelayValue - 1)
                            {
                                analogValue = GetApproxValueAtTime(output.AnalogOutput, time);
                                output.SamplingPoints.Add(new Tuple<double, double>(time, analogValue));
                                outputCode += analogValue;
                                count++;
                            }
                        }
                    }
                }

                double conversionTimeOnScale = conversionStartTime + frameStep * frameNumber * samplingPeriod + conversionTime;

                // Conversion results beyond the chart's time span are dropped rather than clamped.
                if (conversionTimeOnScale >= output.AnalogOutput[0].Item1 && conversionTimeOnScale < output.AnalogOutput.Last().Item1)
                {
                    double outputCodeFinal;
                    if (numberOfFrames < 200 && count > 0)
                        outputCodeFinal = offsetValue + outputCode / count;
                    else
                        outputCodeFinal = offsetValue + GetApproxValueAtTime(output.AnalogOutput, conversionTimeOnScale);

                    output.DigitalOutputPoints.Add(new Tuple<double, double>(conversionTimeOnScale, outputCodeFinal));
                }
            }
        }

        private void Setup(int _numberOfFrames)
        {
            // The external clock applies only in software mode: each oversampling conversion lasts
            // one clock period and the output rate is the clock divided by the oversampling ratio.
            if (input.Mode == SelectMode.Software.ToString() && input.ExternalClockMode)
            {
                oversamplingTime = 1 / input.ExternalClockFrequency;
                samplingFrequency = input.ExternalClockFrequency / input.OversamplingRatio;
            }
            else
            {
                oversamplingTime = ConstantsAd7606C_16.oversamplingTime;
                samplingFrequency = input.SamplingFrequency;
            }

            stepIndex = -1;
            numberOfFrames = _numberOfFrames;

            if (numberOfFrames == 0)
                autoMode = true;
            else
                autoMode = false;

            if (input.PhaseDelayCalibration)
                phaseDelayValue = input.PhaseDelayRegister;
            else
                phaseDelayValue = 0;

            // SetPgaParameters must run first, since SetRcFilterParameters reads a0 for its
            // default case and for the lower limit on chartTimeConstant.
            SetPgaParameters();
            SetRcFilterParameters();

            // Fixed mode shows numberOfFrames plus half a frame; 10 frames at 1 MHz give 10.5 µs,
            // so timeStep is 10.5 µs / 4095 ≈ 2.56 ns. Auto mode shows 11 chart time constants and
            // derives the frame count from that span, plus 2.
            if (!autoMode)
                timeAxisSize = (numberOfFrames + 0.5) / samplingFrequency;
            else
            {
                timeAxisSize = 11 * chartTimeConstant;
                numberOfFrames = (int)(timeAxisSize * samplingFrequency + 2);
            }

            timeStep = timeAxisSize / 4095;
            samplingPeriod = 1 / samplingFrequency;
            oversamplingPaddingTime = input.OsPadding * 0.07812e-6;

            output.InputStep = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void SetRcFilterParameters()
        {
            switch (input.FilterOrder)
            {
                case 1:
                    // First-order time constant is 2·R1·C1; the chart window uses 1.5 times it.
                    timeConstant = 2 * input.CapacitorC1 * input.ResistorR1;
                    chartTimeConstant = 1.5 * timeConstant;
                    break;
                case 2:
                    // Coefficients of the second-order filter's denominator a·s² + b·s + 1, solved
                    // below for its two poles by the quadratic formula.
                    double a = 4 * input.CapacitorC1 * input.ResistorR1 * input.CapacitorC2 * input.ResistorR2;
                    double b = 2 * input.CapacitorC2 * input.ResistorR2 + 2 * input.CapacitorC1 * input.ResistorR2 + 2 * input.CapacitorC2 * input.ResistorR1;
                    double c = 1;

                    s1 = 0;
                    s2 = (-b + Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
                    s3 = (-b - Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);

                    ratio1denom = Math.Pow(s1, 2) * 3 * a + 2 * b * s1 + 1;
                    ratio2denom = Math.Pow(s2, 2) * 3 * a + 2 * b * s2 + 1;
                    ratio3denom = Math.Pow(s3, 2) * 3 * a + 2 * b * s3 + 1;

                    // b is the sum of the filter's RC products, so 1.5·b sets the chart window.
                    chartTimeConstant = 1.5 * b;
                    break;
                default:
                    chartTimeConstant = 1.5 / a0;
                    break;
            }

            // The window is never shorter than 1.5/a0; for a0 = 158336 that is about 9.47 µs.
            if (chartTimeConstant < 1.5 / a0)
                chartTimeConstant = 1.5 / a0;
        }

        private void SetPgaParameters()
        {
            // a0 depends on bandwidth mode and, at full bandwidth, on whether the range is 2.5
            // with SEB or 5 with SEU.
            if (input.BandwidthModeLow)
                a0 = 158336;
            else
            {
                if ((input.InputRange == 2.5 && input.InputRangeType == RangeType.SEB) || (input.InputRange == 5 && input.InputRangeType == RangeType.SEU))
                    a0 = 847800;
                else
                    a0 = 967119.9999999999;
            }

            K = a0;
            pgaAlpha = timeStep / (1 / a0 + timeStep);
            // Resetting the recursion state makes every Setup pass start from zero output.
            previousPgaResult = 0;
        }

        private double CalculateRcFilterResponse(int _timeInPoints)
        {
            double time = GetCurrentTime(_timeInPoints);
            // Step height is half the differential AC amplitude; NormalizePgaResponse later
            // rescales the curve to InputRange if it has settled.
            double inputVoltage = input.InputDifferentialAcAmplitude / 2;
            double outputVoltage;

            if (time < 0)
                return 0;
            else
            {
                switch (input.FilterOrder)
                {
                    case 0:
                        outputVoltage = inputVoltage;
                        break;
                    case 1:
                        outputVoltage = inputVoltage * (1 - Math.Exp(-1 * time / timeConstant));
                        break;
                    case 2:
                        // Heaviside expansion: each pole contributes e^(s·t) divided by the
                        // derivative at that pole; the s1 term is the constant 1, so the sum tends
                        // to 1 as the other exponentials decay.
                        double value1 = Math.Exp(time * s1) / ratio1denom;
                        double value2 = Math.Exp(time * s2) / ratio2denom;
                        double value3 = Math.Exp(time * s3) / ratio3denom;
                        outputVoltage = inputVoltage * (value1 + value2 + value3);
                        break;
                    default:
                        // Unlike SetRcFilterParameters, orders other than 0, 1 and 2 are rejected
                        // here, at the first point at or after time zero.
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }

                return outputVoltage;
            }
        }

        private double CalculatePgaResponse(int _timeInPoints)
        {
            // Discrete convolution of the RC output with a0·e^(−a0·t): the previous result decays
            // by e^(−a0·timeStep) per point and the timeStep factor turns the sum into an
            // integral, so a constant input settles near, not exactly at, its own value.
            double result = K * rcFilterResponse[_timeInPoints] + Math.Exp(-timeStep * a0) * previousPgaResult;
            previousPgaResult = result;
            return result * timeStep;
        }

        private void NormalizePgaResponse()
        {
            // Point 4055 is 40 points before the end; if the last value lies within 0.1% of it,
            // the curve counts as settled and is scaled so its last value equals the step height,
            // InputRange. An unsettled curve stays unscaled.
            double valueBefore = output.AnalogOutput[4055].Item2;
            double valueAfter = output.AnalogOutput.Last().Item2;

            if (valueAfter <= valueBefore + Math.Abs(valueBefore) * 0.001 && valueAfter >= valueBefore - Math.Abs(valueBefore) * 0.001)
            {
                double normalizationRatio = output.InputStep.Last().Item2 / valueAfter;

                for (int CurrentTimeInPoints = 0; CurrentTimeInPoints < 4096; CurrentTimeInPoints++)
                {
                    output.AnalogOutput[CurrentTimeInPoints] = new Tuple<double, double>(output.AnalogOutput[CurrentTimeInPoints].Item1, normalizationRatio * output.AnalogOutput[CurrentTimeInPoints].Item2);
                }
            }
        }

        private double GetCurrentTime(int _timeInPoints)
        {
            if (!autoMode)
                return (_timeInPoints - 8192 / (3 * numberOfFrames)) * timeStep;
            else
                return _timeInPoints * timeStep - chartTimeConstant;
        }

        public void CalculateSettlingTime()
        {
            // percentError is in percent, so the band is ±0.01% of InputRange; a range of 10 gives
            // 9.999 to 10.001.
            double percentError = 0.01;

            double maxError = input.InputRange + percentError / 100 * Math.Abs(input.InputRange);
            double minError = input.InputRange - percentError / 100 * Math.Abs(input.InputRange);

            double currentValue, currentTimeOnScale;

            int count = 4095;

            // Scanning backward, the first point outside the band gives the settling time on the
            // chart axis. If the last point is already outside, the result is NaN; if no point is
            // outside, SettlingTime is not set here.
            for (; count >= 0; count--)
            {
                currentValue = output.AnalogOutput[count].Item2;
                currentTimeOnScale = output.AnalogOutput[count].Item1;

                if (currentValue < minError || currentValue > maxError)
                {
                    if (count == 4095)
                        output.SettlingTime = double.NaN;
                    else
                        output.SettlingTime = currentTimeOnScale;

                    break;
                }
            }
        }

        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            // Linear nearest-neighbour search over every point; on equal distance the later point
            // wins.
            var nearestValue = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);

            return nearestValue.Item2;
        }
    }
}
