/*
 * Averages supply current over one sampling period, weighting conversion current by conversion
 * time and standby current by the remaining idle time.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class IddAd7608 : IIdd
    {
        private ConfigInputs input;
        private IddOutputs output;

        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            input = _configInputs;
            output = new IddOutputs();

            // Example: at 100 kHz (10 µs period) with a 4 µs conversion, idle time is 6 µs, so Idd
            // is 0.4 of the conversion current plus 0.6 of the standby current.
            double _idleTime = (1 / input.SamplingFrequency) - _conversionTime;
            output.Idd = (ConstantsAd7608.conversionIdd * _conversionTime + ConstantsAd7608.standbyIdd * _idleTime) / (1 / input.SamplingFrequency);
            output.Valid = true;
            input = null;

            return output;
        }
    }
}
