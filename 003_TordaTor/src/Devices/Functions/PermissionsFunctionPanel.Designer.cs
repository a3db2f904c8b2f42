using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pridero.Windows.Controls;
using Pridero.Windows;

namespace TordaTor.Devices.Functions
{
    partial class PermissionsFunctionPanel
    {
        private IContainer components;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PrideroButton btnSave;
        private PrideroButton btnCancel;
        private Label lblMessage;
        private PrideroMenuControl DeviceMenu;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private PrideroButton btnOk;
        private PrideroButton btnScrollBack;
        private PrideroButton btnScrollUp;
        private PrideroButton btnScrollDown;
        private PrideroButton btnReadWrite;
        private PrideroButton btnRead;
        private PrideroButton btnHide;
        private DeviceModuleController moduleController;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo richiesto per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionsFunctionPanel));
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem1 = new Pridero.Windows.Controls.PrideroMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new Pridero.Windows.Controls.PrideroButton();
            this.btnCancel = new Pridero.Windows.Controls.PrideroButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.DeviceMenu = new Pridero.Windows.Controls.PrideroMenuControl();
            this.btnScrollBack = new Pridero.Windows.Controls.PrideroButton();
            this.btnScrollDown = new Pridero.Windows.Controls.PrideroButton();
            this.btnOk = new Pridero.Windows.Controls.PrideroButton();
            this.btnScrollUp = new Pridero.Windows.Controls.PrideroButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnHide = new Pridero.Windows.Controls.PrideroButton();
            this.btnRead = new Pridero.Windows.Controls.PrideroButton();
            this.btnReadWrite = new Pridero.Windows.Controls.PrideroButton();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFunction
            // 
            resources.ApplyResources(this.lblFunction, "lblFunction");
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.tableLayoutPanel1);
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
            this.MainPanel.Controls.Add(this.DeviceMenu);
            this.MainPanel.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            this.Header.Controls.Add(this.btnReadWrite);
            this.Header.Controls.Add(this.btnRead);
            this.Header.Controls.Add(this.btnHide);
            resources.ApplyResources(this.Header, "Header");
            this.Header.Controls.SetChildIndex(this.TitleLbl, 0);
            this.Header.Controls.SetChildIndex(this.Separator, 0);
            this.Header.Controls.SetChildIndex(this.lblFunction, 0);
            this.Header.Controls.SetChildIndex(this.btnHide, 0);
            this.Header.Controls.SetChildIndex(this.btnRead, 0);
            this.Header.Controls.SetChildIndex(this.btnReadWrite, 0);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMessage, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Black;
            this.btnSave.BorderColor = System.Drawing.Color.Black;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnSave, "btnSave");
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
            this.btnSave.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSave.TextColor = System.Drawing.Color.White;
            this.btnSave.ToggleButton = false;
            this.btnSave.UseDisabledImage = false;
            this.btnSave.UseStyle = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnCancel, "btnCancel");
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
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.ForeColor = System.Drawing.Color.DimGray;
            this.lblMessage.Name = "lblMessage";
            // 
            // DeviceMenu
            // 
            this.DeviceMenu.BackButton = this.btnScrollBack;
            this.DeviceMenu.BackColor = System.Drawing.Color.Black;
            this.DeviceMenu.BorderColor = System.Drawing.Color.Empty;
            this.DeviceMenu.ChangeColorOnFocus = false;
            resources.ApplyResources(this.DeviceMenu, "DeviceMenu");
            this.DeviceMenu.DownButton = this.btnScrollDown;
            this.DeviceMenu.ForeColor = System.Drawing.Color.White;
            this.DeviceMenu.GlassEffect = true;
            this.DeviceMenu.HandleFocus = true;
            this.DeviceMenu.HeaderBackgroundColor = System.Drawing.Color.Empty;
            this.DeviceMenu.HeaderBorderColor = System.Drawing.Color.Empty;
            this.DeviceMenu.HeaderHeight = 16;
            this.DeviceMenu.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            this.DeviceMenu.Name = "DeviceMenu";
            this.DeviceMenu.NavigateAfterClick = true;
            this.DeviceMenu.OKButton = this.btnOk;
            prideroMenuItem1.Data = null;
            prideroMenuItem1.Description = "";
            prideroMenuItem1.Enabled = true;
            prideroMenuItem1.Id = "";
            prideroMenuItem1.Image = null;
            prideroMenuItem1.ImageIndex = -1;
            prideroMenuItem1.ImageList = null;
            prideroMenuItem1.ImageSelected = null;
            prideroMenuItem1.ImageSelectedIndex = 0;
            prideroMenuItem1.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem1.Parent = null;
            prideroMenuItem1.Tag = null;
            this.DeviceMenu.Root = prideroMenuItem1;
            this.DeviceMenu.SelectedIndex = 1;
            this.DeviceMenu.SelectedItemBorderColor = System.Drawing.Color.Empty;
            this.DeviceMenu.SelectedItemColor = System.Drawing.Color.DimGray;
            this.DeviceMenu.SelectedItemFadeFill = true;
            this.DeviceMenu.SelectedItemTextColor = System.Drawing.Color.White;
            this.DeviceMenu.SelectionShapeType = Pridero.Windows.Controls.SelectionShapeTypeEnum.TripleArrow;
            this.DeviceMenu.SeparatorBackColor = System.Drawing.Color.FromArgb(214, 214, 214);
            this.DeviceMenu.ShowHeader = true;
            this.DeviceMenu.TabStop = false;
            this.DeviceMenu.TextAlignment = System.Drawing.StringAlignment.Near;
            this.DeviceMenu.UpButton = this.btnScrollUp;
            this.DeviceMenu.UseStyle = false;
            this.DeviceMenu.ClickIcon += new Pridero.Windows.Controls.PrideroMenuControl.ClickIconEventHandler(this.DeviceMenu_ClickIcon);
            this.DeviceMenu.ClickItem += new Pridero.Windows.Controls.PrideroMenuBaseControl.ClickItemHandler(this.DeviceMenu_ClickItem);
            // 
            // btnScrollBack
            // 
            this.btnScrollBack.BackColor = System.Drawing.Color.Black;
            this.btnScrollBack.BorderColor = System.Drawing.Color.Black;
            this.btnScrollBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnScrollBack.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnScrollBack, "btnScrollBack");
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
            this.btnScrollBack.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnScrollBack.TextColor = System.Drawing.Color.White;
            this.btnScrollBack.ToggleButton = false;
            this.btnScrollBack.UseDisabledImage = false;
            this.btnScrollBack.UseStyle = true;
            this.btnScrollBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollBack_MouseUp);
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.BackColor = System.Drawing.Color.Black;
            this.btnScrollDown.BorderColor = System.Drawing.Color.Black;
            this.btnScrollDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnScrollDown.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnScrollDown, "btnScrollDown");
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
            resources.ApplyResources(this.btnOk, "btnOk");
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
            this.btnOk.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOk.TextColor = System.Drawing.Color.White;
            this.btnOk.ToggleButton = false;
            this.btnOk.UseDisabledImage = false;
            this.btnOk.UseStyle = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.BackColor = System.Drawing.Color.Black;
            this.btnScrollUp.BorderColor = System.Drawing.Color.Black;
            this.btnScrollUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnScrollUp.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnScrollUp, "btnScrollUp");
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
            this.btnScrollUp.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnScrollUp.TextColor = System.Drawing.Color.White;
            this.btnScrollUp.ToggleButton = false;
            this.btnScrollUp.UseDisabledImage = false;
            this.btnScrollUp.UseStyle = true;
            this.btnScrollUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollUp_MouseUp);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnOk, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnScrollBack, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnScrollUp, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnScrollDown, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnHide
            // 
            resources.ApplyResources(this.btnHide, "btnHide");
            this.btnHide.BackColor = System.Drawing.Color.Black;
            this.btnHide.BorderColor = System.Drawing.Color.Black;
            this.btnHide.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHide.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnHide.ExtraData = null;
            this.btnHide.Focusable = true;
            this.btnHide.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnHide.ForeColor = System.Drawing.Color.Gray;
            this.btnHide.GlassEffect = true;
            this.btnHide.ImageIndex = 0;
            this.btnHide.ImageList = null;
            this.btnHide.IsDefault = false;
            this.btnHide.IsTabButton = false;
            this.btnHide.KeyCode = System.Windows.Forms.Keys.None;
            this.btnHide.Name = "btnHide";
            this.btnHide.RoundFactor = 0;
            this.btnHide.ShadowColor = System.Drawing.Color.Black;
            this.btnHide.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnHide.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnHide.TextColor = System.Drawing.Color.White;
            this.btnHide.ToggleButton = false;
            this.btnHide.UseDisabledImage = false;
            this.btnHide.UseStyle = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.BackColor = System.Drawing.Color.Black;
            this.btnRead.BorderColor = System.Drawing.Color.Black;
            this.btnRead.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRead.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnRead.ExtraData = null;
            this.btnRead.Focusable = true;
            this.btnRead.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnRead.ForeColor = System.Drawing.Color.Gray;
            this.btnRead.GlassEffect = true;
            this.btnRead.ImageIndex = 0;
            this.btnRead.ImageList = null;
            this.btnRead.IsDefault = false;
            this.btnRead.IsTabButton = false;
            this.btnRead.KeyCode = System.Windows.Forms.Keys.None;
            this.btnRead.Name = "btnRead";
            this.btnRead.RoundFactor = 0;
            this.btnRead.ShadowColor = System.Drawing.Color.Black;
            this.btnRead.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnRead.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnRead.TextColor = System.Drawing.Color.White;
            this.btnRead.ToggleButton = false;
            this.btnRead.UseDisabledImage = false;
            this.btnRead.UseStyle = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnReadWrite
            // 
            resources.ApplyResources(this.btnReadWrite, "btnReadWrite");
            this.btnReadWrite.BackColor = System.Drawing.Color.Black;
            this.btnReadWrite.BorderColor = System.Drawing.Color.Black;
            this.btnReadWrite.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReadWrite.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnReadWrite.ExtraData = null;
            this.btnReadWrite.Focusable = true;
            this.btnReadWrite.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnReadWrite.ForeColor = System.Drawing.Color.Gray;
            this.btnReadWrite.GlassEffect = true;
            this.btnReadWrite.ImageIndex = 0;
            this.btnReadWrite.ImageList = null;
            this.btnReadWrite.IsDefault = false;
            this.btnReadWrite.IsTabButton = false;
            this.btnReadWrite.KeyCode = System.Windows.Forms.Keys.None;
            this.btnReadWrite.Name = "btnReadWrite";
            this.btnReadWrite.RoundFactor = 0;
            this.btnReadWrite.ShadowColor = System.Drawing.Color.Black;
            this.btnReadWrite.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnReadWrite.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnReadWrite.TextColor = System.Drawing.Color.White;
            this.btnReadWrite.ToggleButton = false;
            this.btnReadWrite.UseDisabledImage = false;
            this.btnReadWrite.UseStyle = true;
            this.btnReadWrite.Click += new System.EventHandler(this.btnReadWrite_Click);
            // 
            // PermissionsFunctionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PermissionsFunctionPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
