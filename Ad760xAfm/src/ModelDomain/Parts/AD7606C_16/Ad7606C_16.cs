/*
 * Runs every calculation for one part variant and gathers the results into a single output object.
 * Recalculate validates the inputs first, and only when all are valid it calls the shared
 * calculators plus three part-specific ones. The order matters because later steps read earlier
 * results: conversion time feeds current, timing, time domain and step response; offset feeds time
 * domain, step response and histogram; noise feeds the histogram; settling time feeds open detect.
 * GetDictionaries returns the selectable range and oversampling lists for the chosen mode.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16
{
    using System;

    using DataTransferObjects;

    using FunctionInterfaces;
    using FunctionInterfaces.Additional;

    internal class Ad7606C_16 : Part, IPart
    {
        /// <summary>
        /// Part-specific calculators injected through the constructor; the validator and shared
        /// functions go to the base constructor instead.
        /// </summary>
        private IOpenDetect openDetect;
        private IOffsetError offsetError;
        private ICrc crc;

        internal Ad7606C_16(IInputValidator _inputValidator,
                            ICommonFunctions _commonFunctions,
                            IOpenDetect _openDetect,
                            IOffsetError _offsetError, 
                            ICrc _crc)
            : base(_inputValidator, _commonFunctions)
        {
            this.openDetect = _openDetect;
            this.offsetError = _offsetError;
            this.crc = _crc;
            this.PartName = "AD7606C-16";
        }

        public override ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
            var outputData = new ConfigOutputData();
            // With any invalid input the method returns the new output object without filling in
            // any result.
            var validInputs = this.Validate(_configInputs);

            if (validInputs.AllInputsValid)
            {
                outputData.TransferFunction = this.commonFunctions.TransferFunction.Calculate(_configInputs);

                // Noise and resolution use the frequency of the PGA-plus-averaging -3 dB point, so
                // the transfer function must be calculated first.
                outputData.ResolutionAndSnr =
                    this.commonFunctions.ResolutionAndSnr.Calculate(
                        _configInputs, outputData.TransferFunction.PgaAndDspBandwidthPoint.Item1);

                outputData.ConversionTime = this.commonFunctions.ConversionTime.Calculate(_configInputs);

                outputData.Idd =
                    this.commonFunctions.Idd.Calculate(_configInputs, outputData.ConversionTime.ConversionTime);

                outputData.GainError = this.commonFunctions.GainError.Calculate(_configInputs);

                // These steps receive the transfer function calculator itself rather than its
                // results, so they can evaluate it at frequencies of their own.
                outputData.AntiAliasing =
                    this.commonFunctions.AntiAliasing.Calculate(_configInputs, this.commonFunctions.TransferFunction);

                outputData.TimingDiagram =
                    this.commonFunctions.TimingDiagram.Calculate(_configInputs, outputData.ConversionTime.ConversionTime);

                outputData.OffsetError = this.offsetError.Calculate(_configInputs);

                outputData.TimeDomain =
                    this.commonFunctions.TimeDomain.Calculate(
                        _configInputs,
                        this.commonFunctions.TransferFunction,
                        outputData.GainError.GainError,
                        outputData.ConversionTime.ConversionTime,
                        outputData.OffsetError.AnalogValue);

                outputData.StepResponse =
                    this.commonFunctions.StepResponse.Calculate(
                        _configInputs,
                        this.commonFunctions.TransferFunction,
                        outputData.ConversionTime.ConversionTime,
                        outputData.OffsetError.AnalogValue);

                outputData.Histogram =
                    this.commonFunctions.Histogram.Calculate(
                        _configInputs, outputData.ResolutionAndSnr.OverallNoise, outputData.OffsetError.AnalogValue);

                outputData.Crc = this.crc.Calculate(_configInputs.Crc);
                // Open detect comes last because it needs the settling time from the step
                // response.
                outputData.OpenDetect = this.openDetect.Calculate(_configInputs, outputData.StepResponse.SettlingTime);
            }

            return outputData;
        }

        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            double value;
            var dictionaries = new ConfigDictionaries();
            dictionaries.Mode = DictionariesAd7606C_16.mode;

            // The mode dictionary doubles as a membership check: an unknown or differently cased
            // mode throws, and any known mode other than "Hardware" gets the software lists.
            if (!DictionariesAd7606C_16.mode.TryGetValue(_configInputs.Mode, out value))
                throw new ArgumentOutOfRangeException();

            if (_configInputs.Mode == "Hardware")
            {
                dictionaries.InputRange = DictionariesAd7606C_16.inputRangeHardware;
                dictionaries.OversamplingRatio = DictionariesAd7606C_16.oversamplingRatioHardware;
            }
            else
            {
                dictionaries.InputRange = DictionariesAd7606C_16.inputRangeSoftware;
                dictionaries.OversamplingRatio = DictionariesAd7606C_16.oversamplingRatioSoftware;
            }

            return dictionaries;
        }
    }
}
