/*
 * Exposes the current user inputs, raises events asking for a recalculation or a refresh, accepts
 * model outputs to show or print, and can reset itself to defaults.
 */
using Ad760x.Afm.DataTransferObjects;
using System;


namespace Ad760x.Afm.CommonInterfaces
{
    public interface IAfmView
    {
        #region PROPERTIES

        UserInputs Input { get; }

        #endregion

        #region EVENTS

        event EventHandler RecalculateModel;

        event EventHandler RefreshModel;

        #endregion

        #region METHODS

        void RefreshOutputData(ModelOutputs _modelOutputs);

        void RefreshAndPrint(ModelOutputs _modelOutputs);

        void SetToDefault();

        #endregion
    }
}
