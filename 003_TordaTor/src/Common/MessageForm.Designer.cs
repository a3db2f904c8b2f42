using System;
using Pridero.Systems;
using System.Windows.Forms;
using Pridero.Windows.Forms;
using Pridero.Windows.Controls;
using System.Drawing;

namespace TordaTor.Common
{
	partial class MessageForm : STDForm 
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblMessage;
		private PrideroButton btnOK;
		private PrideroButton btnCancel;
		private PrideroButton btnYes;
		private PrideroButton btnNo;
		private PrideroButton btnRetry;
		private System.Windows.Forms.PictureBox pictureBox;
		protected System.Windows.Forms.Panel PanelBottom;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnOK = new PrideroButton();
			this.btnCancel = new PrideroButton();
			this.btnYes = new PrideroButton();
			this.btnNo = new PrideroButton();
			this.btnRetry = new PrideroButton();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.PanelBottom = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.PanelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblMessage.Name = "lblMessage";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Black;
			this.btnOK.BorderColor = System.Drawing.Color.Black;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOK.ExtraData = null;
			this.btnOK.Focusable = true;
			this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.ForeColor = System.Drawing.Color.Gray;
			this.btnOK.GlassEffect = true;
			this.btnOK.ImageIndex = 0;
			this.btnOK.ImageList = null;
			this.btnOK.IsDefault = false;
			this.btnOK.IsTabButton = false;
			this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundFactor = 0;
			this.btnOK.ShadowColor = System.Drawing.Color.Black;
			this.btnOK.ShapeStyle = default(ObviVanButtonShapeStyle);
			this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOK.TextColor = System.Drawing.Color.White;
			this.btnOK.ToggleButton = false;
			this.btnOK.UseStyle = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Black;
			this.btnCancel.BorderColor = System.Drawing.Color.Black;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnCancel.ExtraData = null;
			this.btnCancel.Focusable = true;
			this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnCancel, "btnCancel");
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
			this.btnCancel.ShapeStyle = default(ObviVanButtonShapeStyle);
			this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnCancel.TextColor = System.Drawing.Color.White;
			this.btnCancel.ToggleButton = false;
			this.btnCancel.UseStyle = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnYes
			// 
			this.btnYes.BackColor = System.Drawing.Color.Black;
			this.btnYes.BorderColor = System.Drawing.Color.Black;
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnYes.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnYes.ExtraData = null;
			this.btnYes.Focusable = true;
			this.btnYes.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnYes, "btnYes");
			this.btnYes.ForeColor = System.Drawing.Color.Gray;
			this.btnYes.GlassEffect = true;
			this.btnYes.ImageIndex = 0;
			this.btnYes.ImageList = null;
			this.btnYes.IsDefault = false;
			this.btnYes.IsTabButton = false;
			this.btnYes.KeyCode = System.Windows.Forms.Keys.None;
			this.btnYes.Name = "btnYes";
			this.btnYes.RoundFactor = 0;
			this.btnYes.ShadowColor = System.Drawing.Color.Black;
			this.btnYes.ShapeStyle = default(ObviVanButtonShapeStyle);
			this.btnYes.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnYes.TextColor = System.Drawing.Color.White;
			this.btnYes.ToggleButton = false;
			this.btnYes.UseStyle = true;
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// btnNo
			// 
			this.btnNo.BackColor = System.Drawing.Color.Black;
			this.btnNo.BorderColor = System.Drawing.Color.Black;
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnNo.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnNo.ExtraData = null;
			this.btnNo.Focusable = true;
			this.btnNo.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnNo, "btnNo");
			this.btnNo.ForeColor = System.Drawing.Color.Gray;
			this.btnNo.GlassEffect = true;
			this.btnNo.ImageIndex = 0;
			this.btnNo.ImageList = null;
			this.btnNo.IsDefault = false;
			this.btnNo.IsTabButton = false;
			this.btnNo.KeyCode = System.Windows.Forms.Keys.None;
			this.btnNo.Name = "btnNo";
			this.btnNo.RoundFactor = 0;
			this.btnNo.ShadowColor = System.Drawing.Color.Black;
			this.btnNo.ShapeStyle = default(ObviVanButtonShapeStyle);
			this.btnNo.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnNo.TextColor = System.Drawing.Color.White;
			this.btnNo.ToggleButton = false;
			this.btnNo.UseStyle = true;
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// btnRetry
			// 
			this.btnRetry.BackColor = System.Drawing.Color.Black;
			this.btnRetry.BorderColor = System.Drawing.Color.Black;
			this.btnRetry.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRetry.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnRetry.ExtraData = null;
			this.btnRetry.Focusable = true;
			this.btnRetry.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnRetry, "btnRetry");
			this.btnRetry.ForeColor = System.Drawing.Color.Gray;
			this.btnRetry.GlassEffect = true;
			this.btnRetry.ImageIndex = 0;
			this.btnRetry.ImageList = null;
			this.btnRetry.IsDefault = false;
			this.btnRetry.IsTabButton = false;
			this.btnRetry.KeyCode = System.Windows.Forms.Keys.None;
			this.btnRetry.Name = "btnRetry";
			this.btnRetry.RoundFactor = 0;
			this.btnRetry.ShadowColor = System.Drawing.Color.Black;
			this.btnRetry.ShapeStyle = default(ObviVanButtonShapeStyle);
			this.btnRetry.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnRetry.TextColor = System.Drawing.Color.White;
			this.btnRetry.ToggleButton = false;
			this.btnRetry.UseStyle = true;
			this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// PanelBottom
			// 
			this.PanelBottom.Controls.Add(this.btnOK);
			this.PanelBottom.Controls.Add(this.btnNo);
			this.PanelBottom.Controls.Add(this.btnRetry);
			this.PanelBottom.Controls.Add(this.btnYes);
			this.PanelBottom.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.PanelBottom, "PanelBottom");
			this.PanelBottom.Name = "PanelBottom";
			// 
			// MessageForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.PanelBottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageForm";
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.STDMessageForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.PanelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region "Click Events"
		
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		private void btnNo_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		private void btnYes_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}
		
		#endregion

		private void STDMessageForm_Shown(object sender, EventArgs e)
		{
			this.btnOK.Focus();
		}

        private void btnRetry_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }
	}
}
