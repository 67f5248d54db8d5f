/*
 * Builds and starts the application. It creates the shared user-input and model-output objects,
 * puts channels A and B into their default configurations, and connects the view, presenter and
 * model controller. The view is then reset to defaults, and only after that is the register map
 * module created, hosted in a docked user control inside the view's panel, and attached to the
 * view. Application.Run then shows the view and blocks until it closes.
 */
using System;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.ModelDomain.Parts;
using Ad760x.Afm.Presenters;
using Ad760x.RegisterMapUi;
using Ad760x.Afm.Utils;
using Ad760x.Afm.UI.InputSignalVisualisation;
using System.Drawing;

namespace Ad760x.Afm.UI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // data transfer objects
            UserInputs userInputs = new UserInputs();
            // Each channel configuration has its own default routine, and both run before the view
            // receives userInputs.
            userInputs.ConfigA.DefaultConfigA();
            userInputs.ConfigB.DefaultConfigB();
            ModelOutputs modelOutputs = new ModelOutputs();

            // Connect modules
            IModelController modelController = new ModelController(new PartFactory(), modelOutputs);
            InputSignalVisualisationCalculator inputSignalVisualisationCalculator = new InputSignalVisualisationCalculator();
            AfmView afmView = new AfmView(userInputs, inputSignalVisualisationCalculator);
            // The view is used through IAfmView for the reset and the register map controller,
            // while the concrete type is kept for its panel and module property.
            IAfmView afmViewInterface = afmView;
            AfmPresenter afmPresenter = new AfmPresenter(afmView, modelController);


            // reset to default after connecting
            afmViewInterface.SetToDefault();

            //regmap
            IAfmToRegMapAdapter afmToRegMapAdapter = new AfmToRegMapAdapterAd7606B();
            var afmToRegisterMapAdapter = new AfmToRegisterMapAdapterController(afmViewInterface, modelController, afmToRegMapAdapter);
            RegisterMapModule regMapModule = new RegisterMapModule(afmToRegisterMapAdapter);
            // AutoSize is off and docking is set to Fill after the control is added, so the
            // register map fills the panel.
            UserControl registerMapUserControl = new UserControl() {Margin = new Padding(0), BackColor = Color.WhiteSmoke, AutoScaleMode = AutoScaleMode.Inherit, AutoSize = false, };
            afmView.RegisterMapPanel.Controls.Add(registerMapUserControl);
            registerMapUserControl.Dock = DockStyle.Fill;
            regMapModule.Setup(registerMapUserControl);
            afmView.RegisterMapModule = regMapModule;


            // Run the program
            Application.Run(afmView);
        }
    }
}
