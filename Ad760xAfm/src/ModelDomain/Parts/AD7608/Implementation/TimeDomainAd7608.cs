/*
 * Simulates a sine input over a window of whole sampling frames, then derives the digitised points
 * the converter would report. Calculate runs Setup, CalculateAnalogDomain and
 * CalculateDigitalDomain in that order, and they share state through instance fields. Setup sizes
 * the frame count and a 4096-point time axis and creates the output lists. The analog step fills
 * the input and output curves on that axis, using the transfer function's gain and phase at the
 * input frequency and the gain error. The digital step reads the analog output curve at
 * oversampled instants, rounds each reading to whole LSB codes and averages them per frame.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    /// <summary>
    /// Builds an input sine, its filtered and gain-corrected output, and the sampled and averaged
    /// digital points.
    /// </summary>
    internal class TimeDomainAd7608 : ITimeDomain
    {
        private ConfigInputs input;
        private TimeDomainOutputs output;
        /// <summary>
        /// Used only in CalculateAnalogDomain, to get the gain and phase at the input frequency.
        /// </summary>
        private ITransferFunction transferFunction;
        private int numberOfFrames;
        /// <summary>
        /// gainError arrives in codes and is turned into a gain factor in CalculateAnalogDomain;
        /// conversionTime offsets each digital output point from the start of its frame.
        /// </summary>
        private double gainError, maxTimeOnScale, timeStep, conversionTime;
        private double samplingPeriod, oversamplingTime;

        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime, double _offsetValue)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            gainError = _gainError;
            conversionTime = _conversionTime;
            output = new TimeDomainOutputs();

            // The order matters: Setup creates the lists and the time scale, and
            // CalculateDigitalDomain reads the AnalogOutput curve built in the step before it.
            Setup();
            CalculateAnalogDomain();
            CalculateDigitalDomain();

            output.Valid = true;
            input = null;

            return output;
        }

        private void Setup()
        {
            // One or two frames are used as given; any other value shows one input period worth of
            // frames, e.g. 200 kHz / 1 kHz = 200.
            if (input.TimeDomainNumberOfFrames == 1 || input.TimeDomainNumberOfFrames == 2)
                numberOfFrames = input.TimeDomainNumberOfFrames;
            else
                numberOfFrames = (int)Math.Floor(input.SamplingFrequency / input.InputFrequency);

            // The window spans numberOfFrames sampling periods, e.g. 200 frames at 200 kHz give 1
            // ms. If the input frequency is above the sampling frequency, the floor gives 0
            // frames, the window has zero length and no digital points are produced.
            maxTimeOnScale = numberOfFrames / input.SamplingFrequency;
            // The 4096 points have 4095 intervals between them, e.g. 1 ms / 4095 is about 244 ns
            // per step.
            timeStep = maxTimeOnScale / 4095;
            samplingPeriod = 1 / input.SamplingFrequency;
            oversamplingTime = ConstantsAd7608.oversamplingTime;

            output.InputSinewave = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain()
        {
            // Converts the gain error in codes back into a fractional gain, e.g. 1298 / 131072
            // gives about 0.99.
            double _gainErrorFactor = 1 - gainError / Math.Pow(2, 17);
            // Gain and phase are evaluated once, because the sine has a single frequency.
            double _transferFunctionGainResponse = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            double _transferFunctionPhaseResponse = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            double _time = 0;
            double _inputValue = 0;
            double _outputValue = 0;

            for (int i = 0; i < 4096; i++)
            {
                _time = i * timeStep;
                // The input is half the differential amplitude, as a sine around the DC
                // common-mode level.
                _inputValue = (input.InputDifferentialAcAmplitude / 2) * Math.Sin(2 * Math.PI * input.InputFrequency * _time) + input.InputSignalDcCommonMode;
                // Gain response is in dB, turned to a linear factor with 10^(dB/20); phase is
                // added to the sine argument.
                _outputValue = _gainErrorFactor * (input.InputDifferentialAcAmplitude / 2) * Math.Pow(10, (_transferFunctionGainResponse / 20)) * Math.Sin(2 * Math.PI * input.InputFrequency * _time + _transferFunctionPhaseResponse) + input.InputSignalDcCommonMode;

                output.InputSinewave.Add(new Tuple<double, double>(_time, _inputValue));
                output.AnalogOutput.Add(new Tuple<double, double>(_time, _outputValue));
            }
        }

        private void CalculateDigitalDomain()
        {
            double _time, _value, _sum;
            // Full scale of twice the input range over 2^18 codes, e.g. range 10 gives about 76.3
            // uV.
            double _lsb = 2 * input.InputRange / (Math.Pow(2, 18));
            int _valuesInLsb;
            double _inputValue;
            int _frameDecimation;

            // Integer division, e.g. 1000 frames give 5, so only every 5th frame is charted.
            if (numberOfFrames > 200)
                _frameDecimation = numberOfFrames / 200;
            else
                _frameDecimation = 1;

            int _oversamplingDecimation;
            // E.g. 150 frames at ratio 16 give 2400 / 500 = 4, so each frame takes the 0th, 4th,
            // 8th and 12th oversampled instants.
            if (numberOfFrames * input.OversamplingRatio > 500)
                _oversamplingDecimation = numberOfFrames * input.OversamplingRatio / 500;
            else
                _oversamplingDecimation = 1;

            int _totalPoints = 0;
            for (int i = 0; i < numberOfFrames / _frameDecimation; i++)
            {
                _sum = 0;
                if (numberOfFrames < 200)
                {
                    _totalPoints = 0;
                    for (int j = 0; j < input.OversamplingRatio / _oversamplingDecimation; j++)
                    {
                        _time = i * samplingPeriod + _oversamplingDecimation * j * oversamplingTime;
                        // Instants outside the simulated span are skipped; the last point's time
                        // is excluded by the strict less-than.
                        if (_time >= output.AnalogOutput.First().Item1 && _time < output.AnalogOutput.Last().Item1)
                        {
                            _inputValue = GetApproxValueAtTime(output.AnalogOutput, _time);
                            // Rounds to the nearest code and stores the sampled value as that code
                            // times the LSB.
                            _valuesInLsb = (int)Math.Round(_inputValue / _lsb);
                            _value = _lsb * _valuesInLsb;
                            output.SamplingPoints.Add(new Tuple<double, double>(_time, _value));
                            // Sums whole LSB counts so the frame average can be truncated to a
                            // code.
                            _sum += _valuesInLsb;
                            _totalPoints++;
                        }
                    }
                }

                // The frame decimation is applied only here; the sampling branch above runs only
                // below 200 frames, where the decimation is 1.
                _time = _frameDecimation * i * samplingPeriod + conversionTime;
                double _individualOutputPoints;
                // Below 200 frames the mean code is cast to int, which truncates toward zero, e.g.
                // 2.7 gives 2 and -2.7 gives -2. At 200 or more frames the analog value is read
                // directly at conversion end, without quantisation.
                if (numberOfFrames < 200)
                    _individualOutputPoints = _lsb * (int)(_sum / _totalPoints);
                else
                    _individualOutputPoints = GetApproxValueAtTime(output.AnalogOutput, _time);

                output.DigitalOutputPoints.Add(new Tuple<double, double>(_time, _individualOutputPoints));
            }
        }

        /// <summary>
        /// Returns the value of the point nearest in time, found by a full linear scan on every
        /// call. On equal distances, the later element wins.
        /// </summary>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            var closestValue = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            int index = _signal.IndexOf(closestValue);

            return closestValue.Item2;
        }
    }
}
