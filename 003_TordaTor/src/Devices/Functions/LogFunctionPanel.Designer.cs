namespace TordaTor.Devices.Functions
{
    partial class LogFunctionPanel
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
            this.lsvLogEvents = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colProfile = new System.Windows.Forms.ColumnHeader();
            this.colEvent = new System.Windows.Forms.ColumnHeader();
            this.colData = new System.Windows.Forms.ColumnHeader();
            this.FooterButtonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new Pridero.Windows.Controls.PrideroButton();
            this.btnSave = new Pridero.Windows.Controls.PrideroButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.FooterButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.FooterButtonPanel);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.lsvLogEvents);
            // 
            // lsvLogEvents
            // 
            this.lsvLogEvents.BackColor = System.Drawing.Color.Black;
            this.lsvLogEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvLogEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTime,
            this.colProfile,
            this.colEvent,
            this.colData});
            this.lsvLogEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvLogEvents.ForeColor = System.Drawing.Color.White;
            this.lsvLogEvents.FullRowSelect = true;
            this.lsvLogEvents.MultiSelect = false;
            this.lsvLogEvents.Name = "lsvLogEvents";
            this.lsvLogEvents.TabIndex = 0;
            this.lsvLogEvents.UseCompatibleStateImageBehavior = false;
            this.lsvLogEvents.View = System.Windows.Forms.View.Details;
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 140;
            // 
            // colProfile
            // 
            this.colProfile.Text = "Profile";
            this.colProfile.Width = 90;
            // 
            // colEvent
            // 
            this.colEvent.Text = "Event";
            this.colEvent.Width = 160;
            // 
            // colData
            // 
            this.colData.Text = "Data";
            this.colData.Width = 120;
            // 
            // FooterButtonPanel
            // 
            this.FooterButtonPanel.ColumnCount = 3;
            this.FooterButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.FooterButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FooterButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.FooterButtonPanel.Controls.Add(this.btnClose, 0, 0);
            this.FooterButtonPanel.Controls.Add(this.btnSave, 2, 0);
            this.FooterButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FooterButtonPanel.Name = "FooterButtonPanel";
            this.FooterButtonPanel.RowCount = 1;
            this.FooterButtonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FooterButtonPanel.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Black;
            this.btnClose.BorderColor = System.Drawing.Color.Black;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.btnClose.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnClose.TextColor = System.Drawing.Color.White;
            this.btnClose.ToggleButton = false;
            this.btnClose.UseDisabledImage = false;
            this.btnClose.UseStyle = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.Filter = "CSV (*.csv)|*.csv|*.*|*.*";
            // 
            // LogFunctionPanel
            // 
            this.Name = "LogFunctionPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.FooterButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lsvLogEvents;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colProfile;
        private System.Windows.Forms.ColumnHeader colEvent;
        private System.Windows.Forms.ColumnHeader colData;
        private System.Windows.Forms.TableLayoutPanel FooterButtonPanel;
        private Pridero.Windows.Controls.PrideroButton btnClose;
        private Pridero.Windows.Controls.PrideroButton btnSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
