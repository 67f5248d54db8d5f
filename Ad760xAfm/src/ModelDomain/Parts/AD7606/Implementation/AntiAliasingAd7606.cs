/*
 * Derives the anti-aliasing figures for one configuration: the converter's internal sampling rate,
 * the frequency at which the input signal folds back, the transfer-function gain at that
 * frequency, and an oversampling efficiency. Calculate keeps the inputs in a field while three
 * private helpers read them and fill a new output object. It then clears the field, so the helpers
 * only work during a Calculate call.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    using System;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    internal class AntiAliasingAd7606 : IAntiAliasing
    {
        private ConfigInputs input;

        private AntiAliasingOutputs output;

        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            this.input = _configInputs;
            this.output = new AntiAliasingOutputs();

            // This must come first, because the aliasing frequency below is derived from the
            // stored internal rate.
            this.output.InternalSamplingFrequency = this.GetInternalSamplingFrequency();

            double aliasingFrequency = this.GetAliasingFrequency(this.output.InternalSamplingFrequency);
            // The caller's transfer function supplies the gain, and it receives the same inputs
            // along with the folded frequency.
            double gainAtAliasing = _transferFunction.CalculateGainResponseAtFrequency(this.input, aliasingFrequency);
            this.output.InputSignalAliasing = new Tuple<double, double>(aliasingFrequency, gainAtAliasing);

            this.output.OversamplingEfficiency = this.GetOversamplingEfficiency();

            this.output.Valid = true;

            // Clearing the field means no input is held between calls; a helper called after this
            // would throw on the null field.
            this.input = null;

            return this.output;
        }

        private double GetInternalSamplingFrequency()
        {
            double internalSamplingFrequency;

            // With oversampling on, the fixed internal rate from the constants replaces the
            // requested sampling frequency; with it off, the converter samples at the requested
            // rate.
            if (this.input.OversamplingRatio != (int)Ad760x.Afm.Enumerations.Ad760xEnums.OversamplingEnum.Off)
            {
                internalSamplingFrequency = ConstantsAd7606.internalSamplingFrequency;
            }
            else
            {
                internalSamplingFrequency = this.input.SamplingFrequency;
            }

            return internalSamplingFrequency;
        }

        private double GetAliasingFrequency(double _internalSamplingFrequency)
        {
            // For example, an internal rate of 200000 Hz and an input of 1000 Hz give 199000 Hz;
            // an input above the internal rate yields a negative value, which is passed on
            // unchanged.
            return _internalSamplingFrequency - this.input.InputFrequency;
        }

        private double GetOversamplingEfficiency()
        {
            double oversamplingEfficiency;

            if (this.input.OversamplingRatio == (int)Ad760x.Afm.Enumerations.Ad760xEnums.OversamplingEnum.Off)
            {
                oversamplingEfficiency = 0.0D;
            }
            else
            {
                // Ratio times oversampling time times sampling frequency is the fraction of each
                // sampling period used by the oversampled conversions; for example, ratio 4, 4e-6
                // s and 50000 Hz give 0.8.
                oversamplingEfficiency = this.input.OversamplingRatio * ConstantsAd7606.oversamplingTime * this.input.SamplingFrequency;
            }

            return oversamplingEfficiency;
        }
    }
}
