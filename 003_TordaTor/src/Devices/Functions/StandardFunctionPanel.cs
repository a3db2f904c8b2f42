using System;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions
{
    /// <summary>
    /// Shows the value editors of a device function, with Save and Cancel in the footer.
    /// </summary>
    public partial class StandardFunctionPanel : FunctionPanel
    {
        public StandardFunctionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitController is virtual and runs here, before a derived constructor body, so an
        /// override must not use controls created by the derived InitializeComponent.
        /// </summary>
        public StandardFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
            : base(function)
        {
            InitializeComponent();

            this.controller = InitController(moduleController, function);
            LoadValueControls(this.controller, function);

            // Save is shown only if the function can be set in the current menu mode.
            switch (moduleController.CurrentDevice.MenuMode)
            {
                case MenuModeEnum.UserMode:
                    this.btnSave.Visible = function.UserSet;
                    break;

                case MenuModeEnum.InstallerMode:
                    this.btnSave.Visible = function.InstallerSet;
                    break;

                default:
                    this.btnSave.Visible = false;
                    break;
            }
        }

        protected virtual FunctionController InitController(DeviceModuleController moduleController, DMPMenuFunction function)
        {
            return new StandardFunctionController(moduleController, this, function);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The confirmation stays until the next edit.
            if (this.controller.Save())
            {
                this.lblMessage.Visible = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.controller.Close();
        }

        /// <summary>
        /// Any edit hides the save confirmation.
        /// </summary>
        protected override void OnValueChanged(object sender, EventArgs evt)
        {
            this.lblMessage.Visible = false;
        }
    }
}
