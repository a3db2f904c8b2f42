namespace TordaTor.Devices.Display.ModuleFirmware
{
    partial class ModuleFirmwarePanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleFirmwarePanel));
            this.btnClose = new Pridero.Windows.Controls.PrideroButton();
            this.btnBack = new Pridero.Windows.Controls.PrideroButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFirmwareFile = new System.Windows.Forms.Label();
            this.grpCurrentDevice = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNewerHardwareVersion = new System.Windows.Forms.Label();
            this.LabelFirmwareVersionNew = new System.Windows.Forms.Label();
            this.labelFullAddr = new System.Windows.Forms.Label();
            this.lblNewerFirmwareVersion = new System.Windows.Forms.Label();
            this.lblFullAddr = new System.Windows.Forms.Label();
            this.labelHardwareVersion = new System.Windows.Forms.Label();
            this.lblCurrentHardwareVersion = new System.Windows.Forms.Label();
            this.LabelFirmwareVersion = new System.Windows.Forms.Label();
            this.lblCurrentFirmwareVersion = new System.Windows.Forms.Label();
            this.lableName = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnFindFile = new Pridero.Windows.Controls.PrideroButton();
            this.lblUpgradeFirmware = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.prideroButton1 = new Pridero.Windows.Controls.PrideroButton();
            this.lblUpdateResult = new System.Windows.Forms.Label();
            this.btnStartUpdate = new Pridero.Windows.Controls.PrideroButton();
            this.prgBiosUpgrade = new Pridero.Windows.Controls.PrideroProgressBar();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpCurrentDevice.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.btnClose);
            this.FooterPanel.Controls.Add(this.btnBack);
            resources.ApplyResources(this.FooterPanel, "FooterPanel");
            // 
            // Separator
            // 
            resources.ApplyResources(this.Separator, "Separator");
            // 
            // TitleLbl
            // 
            resources.ApplyResources(this.TitleLbl, "TitleLbl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Black;
            this.btnClose.BorderColor = System.Drawing.Color.Black;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnClose.ExtraData = null;
            this.btnClose.Focusable = true;
            this.btnClose.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnClose.ForeColor = System.Drawing.Color.Gray;
            this.btnClose.GlassEffect = true;
            this.btnClose.ImageIndex = 0;
            this.btnClose.ImageList = null;
            this.btnClose.IsDefault = false;
            this.btnClose.IsTabButton = false;
            this.btnClose.KeyCode = System.Windows.Forms.Keys.None;
            this.btnClose.Name = "btnClose";
            this.btnClose.RoundFactor = 0;
            this.btnClose.ShadowColor = System.Drawing.Color.Black;
            this.btnClose.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnClose.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnClose.TextColor = System.Drawing.Color.White;
            this.btnClose.ToggleButton = false;
            this.btnClose.UseDisabledImage = false;
            this.btnClose.UseStyle = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackColor = System.Drawing.Color.Black;
            this.btnBack.BorderColor = System.Drawing.Color.Black;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBack.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnBack.ExtraData = null;
            this.btnBack.Focusable = true;
            this.btnBack.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnBack.ForeColor = System.Drawing.Color.Gray;
            this.btnBack.GlassEffect = true;
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = null;
            this.btnBack.IsDefault = false;
            this.btnBack.IsTabButton = false;
            this.btnBack.KeyCode = System.Windows.Forms.Keys.None;
            this.btnBack.Name = "btnBack";
            this.btnBack.RoundFactor = 0;
            this.btnBack.ShadowColor = System.Drawing.Color.Black;
            this.btnBack.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnBack.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnBack.TextColor = System.Drawing.Color.White;
            this.btnBack.ToggleButton = false;
            this.btnBack.UseDisabledImage = false;
            this.btnBack.UseStyle = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtFirmwareFile);
            this.panel1.Controls.Add(this.grpCurrentDevice);
            this.panel1.Controls.Add(this.btnFindFile);
            this.panel1.Controls.Add(this.lblUpgradeFirmware);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtFirmwareFile
            // 
            resources.ApplyResources(this.txtFirmwareFile, "txtFirmwareFile");
            this.txtFirmwareFile.BackColor = System.Drawing.Color.Black;
            this.txtFirmwareFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtFirmwareFile.ForeColor = System.Drawing.Color.White;
            this.txtFirmwareFile.Name = "txtFirmwareFile";
            // 
            // grpCurrentDevice
            // 
            resources.ApplyResources(this.grpCurrentDevice, "grpCurrentDevice");
            this.grpCurrentDevice.Controls.Add(this.label1);
            this.grpCurrentDevice.Controls.Add(this.lblNewerHardwareVersion);
            this.grpCurrentDevice.Controls.Add(this.LabelFirmwareVersionNew);
            this.grpCurrentDevice.Controls.Add(this.labelFullAddr);
            this.grpCurrentDevice.Controls.Add(this.lblNewerFirmwareVersion);
            this.grpCurrentDevice.Controls.Add(this.lblFullAddr);
            this.grpCurrentDevice.Controls.Add(this.labelHardwareVersion);
            this.grpCurrentDevice.Controls.Add(this.lblCurrentHardwareVersion);
            this.grpCurrentDevice.Controls.Add(this.LabelFirmwareVersion);
            this.grpCurrentDevice.Controls.Add(this.lblCurrentFirmwareVersion);
            this.grpCurrentDevice.Controls.Add(this.lableName);
            this.grpCurrentDevice.Controls.Add(this.lblName);
            this.grpCurrentDevice.ForeColor = System.Drawing.Color.White;
            this.grpCurrentDevice.Name = "grpCurrentDevice";
            this.grpCurrentDevice.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // lblNewerHardwareVersion
            // 
            resources.ApplyResources(this.lblNewerHardwareVersion, "lblNewerHardwareVersion");
            this.lblNewerHardwareVersion.BackColor = System.Drawing.Color.Black;
            this.lblNewerHardwareVersion.Name = "lblNewerHardwareVersion";
            // 
            // LabelFirmwareVersionNew
            // 
            resources.ApplyResources(this.LabelFirmwareVersionNew, "LabelFirmwareVersionNew");
            this.LabelFirmwareVersionNew.BackColor = System.Drawing.Color.Black;
            this.LabelFirmwareVersionNew.Name = "LabelFirmwareVersionNew";
            // 
            // labelFullAddr
            // 
            resources.ApplyResources(this.labelFullAddr, "labelFullAddr");
            this.labelFullAddr.BackColor = System.Drawing.Color.Black;
            this.labelFullAddr.Name = "labelFullAddr";
            // 
            // lblNewerFirmwareVersion
            // 
            resources.ApplyResources(this.lblNewerFirmwareVersion, "lblNewerFirmwareVersion");
            this.lblNewerFirmwareVersion.BackColor = System.Drawing.Color.Black;
            this.lblNewerFirmwareVersion.Name = "lblNewerFirmwareVersion";
            // 
            // lblFullAddr
            // 
            resources.ApplyResources(this.lblFullAddr, "lblFullAddr");
            this.lblFullAddr.BackColor = System.Drawing.Color.Black;
            this.lblFullAddr.Name = "lblFullAddr";
            // 
            // labelHardwareVersion
            // 
            resources.ApplyResources(this.labelHardwareVersion, "labelHardwareVersion");
            this.labelHardwareVersion.BackColor = System.Drawing.Color.Black;
            this.labelHardwareVersion.Name = "labelHardwareVersion";
            // 
            // lblCurrentHardwareVersion
            // 
            this.lblCurrentHardwareVersion.BackColor = System.Drawing.Color.Black;
            this.lblCurrentHardwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblCurrentHardwareVersion, "lblCurrentHardwareVersion");
            this.lblCurrentHardwareVersion.Name = "lblCurrentHardwareVersion";
            // 
            // LabelFirmwareVersion
            // 
            resources.ApplyResources(this.LabelFirmwareVersion, "LabelFirmwareVersion");
            this.LabelFirmwareVersion.BackColor = System.Drawing.Color.Black;
            this.LabelFirmwareVersion.Name = "LabelFirmwareVersion";
            // 
            // lblCurrentFirmwareVersion
            // 
            this.lblCurrentFirmwareVersion.BackColor = System.Drawing.Color.Black;
            this.lblCurrentFirmwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblCurrentFirmwareVersion, "lblCurrentFirmwareVersion");
            this.lblCurrentFirmwareVersion.Name = "lblCurrentFirmwareVersion";
            // 
            // lableName
            // 
            resources.ApplyResources(this.lableName, "lableName");
            this.lableName.BackColor = System.Drawing.Color.Black;
            this.lableName.Name = "lableName";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = System.Drawing.Color.Black;
            this.lblName.Name = "lblName";
            // 
            // btnFindFile
            // 
            resources.ApplyResources(this.btnFindFile, "btnFindFile");
            this.btnFindFile.BackColor = System.Drawing.Color.Black;
            this.btnFindFile.BorderColor = System.Drawing.Color.Black;
            this.btnFindFile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFindFile.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnFindFile.ExtraData = null;
            this.btnFindFile.Focusable = true;
            this.btnFindFile.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnFindFile.ForeColor = System.Drawing.Color.Gray;
            this.btnFindFile.GlassEffect = true;
            this.btnFindFile.ImageIndex = 0;
            this.btnFindFile.ImageList = null;
            this.btnFindFile.IsDefault = false;
            this.btnFindFile.IsTabButton = false;
            this.btnFindFile.KeyCode = System.Windows.Forms.Keys.None;
            this.btnFindFile.Name = "btnFindFile";
            this.btnFindFile.RoundFactor = 0;
            this.btnFindFile.ShadowColor = System.Drawing.Color.Black;
            this.btnFindFile.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnFindFile.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnFindFile.TextColor = System.Drawing.Color.White;
            this.btnFindFile.ToggleButton = false;
            this.btnFindFile.UseDisabledImage = false;
            this.btnFindFile.UseStyle = true;
            this.btnFindFile.Click += new System.EventHandler(this.btnFindFile_Click);
            // 
            // lblUpgradeFirmware
            // 
            this.lblUpgradeFirmware.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblUpgradeFirmware, "lblUpgradeFirmware");
            this.lblUpgradeFirmware.Name = "lblUpgradeFirmware";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.prideroButton1);
            this.panel2.Controls.Add(this.lblUpdateResult);
            this.panel2.Controls.Add(this.btnStartUpdate);
            this.panel2.Controls.Add(this.prgBiosUpgrade);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // prideroButton1
            // 
            resources.ApplyResources(this.prideroButton1, "prideroButton1");
            this.prideroButton1.BackColor = System.Drawing.Color.Black;
            this.prideroButton1.BorderColor = System.Drawing.Color.Black;
            this.prideroButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton1.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.prideroButton1.ExtraData = null;
            this.prideroButton1.Focusable = true;
            this.prideroButton1.FocusedBorderColor = System.Drawing.Color.Orange;
            this.prideroButton1.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton1.GlassEffect = true;
            this.prideroButton1.ImageIndex = 0;
            this.prideroButton1.ImageList = null;
            this.prideroButton1.IsDefault = false;
            this.prideroButton1.IsTabButton = false;
            this.prideroButton1.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton1.Name = "prideroButton1";
            this.prideroButton1.RoundFactor = 0;
            this.prideroButton1.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton1.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.prideroButton1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton1.TextColor = System.Drawing.Color.White;
            this.prideroButton1.ToggleButton = false;
            this.prideroButton1.UseDisabledImage = false;
            this.prideroButton1.UseStyle = true;
            this.prideroButton1.Click += new System.EventHandler(this.prideroButton1_Click);
            // 
            // lblUpdateResult
            // 
            resources.ApplyResources(this.lblUpdateResult, "lblUpdateResult");
            this.lblUpdateResult.BackColor = System.Drawing.Color.Black;
            this.lblUpdateResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUpdateResult.ForeColor = System.Drawing.Color.White;
            this.lblUpdateResult.Name = "lblUpdateResult";
            // 
            // btnStartUpdate
            // 
            resources.ApplyResources(this.btnStartUpdate, "btnStartUpdate");
            this.btnStartUpdate.BackColor = System.Drawing.Color.Black;
            this.btnStartUpdate.BorderColor = System.Drawing.Color.Black;
            this.btnStartUpdate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStartUpdate.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnStartUpdate.ExtraData = null;
            this.btnStartUpdate.Focusable = true;
            this.btnStartUpdate.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnStartUpdate.ForeColor = System.Drawing.Color.Gray;
            this.btnStartUpdate.GlassEffect = true;
            this.btnStartUpdate.ImageIndex = 0;
            this.btnStartUpdate.ImageList = null;
            this.btnStartUpdate.IsDefault = false;
            this.btnStartUpdate.IsTabButton = false;
            this.btnStartUpdate.KeyCode = System.Windows.Forms.Keys.None;
            this.btnStartUpdate.Name = "btnStartUpdate";
            this.btnStartUpdate.RoundFactor = 0;
            this.btnStartUpdate.ShadowColor = System.Drawing.Color.Black;
            this.btnStartUpdate.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnStartUpdate.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnStartUpdate.TextColor = System.Drawing.Color.White;
            this.btnStartUpdate.ToggleButton = false;
            this.btnStartUpdate.UseDisabledImage = false;
            this.btnStartUpdate.UseStyle = true;
            this.btnStartUpdate.Click += new System.EventHandler(this.btnStartUpdate_Click);
            // 
            // prgBiosUpgrade
            // 
            resources.ApplyResources(this.prgBiosUpgrade, "prgBiosUpgrade");
            this.prgBiosUpgrade.BackColor = System.Drawing.Color.Black;
            this.prgBiosUpgrade.BorderColor = System.Drawing.Color.DimGray;
            this.prgBiosUpgrade.Maximum = 100F;
            this.prgBiosUpgrade.Minimum = 0F;
            this.prgBiosUpgrade.Name = "prgBiosUpgrade";
            this.prgBiosUpgrade.ProgressBarColor = System.Drawing.Color.Blue;
            this.prgBiosUpgrade.ProgressBarColor2 = System.Drawing.Color.LightGray;
            this.prgBiosUpgrade.ProgressBarColor3 = System.Drawing.Color.Empty;
            this.prgBiosUpgrade.ProgressBarColor4 = System.Drawing.Color.Empty;
            this.prgBiosUpgrade.ShowPercent = true;
            this.prgBiosUpgrade.ShowText = false;
            this.prgBiosUpgrade.ShowValue = false;
            this.prgBiosUpgrade.ShowVerticalBars = false;
            this.prgBiosUpgrade.Value = 0F;
            // 
            // ModuleFirmwarePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ModuleFirmwarePanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpCurrentDevice.ResumeLayout(false);
            this.grpCurrentDevice.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Pridero.Windows.Controls.PrideroButton btnClose;
        private Pridero.Windows.Controls.PrideroButton btnBack;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label txtFirmwareFile;
        private System.Windows.Forms.GroupBox grpCurrentDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNewerHardwareVersion;
        private System.Windows.Forms.Label LabelFirmwareVersionNew;
        private System.Windows.Forms.Label labelFullAddr;
        private System.Windows.Forms.Label lblNewerFirmwareVersion;
        private System.Windows.Forms.Label lblFullAddr;
        private System.Windows.Forms.Label labelHardwareVersion;
        private System.Windows.Forms.Label lblCurrentHardwareVersion;
        private System.Windows.Forms.Label LabelFirmwareVersion;
        private System.Windows.Forms.Label lblCurrentFirmwareVersion;
        private System.Windows.Forms.Label lableName;
        private System.Windows.Forms.Label lblName;
        private Pridero.Windows.Controls.PrideroButton btnFindFile;
        private System.Windows.Forms.Label lblUpgradeFirmware;
        private System.Windows.Forms.Panel panel2;
        private Pridero.Windows.Controls.PrideroButton prideroButton1;
        private System.Windows.Forms.Label lblUpdateResult;
        private Pridero.Windows.Controls.PrideroButton btnStartUpdate;
        private Pridero.Windows.Controls.PrideroProgressBar prgBiosUpgrade;
    }
}
