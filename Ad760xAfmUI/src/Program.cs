/*
 * Starts the Windows Forms application. It builds the default user inputs, the model controller
 * with its part factory and outputs, and the main view with its presenter. It then attaches the
 * register map module inside a docked panel on the view and runs the message loop. Objects are
 * created in dependency order, since each constructor receives objects made before it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.ModelDomain.Parts;
using Ad760x.Afm.UI.InputSignalVisualisation;
using Ad760x.Afm.UI.Properties;
using Ad760x.Afm.Presenters;
using Ad760x.RegisterMapUi;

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

            // Both calls must run before any window or control is created.
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // ConfigA and ConfigB each get their own default routine before the view receives the
            // inputs.
            var userInputs = new UserInputs();
            userInputs.ConfigA.DefaultConfigA();
            userInputs.ConfigB.DefaultConfigB();
            var modelOutputs = new ModelOutputs();
            var partFactory = new PartFactory();
            IModelController modelController = new ModelController(partFactory, modelOutputs);
            var inputSignalVisualisationCalculator = new InputSignalVisualisationCalculator();
            var afmView = new AfmView(userInputs, inputSignalVisualisationCalculator);
            IAfmView afmViewInterface = afmView;
            var afmPresenter = new AfmPresenter(afmViewInterface, modelController);
            afmViewInterface.SetToDefault();

            // Connect Register Map Module
            IAfmToRegMapAdapter registerMapAdapter = new AfmToRegMapAdapterAd7606B();
            // The adapter controller links the view interface and the model controller to the
            // register map adapter, and it is the object handed to the register map module.
            var afmRegisterMapAdapter = new AfmToRegisterMapAdapterController(
                afmViewInterface, modelController, registerMapAdapter);

            // Set up Register Map Gui
            var regMapModule = new RegisterMapModule(afmRegisterMapAdapter, @"Resources\ad7606c_memmap.space");
            var rmModuleParentPanel = new UserControl
                                              {
                                                  Margin = new Padding(0),
                                                  BackColor = Color.WhiteSmoke,
                                                  AutoScaleMode = AutoScaleMode.Inherit,
                                                  AutoSize = false
                                              };
            // Set up before the panel joins the window, so the Part box binds to the panel's own
            // BindingContext; under Mono, one inherited from the window never reaches that box.
            regMapModule.Setup(rmModuleParentPanel, @"Resources\ad7606c_memmap.space");
            afmView.RegisterMapPanel.Controls.Add(rmModuleParentPanel);
            // Fill docking makes the panel follow the size of RegisterMapPanel.
            rmModuleParentPanel.Dock = DockStyle.Fill;
            afmView.RegisterMapModule = regMapModule;

            // Runs the message loop until afmView closes, and then Main returns.
            Application.Run(afmView);
        }
    }
}
