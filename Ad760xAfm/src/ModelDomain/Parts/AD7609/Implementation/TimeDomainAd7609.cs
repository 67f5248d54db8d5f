using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Frames = Ad760x.Afm.Enumerations.Ad760xEnums.NumberOfFramesEnum;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    /// <summary>
    /// Builds the input sinewave, the filtered and amplified analog output, and the sampled digital
    /// points for the time-domain graph, all over one shared time axis of 4096 points.
    /// </summary>
    class TimeDomainAd7609 : ITimeDomain
    {
        private ConfigInputs input;
        private TimeDomainOutputs output;
        private ITransferFunction transferFunction;

        private int numberOfFrames;
        private double gainError;
        private double maxTimeOnScale;
        private double timeStep;
        private double conversionTime;
        private double samplingPeriod;
        private double oversamplingTime;

        /// <summary>
        /// The offset value is taken but not stored or used here. Setup has to run first, because
        /// the analog pass fills AnalogOutput and the digital pass then reads its first and last
        /// times and interpolates into it.
        /// </summary>
        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, 
            double _gainError, double _conversionTime, double _offsetValue)
        {

            input = _configInputs;
            transferFunction = _transferFunction;
            gainError = _gainError;
            conversionTime = _conversionTime;

            output = new TimeDomainOutputs();

            //All required parameters are calculated
            Setup();

            // Time Domain Parameters calculated in the analog part
            CalculateAnalogDomain();

            // Time Domain Parameters calculated in the digital part
            CalculateDigitalDomain();

            //The calculations are done and the output is valid. To terminate:
            output.Valid = true;
            input = null;
            //return the output object.
            return output;
        }

        private void Setup()
        {
            // One or two frames are used as given. Any other value shows one input period measured
            // in sampling periods, for example Fs 200000 and Fin 1000 gives 200 frames.
            if (input.TimeDomainNumberOfFrames == (int)Frames.One ||
                input.TimeDomainNumberOfFrames == (int)Frames.Two)
                numberOfFrames = input.TimeDomainNumberOfFrames;
            else numberOfFrames = (int)Math.Floor(input.SamplingFrequency / input.InputFrequency);
            // The time axis spans all frames. For example 200 frames at 200 kHz gives 1 ms, so
            // each step is 1 ms / 4095, about 244 ns.
            maxTimeOnScale = numberOfFrames / input.SamplingFrequency;
            timeStep = maxTimeOnScale / 4095; // Time resolution of 4096 points on the graph from 0 to max.
            samplingPeriod = 1 / input.SamplingFrequency;
            // This is the fixed spacing between oversampled conversions inside one sampling
            // period, and it matches the 5 us used in the timing diagram.
            oversamplingTime = 5 * Math.Pow(10,-6);

            output.InputSinewave = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain()
        {
            double aGain;
            double aPhase;

            // Gain error is counted in LSBs of an 18-bit code. For example an error of 131 gives a
            // factor of 1 - 131/131072, about 0.999.
            double gainCorrection = 1 - gainError / Math.Pow(2, 17);

            // The gain is in dB, so it is converted back to linear with 10^(dB/20). The phase is
            // in radians and is added straight into the sine argument.
            aGain = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            aPhase = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            double time = 0;
            double inputSinewave = 0;
            double analogOutput = 0;
            for (int i = 0; i < 4096; i++)
            {
                time = i * timeStep;

                // Analog input, differential.
                inputSinewave = input.InputDifferentialAcAmplitude / 2 * Math.Sin(2 * Math.PI * input.InputFrequency * time);

                // Analog output, after filtering and PGA amplification.
                analogOutput = gainCorrection * (input.InputDifferentialAcAmplitude / 2) * Math.Pow(10, aGain / 20) 
                    * Math.Sin(2 * Math.PI * input.InputFrequency * time + aPhase);

                output.InputSinewave.Add(new Tuple<double, double>(time, inputSinewave));
                output.AnalogOutput.Add(new Tuple<double, double>(time, analogOutput));
            }
        }

        private void CalculateDigitalDomain()
        {

            double analogOutputCurrentTime;
            double analogOutputAtSamplingTime;
            double digitalSumOfSample;
            int digitalOutputAtCurrentSample;
            double digitalPointValue;
            // One LSB of the 18-bit output over a span of twice the input range. For example a
            // range of 10 gives 20 / 262144, about 76.3 uV.
            double valuePerOneCount = 2 * input.InputRange / Math.Pow(2, 18);

            // Number of points in digital output
            int frameDecimation;
            // Decimates the frames so that at most about 200 digital points are drawn. For example
            // 1000 frames gives a step of 5 and 200 points.
            if (numberOfFrames > 200) frameDecimation = numberOfFrames / 200;
            else frameDecimation = 1;

            // Number of points in oversampled ADC output (analog output sampling)
            int oversamplingDecimation;
            // Also limits the oversampled points to about 500 per run. For example 100 frames at
            // ratio 64 gives a step of 12, so each frame plots 5 of its 64 conversions.
            if (numberOfFrames * input.OversamplingRatio > 500) oversamplingDecimation = (numberOfFrames * input.OversamplingRatio) / 500;
            else oversamplingDecimation = 1;

            int publishedPoints = 0; // The number of points to show on graph. Reason: high Ok values consume memory
                        
            for (int frameIndex = 0; frameIndex < numberOfFrames / frameDecimation; frameIndex++)
            {
                digitalSumOfSample = 0;

                // Per-conversion sampling points are only generated below 200 frames. The mean
                // below depends on this same condition, because publishedPoints is only counted
                // here.
                if (numberOfFrames < 200)
                { // Oversampling is only visible when the number of frames is relatively low.
                    publishedPoints = 0;
                    for (int step = 0; step < input.OversamplingRatio / oversamplingDecimation; step++)
                    {

                        // Here frameDecimation is 1, because numberOfFrames is below 200, so
                        // frameIndex counts every frame.
                        analogOutputCurrentTime = frameIndex * samplingPeriod + oversamplingDecimation * step * oversamplingTime;

                        // Check if conversion time is inside analog output control window.
                        if (  analogOutputCurrentTime >= output.AnalogOutput.First().Item1
                            && analogOutputCurrentTime < output.AnalogOutput.Last().Item1)
                        {

                            analogOutputAtSamplingTime = GetApproxValueAtTime(output.AnalogOutput, analogOutputCurrentTime);

                            // Rounds to the nearest code, so that the plotted sample shows the
                            // 18-bit quantisation.
                            digitalOutputAtCurrentSample = (int)Math.Round(analogOutputAtSamplingTime / valuePerOneCount); // This simulates ADC, ie. how analog sample turns into 18-bit digital signal
                            digitalPointValue = valuePerOneCount * digitalOutputAtCurrentSample; // From count value to Volts

                            output.SamplingPoints.Add(new Tuple<double, double>(analogOutputCurrentTime, digitalPointValue));

                            digitalSumOfSample += digitalOutputAtCurrentSample;
                            publishedPoints++;
                        }
                    }
                }

                // The digital output point appears one conversion time after the start of its
                // frame.
                analogOutputCurrentTime = frameDecimation * frameIndex * samplingPeriod + conversionTime;

                double meanSampleValue;
                if (numberOfFrames < 200)
                {
                    // Averages the codes of this frame and truncates toward zero to a whole code,
                    // which mimics the oversampling average. If no conversion fell inside the
                    // window, publishedPoints is 0, and this gives NaN or an overflowed integer
                    // cast.
                    meanSampleValue = valuePerOneCount * (int)(digitalSumOfSample / publishedPoints);
                }
                else
                {
                    // With many frames, the digital point takes the analog value at the output
                    // time directly, without quantisation.
                    meanSampleValue = GetApproxValueAtTime(output.AnalogOutput, analogOutputCurrentTime);
                }

                output.DigitalOutputPoints.Add(new Tuple<double, double>(analogOutputCurrentTime, meanSampleValue));
            }
        }

        /// <summary>
        /// For a given signal (output.AnalogOut), returns its value closest to certain time moment (_time).
        /// </summary>
        /// <param name="_signal">Output.AnalogOut</param>
        /// <param name="_time">The number that the user wants to find the closest time moment for in a given list (_signal)</param>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            // Nearest-neighbour lookup by time with a linear scan, so each call costs O(n) over
            // the 4096 points. On ties the later element wins.
            Tuple<double, double> closest = _signal.Aggregate(
                (x, y) => (Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time)) ? x : y);
            int index = _signal.IndexOf(closest);

            return closest.Item2;
        }
    }
}
