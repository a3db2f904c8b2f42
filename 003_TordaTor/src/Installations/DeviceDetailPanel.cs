/*
 * Shows one device's description, address and endpoint, multicast address, and an icon chosen from
 * the profiles the device supports. The constructor builds the layout from resources. LoadData
 * then fills the labels, using each label's resource text as the String.Format pattern and
 * replacing it with the result. It should run once per panel, because a second call would use
 * already-filled text as the pattern. SupportProfile does the membership tests that pick the icon.
 */
namespace TordaTor.Installations
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TordaTor.Common;
    using TordaTor.Properties;
    using Pridero.Systems.Protocols.DNP;

    public class DeviceDetailPanel : BasePanel
    {
        private IContainer components;
        private PictureBox pbIcon;
        private Label txtName;
        private Label txtAddress;
        private Label lblAddress;
        private Label lblDescription;
        private Label lblMulticastAddress;
        private Label txtMulticastAddress;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceDetailPanel));
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.txtName = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblMulticastAddress = new System.Windows.Forms.Label();
            this.txtMulticastAddress = new System.Windows.Forms.Label();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.FooterPanel, "FooterPanel");
            resources.ApplyResources(this.Separator, "Separator");
            resources.ApplyResources(this.TitleLbl, "TitleLbl");
            this.MainPanel.Controls.Add(this.lblMulticastAddress);
            this.MainPanel.Controls.Add(this.txtMulticastAddress);
            this.MainPanel.Controls.Add(this.lblAddress);
            this.MainPanel.Controls.Add(this.lblDescription);
            this.MainPanel.Controls.Add(this.txtAddress);
            this.MainPanel.Controls.Add(this.txtName);
            this.MainPanel.Controls.Add(this.pbIcon);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Image = TordaTor.Properties.Resources.devices;
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Name = "txtName";
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.ForeColor = System.Drawing.Color.White;
            this.txtAddress.Name = "txtAddress";
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.ForeColor = System.Drawing.Color.Silver;
            this.lblDescription.Name = "lblDescription";
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.ForeColor = System.Drawing.Color.Silver;
            this.lblAddress.Name = "lblAddress";
            resources.ApplyResources(this.lblMulticastAddress, "lblMulticastAddress");
            this.lblMulticastAddress.ForeColor = System.Drawing.Color.Silver;
            this.lblMulticastAddress.Name = "lblMulticastAddress";
            resources.ApplyResources(this.txtMulticastAddress, "txtMulticastAddress");
            this.txtMulticastAddress.ForeColor = System.Drawing.Color.White;
            this.txtMulticastAddress.Name = "txtMulticastAddress";
            resources.ApplyResources(this, "$this");
            this.Name = "DeviceDetailPanel";
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
        }

        public DeviceDetailPanel()
        {
            InitializeComponent();
        }

        public void LoadData(DeviceConfigController configController)
        {
            ApplicationData appData = ApplicationData.GetInstance();

            // The profiles are checked in a fixed order: Control, then Backup, then Video. If none
            // of them matches, the icon stays as the default devices image set in
            // InitializeComponent.
            if (SupportProfile(configController.DeviceConfig.Profiles, ProfileTypeEnum.Control))
            {
                pbIcon.Image = appData.LoadDeviceImage(ProfileTypeEnum.Control);
            }
            else if (SupportProfile(configController.DeviceConfig.Profiles, ProfileTypeEnum.Backup))
            {
                // The Backup branch casts the config to ControlUnitDeviceConfig, so any other
                // config type here throws InvalidCastException.
                pbIcon.Image = appData.LoadControlUnitImage(((ControlUnitDeviceConfig)configController.DeviceConfig).DeviceType, ControlUnitStatusEnum.Stop);
            }
            else if (SupportProfile(configController.DeviceConfig.Profiles, ProfileTypeEnum.Video))
            {
                pbIcon.Image = appData.LoadDeviceImage(ProfileTypeEnum.Video);
            }

            txtName.Text = configController.DeviceConfig.Description;
            // The resource text of txtAddress is the pattern: {0} takes the address and {1} the
            // endpoint.
            txtAddress.Text = String.Format(txtAddress.Text, configController.DeviceConfig.Address.ToString(), configController.DeviceConfig.Endpoint.ToString());

            Byte[] mcast = configController.DeviceConfig.MulticastAddress;
            String[] bytes;
            if (mcast != null && mcast.Length > 0)
            {
                // Each byte becomes its decimal text, so {10,0,0,5} yields "10","0","0","5" for
                // placeholders {0} to {3}.
                bytes = new String[mcast.Length];
                for (Int32 i = 0; i < mcast.Length; i++)
                {
                    bytes[i] = mcast[i].ToString();
                }
            }
            else
            {
                // Four null entries make String.Format render placeholders {0} to {3} as empty
                // text instead of throwing for missing arguments.
                bytes = new String[4];
            }
            txtMulticastAddress.Text = String.Format(txtMulticastAddress.Text, bytes);
        }

        /// <summary>
        /// A linear search for the profile; a null or empty array returns false.
        /// </summary>
        private Boolean SupportProfile(ProfileTypeEnum[] profiles, ProfileTypeEnum profile)
        {
            if (profiles != null && profiles.Length > 0)
            {
                for (Int32 i = 0; i < profiles.Length; i++)
                {
                    if (profiles[i] == profile)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }
    }
}
