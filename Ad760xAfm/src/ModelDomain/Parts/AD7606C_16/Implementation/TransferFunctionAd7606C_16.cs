/*
 * Models the frequency response of an analog front end: an optional first- or second-order RC
 * filter, a single-pole PGA stage and an oversampling average. It reports gain, phase and time
 * delay. Calculate stores the inputs and builds a log-spaced frequency grid, then fills gain and
 * phase curves from coefficient fields set by CalculateCoefficients; the grid must exist before
 * either curve is built. The single-frequency methods skip the grid and recompute the coefficients
 * themselves. Every call overwrites the shared input and coefficient fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    internal class TransferFunctionAd7606C_16 : ITransferFunction
    {
        /// <summary>
        /// Set by each public method and read by every helper, so it must be assigned before
        /// CalculateCoefficients or any helper runs.
        /// </summary>
        private ConfigInputs input;
        private TransferFunctionOutputs output;

        /// <summary>
        /// Written only by CalculateCoefficients and read by the gain and phase helpers, so it must
        /// be rerun whenever input changes.
        /// </summary>
        private double firstOrderRcConstant;
        private double secondOrderRcConstantLinear;
        private double secondOrderRcConstantQuadratic;
        private double pgaCoeffA0;
        private double pgaCoeffK;

        /// <summary>
        /// Filled by SetFrequencyRange; both full-response loops walk it in order, so the gain,
        /// phase and time lists line up index by index.
        /// </summary>
        private List<double> frequency;

        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new TransferFunctionOutputs();

            SetFrequencyRange();
            GetFullGainResponse();
            GetFullPhaseResponse();

            output.PhaseDelayRegister = GetPhaseDelayRegisterValue();

            // BandwidthPoint starts as NaN, so if no -3 dB crossing was found this comparison is
            // false and no warning is set.
            if (output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // Picks the grid point nearest the input frequency; IndexOf finds it again by
                // tuple value equality. The dB value prints with at most one decimal, so -4.27
                // becomes "-4.3".
                int index = output.Gain.IndexOf(output.Gain.OrderBy(number => Math.Abs(number.Item1 - input.InputFrequency)).First());
                output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config." + Environment.NewLine +
                             "The input signal will be attenuated by " + output.Gain[index].Item2.ToString("0.#") + " dB.";
            }
            output.Valid = true;

            return output;
        }

        /// <summary>
        /// Multiplies the linear filter, PGA and averaging factors and converts once to dB.
        /// Example: with filter order 0 and oversampling ratio 1, the filter and averaging factors
        /// are both 1, so the result is the PGA term alone, about 0 dB near DC.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double output = 0d;

            input = _configInputs;
            double frequency = _frequency;
            //Calculate the gains of the: entire AFE, lowpass filter, (PGA * DSP).
            CalculateCoefficients();
            double analogFilterGain = GetAnalogFilterGain(frequency);
            double pgaGain = GetPgaGain(frequency);
            double dspGain = GetDspGain(frequency);

            output = analogFilterGain * pgaGain * dspGain;
            // The absolute value is needed because the averaging ratio can be negative past its
            // first null, and Log10 of a negative number is NaN.
            return 20 * Math.Log10(Math.Abs(output));
        }

        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double output = 0d;

            input = _configInputs;
            double frequency = _frequency;
            //Calculate the gains of the lowpass filter and the PGA.
            CalculateCoefficients();
            double analogFilterGain = GetAnalogFilterGain(frequency);
            double pgaGain = GetPgaGain(frequency);

            output = analogFilterGain * pgaGain;
            return 20 * Math.Log10(Math.Abs(output));
        }

        /// <summary>
        /// Returns radians; the averaging stage adds no phase in this model.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double output = 0d;
            input = _configInputs;
            double frequency = _frequency;

            //Calculate the phases of the lowpass filter and the PGA.
            CalculateCoefficients();
            double analogFilterPhase = GetAnalogFilterPhase(frequency);
            double pgaPhase = GetPgaPhase(frequency);

            output = analogFilterPhase + pgaPhase;
            return output;
        }

        #region Fill Frequency range

        /// <summary>
        /// Spaces 1000 points evenly in log10, starting at 10 Hz and stepping 0.005 decades. Each
        /// point is added before the step, so the last point is about 10^(1 + 999 × 0.005) ≈
        /// 988,553 Hz and 1 MHz itself is never included.
        /// </summary>
        private void SetFrequencyRange()
        {
            frequency = new List<double>();
            // 1*10^1 = 10 ===> 1*10^6 = 1,000,000
            double logLower = Math.Log10(10.0); //10Hz
            double logUpper = Math.Log10(1000000.0); //1MHz

            int numberOfDatapoints = 1000;
            double logStepSize = (logUpper - logLower) / numberOfDatapoints;

            //Point in range.
            var x = logLower;

            for (int index = 0; index < numberOfDatapoints; index++)
            {
                frequency.Add(Math.Pow(10, x));
                x += logStepSize;
            }
        }

        #endregion

        #region Full gain response

        /// <summary>
        /// Tracks two -3 dB crossings: one for the whole chain, and one for the PGA plus averaging
        /// without the analog filter.
        /// </summary>
        private void GetFullGainResponse()
        {
            var gainResponseOutput = new List<Tuple<double, double>>();
            var pgaAndDspGainResponseOutput = new List<Tuple<double, double>>();

            output.BandwidthPoint = new Tuple<double, double>(Double.NaN, Double.NaN);

            double resultTotal = 0d;
            double resultPgaAndDsp = 0d;

            double analogFilterGain = 0d;
            double pgaGain = 0d;
            double dspGain = 0d;

            //Calculate the gain at every single point in the range of frequencies.
            CalculateCoefficients();

            double frequency = 0d;
            for (int index = 0; index < this.frequency.Count; index++)
            {
                frequency = this.frequency[index];
                //Calculate the gains of the: AFE, lowpass filter, PGA and DSP separately.
                analogFilterGain = GetAnalogFilterGain(this.frequency[index]);
                pgaGain = GetPgaGain(this.frequency[index]);
                dspGain = GetDspGain(this.frequency[index]);

                resultTotal = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * dspGain));
                resultPgaAndDsp = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

                gainResponseOutput.Add(new Tuple<double, double>(this.frequency[index], resultTotal));
                pgaAndDspGainResponseOutput.Add(new Tuple<double, double>(this.frequency[index], resultPgaAndDsp));

                if (index > 0)
                {
                    // A crossing is a point below -3 dB whose predecessor is above it, and the
                    // predecessor is the point stored. A later crossing overwrites an earlier one.
                    // A value of exactly -3.0 satisfies neither comparison.
                    if (gainResponseOutput[index].Item2 < -3.0 && gainResponseOutput[index - 1].Item2 > -3.0)
                        output.BandwidthPoint = gainResponseOutput[index - 1];

                    if (pgaAndDspGainResponseOutput[index].Item2 < -3.0 && pgaAndDspGainResponseOutput[index - 1].Item2 > -3.0)
                        output.PgaAndDspBandwidthPoint = pgaAndDspGainResponseOutput[index - 1];
                }
            }
            // Only the total curve is kept; the PGA-and-averaging list is used just for its
            // crossing point.
            output.Gain = gainResponseOutput;
        }

        #endregion

        #region Full phase response

        /// <summary>
        /// The delay at each point is -phase/(2πf) for the analog path, plus the midpoint of the
        /// sampling window from timeMinimum to timeMaximum.
        /// </summary>
        private void GetFullPhaseResponse()
        {
            var phaseResponseOutput = new List<Tuple<double, double>>();
            var timeResponseOutput = new List<Tuple<double, double>>();

            double analogFilterPhase = 0d;
            double pgaPhase = 0d;
            double result = 0d;
            double resultAverage = 0d;

            double timeMinimum = 0d;
            double timeMaximum = 0d;
            // With an external clock in software mode, one register step and each oversampling gap
            // last one clock period. Otherwise each lasts 1 µs, and each of the OSR−1 gaps also
            // adds OsPadding periods of 78.12 ns. Example: register 0, OSR 4 and padding 0 give a
            // 0 to 3 µs window and a midpoint of 1.5 µs.
            if (input.Mode == "Software" && input.ExternalClockMode)
            {
                timeMinimum = input.PhaseDelayRegister * (1 / (input.ExternalClockFrequency));
                timeMaximum = timeMinimum + (1 / input.ExternalClockFrequency) * (input.OversamplingRatio - 1);
            }
            else
            {
                timeMinimum = input.PhaseDelayRegister * 0.000001;
                timeMaximum = timeMinimum + 0.000001 * (input.OversamplingRatio - 1) + (input.OversamplingRatio - 1) * input.OsPadding * 0.00000007812;
            }

            //Calculate the phase at every single point in the range of frequencies.
            CalculateCoefficients();

            double frequency = 0d;
            for (int index = 0; index < this.frequency.Count; index++)
            {
                frequency = this.frequency[index];
                analogFilterPhase = GetAnalogFilterPhase(frequency);
                pgaPhase = GetPgaPhase(frequency);
                result = analogFilterPhase + pgaPhase;

                phaseResponseOutput.Add(new Tuple<double, double>(frequency, analogFilterPhase + pgaPhase));

                // Example: at 1 kHz with a total phase of -0.01 rad, the analog part is
                // 0.01/(2π·1000) ≈ 1.59 µs, which is added to the window midpoint.
                resultAverage = (((-1 * result)/(2 * Math.PI * frequency)) + ((timeMinimum + timeMaximum) / 2));
                timeResponseOutput.Add(new Tuple<double, double>(frequency, resultAverage));
            }
            output.PhaseDelay = phaseResponseOutput;
            output.TimeDelay = timeResponseOutput;

            analogFilterPhase = GetAnalogFilterPhase(input.InputFrequency);
            pgaPhase = GetPgaPhase(input.InputFrequency);
            output.PhaseDelayAtInputFrequency = analogFilterPhase + pgaPhase;
            resultAverage = (((-1 * output.PhaseDelayAtInputFrequency) / (2 * Math.PI * input.InputFrequency)) + ((timeMinimum + timeMaximum) / 2));
            output.TimeDelayAtInputFrequency = resultAverage;
        }

        #endregion

        #region Coeffs

        /// <summary>
        /// Order 0 leaves all filter constants at zero. Order 1 sets only firstOrderRcConstant, and
        /// order 2 sets only the two second-order constants. Any other order throws before the PGA
        /// pole is chosen.
        /// </summary>
        private void CalculateCoefficients()
        {
            switch (input.FilterOrder)
            {
                case 0:
                    firstOrderRcConstant = 0;
                    secondOrderRcConstantLinear = 0;
                    secondOrderRcConstantQuadratic = 0;
                    break;
                case 1:
                    firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcConstantLinear = 0;
                    secondOrderRcConstantQuadratic = 0;
                    break;
                case 2:
                    firstOrderRcConstant = 0;
                    secondOrderRcConstantLinear = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
                    secondOrderRcConstantQuadratic = 2 * input.ResistorR1 * input.CapacitorC1 + 2 * input.ResistorR1 * input.CapacitorC2 +
                                           2 * input.ResistorR2 * input.CapacitorC2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            //Calculate PGA coefficients
            if (input.BandwidthModeLow)
            {
                pgaCoeffA0 = 158336;
                pgaCoeffK = 158336;
            }
            else
            {
                if (input.InputRange == 2.5 && input.InputRangeType == CommonTypes.RangeType.SEB ||
                    (input.InputRange == 5d && input.InputRangeType == CommonTypes.RangeType.SEU))
                {
                    pgaCoeffA0 = 942000;
                    pgaCoeffK = 942000;
                }

                else
                {
                    pgaCoeffA0 = 1381600;
                    pgaCoeffK = 1381600;
                }
            }
        }

        #endregion

        #region AFE Gain

        /// <summary>
        /// First order is 1/√(1+(ω/firstOrderRcConstant)²), which equals 1/√2 when ω equals the
        /// constant. Second order is 1/√((1−ω²·secondOrderRcConstantLinear)² +
        /// (ω·secondOrderRcConstantQuadratic)²). Both give 1 at DC.
        /// </summary>
        private double GetAnalogFilterGain(double _frequency)
        {
            double output = 0;
            switch (input.FilterOrder)
            {
                case 0:
                    output = 1;
                    break;
                case 1:
                    double normalizedOmegaSquared = Math.Pow(2 * Math.PI * _frequency / firstOrderRcConstant, 2);
                    output = 1 / (Math.Sqrt(1 + normalizedOmegaSquared));
                    break;
                case 2:
                    double omegaSquared = Math.Pow(2 * Math.PI * _frequency, 2);
                    double realPartSquared = Math.Pow(1 - omegaSquared * secondOrderRcConstantLinear, 2);
                    double imaginaryPartSquared = Math.Pow(2 * Math.PI * _frequency * secondOrderRcConstantQuadratic, 2);
                    output = 1 / (Math.Sqrt(realPartSquared + imaginaryPartSquared));
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return output;
        }

        #endregion

        #region PGA Gain

        /// <summary>
        /// Computes K/√(A0² + ω²). With K equal to A0, this is 1 at DC and 1/√2 at ω = A0.
        /// </summary>
        private double GetPgaGain(double _frequency)
        {
            double output = 0;
            double denominator = Math.Sqrt((Math.Pow(pgaCoeffA0, 2) + Math.Pow(2 * Math.PI * _frequency, 2)));
            output = pgaCoeffK / denominator;
            return output;
        }

        #endregion

        #region DSP Gain

        /// <summary>
        /// Computes sin(πfN/10⁶)/(N·sin(πf/10⁶)) for oversampling ratio N, which is the response of
        /// averaging N samples taken at 10⁶ per second. N = 1 gives 1. For N = 4 the numerator
        /// reaches zero at 250 kHz, and the ratio turns negative beyond that point.
        /// </summary>
        private double GetDspGain(double _frequency)
        {
            double output = 0;
            double numerator = Math.Sin(_frequency * Math.PI * input.OversamplingRatio / 1000000);
            double denominator = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / 1000000);
            output = numerator / denominator;
            return output;
        }

        #endregion

        #region AFE Phase

        /// <summary>
        /// First order uses atan(−ω·2R1C1), which gives −π/4 at the same frequency where the gain
        /// is 1/√2.
        /// </summary>
        private double GetAnalogFilterPhase(double _frequency)
        {
            double output = 0;
            switch (input.FilterOrder)
            {
                case 0:
                    output = 0;
                    break;
                case 1:
                    output = Math.Atan(-2 * input.ResistorR1 * input.CapacitorC1 * 2 * _frequency * Math.PI);
                    break;
                case 2:
                    double omegaSquared = Math.Pow(2 * Math.PI * _frequency, 2);
                    double numerator = -2 * Math.PI * _frequency * secondOrderRcConstantQuadratic;
                    double denominator = 1 - omegaSquared * secondOrderRcConstantLinear;

                    // When ω²·secondOrderRcConstantLinear equals 1, the denominator is zero and
                    // the quotient is −infinity, so Atan returns −π/2. Beyond that point the
                    // correction below keeps the phase between −π and 0.
                    output = Math.Atan(numerator / denominator);

                    //Checking for a phase wrap-around. If output is a positive value, it means the phase wrapped around 2pi
                    //Possible due to atan not being able to distinguish between top-left quadrant and bottom-right quadrant values.
                    if (output > 0)
                        output -= Math.PI;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }
            return output;
        }

        #endregion

        #region PGA Phase

        /// <summary>
        /// Computes atan(−ω/A0), which is −π/4 at the PGA pole and tends to −π/2 at high frequency.
        /// </summary>
        private double GetPgaPhase(double _frequency)
        {
            double output = 0;
            output = Math.Atan((-1 * (2 * Math.PI * _frequency)) / (pgaCoeffA0));
            return output;
        }
        #endregion

        /// <summary>
        /// Rounds the requested delay to whole register steps, each one external clock period or 1
        /// µs. Outside software mode with calibration on, the value is 0. Math.Round rounds halves
        /// to even, so 2.5 µs gives 2 and 2.6 µs gives 3.
        /// </summary>
        private int GetPhaseDelayRegisterValue()
        {
            int value = 0;
            if (input.Mode == "Software" && input.PhaseDelayCalibration)
                value = (int) Math.Round(input.PhaseDelayValue / (input.ExternalClockMode ? (1 / input.ExternalClockFrequency) : 0.000001));

            return value;
        }

    }
}
