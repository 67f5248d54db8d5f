/*
 * Simulates a sine input passing through the analog front end, together with the ADC readings,
 * over a window of whole frames. Calculate runs Setup, CalculateAnalogDomain and
 * CalculateDigitalDomain in order, and they share state through instance fields. The analog curve
 * is the input sine scaled by the gain error and by the transfer function's gain and phase at the
 * input frequency, over 4096 points. Digital points quantize nearest-point samples of that curve
 * to codes of 2·range/2^18 at each oversampling instant, average them per frame and add the
 * offset.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ad760x.Afm.CommonTypes;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    /// <summary>
    /// Class responsible for calculating time domain.
    /// </summary>
    internal class TimeDomainAd7606C_18 : ITimeDomain
    {
        /// <summary>
        /// Holds given user inputs retrieved from view model.
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Holds all necessary outputs.
        /// </summary>
        private TimeDomainOutputs output;

        /// <summary>
        /// Represents AFE Transfer Function and allows to use interface methods.
        /// </summary>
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

        /// <summary>
        /// Calculation method.
        /// </summary>
        /// <param name = "_configInputs">The config inputs.</param>
        /// <param name = "_transferFunction">The transfer function.</param>
        /// <param name = "_gainError">The gain error.</param>
        /// <param name = "_conversionTime">The conversion time.</param>
        /// <param name = "_offsetValue">The offset value.</param>
        /// <returns>Object containing calculation output and flag indicating successful calculation.</returns>
        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime, double _offsetValue)
        {
            this.input = _configInputs;
            this.transferFunction = _transferFunction;
            this.gainError = _gainError;
            this.conversionTime = _conversionTime;
            this.offsetValue = _offsetValue;
            this.output = new TimeDomainOutputs();

            this.Setup();
            this.CalculateAnalogDomain();
            this.CalculateDigitalDomain();

            this.output.Valid = true;
            this.input = null;

            return this.output;
        }

        /// <summary>
        /// Setups all necessary variables used in calculations.
        /// </summary>
        private void Setup()
        {
            // With an external clock in software mode, each conversion takes one clock period, and
            // the frame rate is the clock divided by the oversampling ratio.
            if (this.input.Mode == "Software" && this.input.ExternalClockMode)
            {
                this.oversamplingTime = 1 / this.input.ExternalClockFrequency;
                this.samplingFrequency = this.input.ExternalClockFrequency / this.input.OversamplingRatio;
            }
            else
            {
                this.oversamplingTime = ConstantsAd7606C_18.oversamplingTime;
                this.samplingFrequency = this.input.SamplingFrequency;
            }

            // One or two frames are used as given; any other value is replaced by the number of
            // frames in one input period, floor(fs / fin). For example, 200 kHz and 1 kHz give
            // 200.
            if (this.input.TimeDomainNumberOfFrames == 1 || this.input.TimeDomainNumberOfFrames == 2)
            {
                this.numberOfFrames = this.input.TimeDomainNumberOfFrames;
            }
            else
            {
                this.numberOfFrames = (int)Math.Floor(this.samplingFrequency / this.input.InputFrequency);
            }

            if (this.input.PhaseDelayCalibration)
            {
                this.phaseDelayValue = this.input.PhaseDelayRegister;
            }
            else
            {
                this.phaseDelayValue = 0;
            }

            // The window spans exactly numberOfFrames sampling periods over 4095 steps. For
            // example, 200 frames at 200 kHz give 1 ms and a step of about 244 ns.
            this.maxTimeOnScale = this.numberOfFrames / this.samplingFrequency;
            this.timeStep = this.maxTimeOnScale / 4095;
            this.samplingPeriod = 1 / this.samplingFrequency;
            this.oversamplingPadding = this.input.OsPadding * ConstantsAd7606C_18.oversamplingPaddingClockPeriod;
            this.output.InputSinewave = new List<Tuple<double, double>>();
            this.output.AnalogOutput = new List<Tuple<double, double>>();
            this.output.SamplingPoints = new List<Tuple<double, double>>();
            this.output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// Calculates analog domain.
        /// </summary>
        private void CalculateAnalogDomain()
        {
            // The gain error is counted against 2^17; a gain error of 1 gives a factor of about
            // 0.9999924.
            double gain = 1 - (this.gainError / Math.Pow(2, 17));
            // Gain in dB and phase of the transfer function at the input frequency; both are
            // applied uniformly to the whole curve.
            double offsetGainResponse = this.transferFunction.CalculateAnalogGainResponseAtFrequency(this.input, this.input.InputFrequency);

            double offsetPhaseResponse = this.transferFunction.CalculateAnalogPhaseResponseAtFrequency(this.input, this.input.InputFrequency);

            double currentTime;

            double currentInputValue;
            double currentOutputValue;

            double middlePoint = 0;
            double pdcOffset = 0;

            // If e.g SEU 0-5V is selected - set DC inp commom mode to 2.5V, which is input range middle point.
            if (this.input.InputRangeType == RangeType.SEU)
            {
                pdcOffset = this.input.InputDifferentialAcAmplitude / 2 + this.input.InputSignalDcCommonMode;
            }
            else
            {
                // Range types other than SEU keep the common mode as given.
                pdcOffset = this.input.InputSignalDcCommonMode;
            }

            for (int i = 0; i < 4096; i++)
            {
                currentTime = i * this.timeStep;

                // Ideal input: half the differential amplitude around the DC offset, with zero
                // phase.
                currentInputValue = (this.input.InputDifferentialAcAmplitude / 2 * Math.Sin((2 * Math.PI * this.input.InputFrequency * currentTime) + middlePoint)) + pdcOffset;

                // Output: the same sine scaled by the gain factor and by 10^(dB/20) (−3 dB gives
                // about 0.708), then shifted by the phase in radians. The DC offset is not scaled.
                currentOutputValue = gain * (this.input.InputDifferentialAcAmplitude / 2) * Math.Pow(10, offsetGainResponse / 20) * Math.Sin((2 * Math.PI * this.input.InputFrequency * currentTime) + offsetPhaseResponse) + pdcOffset;

                this.output.InputSinewave.Add(new Tuple<double, double>(currentTime, currentInputValue));
                this.output.AnalogOutput.Add(new Tuple<double, double>(currentTime, currentOutputValue));
            }
        }

        /// <summary>
        /// Calculates digital domain (sampled analog input signal).
        /// </summary>
        private void CalculateDigitalDomain()
        {
            double digitalSummary, sampleTime;

            // One code step is twice the range over 2^18; a 10 V range gives about 76.3 µV.
            double LSB = 2 * this.input.InputRange / Math.Pow(2, 18);

            int outputCode;
            double decodedValue;

            int frameStep;
            if (this.numberOfFrames > 200)
            {
                // Same thinning as in the step response: at most about 200 frames are drawn, and
                // about 500 oversamples are taken.
                frameStep = this.numberOfFrames / 200;
            }
            else
            {
                frameStep = 1;
            }

            int ospStep;
            if (this.numberOfFrames * this.input.OversamplingRatio > 500)
            {
                ospStep = this.numberOfFrames * this.input.OversamplingRatio / 500;
            }
            else
            {
                ospStep = 1;
            }

            int osNumber = 0;

            for (int i = 0; i < this.numberOfFrames / frameStep; i++)
            {
                digitalSummary = 0;

                if (this.numberOfFrames < 200)
                {
                    osNumber = 0;
                    for (int j = 0; j < (this.input.OversamplingRatio + this.phaseDelayValue) / ospStep; j++)
                    {
                        // Times start at zero rather than at a step; oversample j lies ospStep·j
                        // slots (oversampling time plus padding) after frame i.
                        sampleTime = i * this.samplingPeriod + ospStep * j * (this.oversamplingTime + this.oversamplingPadding);

                        if (sampleTime >= this.output.AnalogOutput.First().Item1 && sampleTime < this.output.AnalogOutput.Last().Item1)
                        {
                            if (ospStep * j > this.phaseDelayValue - 1)
                            {
                                double sampleValue = this.GetApproxValueAtTime(this.output.AnalogOutput, sampleTime);
                                // Each oversample is rounded to a whole code with Math.Round,
                                // which rounds halves to even. The codes, not the volts, are
                                // summed.
                                outputCode = (int)Math.Round(sampleValue / LSB);
                                decodedValue = LSB * outputCode;
                                this.output.SamplingPoints.Add(new Tuple<double, double>(sampleTime, decodedValue));
                                digitalSummary += outputCode;
                                osNumber++;
                            }
                        }
                    }
                }

                // The frame output comes one conversion time after the frame start. Unlike in the
                // step response, the point is added even when it lies past the curve's end.
                sampleTime = frameStep * i * this.samplingPeriod + this.conversionTime;

                double sampleDigitalValue;
                if (this.numberOfFrames < 200 && osNumber > 0)
                {
                    // The average is truncated toward zero to a whole code. If no oversample fell
                    // inside the curve, osNumber is 0 and the frame reads the curve directly.
                    sampleDigitalValue = (int)(digitalSummary / osNumber) * LSB + this.offsetValue;
                }
                else
                {
                    // The unquantized curve value plus the offset.
                    sampleDigitalValue = this.GetApproxValueAtTime(this.output.AnalogOutput, sampleTime) + this.offsetValue;
                }

                this.output.DigitalOutputPoints.Add(new Tuple<double, double>(sampleTime, sampleDigitalValue));
            }
        }

        /// <summary>
        /// Gets the approximation value - value assigned to the closest time of the signal.
        /// </summary>
        /// <param name = "_signal">The signal.</param>
        /// <param name = "_time">The time.</param>
        /// <returns>Approximation value.</returns>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double approxValue;

            // Nearest-time linear scan; ties go to the later point.
            Tuple<double, double> nearestTime = _signal.Aggregate(
            (x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);

            int index = _signal.IndexOf(nearestTime);
            approxValue = nearestTime.Item2;

            return approxValue;
        }
    }
}
