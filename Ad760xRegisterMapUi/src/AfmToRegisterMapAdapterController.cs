/*
 * Asks whether to import Config A (Yes) or Config B (No), then takes that configuration's inputs
 * from the view and its data from the model controller's outputs. Both go to the adapter together
 * with the register map. The adapter's text is shown as information, and an exception it throws is
 * shown in an error box instead.
 */
using System;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// Runs "Import Config from Model": asks which configuration to take, hands its inputs from the
    /// view and its outputs from the last model run to the adapter, and shows the adapter's text.
    /// </summary>
    public class AfmToRegisterMapAdapterController
    {
        private readonly IAfmView afmView;
        private readonly IModelController modelController;
        private readonly IAfmToRegMapAdapter adapter;

        public AfmToRegisterMapAdapterController(IAfmView _afmView, IModelController _modelController, IAfmToRegMapAdapter _adapter)
        {
            afmView = _afmView;
            modelController = _modelController;
            adapter = _adapter;
        }

        public void ImportAfmSettings(RegisterMapAggregate _registerMapAggregate)
        {
            DialogResult choice = MessageBox.Show("Import which configuration into the Register Map?" + Environment.NewLine + "Yes: Config A" + Environment.NewLine + "No: Config B",
                "Import Config from Model", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel, which closing the box also gives, returns here before the register map is
            // touched.
            if (choice != DialogResult.Yes && choice != DialogResult.No) return;
            string config = choice == DialogResult.Yes ? "Config A" : "Config B";
            ConfigInputs inputs = choice == DialogResult.Yes ? afmView.Input.ConfigA : afmView.Input.ConfigB;
            // These reads sit outside the try, so an exception from them leaves this method
            // instead of reaching the error box.
            ConfigOutputData outputs = (choice == DialogResult.Yes ? modelController.Outputs.ConfigA : modelController.Outputs.ConfigB).Data;
            try
            {
                string text = adapter.Import(inputs, outputs, _registerMapAggregate);
                MessageBox.Show(text, "Import " + config + " from Model", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // Only the exception's message is shown, such as the failed range-key lookup of
                // the AD7606B adapter.
                MessageBox.Show("Could not import " + config + " into the Register Map!" + Environment.NewLine + e.Message, "Import Config from Model Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
