/*
 * Estimates the average supply current as a time-weighted mean: conversion current for the
 * conversion time and standby current for the rest of each sampling period.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    internal class IddAd7606 : IIdd
    {
        private ConfigInputs input;

        private IddOutputs output;

        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            this.input = _configInputs;
            this.output = new IddOutputs();

            double idleTime = 1 / this.input.SamplingFrequency - _conversionTime;
            // Dividing by the period turns the weighted sum into an average; for example, at
            // 100000 Hz a 4e-6 s conversion weights the two currents 0.4 and 0.6.
            this.output.Idd = ((ConstantsAd7606.conversionIdd * _conversionTime) + (ConstantsAd7606.standbyIdd * idleTime)) / (1 / this.input.SamplingFrequency);

            this.output.Valid = true;

            this.input = null;

            return this.output;
        }
    }
}
