/*
 * Computes anti-aliasing figures for one configuration: the internal sampling rate, the frequency
 * an input tone folds to, the transfer-function gain at that frequency, and an oversampling
 * efficiency figure. Calculate stores the inputs in a field, runs the private helpers in order,
 * each reading that field, and then clears it, so the helpers only work during a Calculate call.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class AntiAliasingAd7608 : IAntiAliasing
    {
        private ConfigInputs input;
        private AntiAliasingOutputs output;

        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            input = _configInputs;
            output = new AntiAliasingOutputs();

            // The internal rate is computed first because the aliasing frequency is derived from
            // it; with ratio 1 at 200 kHz and a 30 kHz input, the aliasing frequency is 170 kHz.
            output.InternalSamplingFrequency = GetInternalSamplingFrequency();
            double _aliasingFrequency = GetAliasingFrequency(output.InternalSamplingFrequency);
            double _aliasingGain = _transferFunction.CalculateGainResponseAtFrequency(input, _aliasingFrequency);
            output.InputSignalAliasing = new Tuple<double, double>(_aliasingFrequency, _aliasingGain);
            output.OversamplingEfficiency = GetOversamplingEfficiency();
            output.Valid = true;
            // Clearing the field leaves the instance holding no reference to the caller's
            // configuration between calls.
            input = null;

            return output;
        }

        private double GetInternalSamplingFrequency()
        {
            double _internalSamplingFrequency;

            if (input.OversamplingRatio != 1)
                _internalSamplingFrequency = ConstantsAd7608.internalSamplingFrequency;
            else
                _internalSamplingFrequency = input.SamplingFrequency;

            return _internalSamplingFrequency;
        }

        private double GetAliasingFrequency(double _internalSamplingFrequency)
        {
            return _internalSamplingFrequency - input.InputFrequency;
        }

        private double GetOversamplingEfficiency()
        {
            double _efficiency;

            if (input.OversamplingRatio == 1)
                _efficiency = 0;
            else
                _efficiency = input.OversamplingRatio * ConstantsAd7608.oversamplingTime * input.SamplingFrequency;

            return _efficiency;
        }
    }
}
