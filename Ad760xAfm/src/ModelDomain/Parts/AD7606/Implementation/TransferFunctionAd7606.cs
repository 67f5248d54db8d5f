/*
 * Models the frequency response of the analog front end: an optional first- or second-order RC
 * filter, a second-order PGA stage and an averaging digital filter set by the oversampling ratio.
 * Calculate sweeps 1000 log-spaced frequencies and fills the gain, phase and delay curves. It also
 * finds the -3 dB points and warns when the input frequency lies beyond the bandwidth. The
 * single-frequency methods let other calculations query one point. Every public method stores its
 * ConfigInputs in a field and calls CalculateCoefficients, and the private helpers read that field
 * and the coefficient fields, so overlapping calls on one instance would overwrite each other's
 * state.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    internal class TransferFunctionAd7606 : ITransferFunction
    {
        /// <summary>
        /// Set at the start of each public call and read by every helper; all public methods except
        /// CalculateAnalogPhaseResponseAtFrequency reset it to null before returning.
        /// </summary>
        ConfigInputs input;
        TransferFunctionOutputs output;
        /// <summary>
        /// Coefficient fields written by CalculateCoefficients; they match whichever input was
        /// current when it last ran.
        /// </summary>
        double firstOrderRcConstant;
        double secondOrderRcConstantLinear;
        double secondOrderRcConstantQuadratic;
        /// <summary>
        /// Sweep frequencies in Hz, rebuilt by SetFrequencyRange on every Calculate call.
        /// </summary>
        List<double> frequency;
        double pgaCoeffB0;
        double pgaCoeffB1;
        double pgaNumerator;


        #region Main flow
        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new TransferFunctionOutputs();

            SetFrequencyRange();

            GetFullGainResponse();
            GetFullPhaseResponse();

            // BandwidthPoint stays (NaN, NaN) when the gain never crosses -3 dB, and any
            // comparison with NaN is false, so no warning is raised in that case.
            if (output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // Picks the sweep point whose frequency is closest to the input frequency; IndexOf
                // finds it again because tuples compare by value, and its dB gain is shown with at
                // most one decimal.
                int nearestIndex = output.Gain.IndexOf(output.Gain.OrderBy(number => Math.Abs(number.Item1 - input.InputFrequency)).First());
                output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config." +
                    Environment.NewLine + "The input signal will be attenuated by " + output.Gain[nearestIndex].Item2.ToString("0.#") + " dB.";
            }

            output.Valid = true;
            input = null;
            return output;
        }

        /// <summary>
        /// Returns the total gain in dB at one frequency as the product of the filter, PGA and DSP
        /// magnitudes, using the same formulas as the sweep.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double gain = 0;
            input = _configInputs;
            double frequency = _frequency;

            CalculateCoefficients();


            double analogFilterGain = GetAnalogFilterGain(frequency);
            double pgaGain = GetPgaGain(frequency);
            double dspGain = GetDspGain(frequency);

            gain = analogFilterGain * pgaGain * dspGain;

            input = null;

            // Abs is needed because the DSP term can be negative in its sidelobes; a zero product
            // gives negative infinity.
            return 20 * Math.Log10(Math.Abs(gain));
        }

        /// <summary>
        /// Same as CalculateGainResponseAtFrequency but without the DSP term, so only the analog
        /// chain is reflected.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double gain = 0;
            input = _configInputs;
            double frequency = _frequency;

            CalculateCoefficients();

            double analogFilterGain = GetAnalogFilterGain(frequency);
            double pgaGain = GetPgaGain(frequency);

            gain = analogFilterGain * pgaGain;

            input = null;

            return 20 * Math.Log10(Math.Abs(gain));
        }

        /// <summary>
        /// Returns the analog phase in radians as filter plus PGA; no phase term is modeled for the
        /// digital filter here.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double phase = 0;
            input = _configInputs;
            double frequency = _frequency;

            CalculateCoefficients();


            double analogFilterPhase = GetAnalogFilterPhase(frequency);
            double pgaPhase = GetPgaPhase(frequency);

            phase = analogFilterPhase + pgaPhase;

            return phase;
        }

        private void SetFrequencyRange()
        {
            frequency = new List<double>();
            // Exponents run from 1 to 6 in steps of 0.005 decade, and the loop adds 1000 points
            // starting at 10^1, so the last is 10^5.995, about 988.6 kHz, and 1 MHz itself is
            // never reached.
            double startDec = Math.Log10(10);
            double endDec = Math.Log10(1000000);
            double stepSize = 1000;
            double decadeStep = (endDec - startDec) / stepSize;
            double power = startDec;

            for (int i = 0; i < stepSize; i++)
            {
                frequency.Add(Math.Pow(10, power));
                power += decadeStep;
            }
        }

        private void GetFullGainResponse()
        {
            List<Tuple<double, double>> fullGainResponse = new List<Tuple<double, double>>();
            List<Tuple<double, double>> fullPgaAndDspGainResponse = new List<Tuple<double, double>>();
            output.BandwidthPoint = new Tuple<double, double>(double.NaN, double.NaN);
            double response = 0;
            double responseLpFilterPga = 0;
            double analogFilterGain = 0;
            double pgaGain = 0;
            double dspGain = 0;

            CalculateCoefficients();

            double f = 0;
            for (int i = 0; i < frequency.Count; i++)
            {
                f = frequency[i];
                analogFilterGain = GetAnalogFilterGain(frequency[i]);
                pgaGain = GetPgaGain(frequency[i]);
                dspGain = GetDspGain(frequency[i]);

                response = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * dspGain));
                // Omits the analog filter gain, giving the response of the PGA and digital filter
                // alone.
                responseLpFilterPga = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

                fullGainResponse.Add(new Tuple<double, double>(frequency[i], response));
                fullPgaAndDspGainResponse.Add(new Tuple<double, double>(frequency[i], responseLpFilterPga));

                // A crossing is recorded as the last point still above -3 dB; later crossings
                // overwrite earlier ones, so if the curve dips and recovers the last crossing
                // wins, and a point exactly at -3 dB matches neither test.
                if (i > 0)
                {
                    if ((fullGainResponse[i].Item2 < -3) && (fullGainResponse[i - 1].Item2 > -3))
                    {
                        output.BandwidthPoint = fullGainResponse[i - 1];
                    }

                    // If this curve never crosses -3 dB, PgaAndDspBandwidthPoint is not assigned
                    // here, though Recalculate later reads its Item1.
                    if ((fullPgaAndDspGainResponse[i].Item2 < -3) && (fullPgaAndDspGainResponse[i - 1].Item2 > -3))
                    {
                        output.PgaAndDspBandwidthPoint = fullPgaAndDspGainResponse[i - 1];
                    }
                }
            }

            output.Gain = fullGainResponse;
        }

        private void GetFullPhaseResponse()
        {
            List<Tuple<double, double>> fullPhaseResponse = new List<Tuple<double, double>>();
            List<Tuple<double, double>> fullTimeResponse = new List<Tuple<double, double>>();
            double analogFilterPhase = 0;
            double pgaPhase = 0;
            // Zero when the oversampling ratio is 1; half of it is added to every delay value.
            double internalSamplingTimeDelay = ConstantsAd7606.oversamplingTime * (input.OversamplingRatio - 1); // Additional time delay from internal sampling (seconds)
            double f = 0;
            double timeDelay = 0;
            double totalPhase = 0;

            CalculateCoefficients();
            for (int i = 0; i < frequency.Count; i++)
            {
                f = frequency[i];
                analogFilterPhase = GetAnalogFilterPhase(f);
                pgaPhase = GetPgaPhase(f);

                totalPhase = analogFilterPhase + pgaPhase;

                // Phase is in radians and converts to delay as -phase/(2πf), so a phase of -π/2 at
                // 1 kHz gives 250 µs, plus half the internal sampling delay.
                fullPhaseResponse.Add(new Tuple<double, double>(f, analogFilterPhase + pgaPhase));
                
                // Linear phase calculation
                timeDelay =  -1 * totalPhase / (2 * Math.PI * f) + internalSamplingTimeDelay / 2;
                fullTimeResponse.Add(new Tuple<double, double>(f, timeDelay));
            }

            output.PhaseDelay = fullPhaseResponse;
            output.TimeDelay = fullTimeResponse;

            analogFilterPhase = GetAnalogFilterPhase(input.InputFrequency);
            pgaPhase = GetPgaPhase(input.InputFrequency);

            output.PhaseDelayAtInputFrequency = analogFilterPhase + pgaPhase;

            timeDelay = -1 * output.PhaseDelayAtInputFrequency / (2 * Math.PI * input.InputFrequency);
            output.TimeDelayAtInputFrequency = timeDelay + internalSamplingTimeDelay / 2;
        }

        private void CalculateCoefficients()
        {
            // Any filter order other than 0, 1 or 2 throws here, and the gain and phase helpers
            // throw likewise.
            switch (input.FilterOrder)
            {
                case 0:
                    firstOrderRcConstant = 0;
                    secondOrderRcConstantLinear = 0;
                    secondOrderRcConstantQuadratic = 0;
                    break;
                case 1:
                    // Equals 1/(2·R1·C1), and the gain helper's corner, where 2πf equals it, is f
                    // = 1/(4π·R1·C1); for R1 = 1 kΩ and C1 = 10 nF the constant is 50,000 and the
                    // corner about 7.96 kHz.
                    firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcConstantLinear = 0;
                    secondOrderRcConstantQuadratic = 0;
                    break;
                case 2:
                    firstOrderRcConstant = 0;
                    // In the helpers below, the Linear constant multiplies ω squared and the
                    // Quadratic constant multiplies ω.
                    secondOrderRcConstantLinear = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
                    secondOrderRcConstantQuadratic = 2 * input.ResistorR1 * input.CapacitorC1 + 2 * input.ResistorR1 * input.CapacitorC2 + 2 * input.ResistorR2 * input.CapacitorC2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(input.FilterOrder));
            }

            double k = 0;
            double a0 = 0;
            // Exact comparison: only 5.0 selects the 5 V coefficients, and every other range,
            // including 2.5 and 10, uses the 10 V set.
            if (input.InputRange == 5.0)
            {
                pgaCoeffB0 = ConstantsAd7606.pgaCoeffB05V;
                pgaCoeffB1 = ConstantsAd7606.pgaCoeffB15V;
                a0 = ConstantsAd7606.pgaCoeffA05V;
                k = ConstantsAd7606.pgaCoeffH05V;
            }
            else
            {
                pgaCoeffB0 = ConstantsAd7606.pgaCoeffB010V;
                pgaCoeffB1 = ConstantsAd7606.pgaCoeffB110V;
                a0 = ConstantsAd7606.pgaCoeffA010V;
                k = ConstantsAd7606.pgaCoeffH010V;
            }

            // Squared because GetPgaGain takes the square root of the whole ratio; at f = 0 the
            // gain reduces to |a0/(k·B0)|.
            pgaNumerator = Math.Pow(a0 / k, 2);
        }

        private double GetAnalogFilterGain(double _frequency)
        {
            double gain = 0;

            switch (input.FilterOrder)
            {
                case 0:
                    gain = 1;
                    break;
                case 1:
                    double responseL1 = Math.Pow(2 * Math.PI * _frequency / firstOrderRcConstant, 2);
                    // At the corner frequency responseL1 is 1 and the gain is 1/√2, about -3 dB.
                    gain = 1 / Math.Sqrt(1 + responseL1);
                    break;
                case 2:
                    double fSquared = Math.Pow(2 * Math.PI * _frequency, 2);
                    double responseL2n = Math.Pow(1 - fSquared * secondOrderRcConstantLinear, 2);
                    double responseL2d = Math.Pow(2 * Math.PI * _frequency * secondOrderRcConstantQuadratic, 2);
                    // At DC this is 1; where ω squared equals 1 over the Linear constant, the
                    // first term vanishes and only the ω·Quadratic term limits the gain.
                    gain = 1 / Math.Sqrt(responseL2n + responseL2d);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(input.FilterOrder));
            }

            return gain;
        }

        private double GetPgaGain(double _frequency)
        {
            double gain = 0;
            double nDenominatorBase = Math.Pow(2 * Math.PI * _frequency, 2);

            double dDenominatorBase = Math.Pow(pgaCoeffB0 - nDenominatorBase, 2);
            double dDenominatorExtra = Math.Pow(2 * Math.PI * _frequency * pgaCoeffB1, 2);
            // Magnitude of a second-order low-pass with numerator (a0/k)² and denominator (B0 -
            // ω²)² + (ω·B1)².
            gain = Math.Sqrt(pgaNumerator / (dDenominatorBase + dDenominatorExtra));

            return gain;
        }

        private double GetDspGain(double _frequency)
        {
            double gain = 0;
            // Magnitude of averaging N = OversamplingRatio samples: sin(πf·N/fs)/(N·sin(πf/fs)).
            // For N = 1 it is exactly 1, for N = 4 at f = fs/8 it is 1/(4·sin(π/8)) ≈ 0.653, about
            // -3.7 dB, and near f = fs/N it approaches zero.
            double dspNumerator = Math.Sin(_frequency * Math.PI * input.OversamplingRatio / ConstantsAd7606.internalSamplingFrequency);
            double dspDenominator = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / ConstantsAd7606.internalSamplingFrequency);
            gain = dspNumerator / dspDenominator;

            return gain;
        }

        private double GetAnalogFilterPhase(double _frequency)
        {
            double analogFilterPhase = 0;

            switch (input.FilterOrder)
            {
                case 0:
                    analogFilterPhase = 0;
                    break;
                case 1:
                    // First-order phase lies between 0 and -π/2 radians.
                    analogFilterPhase = Math.Atan(-2 * input.ResistorR1 * input.CapacitorC1 * 2 * _frequency * Math.PI);
                    break;
                case 2:
                    double fSquared = Math.Pow(2 * Math.PI * _frequency, 2);
                    double numerator = -2 * Math.PI * _frequency * secondOrderRcConstantQuadratic;
                    double denominator = 1 - fSquared * secondOrderRcConstantLinear;
                    analogFilterPhase = Math.Atan(numerator / denominator);
                    // Atan only returns values in (-π/2, π/2), so once the denominator turns
                    // negative above resonance the result goes positive, and subtracting π keeps
                    // the phase falling toward -π; for numerator -1 and denominator -1, atan gives
                    // π/4 and the result is -3π/4.
                    if (analogFilterPhase > 0)
                    {
                        analogFilterPhase -= Math.PI;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(input.FilterOrder));
            }

            return analogFilterPhase;
        }

        private double GetPgaPhase(double _frequency)
        {
            double pgaPhase = 0;

            double numerator = -1 * pgaCoeffB1 * 2 * _frequency * Math.PI;
            double denominator = pgaCoeffB0 - Math.Pow(2 * Math.PI * _frequency, 2);
            pgaPhase = Math.Atan(numerator / denominator);
            // Same unwrapping as the second-order filter: above √B0 rad/s the denominator is
            // negative and π is subtracted.
            if (pgaPhase > 0)
            {
                pgaPhase -= Math.PI;
            }

            return pgaPhase;
        }
        #endregion
    }
}
