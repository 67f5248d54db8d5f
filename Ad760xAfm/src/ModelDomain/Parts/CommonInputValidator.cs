/*
 * Turns the three frame-count keys in a config into integer counts by looking each key up in
 * CommonDictionaries. The results are written back into the same ConfigInputs object. An unknown
 * key throws instead of being recorded as a failed check. Validate stores its arguments in fields
 * that the three private steps then read, so they only work after Validate has set them.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.ModelDomain.Parts
{
    class CommonInputValidator
    {
        #region members
        private ConfigInputValidation validation;
        private ConfigInputs input;
        #endregion

        /// <summary>
        /// The steps run in a fixed order, and an exception stops the rest, so on a bad
        /// step-response key the time-domain count is already updated and the timing-diagram count
        /// is not.
        /// </summary>
        public void Validate(ConfigInputs _configInputs, ConfigInputValidation _configInputValidation)
        {
            validation = _configInputValidation;
            input = _configInputs;
            ValidateTimeDomainNumberOfFrames();
            ValidateStepResponseNumberOfFrames();
            ValidateTimingDiagramNumberOfFrames();
        }

        private void ValidateTimeDomainNumberOfFrames()
        {
            double data;
            // TryGetValue returns false for an unknown key, and Dictionary throws
            // ArgumentNullException for a null key.
            bool test = CommonDictionaries.timeDomainFrames.TryGetValue(input.TimeDomainNumberOfFramesKey, out data);
            if (!test)
                throw new ArgumentOutOfRangeException(nameof(input.TimeDomainNumberOfFramesKey));
            // The cast drops any fraction; a stored 32.0 becomes 32.
            input.TimeDomainNumberOfFrames = (int)data;
        }

        private void ValidateStepResponseNumberOfFrames()
        {
            double data;
            bool test = CommonDictionaries.stepResponseFrames.TryGetValue(input.StepResponseNumberOfFramesKey, out data);
            if (!test)
                throw new ArgumentOutOfRangeException(nameof(input.StepResponseNumberOfFramesKey));
            // Same lookup, throw and cast as the time-domain frames.
            input.StepResponseNumberOfFrames = (int)data;
        }

        private void ValidateTimingDiagramNumberOfFrames()
        {
            double data;
            bool test = CommonDictionaries.timingDiagramFrames.TryGetValue(input.TimingDiagramNumberOfFramesKey, out data);
            if (!test)
                throw new ArgumentOutOfRangeException(nameof(input.TimingDiagramNumberOfFramesKey));
            // Same pattern again, using the timing-diagram table.
            input.TimingDiagramNumberOfFrames = (int)data;
        }
    }
}
