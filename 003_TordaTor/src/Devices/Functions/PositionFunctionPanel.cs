/*
 * Shows the Position menu function as a panel. Its title label and its own layout come from
 * embedded form resources, and InitController overrides the base hook so the function is driven by
 * a PositionFunctionController built with this panel.
 */
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions
{
    /// <summary>
    /// Panel for handling the function "Position"
    /// </summary>
    public class PositionFunctionPanel : StandardFunctionPanel
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Container members are released only on an explicit Dispose call; base.Dispose runs
            // in both cases.
            if (disposing && (components != null)) 
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionFunctionPanel));
            Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleLbl
            // 
            resources.ApplyResources(TitleLbl, "TitleLbl");
            // 
            // PositionFunctionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PositionFunctionPanel";
            Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public PositionFunctionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the module controller and function before this panel's
        /// resources are applied.
        /// </summary>
        public PositionFunctionPanel(DeviceModuleController modulerController, DMPMenuFunction function)
            : base(modulerController, function)
        {
            InitializeComponent();
        }

        protected override FunctionController InitController(DeviceModuleController modulerController,
                                                             DMPMenuFunction function)
        {
            return new PositionFunctionController(modulerController, this, function);
        }
    }
}
