/*
 * Represents the part named AD7606C-18. It validates a configuration and, when the configuration
 * is valid, runs the shared calculations in commonFunctions together with its own open-detect,
 * offset-error and CRC functions. It also supplies the selectable option lists from
 * DictionariesAd7606C_18, chosen by the Mode string.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18
{
    internal class Ad7606C_18 : Part, IPart
    {
        private IOpenDetect openDetect;
        private IOffsetError offsetError;
        private ICrc crc;

        /// <summary>
        /// The three extra functions cover results not provided by commonFunctions for this part.
        /// </summary>
        internal Ad7606C_18(
            IInputValidator _inputValidator, ICommonFunctions _commonFunctions, IOpenDetect _openDetect, IOffsetError _offsetError, ICrc _crc)
            : base(_inputValidator, _commonFunctions)
        {
            openDetect = _openDetect;
            offsetError = _offsetError;
            crc = _crc;
            PartName = "AD7606C-18";
        }

        public override ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
            ConfigOutputData output = new ConfigOutputData();

            ConfigInputValidation validation = Validate(_configInputs);
            // If validation fails, the output is returned as constructed, with none of these
            // results set. The order below follows data needs. The transfer function runs first
            // because resolution and SNR use its PGA-and-averaging bandwidth frequency. Conversion
            // time comes before current, timing, time-domain and step results. Offset error feeds
            // the time domain, step and histogram, and step-response settling time feeds open
            // detect.
            if (validation.AllInputsValid)
            {
                output.TransferFunction = commonFunctions.TransferFunction.Calculate(_configInputs);
                output.ResolutionAndSnr = commonFunctions.ResolutionAndSnr.Calculate(_configInputs, output.TransferFunction.PgaAndDspBandwidthPoint.Item1);
                output.ConversionTime = commonFunctions.ConversionTime.Calculate(_configInputs);
                output.Idd = commonFunctions.Idd.Calculate(_configInputs, output.ConversionTime.ConversionTime);
                output.GainError = commonFunctions.GainError.Calculate(_configInputs);
                // AntiAliasing, TimeDomain and StepResponse receive the transfer-function object
                // itself rather than its computed curves.
                output.AntiAliasing = commonFunctions.AntiAliasing.Calculate(_configInputs, commonFunctions.TransferFunction);
                output.TimingDiagram = commonFunctions.TimingDiagram.Calculate(_configInputs, output.ConversionTime.ConversionTime);
                output.OffsetError = offsetError.Calculate(_configInputs);
                output.TimeDomain = commonFunctions.TimeDomain.Calculate(_configInputs, commonFunctions.TransferFunction, output.GainError.GainError,
                    output.ConversionTime.ConversionTime, output.OffsetError.AnalogValue);
                output.StepResponse = commonFunctions.StepResponse.Calculate(_configInputs, commonFunctions.TransferFunction, output.ConversionTime.ConversionTime,
                    output.OffsetError.AnalogValue);
                output.Histogram = commonFunctions.Histogram.Calculate(_configInputs, output.ResolutionAndSnr.OverallNoise, output.OffsetError.AnalogValue);
                output.Crc = crc.Calculate(_configInputs.Crc);
                output.OpenDetect = openDetect.Calculate(_configInputs, output.StepResponse.SettlingTime);
            }
            return output;
        }

        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries output = new ConfigDictionaries();

            output.Mode = DictionariesAd7606C_18.mode;

            double tmp;
            // TryGetValue only checks that the mode is a key, and its value is discarded. The only
            // key other than "Hardware" is "Software", which gets the software lists. Any unknown
            // mode throws.
            if (DictionariesAd7606C_18.mode.TryGetValue(_configInputs.Mode, out tmp))
            {
                if (_configInputs.Mode == "Hardware")
                {
                    output.InputRange = DictionariesAd7606C_18.inputRangeHardware;
                    output.OversamplingRatio = DictionariesAd7606C_18.oversamplingRatioHardware;
                }
                else
                {
                    output.InputRange = DictionariesAd7606C_18.inputRangeSoftware;
                    output.OversamplingRatio = DictionariesAd7606C_18.oversamplingRatioSoftware;
                }
            }
            else
                throw new ArgumentOutOfRangeException();

            return output;
        }
    }
}
