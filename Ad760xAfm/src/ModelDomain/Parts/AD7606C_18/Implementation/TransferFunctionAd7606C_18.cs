/*
 * Models one configuration's frequency response as the product of three stages. The stages are an
 * optional RC front-end filter of order 0, 1 or 2, a single-pole PGA, and an N-sample averaging
 * stage whose response uses a 1e6 base rate. Calculate sweeps 1000 log-spaced frequencies and
 * stores gain in dB, phase, time delay and the -3 dB points. It adds a warning when the input
 * frequency lies past the bandwidth. Every public method stores its input in a field and calls
 * CalculateCoefficients before any gain or phase helper, because those helpers read the fields it
 * sets.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    internal class TransferFunctionAd7606C_18 : ITransferFunction
    {
        #region internal variables

        /// <summary>
        /// Overwritten by each public call, so the instance holds the input and coefficients of the
        /// last call.
        /// </summary>
        private ConfigInputs input;
        private TransferFunctionOutputs output;

        /// <summary>
        /// Set by CalculateCoefficients; only the constants for the selected filter order are
        /// nonzero.
        /// </summary>
        private double firstOrderRcConstant;
        private double secondOrderRcConstantLinear;
        private double secondOrderRcConstantQuadratic;
        /// <summary>
        /// PGA pole in rad/s; pgaCoeffK is always set equal to it, so the PGA gain is 1 at DC.
        /// </summary>
        private double pgaCoeffA0;
        private double pgaCoeffK;

        private List<double> frequency;
        #endregion

        #region methods

        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new TransferFunctionOutputs();

            // Must run before the sweeps, which iterate this list.
            SetFrequencyRange();

            GetFullGainResponse();

            GetFullPhaseResponse();

            output.PhaseDelayRegister = GetPhaseDelayRegisterValue();

            // set warning
            if (output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // BandwidthPoint stays NaN when no -3 dB crossing exists, and a comparison with
                // NaN is false, so that case never warns. Otherwise this picks the sweep point
                // nearest the input frequency and reports its dB gain with one decimal, so -4.27
                // prints as -4.3.
                int bwIdx = output.Gain.IndexOf(output.Gain.OrderBy(number => Math.Abs(number.Item1 - input.InputFrequency)).First());
                output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config." + Environment.NewLine +
                    "The input signal will be attenuated by " + output.Gain[bwIdx].Item2.ToString("0.#") + " dB.";
            }

            output.Valid = true;
            return output;
        }

        /// <summary>
        /// Full-chain gain in dB at one frequency. Example: with filter bypassed, OversamplingRatio
        /// 1 and low bandwidth mode, 25.2 kHz gives about -3 dB from the PGA alone.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double gain = 0;

            input = _configInputs;
            var freq = _frequency;

            CalculateCoefficients();

            var analogGain = GetAnalogFilterGain(freq);
            var pgaGain = GetPgaGain(freq);
            var dspGain = GetDspGain(freq);
            gain = analogGain * pgaGain * dspGain;

            return 20.0 * Math.Log10(Math.Abs(gain));
        }

        /// <summary>
        /// Same as the full-chain version but without the averaging stage, leaving the front-end
        /// filter and PGA.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double gain = 0;

            input = _configInputs;
            var freq = _frequency;

            CalculateCoefficients();

            var analogGain = GetAnalogFilterGain(freq);
            var pgaGain = GetPgaGain(freq);
            gain = analogGain * pgaGain;

            return 20.0 * Math.Log10(Math.Abs(gain));
        }

        /// <summary>
        /// Phase in radians of filter plus PGA only; the fixed conversion delays are left out.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double phase = 0;

            input = _configInputs;
            var freq = _frequency;

            CalculateCoefficients();

            var analogPhase = GetAnalogFilterPhase(freq);
            var pgaPhase = GetPgaPhase(freq);
            phase = analogPhase + pgaPhase;

            return phase;
        }

        private void SetFrequencyRange()
        {
            frequency = new List<double>();

            // Sweep from 10 Hz in 1000 steps of 0.005 decades; the last point is 10^5.995, about
            // 988.6 kHz, so 1e6 itself is not included.
            var startPwr = Math.Log10(10.0);
            var endPwr = Math.Log10(1.0e6);
            var totalDelta = endPwr - startPwr;

            var logStep = totalDelta / (1000);
            var logVal = startPwr;
            for (int i = 0; i < 1000; i++)
            {
                frequency.Add(Math.Pow(10.0, logVal));
                logVal = logVal + logStep;
            }
        }

        private void GetFullGainResponse()
        {
            var gain = new List<Tuple<double, double>>();
            var bwGain = new List<Tuple<double, double>>();

            // set BW point to NaN for case when BW is above the user's specified inputFrequency
            output.BandwidthPoint = new Tuple<double, double>(Double.NaN, Double.NaN);

            double g = 0, g_bw = 0, analogGain = 0, pgaGain = 0, dspGain = 0;
            CalculateCoefficients();
            double freq = 0;

            for (int i = 0; i < frequency.Count; i++)
            {
                freq = frequency[i];
                analogGain = GetAnalogFilterGain(frequency[i]);
                pgaGain = GetPgaGain(frequency[i]);
                dspGain = GetDspGain(frequency[i]);
                // g covers the full chain; g_bw leaves out the analog filter to find the bandwidth
                // of PGA and averaging alone.
                g = 20 * Math.Log10(Math.Abs(analogGain * pgaGain * dspGain));
                g_bw = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

                gain.Add(new Tuple<double, double>(frequency[i], g));
                bwGain.Add(new Tuple<double, double>(frequency[i], g_bw));

                // A crossing is a step from above -3 dB to below it, and the point before the step
                // is kept. A later crossing replaces an earlier one, so the last downward crossing
                // in the sweep wins.
                if (i > 0)
                {
                    // gain bandwidth point
                    if (gain[i].Item2 < -3.0 && gain[i - 1].Item2 > -3.0)
                        output.BandwidthPoint = gain[i - 1];

                    // gain bandwidth point without analog filter
                    if (bwGain[i].Item2 < -3.0 && bwGain[i - 1].Item2 > -3.0)
                        output.PgaAndDspBandwidthPoint = bwGain[i - 1];
                }
            }

            // Only the full-chain list is stored; bwGain serves just the crossing search.
            output.Gain = gain;
        }

        private void GetFullPhaseResponse()
        {
            var phase = new List<Tuple<double, double>>();
            var timeDelay = new List<Tuple<double, double>>();

            double analogPhase = 0, pgaPhase = 0, phaseWoDelay = 0, tDelay = 0;
            double busyEdgeDelayInSeconds = 0;
            double phaseDelayInSeconds = 0, osSeconds = 0;

            // External-clock timing applies only in software mode; hardware mode uses the 1e-6 s
            // step even when ExternalClockMode is set.
            if (input.Mode == "Software" && input.ExternalClockMode)
            {
                // Example: register 5 with a 500e3 clock gives 1e-5 s; OversamplingRatio 4 adds
                // three clock periods, 6e-6 s, so the busy-edge delay is 1.6e-5 s.
                phaseDelayInSeconds = input.PhaseDelayRegister * (1.0 / input.ExternalClockFrequency);
                busyEdgeDelayInSeconds = phaseDelayInSeconds + (1.0 / input.ExternalClockFrequency) * (input.OversamplingRatio - 1);

            }
            else
            {
                phaseDelayInSeconds = input.PhaseDelayRegister * 1e-06;
                // Example: OversamplingRatio 4, OsPadding 2 and register 0 give 3e-6 +
                // 3·2·78.12e-9 = 3.46872e-6 s; with ratio 1 both terms vanish.
                osSeconds = 1e-06 * (input.OversamplingRatio - 1) + (input.OversamplingRatio - 1) * input.OsPadding * 78.120e-09;
                busyEdgeDelayInSeconds = phaseDelayInSeconds + osSeconds;
            }

            CalculateCoefficients();
            double freq = 0;

            for (int i = 0; i < frequency.Count; i++)
            {
                freq = frequency[i];
                analogPhase = GetAnalogFilterPhase(freq);
                pgaPhase = GetPgaPhase(freq);
                phaseWoDelay = analogPhase + pgaPhase;

                phase.Add(new Tuple<double, double>(freq, analogPhase + pgaPhase));
                // Converts phase to seconds as -phase/(2πf) and adds half of the summed register
                // and busy-edge delays; the stored phase list excludes those fixed delays.
                tDelay = (-1.0 * phaseWoDelay / (2.0 * Math.PI * freq)) + (phaseDelayInSeconds + busyEdgeDelayInSeconds) / 2.0;

                timeDelay.Add(new Tuple<double, double>(freq, tDelay));
            }

            output.PhaseDelay = phase;
            output.TimeDelay = timeDelay;

            analogPhase = GetAnalogFilterPhase(input.InputFrequency);
            pgaPhase = GetPgaPhase(input.InputFrequency);
            output.PhaseDelayAtInputFrequency = analogPhase + pgaPhase;
            tDelay = (-1.0 * output.PhaseDelayAtInputFrequency / (2.0 * Math.PI * input.InputFrequency));
            output.TimeDelayAtInputFrequency = tDelay + (phaseDelayInSeconds + busyEdgeDelayInSeconds) / 2;
        }

        private void CalculateCoefficients()
        {
            // Throws for any order other than 0, 1 or 2, so an invalid FilterOrder stops each
            // public method before any gain or phase is computed.
            switch (input.FilterOrder)
            {
                case 0: // bypass
                    firstOrderRcConstant = 0;
                    secondOrderRcConstantLinear = 0;
                    secondOrderRcConstantQuadratic = 0;
                    break;

                case 1: // first order filter
                    // Stores 1/(2·R1·C1), so the gain formula can divide ω by it; with 10e3 and
                    // 1e-9 this is 50000, a corner near 7958 Hz.
                    firstOrderRcConstant = 1.0 / (2.0 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcConstantLinear = 0;
                    secondOrderRcConstantQuadratic = 0;
                    break;

                case 2: // second order filter
                    firstOrderRcConstant = 0;
                    // The "linear" constant L multiplies ω² and the "quadratic" constant Q
                    // multiplies ω in the denominator (1 - ω²L) + jωQ; with the defaults, L =
                    // 4e-10 and Q = 6e-5.
                    secondOrderRcConstantLinear = 4.0 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
                    secondOrderRcConstantQuadratic = 2.0 * input.ResistorR1 * input.CapacitorC1 +
                                                     2.0 * input.ResistorR1 * input.CapacitorC2 +
                                                     2.0 * input.ResistorR2 * input.CapacitorC2;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            // These coefficients are poles in rad/s: 158336, 942000 and 1.3816e+06 put the PGA -3
            // dB point near 25.2 kHz, 149.9 kHz and 219.9 kHz.
            if (input.BandwidthModeLow)
            {   pgaCoeffA0 = 158336;  pgaCoeffK = 158336; }
            else
            {
                // && binds tighter than ||, so this reads as (2.5 and SEB) or (5 and SEU), tested
                // with exact double equality.
                if (input.InputRange == 2.5 && input.InputRangeType == CommonTypes.RangeType.SEB || input.InputRange == 5 && input.InputRangeType == CommonTypes.RangeType.SEU)
                { pgaCoeffA0 = 942000;  pgaCoeffK = 942000; }
                else { pgaCoeffA0 = 1.3816e+06;  pgaCoeffK = 1.3816e+06; }
            }
        }

        private double GetAnalogFilterGain(double _frequency)
        {
            double analogGain = 0;

            switch (input.FilterOrder)
            {
                case 0:
                    analogGain = 1.0;
                    break;

                case 1:
                    // ω divided by the stored constant equals 2·R1·C1·ω, so the gain is 1/√2 where
                    // that product reaches 1.
                    var coeff = Math.Pow(2.0 * Math.PI * _frequency / firstOrderRcConstant, 2);
                    analogGain = 1.0 / Math.Sqrt(1.0 + coeff);
                    break;

                case 2:
                    var coeff1 = Math.Pow(2.0 * Math.PI * _frequency, 2);
                    var coeff2 = Math.Pow(1.0 - coeff1 * secondOrderRcConstantLinear, 2);
                    var coeff3 = Math.Pow(2.0 * Math.PI * _frequency * secondOrderRcConstantQuadratic, 2);
                    analogGain = 1.0 / Math.Sqrt(coeff2 + coeff3);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return analogGain;
        }

        private double GetPgaGain(double _frequency)
        {
            double pga = 0;

            // Magnitude of K/(jω + A0) with K = A0: unity at DC and 1/√2 where ω equals the pole.
            var x = Math.Sqrt(Math.Pow(pgaCoeffA0, 2) + Math.Pow(2.0 * Math.PI * _frequency, 2));
            pga = pgaCoeffK / x;

            return pga;
        }

        private double GetDspGain(double _frequency)
        {
            double dspGain = 0;

            // Response of an N-sample average at a 1e6 rate. N = 1 gives exactly 1, and N = 4 at
            // 100 kHz gives about 0.769, or -2.28 dB. Where the numerator is zero, the caller's
            // logarithm gives negative infinity.
            var numerator = Math.Sin(_frequency * Math.PI * input.OversamplingRatio / 1e06);
            var denominator = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / 1e06);
            dspGain = numerator / denominator;

            return dspGain;
        }

        private double GetAnalogFilterPhase(double _frequency)
        {
            double phase = 0;

            switch (input.FilterOrder)
            {
                case 0:
                    phase = 0.0;
                    break;

                case 1:
                    phase = Math.Atan(-2.0 * input.ResistorR1 * input.CapacitorC1 * 2.0 * _frequency * Math.PI);
                    break;

                case 2:
                    double omega1 = Math.Pow(2.0 * Math.PI * _frequency, 2.0);
                    double omega2 = -2.0 * Math.PI * _frequency * secondOrderRcConstantQuadratic;
                    double coeff1 = 1.0 - omega1 * secondOrderRcConstantLinear;

                    phase = Math.Atan(omega2 / coeff1);

                    // Once ω²L exceeds 1 the atan argument turns positive, so π is subtracted to
                    // keep the phase moving toward -π rather than jumping back up.
                    if (phase > 0)
                        phase = phase - Math.PI;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return phase;
        }

        private double GetPgaPhase(double _frequency)
        {
            double phase = 0;

            phase = Math.Atan(-1.0 * (2.0 * Math.PI * _frequency) / pgaCoeffA0);

            return phase;
        }

        /// <summary>
        /// Converts PhaseDelayValue in seconds to register steps: clock periods with an external
        /// clock, else 1 µs. This happens only in
        /// software mode with phase calibration on; otherwise the result is 0.
        /// </summary>
        private int GetPhaseDelayRegisterValue()
        {
            int phaseDelayRegisterValue = 0;

            // Math.Round sends halves to even. With a 500e3 external clock the step is 2e-6 s, so
            // 5e-6 s is 2.5 steps and becomes 2; with the internal clock, 2.4e-6 s also becomes 2.
            if (input.Mode == "Software" && input.PhaseDelayCalibration)
                phaseDelayRegisterValue = (int)Math.Round(input.PhaseDelayValue / (input.ExternalClockMode ? 1.0 / input.ExternalClockFrequency : 1e-06));

            return phaseDelayRegisterValue;
        }
        #endregion
    }
}
