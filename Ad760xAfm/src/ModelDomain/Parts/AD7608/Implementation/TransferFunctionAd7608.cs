/*
 * Models the AD7608 frequency response as the product of three stages: an optional external RC
 * filter of order 0, 1 or 2, the internal PGA low-pass filter, and the oversampling average.
 * Calculate builds a log-spaced frequency grid, fills the gain curve and its −3 dB points, then
 * fills the phase and time delay curves. It adds a warning when the input frequency lies above the
 * bandwidth. The single-frequency methods reuse the same helpers. Every path calls
 * CalculateCoefficients before any Get helper, because those helpers read the fields it sets from
 * the current input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
	internal class TransferFunctionAd7608 : ITransferFunction
	{
		private ConfigInputs input;
		private TransferFunctionOutputs output;
		
		/// <summary>
		/// Analog filter constants, set by CalculateCoefficients from the filter order and the R
		/// and C inputs.
		/// </summary>
		private double firstOrderRcConstant;
		private double secondOrderRcConstantLinear;
		private double secondOrderRcConstantQuadratic;

		private List<double> frequency;

		private double pgaCoeffB0;
		private double pgaCoeffB1;
		private double pgaNumerator;


		public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
		{
			input = _configInputs;
			output = new TransferFunctionOutputs();

			SetFrequencyRange();
			GetFullGainResponse();
			GetFullPhaseResponse();

			
			// When no −3 dB crossing was found, the bandwidth frequency stays NaN, the comparison
			// is false and no warning is given.
			if (output.BandwidthPoint.Item1 < input.InputFrequency)
			{
				//Input frequency exceeds the -3 dB Bandwidth of this config.
				//The input signal will be attenuated by -0.x dB.
				int index = output.Gain.IndexOf((from number in output.Gain
												orderby Math.Abs(number.Item1 - input.InputFrequency)
												select number).First());

				// The index is the grid point nearest the input frequency, and its gain in dB is
				// quoted with at most one decimal.
				output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config." + Environment.NewLine +
																			"The input signal will be attenuated by " + output.Gain[index].Item2.ToString("0.#") + " dB.";
			}

			output.Valid = true;

			input = null;

			return output;
		}

		public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
		{
			double outputGainAtFrequency = 0;
			input = _configInputs;
			double frequency = _frequency;
			CalculateCoefficients();

			double analogFilterGain = GetAnalogFilterGain(frequency);
			double pgaGain = GetPgaGain(frequency);
			double dspGain = GetDspGain(frequency);
			outputGainAtFrequency = analogFilterGain * pgaGain * dspGain;

			input = null;

			// Returns the combined analog, PGA and DSP gain in dB; taking the absolute value drops
			// the sign of the DSP term.
			return 20 * Math.Log10(Math.Abs(outputGainAtFrequency));
		}

		public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
		{
			double outputGainAtFrequency = 0;
			input = _configInputs;
			double frequency = _frequency;
			CalculateCoefficients();

			double analogFilterGain = GetAnalogFilterGain(frequency);
			double pgaGain = GetPgaGain(frequency);
			// Same as the full gain but without the oversampling filter, so only the analog path
			// is reported.
			outputGainAtFrequency = analogFilterGain * pgaGain;

			input = null;

			return 20 * Math.Log10(Math.Abs(outputGainAtFrequency));
		}

		public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
		{
			double outputPhaseAtFrequency = 0;
			input = _configInputs;
			double frequency = _frequency;
			CalculateCoefficients();

			double analogFilterPhase = GetAnalogFilterPhase(frequency);
			double pgaPhase = GetPgaPhase(frequency);
			// Phase in radians of the RC filter and the PGA together; no phase is computed for the
			// oversampling filter.
			outputPhaseAtFrequency = analogFilterPhase + pgaPhase;

			return outputPhaseAtFrequency;
		}

		private void SetFrequencyRange()
		{
			frequency = new List<double>();

			const int numberOfFrequencyPoints = 1000;

			double log10StartFrequency = Math.Log10(10);
			double log10EndFrequency = Math.Log10(1e6);
			// The grid covers 10 Hz to just under 1 MHz: 1000 points spaced 0.005 decades apart,
			// so the last point is 10^5.995 ≈ 988 kHz.
			double logStepSize = (log10EndFrequency - log10StartFrequency) / numberOfFrequencyPoints;

			double log10Frequency = log10StartFrequency;
			for (int i = 0; i < numberOfFrequencyPoints; i++)
			{
				frequency.Add(Math.Pow(10, log10Frequency));
				log10Frequency = log10Frequency + logStepSize;
			}
		}

		private void GetFullGainResponse()
		{
			List<Tuple<double, double>> outputGainResponse = new List<Tuple<double, double>>();
			List<Tuple<double, double>> outputPgaAndDspGainResponse = new List<Tuple<double, double>>();

			output.BandwidthPoint = new Tuple<double, double>(double.NaN, double.NaN);


			double calculatedGain = 0;
			double calculatedGainPgaAndDsp = 0;

			double analogFilterGain = 0;
			double pgaGain = 0;
			double dspGain = 0;

			CalculateCoefficients();

			double frequencyAtIndex = 0;
			for (int i = 0; i < frequency.Count; i++)
			{
				frequencyAtIndex = frequency[i];
				analogFilterGain = GetAnalogFilterGain(frequency[i]);
				pgaGain = GetPgaGain(frequency[i]);
				dspGain = GetDspGain(frequency[i]);

				calculatedGain = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * dspGain));
				calculatedGainPgaAndDsp = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

				outputGainResponse.Add(new Tuple<double, double>(frequency[i], calculatedGain));
				outputPgaAndDspGainResponse.Add(new Tuple<double, double>(frequency[i], calculatedGainPgaAndDsp));

				// Find cut-off frequency
				if (i > 0)
				{
					// The bandwidth point is the last grid point above −3 dB before a sample falls
					// below it. A later crossing overwrites an earlier one, and with no crossing
					// BandwidthPoint stays NaN.
					if (outputGainResponse[i].Item2 < -3 && outputGainResponse[i - 1].Item2 > -3)
						output.BandwidthPoint = outputGainResponse[i - 1];
					// The bandwidth without the RC filter is found the same way, but it is
					// assigned only when a crossing occurs.
					if (outputPgaAndDspGainResponse[i].Item2 < -3 && outputPgaAndDspGainResponse[i - 1].Item2 > -3)
						output.PgaAndDspBandwidthPoint = outputPgaAndDspGainResponse[i - 1];
				}
			}
			output.Gain = outputGainResponse;
		}

		private void GetFullPhaseResponse()
		{
			List<Tuple<double, double>> outputPhaseResponse = new List<Tuple<double, double>>();
			List<Tuple<double, double>> outputTimeResponse = new List<Tuple<double, double>>();

			double analogFilterPhase = 0;
			double pgaPhase = 0;

			// Half of the extra oversampling span is added to the delay: ratio 1 adds nothing, and
			// ratio 4 adds 1.5 × oversamplingTime.
			double oversamplingTime = ConstantsAd7608.oversamplingTime * (input.OversamplingRatio - 1);

			double calculatedTime = 0;

			CalculateCoefficients();

			double frequencyAtIndex = 0;
			double calculatedPhase = 0;
			for (int i = 0; i < frequency.Count; i++)
			{
				frequencyAtIndex = frequency[i];
				analogFilterPhase = GetAnalogFilterPhase(frequencyAtIndex);
				pgaPhase = GetPgaPhase(frequencyAtIndex);

				calculatedPhase = analogFilterPhase + pgaPhase;
				outputPhaseResponse.Add(new Tuple<double, double>(frequencyAtIndex, analogFilterPhase + pgaPhase));

				// The time delay is −phase/(2πf) in seconds plus the oversampling term.
				calculatedTime = (-1 * (calculatedPhase) / (2 * Math.PI * frequencyAtIndex)) + oversamplingTime / 2;
				outputTimeResponse.Add(new Tuple<double, double>(frequencyAtIndex, calculatedTime));
			}
			output.PhaseDelay = outputPhaseResponse;
			output.TimeDelay = outputTimeResponse;

			analogFilterPhase = GetAnalogFilterPhase(input.InputFrequency);
			pgaPhase = GetPgaPhase(input.InputFrequency);
			output.PhaseDelayAtInputFrequency = analogFilterPhase + pgaPhase;

			// Repeats the delay calculation at the exact input frequency rather than at the
			// nearest grid point.
			calculatedTime = (-1 * (output.PhaseDelayAtInputFrequency) / (2 * Math.PI * input.InputFrequency));
			output.TimeDelayAtInputFrequency = calculatedTime + oversamplingTime / 2;

		}

		private void CalculateCoefficients()
		{
			#region Analog low-pass filter characteristics

			switch (input.FilterOrder)
			{
				case 0:
				{
					firstOrderRcConstant = 0;
					secondOrderRcConstantLinear = 0;
					secondOrderRcConstantQuadratic = 0;
				}
				break;

				case 1:
				{
					// Order 1 stores the corner in rad/s: R1 = 1 kΩ and C1 = 1 nF give 1/(2 ×
					// 1e-6) = 500000 rad/s, about 79.6 kHz.
					firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
					secondOrderRcConstantLinear = 0;
					secondOrderRcConstantQuadratic = 0;
				}
				break;
				case 2:
				{
					firstOrderRcConstant = 0;
					// For order 2, secondOrderRcConstantLinear multiplies ω² and
					// secondOrderRcConstantQuadratic multiplies ω in the gain and phase formulas
					// below.
					secondOrderRcConstantLinear = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
					secondOrderRcConstantQuadratic = 2 * input.ResistorR1 * input.CapacitorC1 + 2 * input.ResistorR1 * input.CapacitorC2 + 2 * input.ResistorR2 * input.CapacitorC2;
				}
				break;
				default:
					throw new ArgumentOutOfRangeException("FilterOrder");
			}
			#endregion

			#region PGA low-pass filter characteristics

			#region Constants

			double lowPassFilterTotalResistance = 0;
			double centreFrequency = 0;
			// Only exactly 5.0 selects the 5 V PGA constants; any other range uses the 10 V set.
			if (input.InputRange == 5.0)
			{
				pgaCoeffB0 = ConstantsAd7608.pgaCoeffB05V;
				pgaCoeffB1 = ConstantsAd7608.pgaCoeffB15V;

				lowPassFilterTotalResistance = ConstantsAd7608.pgaCoeffA05V;
				centreFrequency = ConstantsAd7608.pgaCoeffH05V;
			}
			else // 10.0, BP
			{
				pgaCoeffB0 = ConstantsAd7608.pgaCoeffB010V;
				pgaCoeffB1 = ConstantsAd7608.pgaCoeffB110V;

				lowPassFilterTotalResistance = ConstantsAd7608.pgaCoeffA010V;
				centreFrequency = ConstantsAd7608.pgaCoeffH010V;
			}

			#endregion

			#region Filter function calculation for LPF
			// H(jw) = Output[V]/Input[V]=
			// centreFrequency/(1+jw/BW+(jw/BW)^2)
			// where
			// w = 2 * pi * frequency [rad/s]
			// BW = 2*Rtotal*pi*Cm [rad/s]
			// Rtotal = 2*RA+RB
			// centreFrequency = 1/(1+RB/RA)

			pgaNumerator = Math.Pow(lowPassFilterTotalResistance / centreFrequency, 2);

			#endregion
			#endregion

		}

		private double GetAnalogFilterGain(double _frequency)
		{
			double gain = 0;
			switch (input.FilterOrder)
			{
				case 0:
					{
						gain = 1;
					}
					break;
				case 1:
					{
						// The magnitude 1/sqrt(1 + (ω/k)²) is 1/√2, that is −3 dB, when ω equals
						// firstOrderRcConstant.
						double gainPowTerm= Math.Pow((2 * Math.PI * _frequency) / firstOrderRcConstant ,2);
						gain = 1 / Math.Sqrt(1 + gainPowTerm);
					}
					break;
				case 2:
					{
						double firstTermPowTerm = Math.Pow(2 * Math.PI * _frequency, 2);
						double firstTerm = Math.Pow( 1 - firstTermPowTerm * secondOrderRcConstantLinear , 2);
						double secondTerm = Math.Pow(2 * Math.PI * _frequency * secondOrderRcConstantQuadratic , 2);
						// The magnitude is 1/sqrt((1 − ω²·a)² + (ω·b)²), where a is the Linear
						// constant and b the Quadratic one; it equals 1 at 0 Hz.
						gain = 1 / Math.Sqrt(firstTerm + secondTerm);
					}
					break;
				default:
					throw new ArgumentOutOfRangeException("FilterOrder");
			}
			return gain;
		}

		private double GetPgaGain(double _frequency)
		{
			double pgaGain = 0;

			double denYpowTerm = Math.Pow(2 * Math.PI * _frequency, 2);
			double denXpowTerm = Math.Pow((pgaCoeffB0 - denYpowTerm), 2);
			double numpowTerm = Math.Pow(2 * Math.PI * _frequency * pgaCoeffB1, 2);
			// Magnitude of a second-order section whose denominator is pgaCoeffB0 − ω² +
			// jω·pgaCoeffB1.
			pgaGain = Math.Sqrt(pgaNumerator / (denXpowTerm + numpowTerm));

			return pgaGain;
		}

		private double GetDspGain(double _frequency)
		{
			double dspGain = 0;

			// Averaging N samples at the internal rate gives sin(πfN/Fs)/(N·sin(πf/Fs)). Ratio 1
			// gives exactly 1, and a larger ratio puts the first null at internalSamplingFrequency
			// / N.
			double numTerm = Math.Sin((_frequency * Math.PI * input.OversamplingRatio) / (ConstantsAd7608.internalSamplingFrequency));
			double denTerm = input.OversamplingRatio * Math.Sin((_frequency * Math.PI) / (ConstantsAd7608.internalSamplingFrequency));
			dspGain = numTerm / denTerm;

			return dspGain;
		}

		private double GetAnalogFilterPhase(double _frequency)
		{
			double outputPhase = 0;
			switch (input.FilterOrder)
			{
				case 0:
					{
						outputPhase = 0;
					}
					break;
				case 1:
					{
						// Uses the same 2·R1·C1 product as the corner constant, so the phase
						// reaches −45° at that corner.
						outputPhase = Math.Atan(-2 * input.ResistorR1 * input.CapacitorC1 * 2 * _frequency * Math.PI);
					}
					break;
				case 2:
					{
						//2*pi*Frequency
						double powTerm = Math.Pow(2 * Math.PI * _frequency, 2);
						double numTerm = -2 * Math.PI * _frequency * secondOrderRcConstantQuadratic;
						double denTerm = 1 - (powTerm * secondOrderRcConstantLinear);
						outputPhase = Math.Atan(numTerm / denTerm);
						// Atan returns only −90° to 90°. Once the denominator turns negative, atan
						// turns positive, so π is subtracted to keep the phase falling smoothly
						// toward −180°.
						if (outputPhase > 0)
							outputPhase = outputPhase - Math.PI;
					}
					break;
				default:
					throw new ArgumentOutOfRangeException("FilterOrder");
			}
			return outputPhase;
		}

		private double GetPgaPhase(double _frequency)
		{
			double outputPhase = 0;

			double numTerm = ((-1) * pgaCoeffB1 * 2 * _frequency * Math.PI);
			double denTerm = (pgaCoeffB0 - Math.Pow(2 * Math.PI * _frequency, 2));
			outputPhase = Math.Atan(numTerm / denTerm);

			// The same step keeps the PGA phase falling toward −180° once ω² exceeds pgaCoeffB0.
			if (outputPhase > 0)
				outputPhase = outputPhase - Math.PI;

			return outputPhase;
		}
	}
}
