/*
 * Models the frequency response of a converter's signal chain. The response is the product of an
 * optional RC input filter, a single-pole PGA and an oversampling average, and the summed phase is
 * turned into time delay. Calculate stores the configuration, builds a log sweep and fills gain
 * and phase curves into a new output object. It then derives the phase-delay register value and
 * adds a warning when the input frequency lies beyond the -3 dB point. The single-frequency
 * methods skip the sweep but share the same fields: each call overwrites the stored configuration
 * and coefficients, and CalculateCoefficients must run before any gain or phase helper.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataTransferObjects;

    using DataTransferObjects.FunctionOutputs;

    using FunctionInterfaces.Common;

    internal class TransferFunctionAd7606B : ITransferFunction
    {
        /// <summary>
        /// Configuration of the latest call; every gain and phase helper reads filter order,
        /// components, range and oversampling ratio from it.
        /// </summary>
        private ConfigInputs input;

        private TransferFunctionOutputs output;

        /// <summary>
        /// Set by CalculateCoefficients: only the RC constants for the chosen filter order are
        /// nonzero, and the PGA pair depends on the input range.
        /// </summary>
        private double firstOrderRcConstant;
        private double secondOrderRcConstantLinear;
        private double secondOrderRcConstantQuadratic;
        private double pgaCoeffA0;
        private double pgaCoeffK;

        /// <summary>
        /// Sweep points filled by SetFrequencyRange; only Calculate builds them, so the
        /// per-frequency methods never use this list.
        /// </summary>
        private List<double> frequency;

        /// <summary>
        /// Order matters: the sweep must exist before both curves, and GetFullGainResponse sets
        /// BandwidthPoint before the warning check reads it.
        /// </summary>
        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            this.input = _configInputs;
            this.output = new TransferFunctionOutputs();

            this.SetFrequencyRange();

            this.GetFullGainResponse();
            this.GetFullPhaseResponse();

            // Computed after the phase sweep, which uses the register value given in the input
            // rather than this result.
            this.output.PhaseDelayRegister = this.GetPhaseDelayRegisterValue();

            // BandwidthPoint stays NaN when the gain never crosses -3 dB, and any comparison with
            // NaN is false, so no warning is set then.
            if (this.output.BandwidthPoint.Item1 < this.input.InputFrequency)
            {
                // Finds the sweep point nearest the input frequency: orderby sorts by distance,
                // First takes the closest, and IndexOf locates it again through tuple value
                // equality.
                var closestFrequencyPoint = 
                    this.output.Gain.IndexOf((from number in this.output.Gain
                                              orderby Math.Abs(number.Item1 - this.input.InputFrequency)
                                              select number).First());

                // Format "0.#" keeps at most one decimal, so a gain of -4.27 dB reads "-4.3 dB".
                this.output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config."
                                             + Environment.NewLine + "The input signal will be attenuated by "
                                             + this.output.Gain[closestFrequencyPoint].Item2.ToString("0.#")
                                             + " dB.";
            }

            // Reached only when no helper threw, for example on a filter order outside 0 to 2.
            this.output.Valid = true;

            return this.output;
        }

        /// <summary>
        /// Multiplies the linear gains of filter, PGA and averaging, then takes 20·log10 of the
        /// magnitude; Abs is needed because the averaging gain can be negative, and an exact zero
        /// gives negative infinity.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            var gainAtFrequency = 0.0;

            this.input = _configInputs;
            var frequencyPoint = _frequency;

            this.CalculateCoefficients();

            var analogGain = GetAnalogFilterGain(frequencyPoint);
            var pgaGain = this.GetPgaGain(frequencyPoint);
            var dspGain = GetDspGain(frequencyPoint);

            gainAtFrequency = analogGain * pgaGain * dspGain;

            return 20.0 * Math.Log10(Math.Abs(gainAtFrequency));
        }

        /// <summary>
        /// Same as the total gain but without the averaging stage, giving the analog path only.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            var gainAtFrequency = 0.0;

            this.input = _configInputs;
            var frequencyPoint = _frequency;

            this.CalculateCoefficients();

            var analogGain = GetAnalogFilterGain(frequencyPoint);
            var pgaGain = this.GetPgaGain(frequencyPoint);

            gainAtFrequency = analogGain * pgaGain;

            return 20.0 * Math.Log10(Math.Abs(gainAtFrequency));
        }

        /// <summary>
        /// Phase in radians of filter plus PGA; the averaging stage contributes no phase in this
        /// model.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            var phaseAtFrequency = 0.0;

            this.input = _configInputs;
            var frequencyPoint = _frequency;

            this.CalculateCoefficients();

            var analogPhase = GetAnalogFilterPhase(frequencyPoint);
            var pgaPhase = this.GetPgaPhase(frequencyPoint);

            phaseAtFrequency = analogPhase + pgaPhase;

            return phaseAtFrequency;
        }

        /// <summary>
        /// Builds 1000 log-spaced points from 10 Hz in steps of 0.005 decade (5 decades over 1000
        /// steps). Each point is added before stepping, so 1 MHz itself is never reached: the last
        /// point is 10^5.995, about 988.6 kHz.
        /// </summary>
        private void SetFrequencyRange()
        {
            this.frequency = new List<double>();
            var logStart = Math.Log10(10.0);
            var logFinish = Math.Log10(1E6);

            var logStep = (logFinish - logStart) / 1000;

            var logPoint = logStart;
            for (int i = 0; i < 1000; i++)
            {
                this.frequency.Add(Math.Pow(10.0, logPoint));
                logPoint = logPoint + logStep;
            }
        }

        /// <summary>
        /// Fills Gain with the total dB per sweep point and finds two -3 dB points: one for the
        /// whole chain and one for PGA plus averaging without the RC filter.
        /// </summary>
        private void GetFullGainResponse()
        {
            var responseGain = new List<Tuple<double, double>>();
            var intermediateGainResponse = new List<Tuple<double, double>>();
            // NaN marks that no crossing was found.
            this.output.BandwidthPoint = new Tuple<double, double>(Double.NaN, Double.NaN);

            var dBGain = 0.0;
            var intermediateGain = 0.0;
            var analogGain = 0.0;
            var pgaGain = 0.0;
            var dspGain = 0.0;

            this.CalculateCoefficients();

            var frequencyPoint = 0.0;
            for (int i = 0; i < this.frequency.Count; i++)
            {
                frequencyPoint = this.frequency[i];

                analogGain = GetAnalogFilterGain(this.frequency[i]);
                pgaGain = this.GetPgaGain(this.frequency[i]);
                dspGain = GetDspGain(this.frequency[i]);

                dBGain = 20.0 * Math.Log10(Math.Abs(analogGain * pgaGain * dspGain));
                intermediateGain = 20.0 * Math.Log10(Math.Abs(pgaGain * dspGain));

                responseGain.Add(new Tuple<double, double>(this.frequency[i], dBGain));
                intermediateGainResponse.Add(new Tuple<double, double>(this.frequency[i], intermediateGain));

                if (i > 0)
                {
                    // A crossing is a strict step from above -3 dB to below it, and the point
                    // before the step is kept. A point exactly at -3 dB matches neither side, and
                    // if the curve crosses more than once the last crossing wins.
                    if ((responseGain[i].Item2 < -3 && responseGain[i - 1].Item2 > -3))
                        this.output.BandwidthPoint = responseGain[i - 1];

                    // This point is not preset here, so with no crossing it keeps whatever the new
                    // output object holds.
                    if ((intermediateGainResponse[i].Item2 < -3 && intermediateGainResponse[i - 1].Item2 > -3))
                        this.output.PgaAndDspBandwidthPoint = intermediateGainResponse[i-1];
                }
            }
            this.output.Gain = responseGain;
        }

        /// <summary>
        /// Fills PhaseDelay with filter plus PGA phase per sweep point and TimeDelay with that
        /// phase turned into seconds plus a fixed latency term. The same values are then computed
        /// at the input frequency.
        /// </summary>
        private void GetFullPhaseResponse()
        {
            var phaseResponse = new List<Tuple<double, double>>();
            var timeResponse = new List<Tuple<double, double>>();

            var analogPhase = 0.0;
            var pgaPhase = 0.0;
            var totalPhase = 0.0;
            var totalLatency = 0.0;
            var latencyOffset = 0.0;

            // Mode is compared exactly and case-sensitively. With an external clock both terms use
            // its period: a 1 MHz clock, register 2 and ratio 4 give an offset of 2 µs and a total
            // of 2 + 3 = 5 µs.
            if (this.input.Mode == "Software" && this.input.ExternalClockMode)
            {
                latencyOffset = this.input.PhaseDelayRegister * (1.0 / this.input.ExternalClockFrequency);
                totalLatency = latencyOffset +
                    (1.0 / this.input.ExternalClockFrequency * (this.input.OversamplingRatio - 1));
            }
            else
            {
                // Otherwise register steps use the calibration resolution. Each of the ratio minus
                // one extra samples adds the oversampling time plus OsPadding padding clock
                // periods.
                latencyOffset = this.input.PhaseDelayRegister * ConstantsAd7606B.phaseDelayCalibrationResolution;
                totalLatency = latencyOffset +
                    (ConstantsAd7606B.oversamplingTime * (this.input.OversamplingRatio - 1) +
                    ((this.input.OversamplingRatio - 1) * (this.input.OsPadding * ConstantsAd7606B.oversamplingPaddingClockPeriod)));
            }

            this.CalculateCoefficients();

            var frequencyPoint = 0.0;
            var phaseShift = 0.0;
            for (int i = 0; i < this.frequency.Count; i++)
            {
                frequencyPoint = this.frequency[i];

                analogPhase = GetAnalogFilterPhase(frequencyPoint);
                pgaPhase = this.GetPgaPhase(frequencyPoint);
                totalPhase = analogPhase + pgaPhase;

                phaseResponse.Add(new Tuple<double, double>(frequencyPoint, analogPhase + pgaPhase));

                // Delay is -φ/(2πf), which is positive for the negative phases produced here, plus
                // half of offset plus total latency; the 2 µs and 5 µs above add 3.5 µs at every
                // frequency.
                phaseShift = ((totalPhase * -1.0) / (2.0 * Math.PI * frequencyPoint)) + (latencyOffset + totalLatency) / 2.0;
                timeResponse.Add(new Tuple<double, double>(frequencyPoint, phaseShift));
            }
            this.output.PhaseDelay = phaseResponse;
            this.output.TimeDelay = timeResponse;

            analogPhase = GetAnalogFilterPhase(this.input.InputFrequency);
            pgaPhase = this.GetPgaPhase(this.input.InputFrequency);
            this.output.PhaseDelayAtInputFrequency = analogPhase + pgaPhase;

            // An input frequency of zero gives 0/0 here, which yields NaN in double arithmetic
            // rather than an exception.
            phaseShift = ((this.output.PhaseDelayAtInputFrequency)
                / (2.0 * Math.PI * this.input.InputFrequency))
                * -1.0;

            this.output.TimeDelayAtInputFrequency = phaseShift + (latencyOffset + totalLatency) / 2.0;
        }

        private void CalculateCoefficients()
        {
            // Filter order 0 means no RC filter; orders 1 and 2 derive constants from the
            // component values.
            switch (this.input.FilterOrder)
            {
                case 0:
                    this.firstOrderRcConstant = 0.0;
                    this.secondOrderRcConstantLinear = 0.0;
                    this.secondOrderRcConstantQuadratic = 0.0;
                    break;
                case 1:
                    // k = 1/(2·R1·C1), so the gain becomes 1/sqrt(1 + (4πf·R1·C1)²). For example,
                    // R1 = 1 kΩ and C1 = 1 nF give k = 500,000 and a -3 dB corner where 2πf = k,
                    // about 79.6 kHz.
                    this.firstOrderRcConstant = 1.0 / (2 * this.input.ResistorR1 * this.input.CapacitorC1);
                    this.secondOrderRcConstantLinear = 0.0;
                    this.secondOrderRcConstantQuadratic = 0.0;
                    break;
                case 2:
                    this.firstOrderRcConstant = 0.0;
                    // The field named Linear multiplies ω² and the one named Quadratic multiplies
                    // ω, in the denominator 1 - ω²·Linear + jω·Quadratic that the gain and phase
                    // helpers evaluate.
                    this.secondOrderRcConstantLinear = 4.0 * this.input.CapacitorC1
                                                          * this.input.CapacitorC2
                                                          * this.input.ResistorR1 * this.input.ResistorR2;
                    this.secondOrderRcConstantQuadratic = 2.0 * this.input.ResistorR1 * this.input.CapacitorC1
                                                             + 2.0 * this.input.ResistorR1 * this.input.CapacitorC2
                                                             + 2.0 * this.input.ResistorR2 * this.input.CapacitorC2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            // Exact double comparisons: 2.5 and 5.0 get their own PGA coefficients, and every
            // other range, such as 6.25, 12.5 or 20, falls to the 10 V pair.
            if (this.input.InputRange == 2.5)
            {
                this.pgaCoeffA0 = ConstantsAd7606B.pgaCoeffA02V5;
                this.pgaCoeffK = ConstantsAd7606B.pgaCoeffK2V5;
            }
            else if (this.input.InputRange == 5.0)
            {
                this.pgaCoeffA0 = ConstantsAd7606B.pgaCoeffA05V;
                this.pgaCoeffK = ConstantsAd7606B.pgaCoeffK5V;
            }
            else
            {
                this.pgaCoeffA0 = ConstantsAd7606B.pgaCoeffA010V;
                this.pgaCoeffK = ConstantsAd7606B.pgaCoeffK10V;
            }
        }

        private double GetAnalogFilterGain(double _frequency)
        {
            var analogFilterGain = 0.0;

            switch (this.input.FilterOrder)
            {
                case 0:  // RC 0
                    analogFilterGain = 1.0;
                    break;
                case 1:  // RC 1
                    // If R1 or C1 is zero the constant is infinite, the ratio becomes 0 and the
                    // gain stays 1.
                    var coefficient = Math.Pow(2.0 * Math.PI * _frequency / this.firstOrderRcConstant, 2.0);
                    analogFilterGain = 1.0 / Math.Sqrt(1.0 + coefficient);
                    break;
                case 2:  // RC 2
                    var coefficientA = Math.Pow(2 * Math.PI * _frequency, 2.0);
                    var denominatorA = Math.Pow(1.0 - (coefficientA * this.secondOrderRcConstantLinear), 2.0);
                    var denominatorB = Math.Pow(2 * Math.PI * _frequency * this.secondOrderRcConstantQuadratic, 2.0);
                    // Magnitude of 1/(1 - ω²·Linear + jω·Quadratic): 1 at DC, falling roughly as
                    // 1/ω² well above the corner.
                    analogFilterGain = 1.0 / (Math.Sqrt(denominatorA + denominatorB));
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return analogFilterGain;
        }

        private double GetPgaGain(double _frequency)
        {
            var pgaGain = 0.0;

            // Single pole: K/sqrt(A0² + ω²) gives K/A0 at DC and is 3 dB lower where ω equals A0.
            var numerator = Math.Sqrt(Math.Pow(this.pgaCoeffA0, 2.0) + Math.Pow(2 * Math.PI * _frequency, 2.0));

            pgaGain = this.pgaCoeffK / numerator;

            return pgaGain;
        }

        private double GetDspGain(double _frequency)
        {
            var dspGain = 0.0;

            // The ratio sin(πfN/fs)/(N·sin(πf/fs)), with N the oversampling ratio, tends to 1 near
            // DC and is exactly 1 for N = 1. It is zero at multiples of fs/N and negative in some
            // lobes, and at multiples of fs both sines vanish and the result is NaN.
            var numerator = Math.Sin(_frequency * Math.PI * this.input.OversamplingRatio / ConstantsAd7606B.internalSamplingFrequency);
            var denominator = this.input.OversamplingRatio * Math.Sin(_frequency * Math.PI / ConstantsAd7606B.internalSamplingFrequency);

            dspGain = numerator / denominator;

            return dspGain;
        }

        private double GetAnalogFilterPhase(double _frequency)
        {
            var analogPhase = 0.0;

            switch (this.input.FilterOrder)
            {
                case 0:  // RC 0
                    analogPhase = 0.0;
                    break;
                case 1:  // RC 1
                    // First-order phase atan(-4πf·R1·C1), matching the gain corner: -π/4 where
                    // 4πf·R1·C1 equals 1.
                    analogPhase = Math.Atan(-2 * this.input.ResistorR1 * this.input.CapacitorC1 * 2 * _frequency * Math.PI);
                    break;
                case 2:  // RC 2
                    var coefficientA = Math.Pow(2 * Math.PI * _frequency, 2.0);
                    var numerator = -2 * Math.PI * _frequency * this.secondOrderRcConstantQuadratic;
                    var denominator = 1.0 - (coefficientA * this.secondOrderRcConstantLinear);
                    analogPhase = Math.Atan(numerator / denominator);

                    // Atan only returns -π/2 to π/2. Above resonance the denominator turns
                    // negative, so the ratio and atan become positive, and subtracting π keeps the
                    // phase between -π and 0. At exact resonance the ratio is negative infinity
                    // and atan gives -π/2.
                    if (analogPhase > 0.0) analogPhase = analogPhase - Math.PI;

                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return analogPhase;
        }

        private double GetPgaPhase(double _frequency)
        {
            var pgaPhase = 0.0;

            // Phase of the same pole: -π/4 where ω equals A0, tending to -π/2 far above it.
            pgaPhase = Math.Atan(-1.0 * (2 * Math.PI * _frequency) / this.pgaCoeffA0);

            return pgaPhase;
        }

        private int GetPhaseDelayRegisterValue()
        {
            // Stays zero unless software mode has phase-delay calibration on. Math.Round rounds
            // halves to even, so 2.5 steps give 2; with a 2 MHz external clock, a 1.3 µs request
            // is 2.6 periods and becomes 3.
            var phaseDelayRegister = 0;

            // The desired delay in seconds is rounded to a whole number of 1.25 µs steps, or of
            // external clock periods. No limit to a register range is applied here.
            if (this.input.Mode == "Software" && this.input.PhaseDelayCalibration)
                phaseDelayRegister = (int)Math.Round(this.input.PhaseDelayValue / (this.input.ExternalClockMode ? 1 / this.input.ExternalClockFrequency : ConstantsAd7606B.phaseDelayCalibrationResolution));

            return phaseDelayRegister;
        }
    }
}
