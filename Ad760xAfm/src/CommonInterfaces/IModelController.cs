/*
 * Holds the latest inputs and outputs, and offers recalculation, dictionary lookup and validation,
 * each driven by a UserInputs object.
 */
using Ad760x.Afm.DataTransferObjects;


namespace Ad760x.Afm.CommonInterfaces
{
    public interface IModelController
    {
        #region PROPERTIES

        UserInputs Inputs { get; }

        ModelOutputs Outputs { get; }

        #endregion

        #region METHODS

        void RecalculateModel(UserInputs _userInputs);

        void GetDictionaries(UserInputs _userInputs);

        void ValidateModel(UserInputs _userInputs);

        #endregion
    }
}
