/*
 * Computes the AD7609 average supply current as a time-weighted mean of conversion and standby
 * current over one sampling period, with the rest of each period counted as standby. Example: Fs
 * 100 kHz (a 10 µs period) with a 4 µs conversion gives 0.4 × conversion Idd + 0.6 × standby Idd.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    internal class IddAd7609 : IIdd
    {
        private ConfigInputs input;
        private IddOutputs output;

        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            this.input = _configInputs;
            this.output = new IddOutputs();

            double powerDownTime = 1d / this.input.SamplingFrequency - _conversionTime;

            this.output.Idd = (ConstantsAd7609.conversionIdd * _conversionTime + ConstantsAd7609.standbyIdd * powerDownTime) / (1d / this.input.SamplingFrequency);
            this.output.Valid = true;
            this.input = null;
            return this.output;
        }
    }
}
