/*
 * Keeps two part models, A and B, side by side and sends each one its own half of the user inputs.
 * The same steps run for validation, option dictionaries and recalculation: store the inputs,
 * replace a part through the factory when the requested name differs, then write the results into
 * the shared outputs object. Outputs is the instance passed to the constructor, so anyone holding
 * that reference sees each update.
 */
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts;
using System.Numerics;

namespace Ad760x.Afm.ModelDomain.ModelController
{
  public class ModelController : IModelController
  {
    public UserInputs Inputs { get; private set; }
    public ModelOutputs Outputs { get; private set; }
    private IPart partA;
    private IPart partB;
    private PartFactory partFactory;
    /// <summary>
    /// Both slots start as "AD7606B", so the first call only builds a new part when an input config
    /// names something else.
    /// </summary>
    public ModelController(PartFactory _partFactory, ModelOutputs _modelOutputs)
    {
      Outputs = _modelOutputs;
      partFactory = _partFactory;
      partA = partFactory.CreatePart("AD7606B");
      partB = partFactory.CreatePart("AD7606B");
    }

    public void RecalculateModel(UserInputs _userInputs)
    {
      Inputs = _userInputs;

      // The match is an exact string comparison against PartName; on a mismatch the old part
      // instance is dropped and a fresh one is built.
      if (Inputs.ConfigA.Part != partA.PartName)
        partA = partFactory.CreatePart(Inputs.ConfigA.Part);

      if (Inputs.ConfigB.Part != partB.PartName)
        partB = partFactory.CreatePart(Inputs.ConfigB.Part);

      // Each config writes only its own Data slot, so A and B never overwrite each other.
      Outputs.ConfigA.Data = partA.Recalculate(Inputs.ConfigA);
      Outputs.ConfigB.Data = partB.Recalculate(Inputs.ConfigB);
    }

    public void GetDictionaries(UserInputs _userInputs)
    {
      Inputs = _userInputs;

      if (Inputs.ConfigA.Part != partA.PartName)
        partA = partFactory.CreatePart(Inputs.ConfigA.Part);

      if (Inputs.ConfigB.Part != partB.PartName)
        partB = partFactory.CreatePart(Inputs.ConfigB.Part);

      Outputs.ConfigA.Dictionaries = partA.GetDictionaries(Inputs.ConfigA);
      Outputs.ConfigB.Dictionaries = partB.GetDictionaries(Inputs.ConfigB);
    }

    public void ValidateModel(UserInputs _userInputs)
    {
      Inputs = _userInputs;
      if (Inputs.ConfigA.Part != partA.PartName)
        partA = partFactory.CreatePart(Inputs.ConfigA.Part);

      if (Inputs.ConfigB.Part != partB.PartName)
        partB = partFactory.CreatePart(Inputs.ConfigB.Part);

      Outputs.ConfigA.Validation = partA.Validate(Inputs.ConfigA);
      Outputs.ConfigB.Validation = partB.Validate(Inputs.ConfigB);

    }
  }
}
