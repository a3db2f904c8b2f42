namespace TordaTor.Devices.ControlUnit
{
    partial class ControlUnitPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlUnitPanel));
            this.lblLastEvent = new System.Windows.Forms.Label();
            this.txtLastEvent = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.btnOpen = new Pridero.Windows.Controls.PrideroButton();
            this.lblName = new System.Windows.Forms.Label();
            this.btnStop = new Pridero.Windows.Controls.PrideroButton();
            this.btnClose = new Pridero.Windows.Controls.PrideroButton();
            this.btnPartialOpen = new Pridero.Windows.Controls.PrideroButton();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.txtStatus = new System.Windows.Forms.Label();
            this.LigthOnTimer = new System.Windows.Forms.Timer(this.components);
            this.CommandsPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStdCmds = new System.Windows.Forms.Label();
            this.lblExtCmds = new System.Windows.Forms.Label();
            this.StandardCommands = new System.Windows.Forms.Panel();
            this.prideroButton1 = new Pridero.Windows.Controls.PrideroButton();
            this.ExtCommands = new System.Windows.Forms.Panel();
            this.prideroButton2 = new Pridero.Windows.Controls.PrideroButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSendExtCommand = new Pridero.Windows.Controls.PrideroButton();
            this.cmbExtCommand = new Pridero.Windows.Controls.PrideroComboBox();
            this.shape1 = new Pridero.Windows.Controls.Shape();
            this.txtAddress = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPerc = new System.Windows.Forms.Label();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.CommandsPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.StandardCommands.SuspendLayout();
            this.ExtCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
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
            this.MainPanel.Controls.Add(this.lblPerc);
            this.MainPanel.Controls.Add(this.txtAddress);
            this.MainPanel.Controls.Add(this.lblAddress);
            this.MainPanel.Controls.Add(this.shape1);
            this.MainPanel.Controls.Add(this.CommandsPanel);
            this.MainPanel.Controls.Add(this.txtStatus);
            this.MainPanel.Controls.Add(this.pbIcon);
            this.MainPanel.Controls.Add(this.lblLastEvent);
            this.MainPanel.Controls.Add(this.txtLastEvent);
            this.MainPanel.Controls.Add(this.lblStatus);
            this.MainPanel.Controls.Add(this.lblName);
            this.MainPanel.Controls.Add(this.txtName);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // lblLastEvent
            // 
            resources.ApplyResources(this.lblLastEvent, "lblLastEvent");
            this.lblLastEvent.ForeColor = System.Drawing.Color.LightGray;
            this.lblLastEvent.Name = "lblLastEvent";
            // 
            // txtLastEvent
            // 
            resources.ApplyResources(this.txtLastEvent, "txtLastEvent");
            this.txtLastEvent.ForeColor = System.Drawing.Color.White;
            this.txtLastEvent.Name = "txtLastEvent";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.ForeColor = System.Drawing.Color.LightGray;
            this.lblStatus.Name = "lblStatus";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Name = "txtName";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.BackColor = System.Drawing.Color.Black;
            this.btnOpen.BorderColor = System.Drawing.Color.Black;
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOpen.ExtraData = null;
            this.btnOpen.Focusable = true;
            this.btnOpen.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOpen.ForeColor = System.Drawing.Color.Gray;
            this.btnOpen.GlassEffect = true;
            this.btnOpen.ImageIndex = 0;
            this.btnOpen.ImageList = null;
            this.btnOpen.IsDefault = false;
            this.btnOpen.IsTabButton = false;
            this.btnOpen.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.RoundFactor = 0;
            this.btnOpen.ShadowColor = System.Drawing.Color.Black;
            this.btnOpen.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnOpen.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOpen.TextColor = System.Drawing.Color.White;
            this.btnOpen.ToggleButton = false;
            this.btnOpen.UseDisabledImage = false;
            this.btnOpen.UseStyle = true;
            this.btnOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOpen_MouseDown);
            this.btnOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCommand_MouseUp);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.ForeColor = System.Drawing.Color.LightGray;
            this.lblName.Name = "lblName";
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.BackColor = System.Drawing.Color.Black;
            this.btnStop.BorderColor = System.Drawing.Color.Black;
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStop.DisabledColor = System.Drawing.Color.LightGray;
            this.btnStop.ExtraData = null;
            this.btnStop.Focusable = true;
            this.btnStop.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnStop.ForeColor = System.Drawing.Color.Gray;
            this.btnStop.GlassEffect = true;
            this.btnStop.ImageIndex = 0;
            this.btnStop.ImageList = null;
            this.btnStop.IsDefault = false;
            this.btnStop.IsTabButton = false;
            this.btnStop.KeyCode = System.Windows.Forms.Keys.None;
            this.btnStop.Name = "btnStop";
            this.btnStop.RoundFactor = 0;
            this.btnStop.ShadowColor = System.Drawing.Color.Black;
            this.btnStop.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnStop.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnStop.TextColor = System.Drawing.Color.White;
            this.btnStop.ToggleButton = false;
            this.btnStop.UseDisabledImage = false;
            this.btnStop.UseStyle = false;
            this.btnStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnStop_MouseDown);
            this.btnStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCommand_MouseUp);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Black;
            this.btnClose.BorderColor = System.Drawing.Color.Black;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledColor = System.Drawing.Color.LightGray;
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
            this.btnClose.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnClose.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnClose.TextColor = System.Drawing.Color.White;
            this.btnClose.ToggleButton = false;
            this.btnClose.UseDisabledImage = false;
            this.btnClose.UseStyle = false;
            this.btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseDown);
            this.btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCommand_MouseUp);
            // 
            // btnPartialOpen
            // 
            resources.ApplyResources(this.btnPartialOpen, "btnPartialOpen");
            this.btnPartialOpen.BackColor = System.Drawing.Color.Black;
            this.btnPartialOpen.BorderColor = System.Drawing.Color.Black;
            this.btnPartialOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPartialOpen.DisabledColor = System.Drawing.Color.LightGray;
            this.btnPartialOpen.ExtraData = null;
            this.btnPartialOpen.Focusable = true;
            this.btnPartialOpen.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnPartialOpen.ForeColor = System.Drawing.Color.Gray;
            this.btnPartialOpen.GlassEffect = true;
            this.btnPartialOpen.ImageIndex = 0;
            this.btnPartialOpen.ImageList = null;
            this.btnPartialOpen.IsDefault = false;
            this.btnPartialOpen.IsTabButton = false;
            this.btnPartialOpen.KeyCode = System.Windows.Forms.Keys.None;
            this.btnPartialOpen.Name = "btnPartialOpen";
            this.btnPartialOpen.RoundFactor = 0;
            this.btnPartialOpen.ShadowColor = System.Drawing.Color.Black;
            this.btnPartialOpen.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnPartialOpen.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnPartialOpen.TextColor = System.Drawing.Color.White;
            this.btnPartialOpen.ToggleButton = false;
            this.btnPartialOpen.UseDisabledImage = false;
            this.btnPartialOpen.UseStyle = false;
            this.btnPartialOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPartialOpen_MouseDown);
            this.btnPartialOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCommand_MouseUp);
            // 
            // pbIcon
            // 
            this.pbIcon.Image = global::TordaTor.Properties.Resources.BootMode;
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            this.pbIcon.Click += new System.EventHandler(this.pbIcon_Click);
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.ForeColor = System.Drawing.Color.White;
            this.txtStatus.Name = "txtStatus";
            // 
            // LigthOnTimer
            // 
            this.LigthOnTimer.Interval = 400;
            this.LigthOnTimer.Tick += new System.EventHandler(this.LigthOnTimer_Tick);
            // 
            // CommandsPanel
            // 
            this.CommandsPanel.Controls.Add(this.panel1);
            this.CommandsPanel.Controls.Add(this.StandardCommands);
            this.CommandsPanel.Controls.Add(this.ExtCommands);
            resources.ApplyResources(this.CommandsPanel, "CommandsPanel");
            this.CommandsPanel.Name = "CommandsPanel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblStdCmds);
            this.panel1.Controls.Add(this.lblExtCmds);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblStdCmds
            // 
            resources.ApplyResources(this.lblStdCmds, "lblStdCmds");
            this.lblStdCmds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStdCmds.ForeColor = System.Drawing.Color.White;
            this.lblStdCmds.Name = "lblStdCmds";
            this.lblStdCmds.Click += new System.EventHandler(this.lblStdCmds_Click);
            // 
            // lblExtCmds
            // 
            resources.ApplyResources(this.lblExtCmds, "lblExtCmds");
            this.lblExtCmds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExtCmds.ForeColor = System.Drawing.Color.White;
            this.lblExtCmds.Name = "lblExtCmds";
            this.lblExtCmds.Click += new System.EventHandler(this.lblExtCmds_Click);
            // 
            // StandardCommands
            // 
            this.StandardCommands.Controls.Add(this.prideroButton1);
            this.StandardCommands.Controls.Add(this.btnOpen);
            this.StandardCommands.Controls.Add(this.btnClose);
            this.StandardCommands.Controls.Add(this.btnPartialOpen);
            this.StandardCommands.Controls.Add(this.btnStop);
            resources.ApplyResources(this.StandardCommands, "StandardCommands");
            this.StandardCommands.Name = "StandardCommands";
            // 
            // prideroButton1
            // 
            resources.ApplyResources(this.prideroButton1, "prideroButton1");
            this.prideroButton1.BackColor = System.Drawing.Color.Black;
            this.prideroButton1.BorderColor = System.Drawing.Color.Black;
            this.prideroButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton1.DisabledColor = System.Drawing.Color.LightGray;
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
            this.prideroButton1.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton1.TextColor = System.Drawing.Color.White;
            this.prideroButton1.ToggleButton = false;
            this.prideroButton1.UseDisabledImage = false;
            this.prideroButton1.UseStyle = false;
            this.prideroButton1.Click += new System.EventHandler(this.lblExtCmds_Click);
            // 
            // ExtCommands
            // 
            this.ExtCommands.Controls.Add(this.prideroButton2);
            this.ExtCommands.Controls.Add(this.label1);
            this.ExtCommands.Controls.Add(this.btnSendExtCommand);
            this.ExtCommands.Controls.Add(this.cmbExtCommand);
            resources.ApplyResources(this.ExtCommands, "ExtCommands");
            this.ExtCommands.Name = "ExtCommands";
            // 
            // prideroButton2
            // 
            resources.ApplyResources(this.prideroButton2, "prideroButton2");
            this.prideroButton2.BackColor = System.Drawing.Color.Black;
            this.prideroButton2.BorderColor = System.Drawing.Color.Black;
            this.prideroButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton2.DisabledColor = System.Drawing.Color.LightGray;
            this.prideroButton2.ExtraData = null;
            this.prideroButton2.Focusable = true;
            this.prideroButton2.FocusedBorderColor = System.Drawing.Color.Orange;
            this.prideroButton2.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton2.GlassEffect = true;
            this.prideroButton2.ImageIndex = 0;
            this.prideroButton2.ImageList = null;
            this.prideroButton2.IsDefault = false;
            this.prideroButton2.IsTabButton = false;
            this.prideroButton2.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton2.Name = "prideroButton2";
            this.prideroButton2.RoundFactor = 0;
            this.prideroButton2.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton2.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.prideroButton2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton2.TextColor = System.Drawing.Color.White;
            this.prideroButton2.ToggleButton = false;
            this.prideroButton2.UseDisabledImage = false;
            this.prideroButton2.UseStyle = false;
            this.prideroButton2.Click += new System.EventHandler(this.lblStdCmds_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Name = "label1";
            // 
            // btnSendExtCommand
            // 
            resources.ApplyResources(this.btnSendExtCommand, "btnSendExtCommand");
            this.btnSendExtCommand.BackColor = System.Drawing.Color.Black;
            this.btnSendExtCommand.BorderColor = System.Drawing.Color.Black;
            this.btnSendExtCommand.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSendExtCommand.DisabledColor = System.Drawing.Color.LightGray;
            this.btnSendExtCommand.ExtraData = null;
            this.btnSendExtCommand.Focusable = true;
            this.btnSendExtCommand.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSendExtCommand.ForeColor = System.Drawing.Color.Gray;
            this.btnSendExtCommand.GlassEffect = true;
            this.btnSendExtCommand.ImageIndex = 0;
            this.btnSendExtCommand.ImageList = null;
            this.btnSendExtCommand.IsDefault = false;
            this.btnSendExtCommand.IsTabButton = false;
            this.btnSendExtCommand.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSendExtCommand.Name = "btnSendExtCommand";
            this.btnSendExtCommand.RoundFactor = 0;
            this.btnSendExtCommand.ShadowColor = System.Drawing.Color.Black;
            this.btnSendExtCommand.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnSendExtCommand.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSendExtCommand.TextColor = System.Drawing.Color.White;
            this.btnSendExtCommand.ToggleButton = false;
            this.btnSendExtCommand.UseDisabledImage = false;
            this.btnSendExtCommand.UseStyle = false;
            this.btnSendExtCommand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSendExtCommand_MouseDown);
            this.btnSendExtCommand.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCommand_MouseUp);
            // 
            // cmbExtCommand
            // 
            resources.ApplyResources(this.cmbExtCommand, "cmbExtCommand");
            this.cmbExtCommand.BackColor = System.Drawing.Color.DimGray;
            this.cmbExtCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExtCommand.ForeColor = System.Drawing.Color.White;
            this.cmbExtCommand.FormattingEnabled = true;
            this.cmbExtCommand.Name = "cmbExtCommand";
            // 
            // shape1
            // 
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.FillColor = System.Drawing.SystemColors.Control;
            this.shape1.ForeColor = System.Drawing.Color.DimGray;
            this.shape1.LineWidth = 1;
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.Square;
            this.shape1.TextColor = System.Drawing.Color.Empty;
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.ForeColor = System.Drawing.Color.White;
            this.txtAddress.Name = "txtAddress";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.ForeColor = System.Drawing.Color.LightGray;
            this.lblAddress.Name = "lblAddress";
            // 
            // lblPerc
            // 
            resources.ApplyResources(this.lblPerc, "lblPerc");
            this.lblPerc.ForeColor = System.Drawing.Color.LightGray;
            this.lblPerc.Name = "lblPerc";
            // 
            // ControlUnitPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.MinimumSize = new System.Drawing.Size(785, 183);
            this.Name = "ControlUnitPanel";
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.CommandsPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.StandardCommands.ResumeLayout(false);
            this.ExtCommands.ResumeLayout(false);
            this.ExtCommands.PerformLayout();
            this.ResumeLayout(false);

        }

       
        #endregion

        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblLastEvent;
        private System.Windows.Forms.Label txtLastEvent;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label txtName;
        private Pridero.Windows.Controls.PrideroButton btnOpen;
        private System.Windows.Forms.Label lblName;
        private Pridero.Windows.Controls.PrideroButton btnStop;
        private Pridero.Windows.Controls.PrideroButton btnClose;
        private Pridero.Windows.Controls.PrideroButton btnPartialOpen;
        private System.Windows.Forms.Label txtStatus;
        private System.Windows.Forms.Timer LigthOnTimer;
        private System.Windows.Forms.Panel CommandsPanel;
        private System.Windows.Forms.Panel panel1;
        private Pridero.Windows.Controls.Shape shape1;
        private System.Windows.Forms.Label lblExtCmds;
        private System.Windows.Forms.Panel StandardCommands;
        private System.Windows.Forms.Label lblStdCmds;
        private System.Windows.Forms.Panel ExtCommands;
        private Pridero.Windows.Controls.PrideroButton btnSendExtCommand;
        private Pridero.Windows.Controls.PrideroComboBox cmbExtCommand;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label txtAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPerc;
        private Pridero.Windows.Controls.PrideroButton prideroButton1;
        private Pridero.Windows.Controls.PrideroButton prideroButton2;


    }
}
