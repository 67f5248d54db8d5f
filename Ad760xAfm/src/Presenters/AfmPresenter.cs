/*
 * Connects the view to the model controller. Two view events trigger model work, and the results
 * go back to the view.
 */
using System;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.Presenters
{
    public class AfmPresenter
    {
        private IAfmView view;
        private IModelController modelController;

        public AfmPresenter(IAfmView _view, IModelController _model)
        {
            view = _view;
            modelController = _model;

            // Subscriptions are made in the constructor and never removed, so the presenter lives
            // as long as the view's events.
            view.RecalculateModel += new EventHandler(RunModel);
            view.RefreshModel += new EventHandler(RefreshModel);
        }

        public void RunModel(object sender, EventArgs args)
        {
            // Validation results are written to Outputs before recalculation, so the view receives
            // both in one refresh.
            modelController.ValidateModel(view.Input);
            modelController.RecalculateModel(view.Input);
            view.RefreshAndPrint(modelController.Outputs);
        }

        public void RefreshModel(object sender, EventArgs args)
        {
            // Only the option dictionaries are refreshed here; no calculation runs.
            modelController.GetDictionaries(view.Input);
            view.RefreshOutputData(modelController.Outputs);
        }
    }
}
