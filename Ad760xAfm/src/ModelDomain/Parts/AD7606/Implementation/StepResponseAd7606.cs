/*
 * Simulates the response to a step input for charting. Each run calls Setup, CalculateStepResponse
 * and CalculateDigitalDomain in turn. Setup sizes the time axis and sets the filter and PGA
 * coefficients. CalculateStepResponse evaluates the RC filter step in closed form at 4096 points
 * and feeds it through a recursive second-order PGA model. CalculateDigitalDomain samples that
 * analog curve at oversampled instants and averages each frame into one digital point. When the
 * user fixes the frame count, an auto-sized run comes first to get the settling time, and the
 * second run's curves replace its curves.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Numerics;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.Enumerations;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    internal class StepResponseAd7606 : IStepResponse
    {
        private ConfigInputs input;

        private StepResponseOutputs output;

        private bool autoMode = false;

        private ITransferFunction transferFunction;

        /// <summary>
        /// This is the index of the first point at or after time zero; it stays -1 until found and
        /// Setup resets it for each run.
        /// </summary>
        private int stepIndex = -1;

        /// <summary>
        /// In auto mode Setup replaces the Auto marker with a count derived from the time axis.
        /// </summary>
        private int numberOfFrames;

        private double timeAxisSize;

        private double timeStep;

        private double conversionTime;

        /// <summary>
        /// Holds the filtered input at each of the 4096 points; the PGA recursion reads it by
        /// index.
        /// </summary>
        private double[] rcFilterResponse;

        private double samplingPeriod;

        private double oversamplingTime;

        private double currentTime;

        /// <summary>
        /// Only set for a first-order filter.
        /// </summary>
        private double timeConstant;

        /// <summary>
        /// Sets the auto-mode time span and lead-in, and is never below 5 / b1.
        /// </summary>
        private double chartTimeConstant;

        /// <summary>
        /// With s1 fixed at zero, s2 and s3 are the roots of the second-order denominator.
        /// </summary>
        private double s1;

        private double s2;

        private double s3;

        /// <summary>
        /// Each is the derivative of s * (s2Factor s^2 + s1Factor s + 1) at a root, so that exp(r
        /// t) divided by it is that root's residue in the step response.
        /// </summary>
        private double ratio1denom;

        private double ratio2denom;

        private double ratio3denom;

        // PGA
        private double b0;

        private double b1;

        private double a0;

        private double H0;

        /// <summary>
        /// Complex, so that a negative b1^2 / 4 - b0 yields an imaginary root instead of NaN.
        /// </summary>
        private Complex sqrtPga;

        /// <summary>
        /// The last two PGA outputs are the state of the recursion, and SetPgaParameters zeroes
        /// them for each run.
        /// </summary>
        private Complex previousPgaResult;

        private Complex prePreviousPgaResult;

        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime, double _offsetValue)
        {
            this.input = _configInputs;
            this.transferFunction = _transferFunction;
            this.conversionTime = _conversionTime;
            this.output = new StepResponseOutputs();
            // One slot per time point; a second run overwrites the same array.
            this.rcFilterResponse = new double[4096];

            // The first step is used to calculate the response over a number of frames based on the RC filter time constant
            // and a second round is calculated for user requested number of frames.
            if (this.input.StepResponseNumberOfFrames != (int)Ad760x.Afm.Enumerations.Ad760xEnums.NumberOfFramesEnum.Auto)
            {
                // The auto run sizes its window from the filter time constant and exists only to
                // produce the settling time; the next Setup discards its curves.
                this.Setup((int)Ad760x.Afm.Enumerations.Ad760xEnums.NumberOfFramesEnum.Auto);
                this.CalculateStepResponse();
                this.CalculateDigitalDomain();

                this.CalculateSettlingTime();

                // This run supplies the charted curves, while SettlingTime keeps the value from
                // the auto run.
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
            double outVal = 0.0D;

            // Points must be processed in index order, since the PGA recursion uses the two
            // previous outputs and the filter value written just before it.
            for (int n = 0; n < 4096; n++)
            {
                this.currentTime = this.GetCurrentTime(n);

                // Step response
                if (this.currentTime >= 0.0D)
                {
                    this.output.InputStep.Add(new Tuple<double, double>(this.currentTime, this.input.InputRange));

                    if (this.stepIndex == -1)
                    {
                        this.stepIndex = n;
                    }
                }
                else
                {
                    this.output.InputStep.Add(new Tuple<double, double>(this.currentTime, 0.0D));
                }

                this.rcFilterResponse[n] = this.CalculateRcFilterResponse(n);
                outVal = this.CalculatePgaResponse(n);

                this.output.AnalogOutput.Add(new Tuple<double, double>(this.currentTime, outVal));
            }

            // Normalization needs the whole curve, so it runs after the loop.
            this.NormalizePgaResponse();
        }

        private void CalculateDigitalDomain()
        {
            double sum;
            double sample;
            double currentIteration;
            // Frames start half a sampling period before the step point; for example, at 200000 Hz
            // that is 2.5e-6 s earlier.
            double time0 = this.output.InputStep[this.stepIndex].Item1 - (1 / (2 * this.input.SamplingFrequency));

            int frameDecimation;

            // Keeps the number of digital points near 200; for example, 1000 frames give a
            // decimation of 5, and 450 frames give 2 and 225 points because of integer division.
            if (this.numberOfFrames > 200)
            {
                frameDecimation = this.numberOfFrames / 200;
            }
            else
            {
                frameDecimation = 1;
            }

            int frameOversamplingDecimation;

            // Keeps the total number of oversampled points near 500; for example, 100 frames at
            // ratio 16 give 1600 / 500 = 3, so 5 samples per frame.
            if (this.numberOfFrames * this.input.OversamplingRatio > 500)
            {
                frameOversamplingDecimation = (this.numberOfFrames * this.input.OversamplingRatio) / 500;
            }
            else
            {
                frameOversamplingDecimation = 1;
            }

            int numberOfSamples = 0;
            for (int j = 0;
                j < (this.numberOfFrames / frameDecimation);
                j++)
            {
                // Begin averaging for samples
                sum = 0;
                // Oversampled instants are only computed and averaged below 200 frames; at 200 or
                // more, each frame takes one value at the end of conversion.
                if (this.numberOfFrames < 200)
                {
                    numberOfSamples = 0;
                    for (int k = 0;
                        k < (this.input.OversamplingRatio / frameOversamplingDecimation);
                        k++)
                    {
                        currentIteration = time0 + (j * this.samplingPeriod) + (frameOversamplingDecimation * k * this.oversamplingTime);

                        // Instants outside the simulated curve are skipped, so a frame may average
                        // fewer samples; if none fall inside, 0 / 0 makes that point NaN.
                        if (currentIteration >= this.output.AnalogOutput.First().Item1
                            && currentIteration < this.output.AnalogOutput.Last().Item1)
                        {
                            sample = this.GetApproxValueAtTime(this.output.AnalogOutput, currentIteration);
                            this.output.SamplingPoints.Add(new Tuple<double, double>(currentIteration, sample));
                            
                            sum += sample;
                            ++numberOfSamples;
                        }
                    }
                }

                // The digital point is stamped one conversion time after the frame start.
                currentIteration = time0 + (frameDecimation * j * this.samplingPeriod) + this.conversionTime;
                double result = this.numberOfFrames < 200 ? sum / numberOfSamples : this.GetApproxValueAtTime(this.output.AnalogOutput, currentIteration);

                this.output.DigitalOutputPoints.Add(
                    new Tuple<double, double>(
                        currentIteration,
                        result));
            }
        }

        private void Setup(int _numberOfFrames)
        {
            // Reset so that CalculateStepResponse finds the step again in this run.
            this.stepIndex = -1;

            this.numberOfFrames = _numberOfFrames;

            if (this.numberOfFrames == (int)Ad760x.Afm.Enumerations.Ad760xEnums.NumberOfFramesEnum.Auto)
            {
                this.autoMode = true;
            }
            else
            {
                this.autoMode = false;
            }

            // Calculate the PGA and RC filter parameters
            this.SetPgaParameters();
            this.SetRcFilterParameters();

            // Set the values for time on the x axis
            if (!this.autoMode)
            {
                // The span covers the frames plus half a period; for example, 10 frames at 100000
                // Hz give 1.05e-4 s.
                this.timeAxisSize = (this.numberOfFrames + 0.5) / this.input.SamplingFrequency;
            }
            else
            {
                // The span is 11 chart time constants, the first of which is lead-in before the
                // step; the frame count covers the span plus two, truncated.
                this.timeAxisSize = 11.0 * this.chartTimeConstant;
                this.numberOfFrames = (int)((this.timeAxisSize * this.input.SamplingFrequency) + 2.0D);
            }

            // 4096 points span 4095 intervals.
            this.timeStep = timeAxisSize / 4095.0D;

            this.samplingPeriod = 1 / this.input.SamplingFrequency;

            this.oversamplingTime = ConstantsAd7606.oversamplingTime;

            // New lists for each run, so any earlier run's curves are dropped.
            this.output.InputStep = new List<Tuple<double, double>>();
            this.output.AnalogOutput = new List<Tuple<double, double>>();
            this.output.SamplingPoints = new List<Tuple<double, double>>();
            this.output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void SetRcFilterParameters()
        {
            if (this.input.FilterOrder == (int)Ad760xEnums.AnalogLowPassFilterOrderEnum.One)
            {
                this.timeConstant = 2.0 * this.input.CapacitorC1 * this.input.ResistorR1;
                this.chartTimeConstant = 1.5 * this.timeConstant;
            }
            else if (this.input.FilterOrder == (int)Ad760xEnums.AnalogLowPassFilterOrderEnum.Two)
            {
                // These are the coefficients of the denominator s2Factor s^2 + s1Factor s + 1.
                double s2Factor = 4.0 * this.input.CapacitorC1 * this.input.ResistorR1 * this.input.CapacitorC2 * this.input.ResistorR2;
                double s1Factor = (2.0 * this.input.CapacitorC2 * this.input.ResistorR2) + (2.0 * this.input.CapacitorC1 * this.input.ResistorR2) + (2.0 * this.input.CapacitorC2 * this.input.ResistorR1);
                double s0Factor = 1.0;

                // This is for eliminating the singural point in the denominator
                this.s1 = 0;
                // These are the quadratic's roots; a negative discriminant makes Math.Sqrt return
                // NaN, which carries into the second-order response.
                this.s2 = (-s1Factor + Math.Sqrt(Math.Pow(s1Factor, 2.0) - (4.0 * s2Factor * s0Factor))) / (2.0 * s2Factor);
                this.s3 = (-s1Factor - Math.Sqrt(Math.Pow(s1Factor, 2.0) - (4.0 * s2Factor * s0Factor))) / (2.0 * s2Factor);

                this.ratio1denom = (Math.Pow(this.s1, 2.0) * 3.0 * s2Factor) + (2.0 * s1Factor * this.s1) + 1.0;
                this.ratio2denom = (Math.Pow(this.s2, 2.0) * 3.0 * s2Factor) + (2.0 * s1Factor * this.s2) + 1.0;
                this.ratio3denom = (Math.Pow(this.s3, 2.0) * 3.0 * s2Factor) + (2.0 * s1Factor * this.s3) + 1.0;

                this.chartTimeConstant = 1.5 * s1Factor;
            }
            else
            {
                // Current limitation for unknown filter order
                this.chartTimeConstant = 5.0 / this.b1;
            }

            // Override in case of much smaller time constant for the cut-off frequency of the RC filter than 100 kHz cut-off of the PGA
            if (this.chartTimeConstant < (5.0 / this.b1))
            {
                this.chartTimeConstant = 5.0 / this.b1;
            }
        }

        private void SetPgaParameters()
        {
            // Only an exact 10.0 selects the 10 V coefficients.
            if (this.input.InputRange == 10.0D)
            {
                this.b0 = ConstantsAd7606.pgaCoeffB010V;
                this.b1 = ConstantsAd7606.pgaCoeffB110V;
                this.a0 = ConstantsAd7606.pgaCoeffA010V;
                this.H0 = ConstantsAd7606.pgaCoeffH010V;
            }
            else
            {
                this.b0 = ConstantsAd7606.pgaCoeffB05V;
                this.b1 = ConstantsAd7606.pgaCoeffB15V;
                this.a0 = ConstantsAd7606.pgaCoeffA05V;
                this.H0 = 0.919444444444444444444444444444;
            }

            this.sqrtPga = Complex.Sqrt((Math.Pow(this.b1, 2.0) / 4) - this.b0);
            // Zero initial state, so the PGA starts at rest in every run.
            this.prePreviousPgaResult = 0;
            this.previousPgaResult = 0;
        }

        private double CalculateRcFilterResponse(int _timeInPoints)
        {
            double stepResponse;
            double currentTime = this.GetCurrentTime(_timeInPoints);
            // The closed-form curves settle at half the differential amplitude;
            // NormalizePgaResponse later rescales the analog output.
            double fullScale = this.input.InputDifferentialAcAmplitude / 2.0D;

            if (currentTime < 0.0D)
            {
                return 0.0D;
            }
            else
            {
                switch (this.input.FilterOrder)
                {
                    case (int)Ad760x.Afm.Enumerations.Ad760xEnums.AnalogLowPassFilterOrderEnum.Bypassed:
                        stepResponse = fullScale;
                        break;

                    case (int)Ad760x.Afm.Enumerations.Ad760xEnums.AnalogLowPassFilterOrderEnum.One:
                        stepResponse = fullScale * (1 - Math.Exp(-1.0D * currentTime / this.timeConstant));
                        break;

                    case (int)Ad760x.Afm.Enumerations.Ad760xEnums.AnalogLowPassFilterOrderEnum.Two:
                        // Sums exp(r t) / P'(r) over the three roots; with s1 = 0 the first term
                        // is 1, so the response tends to fullScale as the decaying roots fade.
                        double ratio1 = Math.Exp(currentTime * this.s1) / this.ratio1denom;
                        double ratio2 = Math.Exp(currentTime * this.s2) / this.ratio2denom;
                        double ratio3 = Math.Exp(currentTime * this.s3) / this.ratio3denom;
                        stepResponse = fullScale * (ratio1 + ratio2 + ratio3);
                        break;

                    default:
                        // An order other than these three throws and aborts Calculate.
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }

                return stepResponse;
            }
        }

        private double CalculatePgaResponse(int _timeInPoints)
        {
            Complex result = 0;

            // This second-order recurrence combines the current filtered input with the two
            // previous outputs, weighted by exponentials and hyperbolic functions of timeStep
            // times the PGA roots.
            result = ((this.a0 * Math.Exp(this.timeStep * this.b1 / 2)
                       * Complex.Sinh(this.timeStep * this.sqrtPga) * this.rcFilterResponse[_timeInPoints])
                      + (2 * this.H0 * this.sqrtPga
                         * Math.Exp(this.timeStep * this.b1 / 2)
                         * Complex.Cosh(this.timeStep * this.sqrtPga) * this.previousPgaResult)
                      - (this.H0 * this.sqrtPga * this.prePreviousPgaResult))
                      / (this.H0 * this.sqrtPga * Math.Exp(this.timeStep * this.b1));

            // The order matters: the older state must take the previous value before that value is
            // overwritten.
            this.prePreviousPgaResult = this.previousPgaResult;
            this.previousPgaResult = result;

            // The magnitude scaled by timeStep becomes the real output, made negative when either
            // the real or the imaginary part is negative.
            double returnValue = result.Magnitude * this.timeStep;
            if (result.Real < 0 || result.Imaginary < 0)
            {
                returnValue *= -1;
            }

            return returnValue;
        }

        /// <summary>
        /// Normalizes the PGA temporal response so that the settled output matches the input step.
        /// </summary>
        private void NormalizePgaResponse()
        {
            // The curve counts as settled if the last value is within 0.1% of the value 40 points
            // earlier.
            double response1 = this.output.AnalogOutput[4055].Item2;
            double response2 = this.output.AnalogOutput.Last().Item2;

            if (response2 <= response1 + Math.Abs(response1) * 0.001 && response2 >= response1 - Math.Abs(response1) * 0.001)
            {
                // Scales the final analog value to the input step height; for example, a last
                // value of 4.8 with range 5 gives a factor of about 1.0417. An unsettled curve
                // stays unscaled.
                double normalizationFactor = this.output.InputStep.Last().Item2 / response2;

                for (int n = 0; n < 4096; n++)
                {
                    this.output.AnalogOutput[n] = new Tuple<double, double>(this.output.AnalogOutput[n].Item1, normalizationFactor * this.output.AnalogOutput[n].Item2);
                }
            }
        }

        private double GetCurrentTime(int _timeInPoints)
        {
            if (!this.autoMode)
            {
                // The lead-in is 8192 / (3 × frames) points in integer division; for example, 10
                // frames give 273 points before time zero, and above 2730 frames there is none.
                return (_timeInPoints - (8192 / (3 * this.numberOfFrames))) * this.timeStep;
            }
            else
            {
                // The lead-in lasts one chartTimeConstant.
                return ((_timeInPoints * this.timeStep) - this.chartTimeConstant);
            }
        }

        public void CalculateSettlingTime()
        {
            // Allows 0.01% of the range; for example, a range of 10 gives a band from 9.999 to
            // 10.001.
            double error = 0.01; // %FSR
            double upperLimit = this.input.InputRange + ((error / 100.0D) * Math.Abs(this.input.InputRange));
            double lowerLimit = this.input.InputRange - ((error / 100.0D) * Math.Abs(this.input.InputRange));
            double outVal;
            double time;

            // Scans backwards for the last point outside the band and reports its time, which is
            // measured from the step. If the final point is already outside, the result is NaN; if
            // no point is outside, SettlingTime is left unset.
            for (int n = 4095; n >= 0; n--)
            {
                outVal = this.output.AnalogOutput[n].Item2;
                time = this.output.AnalogOutput[n].Item1;

                if ((outVal < lowerLimit) || (outVal > upperLimit))
                {
                    if (n == 4095)
                    {
                        this.output.SettlingTime = double.NaN;
                    }
                    else
                    {
                        this.output.SettlingTime = time;
                    }

                    break;
                }
            }
        }

        private double GetApproxValueAtTime(
                                   List<Tuple<double, double>> _signal,
                                   double _time)
        {
            // Picks the nearest point, with no interpolation, by scanning the whole list; on a tie
            // the later point wins.
            Tuple<double, double> closest = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            int index = _signal.IndexOf(closest);

            return closest.Item2;
        }
    }
}
