/*
 * Simulates the AD7609 response to an input step. It builds a 4096-point time axis and computes
 * the external RC filter output analytically. It feeds that output through a two-step recursive
 * PGA model and scales the resulting analog trace to the step level once it has settled. It then
 * derives oversampled and digital output points and a settling time. Setup must run before each
 * pass because it resets the axis, the filter and PGA state, and the output lists.
 * CalculateStepResponse must run before CalculateDigitalDomain and CalculateSettlingTime, which
 * read AnalogOutput.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Numerics;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    internal class StepResponseAd7609 : IStepResponse
    {
        /// <summary>
        /// True when the time axis is sized from the filter time constant instead of a frame count;
        /// set by Setup.
        /// </summary>
        private bool autoMode = false;

        private ConfigInputs input;
        private StepResponseOutputs output;
        private ITransferFunction transferFunction;

        private int numberOfFrames;
        /// <summary>
        /// Index of the first point at or after the step time. It is -1 until CalculateStepResponse
        /// finds it, and Setup resets it.
        /// </summary>
        private int stepIndex = -1;
        private double timeAxisSize;
        private double timeStep;
        private double conversionTime;
        /// <summary>
        /// RC filter output for the current pass, one value per time point. CalculatePgaResponse
        /// reads the entry that was just written.
        /// </summary>
        private double[] rcFilterResponse;

        private double samplingPeriod;
        private double oversamplingTime;

        private double currentTime;

        private double timeConstant;
        private double chartTimeConstant;
        private double s1;
        private double s2;
        private double s3;
        private double ratio1denom;
        private double ratio2denom;
        private double ratio3denom;

        private double b0;
        private double b1;
        private double a0;
        /// <summary>
        /// PGA model coefficients, chosen by input range in SetPgaParameters.
        /// </summary>
        private double H0;

        private Complex sqrtPga;
        /// <summary>
        /// The last two PGA results, which the recursion in CalculatePgaResponse needs.
        /// SetPgaParameters resets them to 0.
        /// </summary>
        Complex previousPgaResult;
        Complex prePreviousPgaResult;


        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime, double _offsetValue)
        {
            this.input = _configInputs;
            this.transferFunction = _transferFunction;
            this.conversionTime = _conversionTime;
            this.output = new StepResponseOutputs();

            // Allocated once per call and overwritten by each pass.
            this.rcFilterResponse = new double[4096];

            // The second Setup recreates only the four point lists, so the SettlingTime computed
            // on the long auto-mode axis survives the pass with the requested frame count.
            if (this.input.StepResponseNumberOfFrames != 0)
            {
                // for the real analog response, it's essential to calculate the step response for an infinite period of time.
                // i.e. calculate 4096 samples for timeAxisSize = 11 * chartTimeConstant.
                // THEN calculate digital response on that data when settling time hasn't been specified
            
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
                this.Setup(this.input.StepResponseNumberOfFrames);
                this.CalculateStepResponse();
                this.CalculateDigitalDomain();
                this.CalculateSettlingTime();
            }

            this.output.Valid = true;
            this.input = null;
            return this.output;
        }

        private void CalculateStepResponse()
        {
            double pgaResponse = 0;

            // Points must be computed in index order: each PGA value depends on the two values
            // before it and on the RC value just stored at the same index.
            for (int i = 0; i < 4096; i++)
            {
                this.currentTime = this.GetCurrentTime(i);

                if (this.currentTime >= 0)
                {
                    // The ideal input jumps from 0 to InputRange at time 0.
                    this.output.InputStep.Add(new Tuple<double, double>(this.currentTime, this.input.InputRange));
                    // The first non-negative time marks the step. CalculateDigitalDomain reads the
                    // step time from this index.
                    if (stepIndex == -1)
                        stepIndex = i;
                }
                else
                    this.output.InputStep.Add(new Tuple<double, double>(this.currentTime, 0d));

                this.rcFilterResponse[i] = this.CalculateRcFilterResponse(i);
                pgaResponse = this.CalculatePgaResponse(i);

                this.output.AnalogOutput.Add(new Tuple<double, double>(this.currentTime, pgaResponse));
            }

            this.NormalizePgaResponse();
        }

        private void CalculateDigitalDomain()
        {
            double time0;
            double timeShift;
            double digitalValue;
            double valueSum;
            double value;

            // Frames are laid out from half a sampling period before the step. Example: 1 / (2 ×
            // 100 kHz) = 5 µs before it.
            time0 = this.output.InputStep[stepIndex].Item1 - 1/(2*this.input.SamplingFrequency);

            int frameDecimation;
            // Frame decimation keeps about 200 digital points. Example: 1000 frames gives every
            // 5th frame (integer division).
            if (this.numberOfFrames > 200)
                frameDecimation = this.numberOfFrames / 200;
            else
                frameDecimation = 1;

            int oversamplingDecimation;
            // Oversampling points are thinned in the same way. Example: 100 frames at OSR 64 is
            // 6400 points, so every 12th point is kept.
            if (this.numberOfFrames * this.input.OversamplingRatio > 500)  // 500 oversampling results displayed on chart
                oversamplingDecimation = this.numberOfFrames * this.input.OversamplingRatio / 500;
            else
                oversamplingDecimation = 1;

            int countValid = 0;

            for (int i = 0; i < this.numberOfFrames / frameDecimation; i++)
            {
                valueSum = 0;
                // Below 200 frames, each frame samples the analog trace at its decimated
                // oversampling instants and averages them into the digital value.
                if (this.numberOfFrames < 200)
                {
                    countValid = 0;
                    for (int j = 0; j < this.input.OversamplingRatio / oversamplingDecimation; j++)
                    {
                        timeShift = time0 + i * this.samplingPeriod + oversamplingDecimation * j * this.oversamplingTime;
                        // Instants outside the simulated span are skipped, so early frames can
                        // contribute fewer points.
                        if ((timeShift >= this.output.AnalogOutput.First().Item1) && (timeShift < this.output.AnalogOutput.Last().Item1))
                        {
                            value = this.GetApproxValueAtTime(this.output.AnalogOutput, timeShift);
                            this.output.SamplingPoints.Add(new Tuple<double, double>(timeShift, value));
                            valueSum += value;
                            countValid++;
                        }
                    }
                }

                // The digital sample is placed one conversion time after the frame start.
                timeShift = time0 + frameDecimation * i * this.samplingPeriod + this.conversionTime; // time of the DIGITAL sample
                // If no instant fell inside the span, countValid is 0 and the double division
                // yields NaN. At 200 frames or more, the nearest analog value at the digital time
                // is used instead.
                if (this.numberOfFrames < 200)
                    digitalValue = valueSum / countValid;
                else
                    digitalValue = this.GetApproxValueAtTime(this.output.AnalogOutput, timeShift);

                this.output.DigitalOutputPoints.Add(new Tuple<double, double>(timeShift, digitalValue));
            }
        }

        private void Setup(int _numberOfFrames)
        {
            this.stepIndex = -1;
            this.numberOfFrames = _numberOfFrames;

            // A frame count of 0 selects auto mode.
            if (this.numberOfFrames == 0)
                this.autoMode = true;
            else
                this.autoMode = false;

            // SetPgaParameters must run before SetRcFilterParameters, which uses b1 to bound
            // chartTimeConstant.
            this.SetPgaParameters();
            this.SetRcFilterParameters();

            if (!autoMode)
                this.timeAxisSize = (this.numberOfFrames + 0.5) / this.input.SamplingFrequency;
            else
            {
                // The auto-mode axis spans 11 chart time constants, and the frame count follows
                // from it. Example: a 1 ms span at 100 kHz gives 100 + 2 = 102 frames.
                this.timeAxisSize = 11 * this.chartTimeConstant;
                this.numberOfFrames = (int)(this.timeAxisSize * this.input.SamplingFrequency + 2);
            }

            // 4096 points span the axis, hence 4095 steps between them.
            this.timeStep = this.timeAxisSize / 4095;
            this.samplingPeriod = 1d / this.input.SamplingFrequency;
            this.oversamplingTime = ConstantsAd7609.oversamplingTime; // 5 uS

            this.output.InputStep = new List<Tuple<double, double>>();
            this.output.AnalogOutput = new List<Tuple<double, double>>();
            this.output.SamplingPoints = new List<Tuple<double, double>>();
            this.output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void SetRcFilterParameters()
        {
            if (this.input.FilterOrder == 1)
            {
                // First-order filter: the time constant is 2·R1·C1, and the chart scale is 1.5
                // times that.
                this.timeConstant = 2 * this.input.CapacitorC1 * this.input.ResistorR1;
                this.chartTimeConstant = 1.5 * this.timeConstant;
            }
            else if (this.input.FilterOrder == 2)
            {
                // Second-order filter: a·s² + b·s + 1 is the denominator. Together with the step's
                // pole at s1 = 0, the three poles give a partial-fraction response. Each residue
                // is 1 over the derivative 3a·s² + 2b·s + 1 of a·s³ + b·s² + s.
                double a = 4 * this.input.CapacitorC1 * this.input.ResistorR1 * this.input.CapacitorC2 * this.input.ResistorR2;
                double b = 2 * this.input.CapacitorC2 * this.input.ResistorR2 + 2 * this.input.CapacitorC1 * this.input.ResistorR2 + 2 * this.input.CapacitorC2 * this.input.ResistorR1;
                double c = 1;

                this.s1 = 0;
                this.s2 = (-b + Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
                this.s3 = (-b - Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);

                this.ratio1denom = Math.Pow(this.s1, 2) * 3 * a + 2 * b * s1 + 1;
                this.ratio2denom = Math.Pow(this.s2, 2) * 3 * a + 2 * b * s2 + 1;
                this.ratio3denom = Math.Pow(this.s3, 2) * 3 * a + 2 * b * s3 + 1;

                // The chart scale is 1.5·b.
                this.chartTimeConstant = 1.5 * b;
            }
            else
            {
                this.chartTimeConstant = (5 / b1);
            }

            // For every order, the chart scale is floored at 5/b1, the value that order 0 uses.
            if (this.chartTimeConstant < (5 / this.b1))
                this.chartTimeConstant = 5 / this.b1;
        }

        private void SetPgaParameters()
        {
            // Only the 10 range selects the 10 V coefficients; every other range uses the 20 V
            // set.
            if (this.input.InputRange == 10)
            {
                this.b0 = ConstantsAd7609.pgaCoeffB010V;
                this.b1 = ConstantsAd7609.pgaCoeffB110V;
                this.a0 = ConstantsAd7609.pgaCoeffA010V;
                this.H0 = ConstantsAd7609.pgaCoeffH010V;
            }
            else
            {
                this.b0 = ConstantsAd7609.pgaCoeffB020V;
                this.b1 = ConstantsAd7609.pgaCoeffB120V;
                this.a0 = ConstantsAd7609.pgaCoeffA020V;
                this.H0 = ConstantsAd7609.pgaCoeffH020V; // this value has to be recalculated when PGA design changes!
            }

            // A complex square root is used so the result exists even when b1²/4 − b0 is negative;
            // the recursion then works in complex arithmetic.
            this.sqrtPga = Complex.Sqrt(Math.Pow(this.b1, 2) / 4 - this.b0);

            // Clearing the history makes each pass start the PGA from rest.
            this.prePreviousPgaResult = 0;
            this.previousPgaResult = 0;
        }

        private double CalculateRcFilterResponse(int _timeInPoints)
        {
            double result;
            double time = this.GetCurrentTime(_timeInPoints);
            double amplitude = this.input.InputDifferentialAcAmplitude / 2;

            // Before the step, the filter output is 0.
            if (time < 0)
                return 0;

            switch (this.input.FilterOrder)
            {
                // Order 0 passes half the peak-to-peak amplitude straight through, and order 1
                // rises exponentially toward it. Order 2 sums the three pole terms, where the s1 =
                // 0 term is exp(0)/1 = 1.
                case 0:
                    result = amplitude;
                    break;
                case 1:
                    result = amplitude * (1 - Math.Exp(-1 * time / this.timeConstant));
                    break;
                case 2:
                    double a = Math.Exp(time * this.s1) / this.ratio1denom;
                    double b = Math.Exp(time * this.s2) / this.ratio2denom;
                    double c = Math.Exp(time * this.s3) / this.ratio3denom;
                    result = amplitude * (a + b + c);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }

            return result;
        }

        private double CalculatePgaResponse(int _timeInPoints)
        {
            Complex resultComplex = 0;

            // Two-step recursion: the new value combines the current RC output with the previous
            // two PGA results, weighted by exponential, sinh and cosh terms of the time step.
            resultComplex = (a0 * Math.Exp(this.timeStep * b1 / 2) * 
                Complex.Sinh(this.timeStep * this.sqrtPga) * this.rcFilterResponse[_timeInPoints] 
                + 2 * H0 * sqrtPga * Math.Exp(this.timeStep * b1 / 2) * 
                Complex.Cosh(this.timeStep * this.sqrtPga) * this.previousPgaResult 
                - H0 * sqrtPga * this.prePreviousPgaResult) / (H0 * sqrtPga * 
                Math.Exp(this.timeStep * b1));

            // The history shifts after use, so the next point sees this value as the previous one.
            this.prePreviousPgaResult = this.previousPgaResult;
            this.previousPgaResult = resultComplex;

            // The value is the complex magnitude times the time step. It is negated when either
            // part of the complex result is negative.
            double result = resultComplex.Magnitude * this.timeStep;

            if ((resultComplex.Real < 0) || (resultComplex.Imaginary < 0))
                result *= -1;

            return result;
        }

        /// <summary>
        /// The trace counts as settled when its last value lies within ±0.1% of the value at point
        /// 4055. In that case it is scaled so that its last point equals the step level. Example:
        /// range 10, last value 4.99 and earlier value 4.989 give a normalizer of about 2.004. An
        /// unsettled trace is left unscaled.
        /// </summary>
        private void NormalizePgaResponse()
        {
            double earlierValue = this.output.AnalogOutput[4055].Item2; // up to 4055 to aviod overflow error

            double lastValue = this.output.AnalogOutput.Last().Item2;

            if ((lastValue <= earlierValue + Math.Abs(earlierValue) * 0.001) && (lastValue >= earlierValue - Math.Abs(earlierValue) * 0.001))
            {
                double normalizer = this.output.InputStep.Last().Item2 / lastValue;

                for (int i = 0; i < 4096; i++)
                {
                    this.output.AnalogOutput[i] = new Tuple<double, double>(this.output.AnalogOutput[i].Item1, normalizer * this.output.AnalogOutput[i].Item2);
                }
            }
        }

        private double GetCurrentTime(int _timeInPoints)
        {
            // With a frame count, the step sits 8192 / (3·frames) points into the axis (integer
            // division). Example: 10 frames gives 273 points. In auto mode the axis starts one
            // chart time constant before the step.
            if (!this.autoMode)
                return (_timeInPoints - 8192 / (3 * this.numberOfFrames)) * this.timeStep;
            else
                return _timeInPoints * this.timeStep - this.chartTimeConstant;
        }

        public void CalculateSettlingTime()
        {
            // The threshold is a percentage: 0.01% of the range, so range 10 gives a band of 9.999
            // to 10.001. The band is centred on InputRange, so this relies on AnalogOutput having
            // been scaled to the step level.
            double errorThreshould = 0.01;

            double upperErrorThreshouldOutputValue = this.input.InputRange + errorThreshould / 100 * Math.Abs(this.input.InputRange);
            double lowerErrorThreshouldOutputValue = this.input.InputRange - errorThreshould / 100 * Math.Abs(this.input.InputRange);

            double outputValue;
            double currentTime;

            // The scan runs backward from the end, so the first point outside the band is the
            // latest unsettled moment, and its time becomes the settling time. If the final point
            // is already outside, NaN is reported. If every point lies inside, SettlingTime is not
            // assigned.
            for (int i = 4095; i >= 0; i--)
            {
                outputValue = this.output.AnalogOutput[i].Item2;
                currentTime = this.output.AnalogOutput[i].Item1;

                if (((outputValue < lowerErrorThreshouldOutputValue) || (outputValue > upperErrorThreshouldOutputValue)))
                {
                    if (i == 4095)
                    {
                        this.output.SettlingTime = double.NaN;
                        break;
                    }

                    this.output.SettlingTime = currentTime;

                    break;
                }
            }
        }

        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            // Nearest-point lookup by linear scan; on equal distance the later point wins. On an
            // empty list Aggregate throws.
            Tuple<double, double> closest = _signal.Aggregate((x, y) => (Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y));
            return closest.Item2;
        }
    }
}
