/*
 * Represents the AD7606B part, building on the shared Part base and its common calculations and
 * adding open-detect, offset-error and CRC functions. Recalculate validates the inputs and, only
 * when all are valid, runs the calculations in an order where later ones consume earlier results.
 * GetDictionaries supplies the selectable modes, input ranges and oversampling ratios for the
 * chosen mode.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B
{
    internal class Ad7606B : Part, IPart
    {
        IOpenDetect openDetect;
        IOffsetError offsetError;
        ICrc crc;

        internal Ad7606B(IInputValidator _inputValidator, ICommonFunctions _commonFunctions, IOpenDetect _openDetect,
            IOffsetError _offsetError, ICrc _crc) : base(_inputValidator, _commonFunctions)
        {
            openDetect = _openDetect;
            offsetError = _offsetError;
            crc = _crc;

            PartName = "AD7606B";
        }

        public override ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
            ConfigOutputData output = new ConfigOutputData();

            ConfigInputValidation valid = Validate(_configInputs);

            // When validation fails, the output is returned without any of these results assigned.
            if (valid.AllInputsValid)
            {
                output.TransferFunction = commonFunctions.TransferFunction.Calculate(_configInputs);
                // Uses the PGA-and-DSP -3 dB frequency from the transfer function, so
                // TransferFunction must run first.
                output.ResolutionAndSnr = commonFunctions.ResolutionAndSnr.Calculate(_configInputs, output.TransferFunction.PgaAndDspBandwidthPoint.Item1);
                output.ConversionTime = commonFunctions.ConversionTime.Calculate(_configInputs);
                // Idd and TimingDiagram depend on the conversion time computed just above.
                output.Idd = commonFunctions.Idd.Calculate(_configInputs, output.ConversionTime.ConversionTime);
                output.GainError = commonFunctions.GainError.Calculate(_configInputs);
                // AntiAliasing, TimeDomain and StepResponse receive the transfer function object
                // itself so they can query single frequencies from it.
                output.AntiAliasing = commonFunctions.AntiAliasing.Calculate(_configInputs, commonFunctions.TransferFunction);
                output.TimingDiagram = commonFunctions.TimingDiagram.Calculate(_configInputs, output.ConversionTime.ConversionTime);
                output.OffsetError = offsetError.Calculate(_configInputs);
                // Needs gain error, conversion time and the offset's analog value, so GainError
                // and OffsetError must precede it.
                output.TimeDomain = commonFunctions.TimeDomain.Calculate(_configInputs, commonFunctions.TransferFunction, output.GainError.GainError, output.ConversionTime.ConversionTime, output.OffsetError.AnalogValue);
                output.StepResponse = commonFunctions.StepResponse.Calculate(_configInputs, commonFunctions.TransferFunction, output.ConversionTime.ConversionTime, output.OffsetError.AnalogValue);
                output.Histogram = commonFunctions.Histogram.Calculate(_configInputs, output.ResolutionAndSnr.OverallNoise, output.OffsetError.AnalogValue);

                // Additional functions
                output.Crc = crc.Calculate(_configInputs.Crc);
                // Open detect uses the settling time from StepResponse, so it must run after it.
                output.OpenDetect = openDetect.Calculate(_configInputs, output.StepResponse.SettlingTime);
            }

            return output;
        }

        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries output = new ConfigDictionaries();

            output.Mode = DictionariesAd7606B.mode;

            // A mode missing from the dictionary throws.
            if (!DictionariesAd7606B.mode.TryGetValue(_configInputs.Mode, out double mode))
            {
                throw new ArgumentOutOfRangeException();
            }

            // Hardware mode offers ±5 and ±10 V ranges with oversampling up to 64; the only other
            // accepted mode, Software, adds ±2.5 V and ratios of 128 and 256.
            if (_configInputs.Mode == "Hardware")
            {
                output.InputRange = DictionariesAd7606B.inputRangeHardware;
                output.OversamplingRatio = DictionariesAd7606B.oversamplingRatioHardware;
            }
            else
            {
                output.InputRange = DictionariesAd7606B.inputRangeSoftware;
                output.OversamplingRatio = DictionariesAd7606B.oversamplingRatioSoftware;
            }

            return output;
        }
    }
}
