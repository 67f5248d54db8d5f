/*
 * Models a sine input passing through the analog front end, then the converter's oversampling and
 * 16-bit quantization over a span of frames. Calculate stores its arguments and runs Setup,
 * CalculateAnalogDomain and CalculateDigitalDomain in that order. Setup derives the clock, the
 * frame count and a 4096-point time step, and allocates the output lists. The analog pass builds
 * the input and filtered sine traces from the transfer function's gain and phase at the input
 * frequency. The digital pass samples that trace into quantized oversampling points and per-frame
 * outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    // ReSharper disable once InconsistentNaming
    internal class TimeDomainAd7606B : ITimeDomain
    {
        #region fields

        private ConfigInputs input;
        private TimeDomainOutputs output;
        private ITransferFunction transferFunction;

        /// <summary>
        /// Number of conversion frames shown on the axis, chosen in Setup.
        /// </summary>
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

        #endregion

        #region public code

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

        #endregion

        #region private code

        /// <summary>
        /// all required parameters are set    
        /// </summary>
        private void Setup()
        {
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

            // A frame count of 1 or 2 is used as given. Otherwise the axis covers about one input
            // period; for example, 200 kSPS with a 1 kHz input gives 200 frames, which is 1 ms.
            if (input.TimeDomainNumberOfFrames == 1 || input.TimeDomainNumberOfFrames == 2)
                numberOfFrames = input.TimeDomainNumberOfFrames;
            else
                numberOfFrames = (int)Math.Floor(samplingFrequency / input.InputFrequency);

            if (input.PhaseDelayCalibration)
                phaseDelayValue = input.PhaseDelayRegister;
            else
                phaseDelayValue = 0;

            maxTimeOnScale = numberOfFrames / samplingFrequency;
            // There are 4096 points, so the span is divided into 4095 intervals.
            timeStep = maxTimeOnScale / 4095.0;
            samplingPeriod = 1.0 / samplingFrequency;
            oversamplingPadding = input.OsPadding * ConstantsAd7606B.oversamplingPaddingClockPeriod;

            output.InputSinewave = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain()
        {
            // The gain error is given in LSBs of a 2^15 full scale; for example, 32 LSB gives a
            // factor of 0.999.
            double gainVoltage = 1 - gainError / Math.Pow(2, 15);
            // The gain is in dB and converted below with 10^(dB/20), so −3 dB gives about 0.708.
            // The phase is in radians and added to the sine argument. The common-mode voltage is
            // added to both traces.
            double analog_gain_response = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            double analog_phase_response = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            double time = 0.0, inputValue = 0.0, outputValue = 0.0;


            for (int i = 0; i < 4096; i++)
            {
                time = i * timeStep;
                inputValue = input.InputDifferentialAcAmplitude / 2.0 * Math.Sin(2.0 * Math.PI * input.InputFrequency * time) + input.InputSignalDcCommonMode;
                outputValue = gainVoltage * (input.InputDifferentialAcAmplitude / 2) * (Math.Pow(10, analog_gain_response / 20.0)) * Math.Sin(2.0 * Math.PI * input.InputFrequency * time + analog_phase_response) + input.InputSignalDcCommonMode;

                output.InputSinewave.Add(new Tuple<double, double>(time, inputValue));
                output.AnalogOutput.Add(new Tuple<double, double>(time, outputValue));
            }
        }

        /// <summary>
        /// calculation in discrete domain
        /// </summary>
        private void CalculateDigitalDomain()
        {
            // One code step spans 2·range over 65536 codes; for example, a 10 V range gives about
            // 305.2 µV.
            double lsb = 2 * input.InputRange / Math.Pow(2, 16), currentTimeCopy, rawValue;
            int codeValue;
            int frameStep;
            // The same decimation as the step response: about 200 frames and about 500
            // oversampling points at most.
            if (numberOfFrames > 200)
                frameStep = numberOfFrames / 200;
            else
                frameStep = 1;

            int oversampleStep;
            if (numberOfFrames * input.OversamplingRatio > 500)
                oversampleStep = numberOfFrames * input.OversamplingRatio / 500;
            else
                oversampleStep = 1;

            int _zeroCountedAvgValues = 0;
            for (int i = 0; i < numberOfFrames / frameStep; i++)                      // frame number
            {

                double sum = 0;
                if (numberOfFrames < 200)
                {
                    _zeroCountedAvgValues = 0;
                    for (int j = 0; j < (input.OversamplingRatio + phaseDelayValue) / oversampleStep; j++)    // oversampling/conversion number
                    {
                        // Times start at 0, where the trace begins; there is no step origin in
                        // this model.
                        currentTimeCopy = i * samplingPeriod + oversampleStep * j * (oversamplingTime + oversamplingPadding);
                        if (currentTimeCopy >= output.AnalogOutput.First().Item1 &&
                            currentTimeCopy < output.AnalogOutput.Last().Item1)
                        {
                            if (oversampleStep * j > phaseDelayValue - 1)
                            {
                                double valueAtTime = GetApproxValueAtTime(output.AnalogOutput, currentTimeCopy);

                                // Each sample is rounded to the nearest code. The plotted point is
                                // the quantized voltage, while the sum keeps raw codes.
                                codeValue = (int)Math.Round(valueAtTime / lsb);
                                double digitalValue = lsb * codeValue;

                                output.SamplingPoints.Add(new Tuple<double, double>(currentTimeCopy, digitalValue));
                                sum += codeValue;
                                _zeroCountedAvgValues++;
                            }
                        }
                    }
                }
                // The frame result goes at the frame start plus conversionTime, with no check
                // against the trace span; beyond the end, the nearest point is the last one.
                currentTimeCopy = frameStep * i * samplingPeriod + conversionTime;
                double value;
                // The (int) cast truncates the mean code toward zero; for example, codes 100, 101
                // and 101 average to 100.67, which becomes 100, giving 100 LSB. At 200 or more
                // frames the unquantized analog value is used instead.
                if (numberOfFrames < 200 && _zeroCountedAvgValues > 0) 
                    value = offsetValue + lsb * (int)(sum / _zeroCountedAvgValues);
                else
                    value = offsetValue + GetApproxValueAtTime(output.AnalogOutput, currentTimeCopy);

                output.DigitalOutputPoints.Add(new Tuple<double, double>(currentTimeCopy, value));
            }
        }

        /// <summary>
        /// Nearest-time lookup by linear scan; on a tie the later point wins.
        /// </summary>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            Tuple<double, double> nearestPoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            return nearestPoint.Item2;
        }

        #endregion
    }
}
