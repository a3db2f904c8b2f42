namespace TordaTor.Installations
{
    using System.Windows.Forms;

    using Pridero.Systems.Protocols.DNP;

    /// <summary>
    /// Read-only view of one parameter of a saved device configuration. Subclasses add the
    /// controls for their kind of value.
    /// </summary>
    public partial class ConfigValueControl : UserControl
    {
        protected DMPMenuFunction function;
        protected T4DeviceConfig deviceConfig;

        public ConfigValueControl()
        {
            this.InitializeComponent();
        }

        public ConfigValueControl(DMPMenuFunction function, T4DeviceConfig deviceConfig)
            : this()
        {
            this.function = function;
            this.deviceConfig = deviceConfig;
        }
    }
}
