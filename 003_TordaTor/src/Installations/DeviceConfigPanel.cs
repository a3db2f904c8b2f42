namespace TordaTor.Installations
{
    using Pridero.Systems.Protocols.DNP;
    using TordaTor.Common;

    /// <summary>
    /// Viewer and applier of a device configuration: the device header, the tree of its
    /// parameters and the value of the chosen one. Shown in the installation detail (no device)
    /// and in the device detail, where SaveDeviceConfig writes the chosen parameters.
    /// </summary>
    public partial class DeviceConfigPanel : BasePanel
    {
        private DeviceConfigController controller;

        public DeviceConfigPanel()
        {
            this.InitializeComponent();
            this.controller = new DeviceConfigController(this);
        }

        public void LoadData(InstallationsModuleController moduleController, T4Device device, T4DeviceConfig deviceConfig)
        {
            this.controller.ModuleController = moduleController;
            this.controller.Device = device;
            this.controller.DeviceConfig = deviceConfig;

            this.deviceDetail.LoadData(this.controller);
            this.functionsList.LoadData(this.controller);
        }

        /// <summary>
        /// Applies the parameters marked in the tree to the device, after confirmation.
        /// </summary>
        public bool SaveDeviceConfig()
        {
            return this.controller.OnStoreConfiguration(this.functionsList.Items);
        }
    }
}
