/*
 * Computes, from one set of configuration inputs, the internal sampling frequency, the frequency
 * to which an input tone folds together with the filter gain at that frequency, and the share of
 * the sampling period that oversampling occupies. Calculate stores the inputs in a field, the
 * private helpers read that field, and the transfer function passed in supplies the gain. The
 * field is cleared before Calculate returns, so the helpers work only while Calculate is running.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    /// <summary>
    /// Finds the frequency at which an input aliases for the internal sampling rate, the filter
    /// gain there, and how much of the sampling period oversampling uses.
    /// </summary>
    internal class AntiAliasingAd7606B : IAntiAliasing
    {
        #region Private fields
        /// <summary>
        /// This field is set only for the duration of Calculate. The private helpers dereference it
        /// without checking for null.
        /// </summary>
        private ConfigInputs input;
        private AntiAliasingOutputs output;
        #endregion

        #region Interface methods
        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            input = _configInputs;
            // A new output object is created on each call, so no values carry over between
            // calculations.
            output = new AntiAliasingOutputs();

            output.InternalSamplingFrequency = GetInternalSamplingFrequency();
            var aliasingFrequency = GetAliasingFrequency(output.InternalSamplingFrequency);
            // The gain is evaluated at the folded frequency exactly as computed, including when
            // that frequency is negative.
            var gainResponse = _transferFunction.CalculateGainResponseAtFrequency(input, aliasingFrequency);
            // The tuple pairs the folded frequency (Item1) with the gain there (Item2).
            output.InputSignalAliasing = new System.Tuple<double, double>(aliasingFrequency, gainResponse);
            output.OversamplingEfficiency = GetOversamplingEfficiency();

            // Valid is always set to true here; no path in this method sets it to false.
            output.Valid = true;
            input = null;

            return output;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Only the exact string "Software" selects the first branch; any other mode, including
        /// null, takes the second. An external clock overrides everything. With padding in use,
        /// oversampling on and phase calibration off, the rate is 1 / (padPeriod × OsPadding +
        /// oversamplingTime), so OsPadding 3 gives 1 / (3 × padPeriod + oversamplingTime).
        /// </summary>
        private double GetInternalSamplingFrequency()
        {
            double internalSamplingFrequency;

            if (input.Mode == "Software")
            {
                if (input.ExternalClockMode)
                    internalSamplingFrequency = input.ExternalClockFrequency;
                else if (input.OversamplingRatio != 1 && !input.PhaseDelayCalibration && input.OsPadding != 0)
                    internalSamplingFrequency = 1 / (ConstantsAd7606B.oversamplingPaddingClockPeriod * input.OsPadding + ConstantsAd7606B.oversamplingTime);
                else
                {
                    // When oversampling is on, the rate is the fixed internal constant. With a
                    // ratio of 1 it is the sampling frequency itself, so fs = 200 kHz gives
                    // 200000.
                    if (input.OversamplingRatio != 1)
                        internalSamplingFrequency = ConstantsAd7606B.internalSamplingFrequency;
                    else
                        internalSamplingFrequency = input.SamplingFrequency;
                }
            }
            else
            {
                // Outside software mode, only the oversampling ratio decides the result, and
                // external clock and padding settings are ignored.
                if (input.OversamplingRatio != 1)
                    internalSamplingFrequency = ConstantsAd7606B.internalSamplingFrequency;
                else
                    internalSamplingFrequency = input.SamplingFrequency;
            }

            return internalSamplingFrequency;
        }

        private double GetAliasingFrequency(double _internalSamplingFrequency)
        {
            // The input aliases to fs minus fin. The result is negative if the input frequency is
            // above the internal rate.
            return _internalSamplingFrequency - input.InputFrequency;
        }

        /// <summary>
        /// The result is 1 with an external clock and 0 when there is no oversampling. Otherwise it
        /// is ratio × conversion time × fs, where the conversion time includes padding unless phase
        /// delay calibration is on. For example, ratio 4 at fs = 100 kHz gives 400000 ×
        /// oversamplingTime without padding.
        /// </summary>
        private double GetOversamplingEfficiency()
        {
            double oversamplingEfficiency;

            if (input.Mode == "Software")
            {
                if (input.ExternalClockMode)
                    oversamplingEfficiency = 1;
                else
                {
                    // A ratio of 1 yields 0 even though a conversion still takes place, so 0 here
                    // means no oversampling rather than an idle converter.
                    if (input.OversamplingRatio == 1)
                        oversamplingEfficiency = 0;
                    else if (input.PhaseDelayCalibration)
                        oversamplingEfficiency = input.OversamplingRatio * ConstantsAd7606B.oversamplingTime * input.SamplingFrequency;
                    else
                        oversamplingEfficiency = input.OversamplingRatio * (ConstantsAd7606B.oversamplingTime + ConstantsAd7606B.oversamplingPaddingClockPeriod * input.OsPadding) * input.SamplingFrequency;
                }
            }
            else
            {
                if (input.OversamplingRatio == 1)
                    oversamplingEfficiency = 0;
                else
                    oversamplingEfficiency = input.OversamplingRatio * ConstantsAd7606B.oversamplingTime * input.SamplingFrequency;
            }

            return oversamplingEfficiency;
        }
        #endregion
    }
}
