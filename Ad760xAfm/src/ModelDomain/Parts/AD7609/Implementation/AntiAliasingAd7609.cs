/*
 * Computes the AD7609 anti-aliasing figures: the internal sampling frequency, the frequency that
 * folds back onto the input tone together with the front-end gain at that frequency, and an
 * oversampling efficiency figure. Calculate stores the inputs in a field and calls the private
 * helpers, which read that field. It clears the field again before it returns the filled output.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    using System;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using Afm.CommonTypes;
    using FunctionInterfaces.Common;

    internal class AntiAliasingAd7609 : IAntiAliasing
    {
        private ConfigInputs input;
        private AntiAliasingOutputs output;

        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            this.input = _configInputs;
            this.output = new AntiAliasingOutputs();

            // The internal rate is worked out first because the aliasing frequency is derived from
            // it.
            this.output.InternalSamplingFrequency = this.GetInternalSamplingFrequency();
            double aliasingFrequency = this.GetAliasingFrequency(this.output.InternalSamplingFrequency);
            double aliasingFrequencyGain = _transferFunction.CalculateGainResponseAtFrequency(this.input, aliasingFrequency);
            this.output.InputSignalAliasing = new Tuple<double, double>(aliasingFrequency, aliasingFrequencyGain);
            this.output.OversamplingEfficiency = this.GetOversamplingEfficiency();
            this.output.Valid = true;
            this.input = null;
            return this.output;
        }

        private double GetInternalSamplingFrequency()
        {
            double internalSf;

            // With any oversampling ratio other than 1, the converter runs at the fixed internal
            // rate from ConstantsAd7609. Without oversampling, it runs at the user sampling
            // frequency.
            if (this.input.OversamplingRatio != 1)
                internalSf = ConstantsAd7609.internalSamplingFrequency;
            else
                internalSf = this.input.SamplingFrequency;

            return internalSf;
        }

        private double GetAliasingFrequency(double _internalSamplingFrequency)
        {
            // The result is the frequency whose image lands on the input tone. Example: an
            // internal rate of 100 kHz and a 10 kHz input give 90 kHz, and the transfer function
            // is evaluated there.
            return _internalSamplingFrequency - this.input.InputFrequency;
        }

        private double GetOversamplingEfficiency()
        {
            double efficiency;

            // Without oversampling the efficiency is 0. Otherwise it is OSR × oversamplingTime ×
            // sampling frequency, which is the share of each sampling period taken by the OSR
            // conversions.
            if (this.input.OversamplingRatio == 1)
                efficiency = 0;
            else
                efficiency = this.input.OversamplingRatio * ConstantsAd7609.oversamplingTime * this.input.SamplingFrequency;

            return efficiency;
        }
    }
}
