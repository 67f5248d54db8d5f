using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    /// <summary>
    /// Class for calulcating AA filter outputs in AD7606C-16
    /// </summary>
    internal class AntiAliasingAd7606C_16 : IAntiAliasing
    {
        /// <summary>
        /// Holds the configuration only while Calculate runs; it is set at the start and cleared
        /// before returning.
        /// </summary>
        private ConfigInputs input;
        private AntiAliasingOutputs output;

        /// <summary>
        /// Method that calculates AA filter outputs
        /// </summary>
        /// <param name="_configInputs">Input values for calculations</param>
        /// <param name="_transferFunction"> Transfer function of the AD7606C-16 AFE </param>
        /// <returns>Returns calculated outputs</returns>
        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            // The helper methods read this field, so it must be assigned before any of them is
            // called.
            input = _configInputs;

            output = new AntiAliasingOutputs();

            // The internal rate is computed first because the aliasing frequency is derived from
            // it.
            output.InternalSamplingFrequency = GetInternalSamplingFrequency();
            double aliasingFrequency = GetAliasingFrequency(output.InternalSamplingFrequency);
            // The gain is evaluated at the aliasing frequency, so the pair in InputSignalAliasing
            // describes one point of the front-end response.
            double aliasingGain = _transferFunction.CalculateGainResponseAtFrequency(input, aliasingFrequency);
            output.InputSignalAliasing = new Tuple<double, double>(aliasingFrequency, aliasingGain);

            output.OversamplingEfficiency = GetOversamplingEfficiency();

            output.Valid = true;
            // Dropping the reference means the outputs are the only state kept between calls.
            input = null;
            return output;
        }

        /// <summary>
        /// Method that calculates the internal ADC sampling frequency
        /// </summary>
        /// <returns>Returns ADC sampling frequency</returns>
        private double GetInternalSamplingFrequency()
        {
            double _internalSamplingFrequency;

            // Only Software mode takes the external clock and OsPadding into account. Any other
            // Mode string falls through to the simpler rules below.
            if (input.Mode == "Software")
            {
                // OsPadding adds 78.12 ns to each 1 µs oversampling step. For example, OsPadding 4
                // gives 1 / (4 × 78.12 ns + 1 µs) ≈ 761.9 kHz. With phase delay calibration on,
                // padding is ignored and the rate stays at 1 MHz.
                if (input.ExternalClockMode) _internalSamplingFrequency = input.ExternalClockFrequency; // External frequency --> Fadc = Fexternal 
                else if ((input.OversamplingRatio != 1) && (input.PhaseDelayCalibration == false) && (input.OsPadding != 0)) _internalSamplingFrequency = 1 / (7.812e-08 * input.OsPadding + 1e-06); // Calculation with OsPadding
                else if (input.OversamplingRatio == 1) _internalSamplingFrequency = input.SamplingFrequency; // Oversampling is disabled --> Fadc = Fs
                else _internalSamplingFrequency = 1e+06; // Oversampling is enabled --> Fadc = 1 MHz
            }
            else
            {
                if (input.OversamplingRatio == 1) _internalSamplingFrequency = input.SamplingFrequency; // Oversampling is disabled --> Fadc = Fs
                else _internalSamplingFrequency = 1e+06; // Oversampling is enabled --> Fadc = 1 MHz
            }
            return _internalSamplingFrequency;
        }

        /// <summary>
        /// Method that calculates the aliasing frequency
        /// </summary>
        /// <param name="_internalSamplingFrequency">The calculated internal ADC sampling frequency</param>
        /// <returns>Returns the calculated alising frequency</returns>
        private double GetAliasingFrequency(double _internalSamplingFrequency)
        {
            // This is the first image of the input around the internal rate. For example, 1 MHz −
            // 10 kHz gives 990 kHz. An input above the internal rate gives a negative result.
            return _internalSamplingFrequency - input.InputFrequency;
        }

        /// <summary>
        /// Method that calculated the oversampling efficiency (how much of the sampling time is used for oversampling)
        /// </summary>
        /// <returns>Returns the calculated oversampling efficiency</returns>
        private double GetOversamplingEfficiency()
        {
            double _oversamplingEfficiency;

            // This is the fraction of one output period spent on oversampling conversions. For
            // example, OSR 4 × 1 µs × 200 kHz = 0.8. A value above 1 means the chosen output rate
            // cannot be met.
            if (input.Mode == "Software")
            {
                // With an external clock, the conversions are paced by that clock, so the whole
                // period counts as used.
                if (input.ExternalClockMode) _oversamplingEfficiency = 1;
                else if (input.OversamplingRatio == 1) _oversamplingEfficiency = 0;
                else if (input.PhaseDelayCalibration) _oversamplingEfficiency = input.OversamplingRatio * 1e-06 * input.SamplingFrequency;
                else _oversamplingEfficiency = input.OversamplingRatio * (1e-06 + 7.812e-08 * input.OsPadding) * input.SamplingFrequency;
            }
            else
            {
                if (input.OversamplingRatio == 1) _oversamplingEfficiency = 0;
                else _oversamplingEfficiency = input.OversamplingRatio * 1e-06 * input.SamplingFrequency;
            }

            return _oversamplingEfficiency;
        }
    }
}
