/*
 * Shows a diagnostic detail panel built only from the base panel's header, title, main and footer
 * areas, with texts and layout taken from resources. Construction creates a
 * DiagnosticBlueBusController bound to this panel. LoadData stores the module controller, passes
 * its bluebus function to the controller and then loads it. RefreshData repeats only the load.
 * ExecutePush reads the controller's model, changes nothing and returns true.
 */
using Franson.BlueTools;
using TordaTor.Common;
using System.ComponentModel;
using System.Drawing;

namespace TordaTor.Devices.Diagnostic.BlueBus
{
    public class DiagnosticBluebusOthersPanel : BasePanel, IDiagnosticDetailPanel
    {
        private DiagnosticModuleController moduleController;
        private DiagnosticBlueBusController controller;

        private System.ComponentModel.IContainer components;

        private Color absentColor = Color.DimGray;
        private Color presentColor = Color.White;
        private Color errorColor = Color.Red;

        public DiagnosticBluebusOthersPanel()
        {
            InitializeComponent();

            // The controller gets this panel as its owner, after InitializeComponent has set up
            // the inherited controls.
            controller = new DiagnosticBlueBusController(this);
        }

        public BasePanel GetPanel
        {
            get { return this; }
        }

        public BaseController GetController
        {
            get { return controller; }
        }

        public void LoadData(DiagnosticModuleController moduleController)
        {
            this.moduleController = moduleController;

            // The function is assigned before the Load call below, so the load runs with the
            // chosen module's function.
            controller.Function = moduleController.DiagnosticBluebusFunction;

            this.EnableUIControlsByModel();
            controller.Load();
        }

        public override bool ExecutePush()
        {
            DiagnosticBlueBusModel bluebusModel = controller.BluebusModel;

            SuspendLayout();
            ResumeLayout();

            return true;
        }

        private void EnableUIControlsByModel()
        {

            SuspendLayout();

            ResumeLayout();
        }
        #region IDiagnosticDetailPanel Members
        public void RefreshData()
        {
            controller.Load();
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class still releases the inherited header, main and footer controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiagnosticBluebusOthersPanel));
            Header.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(FooterPanel, "FooterPanel");
            resources.ApplyResources(Separator, "Separator");
            resources.ApplyResources(TitleLbl, "TitleLbl");
            resources.ApplyResources(MainPanel, "MainPanel");
            resources.ApplyResources(Header, "Header");
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosticBluebusOthersPanel";
            Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
