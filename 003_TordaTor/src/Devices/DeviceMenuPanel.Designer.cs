namespace TordaTor.Devices
{
    partial class DeviceMenuPanel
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
            this.DeviceMenu = new Pridero.Windows.Controls.PrideroMenuControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnScrollBack = new Pridero.Windows.Controls.PrideroButton();
            this.btnScrollUp = new Pridero.Windows.Controls.PrideroButton();
            this.btnScrollDown = new Pridero.Windows.Controls.PrideroButton();
            this.btnOk = new Pridero.Windows.Controls.PrideroButton();
            this.MainPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.DeviceMenu);
            this.MainPanel.Controls.Add(this.tableLayoutPanel2);
            // 
            // DeviceMenu
            // 
            this.DeviceMenu.BackButton = this.btnScrollBack;
            this.DeviceMenu.BackColor = System.Drawing.Color.Black;
            this.DeviceMenu.BorderColor = System.Drawing.Color.Empty;
            this.DeviceMenu.ChangeColorOnFocus = false;
            this.DeviceMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceMenu.DownButton = this.btnScrollDown;
            this.DeviceMenu.ForeColor = System.Drawing.Color.White;
            this.DeviceMenu.GlassEffect = true;
            this.DeviceMenu.HandleFocus = true;
            this.DeviceMenu.HeaderBackgroundColor = System.Drawing.Color.Empty;
            this.DeviceMenu.HeaderBorderColor = System.Drawing.Color.Empty;
            this.DeviceMenu.HeaderHeight = 16;
            this.DeviceMenu.Name = "DeviceMenu";
            this.DeviceMenu.NavigateAfterClick = true;
            this.DeviceMenu.OKButton = this.btnOk;
            this.DeviceMenu.SelectedItemBorderColor = System.Drawing.Color.Empty;
            this.DeviceMenu.SelectedItemColor = System.Drawing.Color.DimGray;
            this.DeviceMenu.SelectedItemFadeFill = true;
            this.DeviceMenu.SelectedItemTextColor = System.Drawing.Color.White;
            this.DeviceMenu.SelectionShapeType = Pridero.Windows.Controls.SelectionShapeTypeEnum.TripleArrow;
            this.DeviceMenu.SeparatorBackColor = System.Drawing.Color.FromArgb(214, 214, 214);
            this.DeviceMenu.ShowHeader = true;
            this.DeviceMenu.TabIndex = 0;
            this.DeviceMenu.TabStop = false;
            this.DeviceMenu.TextAlignment = System.Drawing.StringAlignment.Near;
            this.DeviceMenu.UpButton = this.btnScrollUp;
            this.DeviceMenu.UseStyle = false;
            this.DeviceMenu.ClickItem += new Pridero.Windows.Controls.PrideroMenuBaseControl.ClickItemHandler(this.DeviceMenu_ClickItem);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.btnScrollBack, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnScrollUp, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnScrollDown, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnOk, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(240, 44);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // btnScrollBack
            // 
            this.btnScrollBack.BackColor = System.Drawing.Color.Black;
            this.btnScrollBack.BorderColor = System.Drawing.Color.Black;
            this.btnScrollBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnScrollBack.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnScrollBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnScrollBack.ExtraData = null;
            this.btnScrollBack.Focusable = true;
            this.btnScrollBack.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnScrollBack.ForeColor = System.Drawing.Color.Gray;
            this.btnScrollBack.GlassEffect = true;
            this.btnScrollBack.ImageIndex = 0;
            this.btnScrollBack.ImageList = null;
            this.btnScrollBack.IsDefault = false;
            this.btnScrollBack.IsTabButton = false;
            this.btnScrollBack.KeyCode = System.Windows.Forms.Keys.None;
            this.btnScrollBack.Name = "btnScrollBack";
            this.btnScrollBack.RoundFactor = 0;
            this.btnScrollBack.ShadowColor = System.Drawing.Color.Black;
            this.btnScrollBack.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Back;
            this.btnScrollBack.TabIndex = 0;
            this.btnScrollBack.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnScrollBack.TextColor = System.Drawing.Color.White;
            this.btnScrollBack.ToggleButton = false;
            this.btnScrollBack.UseDisabledImage = false;
            this.btnScrollBack.UseStyle = true;
            this.btnScrollBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollBack_MouseUp);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.BackColor = System.Drawing.Color.Black;
            this.btnScrollUp.BorderColor = System.Drawing.Color.Black;
            this.btnScrollUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnScrollUp.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnScrollUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnScrollUp.ExtraData = null;
            this.btnScrollUp.Focusable = true;
            this.btnScrollUp.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnScrollUp.ForeColor = System.Drawing.Color.Gray;
            this.btnScrollUp.GlassEffect = true;
            this.btnScrollUp.ImageIndex = 0;
            this.btnScrollUp.ImageList = null;
            this.btnScrollUp.IsDefault = false;
            this.btnScrollUp.IsTabButton = false;
            this.btnScrollUp.KeyCode = System.Windows.Forms.Keys.None;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.RoundFactor = 0;
            this.btnScrollUp.ShadowColor = System.Drawing.Color.Black;
            this.btnScrollUp.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.ArrowUp;
            this.btnScrollUp.TabIndex = 1;
            this.btnScrollUp.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnScrollUp.TextColor = System.Drawing.Color.White;
            this.btnScrollUp.ToggleButton = false;
            this.btnScrollUp.UseDisabledImage = false;
            this.btnScrollUp.UseStyle = true;
            this.btnScrollUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollUp_MouseUp);
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.BackColor = System.Drawing.Color.Black;
            this.btnScrollDown.BorderColor = System.Drawing.Color.Black;
            this.btnScrollDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnScrollDown.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnScrollDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnScrollDown.ExtraData = null;
            this.btnScrollDown.Focusable = true;
            this.btnScrollDown.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnScrollDown.ForeColor = System.Drawing.Color.Gray;
            this.btnScrollDown.GlassEffect = true;
            this.btnScrollDown.ImageIndex = 0;
            this.btnScrollDown.ImageList = null;
            this.btnScrollDown.IsDefault = false;
            this.btnScrollDown.IsTabButton = false;
            this.btnScrollDown.KeyCode = System.Windows.Forms.Keys.None;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.RoundFactor = 0;
            this.btnScrollDown.ShadowColor = System.Drawing.Color.Black;
            this.btnScrollDown.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.ArrowDown;
            this.btnScrollDown.TabIndex = 2;
            this.btnScrollDown.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnScrollDown.TextColor = System.Drawing.Color.White;
            this.btnScrollDown.ToggleButton = false;
            this.btnScrollDown.UseDisabledImage = false;
            this.btnScrollDown.UseStyle = true;
            this.btnScrollDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollDown_MouseUp);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Black;
            this.btnOk.BorderColor = System.Drawing.Color.Black;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOk.ExtraData = null;
            this.btnOk.Focusable = true;
            this.btnOk.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOk.ForeColor = System.Drawing.Color.Gray;
            this.btnOk.GlassEffect = true;
            this.btnOk.ImageIndex = 0;
            this.btnOk.ImageList = null;
            this.btnOk.IsDefault = false;
            this.btnOk.IsTabButton = false;
            this.btnOk.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOk.Name = "btnOk";
            this.btnOk.RoundFactor = 0;
            this.btnOk.ShadowColor = System.Drawing.Color.Black;
            this.btnOk.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOk.TextColor = System.Drawing.Color.White;
            this.btnOk.ToggleButton = false;
            this.btnOk.UseDisabledImage = false;
            this.btnOk.UseStyle = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // DeviceMenuPanel
            // 
            this.Name = "DeviceMenuPanel";
            this.MainPanel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Pridero.Windows.Controls.PrideroMenuControl DeviceMenu;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Pridero.Windows.Controls.PrideroButton btnScrollBack;
        private Pridero.Windows.Controls.PrideroButton btnScrollUp;
        private Pridero.Windows.Controls.PrideroButton btnScrollDown;
        private Pridero.Windows.Controls.PrideroButton btnOk;
    }
}
