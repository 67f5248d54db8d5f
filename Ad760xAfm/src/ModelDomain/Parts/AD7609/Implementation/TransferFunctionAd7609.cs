using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using FilterOrder = Ad760x.Afm.Enumerations.Ad760xEnums.AnalogLowPassFilterOrderEnum;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    /// <summary>
    /// Models the AD7609 signal chain: external RC filter of order 0 to 2, then a second-order PGA
    /// response, then a DSP averaging response. It gives the Bode data, the -3 dB bandwidth and the
    /// delays.
    /// </summary>
    class TransferFunctionAd7609 : ITransferFunction
    {
        private ConfigInputs input;
        private TransferFunctionOutputs output;

        private double firstOrderRcConstant;
        private double secondOrderRcConstantLinear;
        private double secondOrderRcConstantQuadratic;

        private List<double> frequency;
     
        private double pgaCoeffB0;
        private double pgaCoeffB1;
        private double pgaNumerator;

        /// <summary>
        /// For a given configInputs, calculates overall transfer function with bandwidth point.
        /// </summary>
        /// <param name="_configInputs">The ConfigInputs object with the current inputs.</param>
        /// <returns>The output object, valid property is set to false if any errors occured.</returns>
        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            // Input and output packages
            input = _configInputs;

            output = new TransferFunctionOutputs();

            // Calculations
            SetFrequencyRange();      // Range of operation is from 10 Hz to 1 MHz.
            GetFullGainResponse();    // Used only for display of the magnitude bode plot in the GUI.
            GetFullPhaseResponse();   // Used only for display of the phase bode plot in the GUI.

            // This info message was added based on customer feedback,
            // as one of the applications allows user to set SR too low to be able to get
            // the 1 kHz input sinewave through during AFM scan, so everything
            // appears to be attenuated.
            if (output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // Takes the grid point nearest the input frequency to report the attenuation. The
                // value is the full chain gain in dB and is negative.
                int index = output.Gain.IndexOf(
                    output.Gain.OrderBy(number => Math.Abs(number.Item1-input.InputFrequency)).First());
                    output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config."
                    + Environment.NewLine + "The input signal will be attenuated by "
                    + output.Gain[index].Item2.ToString("0.#") + " dB.";
            }

            // Input validation was successful, everything is calculated, 
            // so output is set to valid, to avoid any issues with displaying errors
            output.Valid = true;
            input = null;
            return output; // and the output object is returned.
        }

        /// <summary>
        /// For a given configInputs, calculates transfer function at single frequency.
        /// </summary>
        /// <param name="_configInputs">The ConfigInputs object with the current inputs.</param>
        /// <param name="_frequency">The single frequency value at which the transfer function is calculated.</param>
        /// <returns>Magnitude of transfer function value.</returns>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double value = default(double);
            input = _configInputs;
            double frequencyToCalculate = _frequency;

            CalculateCoefficients();

            double analogFilterGain = GetAnalogFilterGain(frequencyToCalculate);
            double pgaGain          = GetPgaGain(frequencyToCalculate);
            double dspGain          = GetDspGain(frequencyToCalculate);

            value = analogFilterGain * pgaGain * dspGain;
            input = null;
            // Combined magnitude in dB. The DSP sinc ratio can be negative, so its absolute value
            // is taken before the log.
            return 20 * Math.Log10(Math.Abs(value));
        }

        /// <summary>
        /// For a given config inputs, calculates gain up to PGA stage - AD7609 left.
        /// </summary>
        /// <param name="_configInputs">The ConfigInputs object with the current inputs.</param>
        /// <param name="_frequency">The single frequency value at which the transfer function is calculated.</param>
        /// <returns>Magnitude of transfer function value.</returns>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double value = default(double);
            input = _configInputs;
            double frequencyToCalculate = _frequency;

            CalculateCoefficients();

            double analogFilterGain = GetAnalogFilterGain(frequencyToCalculate);
            double pgaGain = GetPgaGain(frequencyToCalculate);
            
            value = analogFilterGain * pgaGain;
            input = null;
            // Leaves out the DSP stage, because the time-domain model applies oversampling itself
            // by averaging samples.
            return 20 * Math.Log10(Math.Abs(value));
        }

        /// <summary>
        /// For a given config inputs, calculates phase up to PGA stage - AD7609 left.
        /// </summary>
        /// <param name="_configInputs">The ConfigInputs object with the current inputs.</param>
        /// <param name="_frequency">The single frequency value at which the transfer function is calculated.</param>
        /// <returns>Phase of transfer function value.</returns>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double value = default(double);
            input = _configInputs;
            double frequencyToCalculate = _frequency;

            CalculateCoefficients();

            double analogFilterPhase = GetAnalogFilterPhase(frequencyToCalculate);
            double pgaPhase = GetPgaPhase(frequencyToCalculate);

            value = analogFilterPhase + pgaPhase;

            // Sum of the filter and PGA phases in radians, which can be down to about -2π. The
            // input field is left set after this call, unlike the gain methods.
            return value;
        }

        /// <summary>
        /// A sine wave that spans the whole Analog Filter and PGA stages bandwidth is generated
        /// </summary>
        private void SetFrequencyRange()
        {
            frequency = new List<double>();

            // Generate a sinewave from 10 Hz to 1 MHz.
            double start = Math.Log10(10);
            double stop = Math.Log10(1000000); // 1 MHz is 10^6

            // Steps by 1/200 decade, so 1000 points cover 10 Hz up to just under 1 MHz. The last
            // point is 10^(6 - 0.004), because the loop never reaches the stop value.
            double minorStep = (stop - start) / 1000.0;
            double value = start;


            for (int i = 0; i < 1000; i++)
            {
                frequency.Add(Math.Pow(10, value));
                value += minorStep;
            }
        }

        /// <summary>
        /// For the entire frequency range specified in the SetRangeFunction,
        /// the values of the transfer function (Analog Filter structure, PGA and DSP) are computer.
        /// </summary>
        private void GetFullGainResponse()
        {
            List<Tuple<double, double>> Gain = new List<Tuple<double, double>>();
            List<Tuple<double, double>> gainDsp = new List<Tuple<double, double>>();
            // Stays NaN when the response never crosses -3 dB in range. PgaAndDspBandwidthPoint is
            // not reset here, so in that case it keeps whatever value it already had.
            output.BandwidthPoint = new Tuple<double, double>(double.NaN, double.NaN);

            double gDb = 0;
            double gsDb = 0;
            double g1 = 0;
            double g2 = 0;
            double g3 = 0;


            CalculateCoefficients();

            double currentFrequency = 0;
            for (int i = 0; i < frequency.Count; i++)
            {
                currentFrequency = frequency[i];
                g1 = GetAnalogFilterGain(frequency[i]);
                g2 = GetPgaGain(frequency[i]);
                g3 = GetDspGain(frequency[i]);
                gDb = 20 * Math.Log10(Math.Abs(g1 * g2 * g3));
                gsDb = 20 * Math.Log10(Math.Abs(g2 * g3));

                Gain.Add(new Tuple<double, double>(frequency[i], gDb));
                gainDsp.Add(new Tuple<double, double>(frequency[i], gsDb));

                if (i > 0)
                {
                    // Records the last grid point above -3 dB at a downward crossing. A later
                    // crossing, such as a DSP sinc lobe, overwrites an earlier one.
                    if (Gain[i].Item2 < -3 && Gain[i-1].Item2 > -3) output.BandwidthPoint = Gain[i-1];
                    if (gainDsp[i].Item2 < -3 && gainDsp[i-1].Item2 > -3) output.PgaAndDspBandwidthPoint = gainDsp[i-1];
                } 
            }

            output.Gain = Gain;
        }

        /// <summary>
        /// For the entire frequency range specified in the SetRangeFunction,
        /// the phase and time delay of the transfer function (Analog Filter structure and PGA) are computed.
        /// </summary>
        private void GetFullPhaseResponse()
        {
            List<Tuple<double, double>> phaseDelay = new List<Tuple<double, double>>();
            List<Tuple<double, double>> timeDelay = new List<Tuple<double, double>>();

            double p1 = 0;
            double p2 = 0;
            // Averaging N conversions spaced 5 us apart centres the result (N-1)·5us/2 later. For
            // example ratio 8 adds 17.5 us.
            double eqTimeOversampled = 5 * Math.Pow(10,-6) * (input.OversamplingRatio - 1);
            double delay = 0;

            CalculateCoefficients();

            double currentFrequency = 0;
            double totalPhase = 0;
            for (int i = 0; i < frequency.Count; i++)
            {
                currentFrequency = frequency[i];
                p1 = GetAnalogFilterPhase(currentFrequency);
                p2 = GetPgaPhase(currentFrequency);
                totalPhase = p1 + p2;

                phaseDelay.Add(new Tuple<double, double>(currentFrequency, p1 + p2));

                // Group delay is approximated as -phase/ω plus the oversampling centre delay.
                delay = -1 * totalPhase / (2 * Math.PI * currentFrequency) + eqTimeOversampled / 2;
                timeDelay.Add(new Tuple<double, double>(currentFrequency, delay));
            }
            output.PhaseDelay = phaseDelay;
            output.TimeDelay = timeDelay;

            p1 = GetAnalogFilterPhase(input.InputFrequency);
            p2 = GetPgaPhase(input.InputFrequency);
            output.PhaseDelayAtInputFrequency = p1 + p2;
            
            delay = -1 * output.PhaseDelayAtInputFrequency / (2 * Math.PI * input.InputFrequency);
            output.TimeDelayAtInputFrequency = delay + eqTimeOversampled/2;
        }

        /// <summary>
        /// Depending on filter configurations, the coefficients, to be used in frequency response,
        /// are calculated. Since in this design the PGA is built as a slew-rate limited op amp,
        /// the coefficients for B0 and B1, needed in calculation of PGA response, are dependent on
        /// selected Input Range [+-20V or +-10V, for AD7609 only], so they are calculated here too.
        /// </summary>
        private void CalculateCoefficients()
        {
            switch (input.FilterOrder)
            {
                case (int)FilterOrder.Bypassed:
                    firstOrderRcConstant = 0;
                    secondOrderRcConstantLinear = 0;
                    secondOrderRcConstantQuadratic = 0;
                    break;
                case (int)FilterOrder.One:
                    // This is ω0 for a single pole at 2·R1·C1, with the factor 2 applied to R1 and
                    // C1. For example R1 1 kΩ and C1 100 nF gives 5000 rad/s, about 796 Hz.
                    firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcConstantLinear = 0;
                    secondOrderRcConstantQuadratic = 0;
                    break;
                case (int)FilterOrder.Two:
                    firstOrderRcConstant = 0;
                    // The Linear term is the s² coefficient and the Quadratic term is the s
                    // coefficient, so they are used crosswise in the gain and phase.
                    secondOrderRcConstantLinear = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
                    secondOrderRcConstantQuadratic = 2 * input.ResistorR1 * input.CapacitorC1 + 2 * input.ResistorR1 * input.CapacitorC2 + 2 * input.ResistorR2 * input.CapacitorC2;
                    break;
                default: throw new ArgumentOutOfRangeException("FilterOrder");
            }

            //Device Specific Calculations
            double pgaBandwidthCoefficient = 0;
            double pgaGainCoefficient = 0;

            // Only a range of 20 selects the first PGA set. Every other range uses the second set.
            if (input.InputRange == 20)
            {
                pgaBandwidthCoefficient = 1;
                pgaGainCoefficient = 4.00641 * Math.Pow(10, 10);
                pgaCoeffB0 = 4.00641 * Math.Pow(10, 10);
                pgaCoeffB1 = 282051.3;
            }
            else
            {
                pgaBandwidthCoefficient = 0.460701330108827;
                pgaGainCoefficient = 9.488530354*Math.Pow(10,9);
                pgaCoeffB0 = 2.05958388537905*Math.Pow(10,10);
                pgaCoeffB1 = 197905.091790444;
            }
            // The numerator is squared because the gain formula takes the square root of the whole
            // ratio.
            pgaNumerator = Math.Pow(pgaGainCoefficient / pgaBandwidthCoefficient, 2);
        }

        /// <summary>
        /// Given the current setting of configuration inputs, 
        /// the gain of the analog filter part is calculated at a certain frequency point.
        /// It becomes dependent on Number of Pole Pairs - Filter Order object member.
        /// </summary>
        /// <param name="_frequency"> The single frequency value at which the transfer function is calculated. </param>
        /// <returns>The value of magnitude of gain of the analog filter at that frequency point.</returns>
        private double GetAnalogFilterGain(double _frequency)
        {
            double value = default(double);
            switch (input.FilterOrder)
            {
                case (int)FilterOrder.Bypassed:
                    value = 1;
                    break;
                case (int)FilterOrder.One:
                    // |H| = 1/sqrt(1 + (ω/ω0)²), which is -3 dB at ω = ω0.
                    double secondPartOfDenominatorF1 = Math.Pow(2 * Math.PI * _frequency / firstOrderRcConstant, 2);
                    value = 1 / Math.Sqrt(1 + secondPartOfDenominatorF1);
                    break;
                case (int)FilterOrder.Two:
                    double linearSquared = Math.Pow(2 * Math.PI * _frequency, 2);
                    double firstPart = Math.Pow(1 - linearSquared * secondOrderRcConstantLinear, 2);
                    double secondPart = Math.Pow(2 * Math.PI * _frequency * secondOrderRcConstantQuadratic, 2);
                    // |H| = 1/sqrt((1 - ω²a)² + (ωb)²), for a second-order low-pass with unity DC
                    // gain.
                    value = 1 / Math.Sqrt(firstPart + secondPart);
                    break;
                default: throw new ArgumentOutOfRangeException("FilterOrder");
            }
            return value;
        }
        
        /// <summary>
        /// Calculates the gain of the PGA stage at certain frequency.
        /// AD7609 is NOT a simple op amp - so the calculation has was custom-made for 
        /// the AD7609 architecture.
        /// </summary>
        /// <param name="_frequency">The single frequency value at which the transfer function is calculated.</param>
        /// <returns>The value of gain of the PGA at that frequency point.</returns>
        private double GetPgaGain(double _frequency)
        {
            double value = 0;
            double firstPartOfDenominator = Math.Pow(2 * Math.PI * _frequency, 2);
            double firstPart = Math.Pow(pgaCoeffB0 - firstPartOfDenominator, 2);
            double secondPart = Math.Pow( 2 * Math.PI * _frequency * pgaCoeffB1, 2);

            // Second-order response sqrt(N / ((B0 - ω²)² + (B1ω)²)). At DC it equals
            // gainCoefficient / (bandwidthCoefficient · B0), which is 1 for the range-20 set.
            value = Math.Sqrt(pgaNumerator / (firstPart + secondPart));

            return value;
        }

        /// <summary>
        /// Calculates the gain of the DSP stage at certain frequency.
        /// </summary>
        /// <param name="_frequency">The single frequency value at which the transfer function is calculated.</param>
        /// <returns>The value of gain of the DSP at that frequency point.</returns>
        private double GetDspGain(double _frequency)
        {
            double value = 0;

            // Sinc ratio of an N-sample average at a fixed 200 kHz conversion rate. Near DC it
            // tends to 1, and at multiples of 200 kHz/N it is 0.
            double firstPartOfNumerator = Math.Sin(_frequency * Math.PI * input.OversamplingRatio / ConstantsAd7609.internalSamplingFrequency);
            // The denominator becomes 0 at multiples of 200 kHz. The grid stops below 1 MHz, and
            // the points it does hit depend on floating-point rounding.
            double firstPartOfDenominator = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / ConstantsAd7609.internalSamplingFrequency);

            value = firstPartOfNumerator / firstPartOfDenominator;
            return value;
        }

        /// <summary>
        /// Given the current setting of configuration inputs, 
        /// the phase of the analog filter part is calculated at a certain frequency point.
        /// It becomes dependent on Number of Pole Pairs - Filter Order object member.
        /// </summary>
        /// <param name="_frequency"> The single frequency value at which the transfer function is calculated. </param>
        /// <returns> The value of phase of the analog filter at that frequency point.</returns>
        private double GetAnalogFilterPhase(double _frequency)
        {
            double value = default(double);
            switch (input.FilterOrder)
            {
                case (int)FilterOrder.Bypassed:
                    value = 0;
                    break;
                case (int)FilterOrder.One:
                    // First-order phase is atan(-ω·2R1C1) and stays within (-π/2, 0].
                    value = Math.Atan(-2 * input.ResistorR1 * input.CapacitorC1 * 2 * _frequency * Math.PI);
                    break;
                case (int)FilterOrder.Two:
                    double firstPartOfDenominator = Math.Pow(2 * Math.PI * _frequency, 2);
                    double firstPart = -1 * 2 * Math.PI * _frequency * secondOrderRcConstantQuadratic;
                    double secondPart = 1 - firstPartOfDenominator * secondOrderRcConstantLinear;
                    value = Math.Atan(firstPart / secondPart);
                    // Past resonance atan wraps positive. Subtracting π keeps the phase continuous
                    // from 0 down to -π.
                    if (value > 0) value -= Math.PI;
                    break;
                default: throw new ArgumentOutOfRangeException("FilterOrder");
            }
            return value;
        }

        /// <summary>
        /// Calculates the phase of the PGA stage at certain frequency.
        /// AD7609 is NOT a simple op amp - so the calculation has was custom-made for 
        /// the AD7609 architecture.
        /// </summary>
        /// <param name="_frequency">The single frequency value at which the transfer function is calculated.</param>
        /// <returns>The value of phase of the PGA at that frequency point.</returns>
        private double GetPgaPhase(double _frequency)
        {
            double value = 0;
            double firstPart = -1 * pgaCoeffB1 * 2 * _frequency * Math.PI;
            double secondPart = pgaCoeffB0 - Math.Pow(2 * Math.PI * _frequency, 2);
            value = Math.Atan(firstPart / secondPart);
            // The same unwrap as for the filter, so the PGA phase lies in (-π, 0].
            if (value > 0) value -= Math.PI;
            return value;
        }
    }
}
