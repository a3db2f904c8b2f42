namespace TordaTor.Devices.Display.ScheduledCommands
{
    partial class DisplayScheduledCommandsDetailPanel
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
            this.chkEnabled = new Pridero.Windows.Controls.PrideroCheckbox();
            this.lblCommand = new System.Windows.Forms.Label();
            this.cmbCommand = new Pridero.Windows.Controls.PrideroComboBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.lblDays = new System.Windows.Forms.Label();
            this.chkMonday = new Pridero.Windows.Controls.PrideroCheckbox();
            this.chkTuesday = new Pridero.Windows.Controls.PrideroCheckbox();
            this.chkWednesday = new Pridero.Windows.Controls.PrideroCheckbox();
            this.chkThursday = new Pridero.Windows.Controls.PrideroCheckbox();
            this.chkFriday = new Pridero.Windows.Controls.PrideroCheckbox();
            this.chkSaturday = new Pridero.Windows.Controls.PrideroCheckbox();
            this.chkSunday = new Pridero.Windows.Controls.PrideroCheckbox();
            this.FooterButtonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new Pridero.Windows.Controls.PrideroButton();
            this.btnSave = new Pridero.Windows.Controls.PrideroButton();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.FooterButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleLbl
            // 
            this.TitleLbl.Text = "Scheduled command";
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.FooterButtonPanel);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.chkEnabled);
            this.MainPanel.Controls.Add(this.lblCommand);
            this.MainPanel.Controls.Add(this.cmbCommand);
            this.MainPanel.Controls.Add(this.lblTime);
            this.MainPanel.Controls.Add(this.dtpTime);
            this.MainPanel.Controls.Add(this.lblDays);
            this.MainPanel.Controls.Add(this.chkMonday);
            this.MainPanel.Controls.Add(this.chkTuesday);
            this.MainPanel.Controls.Add(this.chkWednesday);
            this.MainPanel.Controls.Add(this.chkThursday);
            this.MainPanel.Controls.Add(this.chkFriday);
            this.MainPanel.Controls.Add(this.chkSaturday);
            this.MainPanel.Controls.Add(this.chkSunday);
            // 
            // chkEnabled
            // 
            this.chkEnabled.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.chkEnabled.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.chkEnabled.ForeColor = System.Drawing.Color.White;
            this.chkEnabled.Location = new System.Drawing.Point(10, 10);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(200, 28);
            this.chkEnabled.TabIndex = 0;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.UncheckedImage = global::TordaTor.Properties.Resources.off;
            // 
            // lblCommand
            // 
            this.lblCommand.ForeColor = System.Drawing.Color.LightGray;
            this.lblCommand.Location = new System.Drawing.Point(10, 50);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(100, 22);
            this.lblCommand.TabIndex = 1;
            this.lblCommand.Text = "Command:";
            // 
            // cmbCommand
            // 
            this.cmbCommand.BackColor = System.Drawing.Color.DimGray;
            this.cmbCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommand.ForeColor = System.Drawing.Color.White;
            this.cmbCommand.Location = new System.Drawing.Point(120, 47);
            this.cmbCommand.Name = "cmbCommand";
            this.cmbCommand.Size = new System.Drawing.Size(260, 28);
            this.cmbCommand.TabIndex = 2;
            // 
            // lblTime
            // 
            this.lblTime.ForeColor = System.Drawing.Color.LightGray;
            this.lblTime.Location = new System.Drawing.Point(10, 90);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(100, 22);
            this.lblTime.TabIndex = 3;
            this.lblTime.Text = "Time:";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(120, 87);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(100, 28);
            this.dtpTime.TabIndex = 4;
            // 
            // lblDays
            // 
            this.lblDays.ForeColor = System.Drawing.Color.LightGray;
            this.lblDays.Location = new System.Drawing.Point(10, 130);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(100, 22);
            this.lblDays.TabIndex = 5;
            this.lblDays.Text = "Days:";
            // 
            // chkMonday
            // 
            this.chkMonday.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.chkMonday.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.chkMonday.ForeColor = System.Drawing.Color.White;
            this.chkMonday.Location = new System.Drawing.Point(120, 127);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Size = new System.Drawing.Size(125, 28);
            this.chkMonday.TabIndex = 6;
            this.chkMonday.UncheckedImage = global::TordaTor.Properties.Resources.off;
            // 
            // chkTuesday
            // 
            this.chkTuesday.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.chkTuesday.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.chkTuesday.ForeColor = System.Drawing.Color.White;
            this.chkTuesday.Location = new System.Drawing.Point(250, 127);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Size = new System.Drawing.Size(125, 28);
            this.chkTuesday.TabIndex = 7;
            this.chkTuesday.UncheckedImage = global::TordaTor.Properties.Resources.off;
            // 
            // chkWednesday
            // 
            this.chkWednesday.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.chkWednesday.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.chkWednesday.ForeColor = System.Drawing.Color.White;
            this.chkWednesday.Location = new System.Drawing.Point(120, 157);
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.Size = new System.Drawing.Size(125, 28);
            this.chkWednesday.TabIndex = 8;
            this.chkWednesday.UncheckedImage = global::TordaTor.Properties.Resources.off;
            // 
            // chkThursday
            // 
            this.chkThursday.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.chkThursday.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.chkThursday.ForeColor = System.Drawing.Color.White;
            this.chkThursday.Location = new System.Drawing.Point(250, 157);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Size = new System.Drawing.Size(125, 28);
            this.chkThursday.TabIndex = 9;
            this.chkThursday.UncheckedImage = global::TordaTor.Properties.Resources.off;
            // 
            // chkFriday
            // 
            this.chkFriday.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.chkFriday.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.chkFriday.ForeColor = System.Drawing.Color.White;
            this.chkFriday.Location = new System.Drawing.Point(120, 187);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Size = new System.Drawing.Size(125, 28);
            this.chkFriday.TabIndex = 10;
            this.chkFriday.UncheckedImage = global::TordaTor.Properties.Resources.off;
            // 
            // chkSaturday
            // 
            this.chkSaturday.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.chkSaturday.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.chkSaturday.ForeColor = System.Drawing.Color.White;
            this.chkSaturday.Location = new System.Drawing.Point(250, 187);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Size = new System.Drawing.Size(125, 28);
            this.chkSaturday.TabIndex = 11;
            this.chkSaturday.UncheckedImage = global::TordaTor.Properties.Resources.off;
            // 
            // chkSunday
            // 
            this.chkSunday.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.chkSunday.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.chkSunday.ForeColor = System.Drawing.Color.White;
            this.chkSunday.Location = new System.Drawing.Point(120, 217);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Size = new System.Drawing.Size(125, 28);
            this.chkSunday.TabIndex = 12;
            this.chkSunday.UncheckedImage = global::TordaTor.Properties.Resources.off;
            // 
            // FooterButtonPanel
            // 
            this.FooterButtonPanel.ColumnCount = 3;
            this.FooterButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.FooterButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FooterButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.FooterButtonPanel.Controls.Add(this.btnCancel, 0, 0);
            this.FooterButtonPanel.Controls.Add(this.btnSave, 2, 0);
            this.FooterButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FooterButtonPanel.Name = "FooterButtonPanel";
            this.FooterButtonPanel.RowCount = 1;
            this.FooterButtonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FooterButtonPanel.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.Gray;
            this.btnCancel.GlassEffect = true;
            this.btnCancel.ImageIndex = 0;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 0;
            this.btnCancel.ShadowColor = System.Drawing.Color.Black;
            this.btnCancel.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Black;
            this.btnSave.BorderColor = System.Drawing.Color.Black;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.ExtraData = null;
            this.btnSave.Focusable = true;
            this.btnSave.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSave.ForeColor = System.Drawing.Color.Gray;
            this.btnSave.GlassEffect = true;
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = null;
            this.btnSave.IsDefault = false;
            this.btnSave.IsTabButton = false;
            this.btnSave.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSave.Name = "btnSave";
            this.btnSave.RoundFactor = 0;
            this.btnSave.ShadowColor = System.Drawing.Color.Black;
            this.btnSave.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSave.TextColor = System.Drawing.Color.White;
            this.btnSave.ToggleButton = false;
            this.btnSave.UseDisabledImage = false;
            this.btnSave.UseStyle = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DisplayScheduledCommandsDetailPanel
            // 
            this.Name = "DisplayScheduledCommandsDetailPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.FooterButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Pridero.Windows.Controls.PrideroCheckbox chkEnabled;
        private System.Windows.Forms.Label lblCommand;
        private Pridero.Windows.Controls.PrideroComboBox cmbCommand;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Label lblDays;
        private Pridero.Windows.Controls.PrideroCheckbox chkMonday;
        private Pridero.Windows.Controls.PrideroCheckbox chkTuesday;
        private Pridero.Windows.Controls.PrideroCheckbox chkWednesday;
        private Pridero.Windows.Controls.PrideroCheckbox chkThursday;
        private Pridero.Windows.Controls.PrideroCheckbox chkFriday;
        private Pridero.Windows.Controls.PrideroCheckbox chkSaturday;
        private Pridero.Windows.Controls.PrideroCheckbox chkSunday;
        private System.Windows.Forms.TableLayoutPanel FooterButtonPanel;
        private Pridero.Windows.Controls.PrideroButton btnCancel;
        private Pridero.Windows.Controls.PrideroButton btnSave;
    }
}
