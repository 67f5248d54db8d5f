/*
 * Models the sine-wave view of the converter. Setup sizes a 4096-point time window from the frame
 * count and sampling rate. CalculateAnalogDomain fills the ideal and filtered traces on that grid.
 * CalculateDigitalDomain reads the filtered trace back at oversampled instants to form quantized
 * samples and one output point per frame. The three steps share the window fields and the output
 * lists, so they must run in that order, and the digital step finds each sample by taking the
 * nearest analog point.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    using System;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Computes an ideal and a filtered sine over a number of frames, then quantized samples and
    /// digital outputs.
    /// </summary>
    internal class TimeDomainAd7606 : ITimeDomain
    {
        /// <summary>
        /// Held only while Calculate runs and set to null before it returns, so the private helpers
        /// can only be used inside that call.
        /// </summary>
        private ConfigInputs input;

        private TimeDomainOutputs output;
        
        private ITransferFunction transferFunction;

        private int numberOfFrames;

        /// <summary>
        /// Applied only to the filtered trace, never to the ideal sine or to the DC common mode.
        /// </summary>
        private double gainError;

        private double maxTimeOnScale;

        private double timeStep;

        /// <summary>
        /// Offset added to each frame start to place that frame's digital output point.
        /// </summary>
        private double conversionTime;

        private double samplingPeriod;

        /// <summary>
        /// Spacing between oversampled conversions within one frame; in the digital step it is
        /// multiplied by the oversampling decimation.
        /// </summary>
        private double oversamplingTime;

        public TimeDomainOutputs Calculate(
                                ConfigInputs _configInputs, 
                                ITransferFunction _transferFunction,
                                double _gainError,
                                double _conversionTime,
                                double _offsetValue)
        {
            this.input = _configInputs;
            this.transferFunction = _transferFunction;
            this.gainError = _gainError;
            this.conversionTime = _conversionTime;
            this.output = new TimeDomainOutputs();

            // Order matters: Setup creates the grid and lists that CalculateAnalogDomain fills,
            // and CalculateDigitalDomain reads the finished AnalogOutput.
            this.Setup();
            this.CalculateAnalogDomain();
            this.CalculateDigitalDomain();

            this.output.Valid = true;

            this.input = null;

            return this.output;
        }

        private void Setup()
        {
            if (this.input.TimeDomainNumberOfFrames == (int)Ad760x.Afm.Enumerations.Ad760xEnums.NumberOfFramesEnum.One
                  || this.input.TimeDomainNumberOfFrames == (int)Ad760x.Afm.Enumerations.Ad760xEnums.NumberOfFramesEnum.Two)
            {
                this.numberOfFrames = this.input.TimeDomainNumberOfFrames;
            }
            else
            {
                // For frame settings other than One or Two, the window holds about one input
                // period's worth of frames. An input frequency above the sampling frequency gives
                // 0 frames.
                this.numberOfFrames = (int)Math.Floor(this.input.SamplingFrequency / this.input.InputFrequency);
            }

            // Window length in seconds. Example: 100 kHz sampling with a 10 kHz input gives 10
            // frames and a 100 us window.
            this.maxTimeOnScale = this.numberOfFrames / this.input.SamplingFrequency;

            // 4095 intervals let the 4096 points run from 0 to exactly maxTimeOnScale; the 100 us
            // window above gives about 24.4 ns per point.
            this.timeStep = this.maxTimeOnScale / 4095.0D;

            this.samplingPeriod = 1.0 / this.input.SamplingFrequency;

            this.oversamplingTime = ConstantsAd7606.oversamplingTime;

            // Fresh lists on every call, so no points from a previous call are carried over.
            this.output.InputSinewave = new List<Tuple<double, double>>();
            this.output.AnalogOutput = new List<Tuple<double, double>>();
            this.output.SamplingPoints = new List<Tuple<double, double>>();
            this.output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain()
        {
            // Gain error is given in 15-bit LSBs. Example: 32.768 LSB scales the signal by 0.999.
            double gainErrorFactor = 1 - (this.gainError / Math.Pow(2.0D, 15.0D));
            // Both responses are read once, at the input frequency. The gain is in dB and is made
            // linear below by 10^(dB/20), so -3 dB scales the amplitude by about 0.708. The phase
            // is added inside the sine argument, so it is used as radians.
            double gainAtFrequency = this.transferFunction.CalculateAnalogGainResponseAtFrequency(this.input, this.input.InputFrequency);
            double phaseAtFrequency = this.transferFunction.CalculateAnalogPhaseResponseAtFrequency(this.input, this.input.InputFrequency);
            double positionOnX = 0.0D;
            double signalValueSinewave = 0.0D;
            double signalValue = 0.0D;

            for (int n = 0;
                n < 4096;
                n++)
            {
                // The trace starts at t = 0, so frame j of the digital step begins at j *
                // samplingPeriod on this axis.
                positionOnX = n * this.timeStep;

                // Ideal signal
                signalValueSinewave = (this.input.InputDifferentialAcAmplitude / 2)
                                      * Math.Sin(2.0D * Math.PI * this.input.InputFrequency * positionOnX)
                                      + this.input.InputSignalDcCommonMode;

                // After transfer function
                signalValue = gainErrorFactor
                              * (this.input.InputDifferentialAcAmplitude / 2)
                              * Math.Pow(10.0D, (gainAtFrequency / 20.0D))
                              * Math.Sin((2.0D * Math.PI * this.input.InputFrequency * positionOnX) + phaseAtFrequency)
                              + this.input.InputSignalDcCommonMode;

                // Both lists share the same x values, so index n refers to the same instant in
                // each. The DC common mode is added after all scaling in both traces.
                this.output.InputSinewave.Add(new Tuple<double, double>(positionOnX, signalValueSinewave));
                this.output.AnalogOutput.Add(new Tuple<double, double>(positionOnX, signalValue));
            }
        }

        private void CalculateDigitalDomain()
        {
            double sum;
            double sample;
            double currentIteration;
            int sampleCode;
            // 16-bit LSB over a 2*InputRange span. Example: a range of 10 gives 20/65536, about
            // 305 uV.
            double quantumRange = (2 * this.input.InputRange) / (Math.Pow(2.0D, 16.0D));

            int frameDecimation;

            // Striding keeps the output to about 200 points. Example: 1000 frames gives
            // frameDecimation 5, so j runs to 200 and outputs sit 5 periods apart.
            if (this.numberOfFrames > 200)
            {
                frameDecimation = this.numberOfFrames / 200;
            }
            else
            {
                frameDecimation = 1;
            }

            int frameOversamplingDecimation;

            // Example: 20 frames at ratio 64 gives 1280 / 500 = 2, so only every other oversampled
            // conversion is taken, 32 per frame.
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
                if (this.numberOfFrames < 200)
                {
                    numberOfSamples = 0;
                    for (int k = 0;
                        k < (this.input.OversamplingRatio / frameOversamplingDecimation);
                        k++)
                    {
                        // Oversampled instants start at the frame boundary. Any instant outside
                        // the trace's [first, last) time span is skipped, so the average only uses
                        // points that exist.
                        currentIteration = (j * this.samplingPeriod) + (frameOversamplingDecimation * k * this.oversamplingTime);
                        
                        if (currentIteration >= this.output.AnalogOutput.First().Item1
                            && currentIteration < this.output.AnalogOutput.Last().Item1)
                        {
                            sample = this.GetApproxValueAtTime(this.output.AnalogOutput, currentIteration);

                            // Samples are summed as integer codes. The average is then truncated
                            // toward zero with an int cast, not rounded, before scaling back.
                            sampleCode = (int)Math.Round(sample / quantumRange);

                            this.output.SamplingPoints.Add(new Tuple<double, double>(currentIteration, quantumRange * sampleCode));

                            sum += sampleCode;
                            ++numberOfSamples;
                        }
                    }
                }

                // Output time is the frame start plus the conversion time, advancing
                // frameDecimation periods per step of j.
                currentIteration = (frameDecimation * j * this.samplingPeriod) + this.conversionTime;

                double result;

                if (this.numberOfFrames < 200)
                {
                    result = quantumRange * (int)(sum / numberOfSamples);
                }
                else
                {
                    // Above 200 frames the output is an unquantized trace value.
                    result = this.GetApproxValueAtTime(this.output.AnalogOutput, currentIteration);
                }

                this.output.DigitalOutputPoints.Add(
                    new Tuple<double, double>(
                        currentIteration,
                        result));
            }
        }

        /// <summary>
        /// Returns the value of the nearest stored point, without interpolation. On a tie the later
        /// point wins, because the comparison is strict. Aggregate scans the whole list on every
        /// call and throws on an empty list.
        /// </summary>
        private double GetApproxValueAtTime(
                                   List<Tuple<double, double>> _signal,
                                   double _time)
        {
            Tuple<double, double> closest = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            int index = _signal.IndexOf(closest);

            return closest.Item2;
        }
    }
}
