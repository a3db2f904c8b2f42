/*
 * Hosts a clear function in a panel with Save and Cancel buttons and hands the work to a
 * controller. The constructor builds the controller through the virtual InitController, so derived
 * panels can supply their own controller type. It then shows Save only when the device's current
 * menu mode allows setting this function. A successful save reveals the message label, and Cancel
 * closes through the controller.
 */
using System;
using Pridero.Systems.Protocols.DNP;
using System.Windows.Forms;

namespace TordaTor.Devices.Functions
{
    /// <summary>
    /// Base class for a clear panel
    /// </summary>
    public partial class BaseClearFunctionPanel : FunctionPanel
    {
        /// <summary>
        /// The getter casts the shared controller field, so it throws InvalidCastException if that
        /// field holds a controller of another type.
        /// </summary>
        protected BaseClearFunctionController helper { get { return (BaseClearFunctionController)controller; } set { controller = value; } }

        public BaseClearFunctionPanel()
        {
            InitializeComponent();
        }

        public BaseClearFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
            : base(function)
        {
            InitializeComponent();

            // InitController runs inside this base constructor, before any derived constructor
            // body, so overrides must not depend on state that a derived constructor sets.
            this.helper = InitController(moduleController, function);

            switch (moduleController.CurrentDevice.MenuMode)
            {
                case MenuModeEnum.User:
                    this.btnSave.Visible = function.UserSet;
                    break;

                case MenuModeEnum.Installer:
                    this.btnSave.Visible = function.InstallerSet;
                    break;

                // Any menu mode other than User or Installer hides Save.
                default:
                    this.btnSave.Visible = false;
                    break;
            }
        }

        protected virtual BaseClearFunctionController InitController(DeviceModuleController moduleController, DMPMenuFunction function)
        {
            return new BaseClearFunctionController(moduleController, this, function);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The label is shown only when Save reports success; a failed save leaves it as it
            // was.
            if (this.helper.Save())
            {
                this.lblMessage.Visible = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.helper.Close();
        }

    }
}
