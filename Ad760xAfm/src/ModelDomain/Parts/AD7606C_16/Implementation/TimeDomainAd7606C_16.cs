/*
 * Simulates the converter's view of a sinewave input: the input is drawn on a 4096-point axis,
 * passed through the analog filter's gain and phase at the input frequency plus a gain error, then
 * sampled, quantized and averaged per conversion frame. Setup fixes axis length and timing in
 * shared fields, CalculateAnalogDomain fills AnalogOutput, and CalculateDigitalDomain reads that
 * curve, so the three must run in this order.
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
    internal class TimeDomainAd7606C_16 : ITimeDomain
    {
        private ConfigInputs input;
        private TimeDomainOutputs output;

        private ITransferFunction transferFunction;

        private int numberOfFrames;
        private double gainError;
        private double offsetValue;
        private double maxTimeOnScale;
        private double timeStep;
        private double conversionTime;
        private double oversamplingTime;
        private double samplingFrequency;
        private int phaseDelayValue;
        private double samplingPeriod;
        private double oversamplingPadding;

        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime, double _offsetValue)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            gainError = _gainError;
            conversionTime = _conversionTime;
            offsetValue = _offsetValue;

            output = new TimeDomainOutputs();

            Setup();
            CalculateAnalogDomain();
            CalculateDigitalDomain();

            output.Valid = true;
            input = null;
            return output;
        }

        private void Setup()
        {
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

            // One or two frames are shown as requested; any other value shows one input period
            // rounded down to whole frames, e.g. 1 MHz sampling of a 1 kHz input gives 1000 frames
            // over 1 ms.
            if (input.TimeDomainNumberOfFrames == 1 || input.TimeDomainNumberOfFrames == 2)
                numberOfFrames = input.TimeDomainNumberOfFrames;
            else
                numberOfFrames = (int)Math.Floor(samplingFrequency / input.InputFrequency);

            if (input.PhaseDelayCalibration)
                phaseDelayValue = input.PhaseDelayRegister;
            else
                phaseDelayValue = 0;

            maxTimeOnScale = numberOfFrames / samplingFrequency;
            timeStep = maxTimeOnScale / 4095;
            samplingPeriod = 1 / samplingFrequency;
            oversamplingPadding = input.OsPadding * 0.07812e-6;

            output.InputSinewave = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain()
        {
            // Gain error is scaled by 2^15; a gain error of 16 gives 1 − 16/32768 ≈ 0.99951.
            double gain = 1 - gainError / (Math.Pow(2, 15));
            double filterGain = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            double filterPhaseShift = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            double time = 0;
            double inputSignalValue = 0;
            double outputValue = 0;
            double outputOffsetValue = 0;

            // SEU lifts the sinewave by half its amplitude above the common mode; other range
            // types centre it on the common mode.
            if (input.InputRangeType == RangeType.SEU)
                outputOffsetValue = input.InputDifferentialAcAmplitude / 2 + input.InputSignalDcCommonMode;
            else
                outputOffsetValue = input.InputSignalDcCommonMode;

            for (int CurrentTimeInPoints = 0; CurrentTimeInPoints < 4096; CurrentTimeInPoints++)
            {
                time = CurrentTimeInPoints * timeStep;

                inputSignalValue = input.InputDifferentialAcAmplitude / 2 * Math.Sin(2 * Math.PI * input.InputFrequency * time) + outputOffsetValue;
                // The filter gain is in dB and becomes a linear factor through 10^(dB/20); its
                // phase shift is added to the sine argument.
                outputValue = gain * (input.InputDifferentialAcAmplitude / 2) * Math.Pow(10, filterGain / 20) * Math.Sin(2 * Math.PI * input.InputFrequency * time + filterPhaseShift) + outputOffsetValue;

                output.InputSinewave.Add(new Tuple<double, double>(time, inputSignalValue));
                output.AnalogOutput.Add(new Tuple<double, double>(time, outputValue));
            }
        }

        private void CalculateDigitalDomain()
        {
            double outputCode;
            double analogValue;

            // LSB spreads twice InputRange over 2^16 codes; a range of 10 gives about 305 µV.
            double LSB = 2 * input.InputRange / Math.Pow(2, 16);

            int sampled;
            double sampledValue;
            int frameStep;
            int oversampleStep;

            if (numberOfFrames <= 200)
                frameStep = 1;
            else
                frameStep = numberOfFrames / 200;

            if (numberOfFrames * input.OversamplingRatio <= 500)
                oversampleStep = 1;
            else
                oversampleStep = numberOfFrames * input.OversamplingRatio / 500;

            double offsetTransfer;
            int count = 0;

            for (int frameNumber = 0; frameNumber < numberOfFrames / frameStep; frameNumber++)
            {
                outputCode = 0;

                if (numberOfFrames < 200)
                {
                    count = 0;

                    // Same frame and oversampling decimation as the step response, except sampling
                    // starts at time zero; the first phaseDelayValue positions are skipped.
                    for (int OSnumber = 0; OSnumber < (input.OversamplingRatio + phaseDelayValue) / oversampleStep; OSnumber++)
                    {
                        double time = frameNumber * samplingPeriod + oversampleStep * OSnumber * (oversamplingTime + oversamplingPadding);

                        if (time >= output.AnalogOutput[0].Item1 && time < output.AnalogOutput.Last().Item1)
                        {
                            if (oversampleStep * OSnumber > phaseDelayValue - 1)
                            {
                                analogValue = GetApproxValueAtTime(output.AnalogOutput, time);
                                // Math.Round without a mode rounds midpoints to even; integer
                                // codes are summed so the frame average is taken in codes.
                                sampled = (int)Math.Round(analogValue / LSB);
                                sampledValue = LSB * sampled;
                                output.SamplingPoints.Add(new Tuple<double, double>(time, sampledValue));
                                outputCode += sampled;
                                count++;
                            }
                        }
                    }
                }

                double conversionTimeOnScale = frameStep * frameNumber * samplingPeriod + conversionTime;

                // The average code is truncated toward zero by the int cast before scaling back to
                // volts; without samples the unquantized nearest analog value is used.
                if (numberOfFrames < 200 && count > 0)
                    offsetTransfer = offsetValue + LSB * (int)(outputCode / count);
                else
                    offsetTransfer = offsetValue + GetApproxValueAtTime(output.AnalogOutput, conversionTimeOnScale);

                // Conversion points are added even when they fall past the end of the axis, unlike
                // in the step response.
                output.DigitalOutputPoints.Add(new Tuple<double, double>(conversionTimeOnScale, offsetTransfer));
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
