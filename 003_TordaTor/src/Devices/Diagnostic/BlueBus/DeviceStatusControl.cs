using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordaTor.Devices.Diagnostic.BlueBus
{
    /// <summary>
    /// Tile of one BlueBus device in the diagnostic views: its picture, its name (the control's
    /// Text) and its status, each with its own colour.
    /// </summary>
    public partial class DeviceStatusControl : UserControl
    {
        public DeviceStatusControl()
        {
            InitializeComponent();
        }

        public Image DeviceImage
        {
            get { return this.pbDevice.Image; }
            set { this.pbDevice.Image = value; }
        }

        public string DeviceStatus
        {
            get { return this.lblStatus.Text; }
            set { this.lblStatus.Text = value; }
        }

        public Color DeviceStatusColor
        {
            get { return this.lblStatus.ForeColor; }
            set { this.lblStatus.ForeColor = value; }
        }

        public Color DeviceNameColor
        {
            get { return this.lblName.ForeColor; }
            set { this.lblName.ForeColor = value; }
        }

        /// <summary>
        /// The device name; the host panels set it from their resources.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return this.lblName.Text; }
            set { this.lblName.Text = value; }
        }
    }
}
