/*
 * Base for every part model. It holds a validator and the shared calculators, and exposes the name
 * the controller matches. Recalculate validates first and only runs the calculators when every
 * input passes. Otherwise it returns an empty ConfigOutputData. The calculators run in a fixed
 * order because several take results produced earlier.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts
{
    internal abstract class Part : IPart
    {
        protected IInputValidator inputValidator;
        protected ICommonFunctions commonFunctions;
        public string PartName { get; protected set; }

        public Part(IInputValidator _inputValidator, ICommonFunctions _commonFunctions)
        {
            inputValidator = _inputValidator;
            commonFunctions = _commonFunctions;
        }
        /// <summary>
        /// Delegates entirely to the injected validator; Recalculate calls this too, so an override
        /// changes both paths.
        /// </summary>
        public virtual ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            return inputValidator.Validate(_configInputs);
      
        }
        public virtual ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
          ConfigOutputData data = new ConfigOutputData();
          // Validation runs again here even when the caller has just validated, so Recalculate
          // can't skip it.
          ConfigInputValidation validation = Validate(_configInputs);
          if (validation.AllInputsValid)
            data = RecalculateCommonFunctions(_configInputs);
          return data;
        }
      /// <summary>
      /// TransferFunction must come before ResolutionAndSnr, which takes the first item of its
      /// bandwidth point. ConversionTime feeds Idd, TimeDomain, StepResponse and TimingDiagram.
      /// GainError feeds TimeDomain, and ResolutionAndSnr's overall noise feeds Histogram. Moving a
      /// line above the one it depends on would read an unset property.
      /// </summary>
      protected ConfigOutputData RecalculateCommonFunctions(ConfigInputs _configInputs)
      {
        ConfigOutputData data = new ConfigOutputData(); 
        data.TransferFunction = commonFunctions.TransferFunction.Calculate(_configInputs);
        data.ResolutionAndSnr = commonFunctions.ResolutionAndSnr.Calculate(_configInputs, data.TransferFunction.PgaAndDspBandwidthPoint.Item1);
        data.ConversionTime = commonFunctions.ConversionTime.Calculate(_configInputs);
        data.Idd = commonFunctions.Idd.Calculate(_configInputs, data.ConversionTime.ConversionTime);
        data.GainError = commonFunctions.GainError.Calculate(_configInputs);
        data.AntiAliasing = commonFunctions.AntiAliasing.Calculate(_configInputs, commonFunctions.TransferFunction);
        data.TimeDomain = commonFunctions.TimeDomain.Calculate(_configInputs, commonFunctions.TransferFunction, data.GainError.GainError, data.ConversionTime.ConversionTime, 0);
        data.StepResponse = commonFunctions.StepResponse.Calculate(_configInputs, commonFunctions.TransferFunction, data.ConversionTime.ConversionTime, 0);
        data.Histogram = commonFunctions.Histogram.Calculate(_configInputs, data.ResolutionAndSnr.OverallNoise, 0);
        data.TimingDiagram = commonFunctions.TimingDiagram.Calculate(_configInputs, data.ConversionTime.ConversionTime);
        return data;
      }

       /// <summary>
       /// Each concrete part supplies its own option tables.
       /// </summary>
       public abstract ConfigDictionaries GetDictionaries(ConfigInputs _configInputs);
    }
}
