/*
 * Computes the anti-aliasing figures for one device configuration: the internal sampling rate, the
 * frequency where the input aliases (internal rate minus input frequency), the supplied transfer
 * function's gain at that frequency, and an oversampling efficiency ratio. Calculate stores the
 * inputs in a field that both rate helpers read, then sets it back to null, so the helpers only
 * work while Calculate runs. "Software" mode also looks at the external clock, phase delay
 * calibration and padding, while any other mode uses only the oversampling ratio.
 */
using System;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    internal class AntiAliasingAd7606C_18 : IAntiAliasing
    {
        private ConfigInputs input;
        private AntiAliasingOutputs output;

        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            // The helpers below read this field rather than taking parameters, so it must be
            // assigned before they are called.
            input = _configInputs;
            output = new AntiAliasingOutputs();

            //Internal sampling frequency
            output.InternalSamplingFrequency = GetInternalSamplingFrequency();

            //Aliasing Frequency
            var aliasingFrequency = GetAliasingFrequency(output.InternalSamplingFrequency);

            //Gain Response at aliasing frequency
            var gainResponse = _transferFunction.CalculateGainResponseAtFrequency(input, aliasingFrequency);

            // Item1 is the aliasing frequency and Item2 is the gain the transfer function returned
            // for it.
            output.InputSignalAliasing = new Tuple<double, double>(aliasingFrequency, gainResponse);

            //Reduction in required bandwidth of aliasing filter
            output.OversamplingEfficiency = GetOversamplingEfficiency();

            output.Valid = true;

            //clear the object
            input = null;

            return output;
        }

        private double GetInternalSamplingFrequency()
        {
            double internalSamplingFrequency;

            // This is an exact string match, so any other mode value, including null, takes the
            // else branch.
            if (input.Mode == "Software")
            {
                if (input.ExternalClockMode)
                {
                    internalSamplingFrequency = input.ExternalClockFrequency;
                }
                else
                {
                    // The padded branch applies only when oversampling is on, calibration is off
                    // and padding is non-zero. Each oversample then takes oversamplingTime plus
                    // OsPadding padding clock periods, and the rate is the reciprocal of that sum.
                    if (input.OversamplingRatio != 1 && !input.PhaseDelayCalibration && input.OsPadding != 0)
                    {
                        internalSamplingFrequency = 1.0 / (ConstantsAd7606C_18.oversamplingPaddingClockPeriod * input.OsPadding + ConstantsAd7606C_18.oversamplingTime);
                    }
                    else
                    {
                        // A ratio of 1 means no oversampling, so the internal rate equals the
                        // requested sampling frequency.
                        if (input.OversamplingRatio == 1)
                        {
                            internalSamplingFrequency = input.SamplingFrequency;
                        }
                        else
                        {
                            internalSamplingFrequency = ConstantsAd7606C_18.internalSamplingFrequency;
                        }
                    }
                }
            }
            else
            {
                if (input.OversamplingRatio == 1)
                {
                    internalSamplingFrequency = input.SamplingFrequency;
                }
                else
                {
                    internalSamplingFrequency = ConstantsAd7606C_18.internalSamplingFrequency;
                }
            }

            return internalSamplingFrequency;
        }

        private double GetAliasingFrequency(double _internalSamplingFrequency)
        {
            // For example, an internal rate of 200 kHz and an input of 10 kHz give 190 kHz; the
            // result goes negative if the input frequency exceeds the internal rate.
            return _internalSamplingFrequency - input.InputFrequency;
        }

        private double GetOversamplingEfficiency()
        {
            double oversamplingEfficiency;

            if (input.Mode == "Software")
            {
                if (input.ExternalClockMode)
                {
                    // With an external clock, the efficiency is fixed at 1 whatever the ratio or
                    // sampling frequency.
                    oversamplingEfficiency = 1;
                }
                else
                {
                    if (input.OversamplingRatio == 1)
                    {
                        oversamplingEfficiency = 0;
                    }
                    else
                    {
                        if (input.PhaseDelayCalibration)
                        {
                            // Ratio × oversampling time × sampling frequency equals the total
                            // oversampling time as a fraction of one sample period (1 /
                            // SamplingFrequency).
                            oversamplingEfficiency = input.OversamplingRatio * ConstantsAd7606C_18.oversamplingTime * input.SamplingFrequency;
                        }
                        else
                        {
                            // With calibration off, each oversample is lengthened by OsPadding
                            // padding clock periods before the same scaling is applied.
                            oversamplingEfficiency = input.OversamplingRatio * (ConstantsAd7606C_18.oversamplingTime + ConstantsAd7606C_18.oversamplingPaddingClockPeriod * input.OsPadding) * input.SamplingFrequency;
                        }
                    }
                }
            }
            else
            {
                if (input.OversamplingRatio == 1)
                {
                    oversamplingEfficiency = 0;
                }
                else
                {
                    oversamplingEfficiency = input.OversamplingRatio * ConstantsAd7606C_18.oversamplingTime * input.SamplingFrequency;
                }
            }
            return oversamplingEfficiency;
        }
    }
}
