/*
 * Simulates a step input passing through an optional RC input filter (order 0, 1 or 2) and the
 * PGA, then samples the analog trace into oversampling and digital output points and finds a
 * settling time. Each Setup resets the shared fields and output lists, CalculateStepResponse fills
 * 4096 time points, CalculateDigitalDomain reads those points, and CalculateSettlingTime scans
 * them from the end. When a frame count is given, a first auto-mode pass (frame count 0) finds the
 * settling time, and a second pass with the requested frames replaces the lists; otherwise a
 * single auto pass does both. The PGA is a recurrence over the two previous results, so points
 * must be computed in index order.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class StepResponseAd7608 : IStepResponse
    {
        private ConfigInputs input;
        private StepResponseOutputs output;
        private ITransferFunction transferFunction;
        /// <summary>
        /// True when the frame count is 0; it changes how the time axis is sized and where time
        /// zero falls.
        /// </summary>
        private bool autoMode = false;
        /// <summary>
        /// Index of the first point at or after time zero; -1 means not yet found, and each Setup
        /// resets it.
        /// </summary>
        private int stepIndex = -1, numberOfFrames;
        private double timeAxisSize, timeStep, conversionTime;
        /// <summary>
        /// RC filter output per time point, which the PGA recurrence reads at the same index.
        /// </summary>
        private double[] rcFilterResponse;
        private double samplingPeriod, oversamplingTime, currentTime;

        // RC filter variables
        private double timeConstant, chartTimeConstant;
        /// <summary>
        /// Poles of the second-order filter's partial-fraction step response; s1 is fixed at 0.
        /// </summary>
        private double s1, s2, s3;
        private double ratio1denom, ratio2denom, ratio3denom;

        // PGA variables
        private double b0, b1, a0, H0;
        /// <summary>
        /// Complex square root of b1²/4 − b0, so a negative argument still yields a usable value.
        /// </summary>
        private Complex sqrtPga;
        /// <summary>
        /// Previous two PGA results, reset to zero in each Setup so the two passes do not share
        /// history.
        /// </summary>
        private Complex previousPgaResult;
        private Complex prePreviousPgaResult;

        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime, double _offsetValue)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            conversionTime = _conversionTime;
            output = new StepResponseOutputs();
            // Allocated once per call; each pass overwrites all 4096 entries.
            rcFilterResponse = new double[4096];

            if (input.StepResponseNumberOfFrames != 0)
            {
                //First calc is to determine settling time
                Setup(0);
                CalculateStepResponse();
                CalculateDigitalDomain();
                CalculateSettlingTime();

                //Second calc is to determine output values
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse();
                CalculateDigitalDomain();
            }
            else
            {
                // With a frame count of 0, one auto-mode pass produces both the traces and the
                // settling time.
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
            double _analogOutput = 0;
            for (int i = 0; i < 4096; i++)
            {
                currentTime = GetCurrentTime(i);

                // The step is drawn at the full input range, while the filter is driven by half
                // the AC amplitude; NormalizePgaResponse later rescales the output to the range.
                if (currentTime >= 0)
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, input.InputRange));
                    if (stepIndex == -1) { stepIndex = i; }
                }
                else
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0));

                rcFilterResponse[i] = CalculateRcFilterResponse(i);
                // Must follow the RC value for the same index, because the recurrence reads
                // rcFilterResponse[i].
                _analogOutput = CalculatePgaResponse(i);
                output.AnalogOutput.Add(new Tuple<double, double>(currentTime, _analogOutput));
            }

            NormalizePgaResponse();
        }

        private void CalculateDigitalDomain()
        {
            double _time, _value, _sum;
            // Sampling starts half a sampling period before the step point, so the first frame
            // begins before the step.
            double _startingTime = output.InputStep[stepIndex].Item1 - 1 / (2 * input.SamplingFrequency);
            int _frameDecimation;

            // Above 200 frames only every Nth frame is produced; for example, 1000 frames give a
            // step of 5 and 200 points.
            if (numberOfFrames > 200)
                _frameDecimation = numberOfFrames / 200;
            else
                _frameDecimation = 1;

            int _oversamplingDecimation;
            // Thins the oversampling points to about 500 at most: 100 frames at ratio 16 gives
            // 1600/500 = 3, so 16/3 = 5 points per frame.
            if (numberOfFrames * input.OversamplingRatio > 500)
                _oversamplingDecimation = numberOfFrames * input.OversamplingRatio / 500;
            else
                _oversamplingDecimation = 1;

            int _totalPoints = 0;
            for (int i = 0; i < numberOfFrames / _frameDecimation; i++)
            {
                _sum = 0;
                // Individual oversampling points are produced only below 200 frames; at 200 or
                // more they are skipped.
                if (numberOfFrames < 200)
                {
                    _totalPoints = 0;
                    for (int j = 0; j < input.OversamplingRatio / _oversamplingDecimation; j++)
                    {
                        _time = _startingTime + i * samplingPeriod + _oversamplingDecimation * j * oversamplingTime;
                        // Points outside the simulated axis are dropped and do not count toward
                        // the average.
                        if (_time >= output.AnalogOutput.First().Item1 && _time < output.AnalogOutput.Last().Item1)
                        {
                            _value = GetApproxValueAtTime(output.AnalogOutput, _time);
                            output.SamplingPoints.Add(new Tuple<double, double>(_time, _value));
                            _sum += _value;
                            _totalPoints++;
                        }
                    }
                }

                // Each digital point sits one conversion time after its frame start.
                _time = _startingTime + _frameDecimation * i * samplingPeriod + conversionTime;
                double _individualOutputPoints;
                // Below 200 frames the value is the mean of the in-range oversampling points, or
                // NaN if none were in range; otherwise the trace is read at the point's time.
                if (numberOfFrames < 200)
                    _individualOutputPoints = _sum / _totalPoints;
                else
                    _individualOutputPoints = GetApproxValueAtTime(output.AnalogOutput, _time);

                output.DigitalOutputPoints.Add(new Tuple<double, double>(_time, _individualOutputPoints));
            }
        }

        private void Setup(int _numberOfFrames)
        {
            stepIndex = -1;
            numberOfFrames = _numberOfFrames;
            if (numberOfFrames == 0)
                autoMode = true;
            else
                autoMode = false;

            // PGA parameters must be set before the RC parameters, because the RC step reads b1 to
            // bound the chart time constant.
            SetPgaParameters();
            SetRcFilterParameters();

            if (!autoMode)
                timeAxisSize = (numberOfFrames + 0.5) / input.SamplingFrequency;
            else
            {
                // Spans 11 chart time constants and derives the frame count from that, plus 2; a
                // 10 µs chart constant at 100 kHz gives 110 µs and 13 frames.
                timeAxisSize = 11 * chartTimeConstant;
                numberOfFrames = (int)(timeAxisSize * input.SamplingFrequency + 2);
            }

            // 4095 intervals separate 4096 points.
            timeStep = timeAxisSize / 4095;
            samplingPeriod = 1 / input.SamplingFrequency;
            oversamplingTime = ConstantsAd7608.oversamplingTime;

            output.InputStep = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void SetRcFilterParameters()
        {
            if (input.FilterOrder == 1)
            {
                timeConstant = 2 * input.CapacitorC1 * input.ResistorR1;
                chartTimeConstant = 1.5 * timeConstant;
            }
            else if (input.FilterOrder == 2)
            {
                // The denominator is a·s² + b·s + 1; its roots s2 and s3, together with s1 = 0 for
                // the step, give the residues 1/(3a·s² + 2b·s + 1).
                double _a = 4 * input.CapacitorC1 * input.ResistorR1 * input.CapacitorC2 * input.ResistorR2;
                double _b = 2 * input.CapacitorC2 * input.ResistorR2 + 2 * input.CapacitorC1 * input.ResistorR2 + 2 * input.CapacitorC2 * input.ResistorR1;
                double _c = 1;
                s1 = 0;
                s2 = (-_b + Math.Sqrt(Math.Pow(_b, 2) - 4 * _a * _c)) / (2 * _a);
                s3 = (-_b - Math.Sqrt(Math.Pow(_b, 2) - 4 * _a * _c)) / (2 * _a);

                ratio1denom = Math.Pow(s1, 2) * 3 * _a + 2 * _b * s1 + 1;
                ratio2denom = Math.Pow(s2, 2) * 3 * _a + 2 * _b * s2 + 1;
                ratio3denom = Math.Pow(s3, 2) * 3 * _a + 2 * _b * s3 + 1;
                chartTimeConstant = 1.5 * _b;
            }
            else
            {
                // Without a filter, the chart constant comes from b1 alone.
                chartTimeConstant = 5 / b1;
            }

            // Every order is floored at 5/b1, so the chart never spans less than that.
            if (chartTimeConstant < 5 / b1) { chartTimeConstant = 5 / b1; }
        }

        private void SetPgaParameters()
        {
            // Any range other than 10 uses the 5 V coefficients.
            if (input.InputRange == 10)
            {
                b0 = ConstantsAd7608.pgaCoeffB010V;
                b1 = ConstantsAd7608.pgaCoeffB110V;
                a0 = ConstantsAd7608.pgaCoeffA010V;
                H0 = ConstantsAd7608.pgaCoeffH010V;
            }
            else
            {
                b0 = ConstantsAd7608.pgaCoeffB05V;
                b1 = ConstantsAd7608.pgaCoeffB15V;
                a0 = ConstantsAd7608.pgaCoeffA05V;
                H0 = ConstantsAd7608.pgaCoeffH05V;
            }

            sqrtPga = Complex.Sqrt((Complex)(Math.Pow(b1, 2) / 4 - b0));
            prePreviousPgaResult = 0;
            previousPgaResult = 0;
        }

        private double CalculateRcFilterResponse(int _timeInPoints)
        {
            double _result;
            double _currentTime = GetCurrentTime(_timeInPoints);
            double _amplitude = input.InputDifferentialAcAmplitude / 2;

            if (_currentTime < 0)
                return 0;
            else
            {
                switch (input.FilterOrder)
                {
                    case 0:
                        {
                            _result = _amplitude;
                            break;
                        }
                    case 1:
                        {
                            // At t = τ the output reaches about 63% of the amplitude.
                            _result = _amplitude * (1 - Math.Exp(-1 * _currentTime / timeConstant));
                            break;
                        }
                    case 2:
                        {
                            double ratio1 = Math.Exp(_currentTime * s1) / ratio1denom;
                            double ratio2 = Math.Exp(_currentTime * s2) / ratio2denom;
                            double ratio3 = Math.Exp(_currentTime * s3) / ratio3denom;

                            // At t = 0 the three residues sum to zero; as the other terms decay,
                            // the s1 term of 1 remains, so the output tends to the amplitude.
                            _result = _amplitude * (ratio1 + ratio2 + ratio3);

                            break;
                        }
                    default:
                        {
                            throw new ArgumentOutOfRangeException("FilterOrderKey");
                        }
                }

                return _result;
            }
        }

        private double CalculatePgaResponse(int _timeInPoints)
        {
            Complex _result = 0;
            //calculo da resposta Vout1
            _result = ((Complex)(a0 * Math.Exp(timeStep * b1 / 2)) * Complex.Sinh((Complex)timeStep * sqrtPga) * (Complex)rcFilterResponse[_timeInPoints]

            + (Complex)(2 * H0) * sqrtPga * (Complex)(Math.Exp(timeStep * b1 / 2)) * Complex.Cosh((Complex)timeStep * sqrtPga) * previousPgaResult

            - (Complex)H0 * sqrtPga * prePreviousPgaResult

            ) / ((Complex)H0 * sqrtPga * (Complex)Math.Exp(timeStep * b1));


            // Shifting the history after computing lets the next point see this result as the
            // previous one.
            prePreviousPgaResult = previousPgaResult;
            previousPgaResult = _result;

            // The magnitude is scaled by the time step and made negative when either the real or
            // the imaginary part is negative.
            double _mag = _result.Magnitude * timeStep;

            if (_result.Real < 0 || _result.Imaginary < 0)
                _mag *= -1;

            return _mag;
        }

        private void NormalizePgaResponse()
        {
            // Point 4055 is compared with the last point; only if they agree within 0.1% is the
            // trace rescaled so that its final value equals the input range (e.g. 1.000 and 1.0008
            // pass, giving a ratio of 10/1.0008 on the 10 V range), otherwise it is left as is.
            double _v1 = output.AnalogOutput[4055].Item2;
            double _v2 = output.AnalogOutput.Last().Item2;
            if ((_v2 <= (_v1 + (Math.Abs(_v1) * 0.001))) && (_v2 >= (_v1 - (Math.Abs(_v1) * 0.001))))
            {
                double _ratio = output.InputStep.Last().Item2 / _v2;

                for (int i = 0; i < 4096; i++)
                {
                    output.AnalogOutput[i] = new Tuple<double, double>(output.AnalogOutput[i].Item1, _ratio * output.AnalogOutput[i].Item2);
                }
            }
        }
        private double GetCurrentTime(int _timeInPoints)
        {
            // Non-auto mode places time zero at point 8192/(3·frames) using integer division, so
            // 10 frames put the step at point 273; auto mode places it one chart time constant
            // into the axis.
            if (!autoMode)
                return (_timeInPoints - 8192 / (3 * numberOfFrames)) * timeStep;
            else
                return _timeInPoints * timeStep - chartTimeConstant;
        }

        public void CalculateSettlingTime()
        {
            double percentageOnSettlingError = 0.01;
            // The band is ±0.01% of the range, for example 10 ± 0.001.
            double _upperLimit = input.InputRange + (percentageOnSettlingError / 100) * Math.Abs(input.InputRange);
            double _bottomLimit = input.InputRange - (percentageOnSettlingError / 100) * Math.Abs(input.InputRange);
            double _outputValue;
            double _outputTime;

            // Scans backward for the last point outside the band and reports its time. If the
            // final point is outside, the result is NaN; if no point is outside, SettlingTime
            // keeps its previous value.
            for (int i = 4095; i >= 0; i--)
            {
                _outputValue = output.AnalogOutput[i].Item2;
                _outputTime = output.AnalogOutput[i].Item1;

                if ((_outputValue < _bottomLimit) || (_outputValue > _upperLimit))
                {
                    if (i == 4095)
                    {
                        output.SettlingTime = double.NaN;
                        return;
                    }
                    else
                    {
                        output.SettlingTime = _outputTime;
                        return;
                    }
                }
            }
        }

        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            // Nearest-neighbour lookup that scans the whole list; when two points are equally
            // close, the later one wins.
            var closestValue = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            int index = _signal.IndexOf(closestValue);

            return closestValue.Item2;
        }
    }
}
