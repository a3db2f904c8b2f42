using System;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Common;

namespace TordaTor.Devices.Display
{
    /// <summary>
    /// Detail header of a display: icon, name, address and the time of its last event, refreshed
    /// on every event of the display and on a change of its configuration.
    /// </summary>
    public partial class DisplayPanel : BasePanel, IDeviceDetailPanel
    {
        private DisplayController controller;

        public DisplayPanel()
        {
            InitializeComponent();
            this.controller = new DisplayController(this);
        }

        #region IDeviceDetailPanel Members

        public BasePanel GetPanel
        {
            get { return this; }
        }

        /// <summary>
        /// The device is set before Load, since setting it creates the observer that gives the
        /// last event.
        /// </summary>
        public void LoadData(DeviceModuleController moduleController)
        {
            this.controller.CurrentDevice = moduleController.CurrentDevice;
            this.pbIcon.Image = GetApplicationData.LoadDeviceImage(ProfileTypeEnum.DisplayProfileType);
            this.controller.Load();
        }

        #endregion

        public override bool ExecutePush()
        {
            this.txtName.Text = this.controller.CurrentDevice.Description;
            this.txtAddress.Text = String.Format("[{0},{1}]",
                this.controller.CurrentDevice.Address.Address.ToString(),
                this.controller.CurrentDevice.Address.Endpoint.ToString());
            this.txtLastEvent.Text = this.controller.LastLoggedEvent;
            return true;
        }

        private void pbIcon_Click(object sender, EventArgs e)
        {
            this.controller.Load();
        }
    }
}
