/*
 * Shows a modal password prompt and hands the typed text to the ILoginValidator given at
 * construction. The dialog closes with OK only when the validator accepts the password. It closes
 * with Cancel through the Cancel button or Escape. A rejected password shows an error label and
 * reselects the text so it can be retyped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using TordaTor.Data; 
using System.Windows.Forms;
using System.Resources;

using Pridero.Windows.Forms;
using Pridero.Windows.Controls;
using TordaTor.Common;

namespace TordaTor.Common
{
	/// <summary>
	/// Form che richiede la validazione della password
	/// </summary>
	public class PasswordForm : STDForm
	{
		private System.ComponentModel.IContainer components= null;
		private Pridero.Windows.Controls.PrideroButton btnCancel;
		private Pridero.Windows.Controls.PrideroButton btnLogin;
		private System.Windows.Forms.Panel BottomPanel;
		private System.Windows.Forms.Panel MainPanel;
		private System.Windows.Forms.PictureBox pbIcon;
		private Pridero.Windows.Controls.Shape shape1;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Panel pnlPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblMessage;
		
		/// <summary>
		/// A null validator makes every check fail, because the resulting exception is caught in
		/// CheckPassword.
		/// </summary>
		private ILoginValidator observer;
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			
			base.Dispose(disposing);
		}
		#region Costruzione W.Form generata dal designer

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
			this.btnCancel = new Pridero.Windows.Controls.PrideroButton();
			this.btnLogin = new Pridero.Windows.Controls.PrideroButton();
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.MainPanel = new System.Windows.Forms.Panel();
			this.pnlPassword = new System.Windows.Forms.Panel();
			this.lblMessage = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.shape1 = new Pridero.Windows.Controls.Shape();
			this.BottomPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.pnlPassword.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Black;
			this.btnCancel.BorderColor = System.Drawing.Color.Black;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
			this.btnCancel.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.SimpleSquare;
			this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnCancel.TextColor = System.Drawing.Color.White;
			this.btnCancel.ToggleButton = false;
			this.btnCancel.UseStyle = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnLogin
			// 
			this.btnLogin.BackColor = System.Drawing.Color.Black;
			this.btnLogin.BorderColor = System.Drawing.Color.Black;
			this.btnLogin.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLogin.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.btnLogin.ExtraData = null;
			this.btnLogin.Focusable = true;
			this.btnLogin.FocusedBorderColor = System.Drawing.Color.Orange;
			resources.ApplyResources(this.btnLogin, "btnLogin");
			this.btnLogin.ForeColor = System.Drawing.Color.Gray;
			this.btnLogin.GlassEffect = true;
			this.btnLogin.ImageIndex = 0;
			this.btnLogin.ImageList = null;
			this.btnLogin.IsDefault = true;
			this.btnLogin.IsTabButton = false;
			this.btnLogin.KeyCode = System.Windows.Forms.Keys.None;
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.RoundFactor = 0;
			this.btnLogin.ShadowColor = System.Drawing.Color.Black;
			this.btnLogin.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.SimpleSquare;
			this.btnLogin.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnLogin.TextColor = System.Drawing.Color.White;
			this.btnLogin.ToggleButton = false;
			this.btnLogin.UseStyle = true;
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// BottomPanel
			// 
			this.BottomPanel.BackColor = System.Drawing.Color.Black;
			this.BottomPanel.Controls.Add(this.btnCancel);
			this.BottomPanel.Controls.Add(this.btnLogin);
			resources.ApplyResources(this.BottomPanel, "BottomPanel");
			this.BottomPanel.Name = "BottomPanel";
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.pnlPassword);
			this.MainPanel.Controls.Add(this.lblPassword);
			this.MainPanel.Controls.Add(this.pbIcon);
			resources.ApplyResources(this.MainPanel, "MainPanel");
			this.MainPanel.Name = "MainPanel";
			// 
			// pnlPassword
			// 
			this.pnlPassword.BackColor = System.Drawing.Color.Black;
			this.pnlPassword.Controls.Add(this.lblMessage);
			this.pnlPassword.Controls.Add(this.txtPassword);
			resources.ApplyResources(this.pnlPassword, "pnlPassword");
			this.pnlPassword.Name = "pnlPassword";
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.ForeColor = System.Drawing.Color.Red;
			this.lblMessage.Name = "lblMessage";
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
			this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
			// 
			// lblPassword
			// 
			this.lblPassword.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.ForeColor = System.Drawing.Color.White;
			this.lblPassword.Name = "lblPassword";
			// 
			// pbIcon
			// 
			this.pbIcon.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.pbIcon, "pbIcon");
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.TabStop = false;
			// 
			// shape1
			// 
			resources.ApplyResources(this.shape1, "shape1");
			this.shape1.FillColor = System.Drawing.SystemColors.Control;
			this.shape1.ForeColor = System.Drawing.Color.DimGray;
			this.shape1.LineWidth = 1;
			this.shape1.Name = "shape1";
			this.shape1.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.Border;
			this.shape1.TextColor = System.Drawing.Color.Empty;
			// 
			// PasswordForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.shape1);
			this.Controls.Add(this.MainPanel);
			this.Controls.Add(this.BottomPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.PasswordForm_Shown);
			this.BottomPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.pnlPassword.ResumeLayout(false);
			this.pnlPassword.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	
		public PasswordForm(ILoginValidator observer)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.observer = observer;
		}
		
		private void btnLogin_Click(object sender, EventArgs e)
		{
			this.ExecuteLogin();
		}	
		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.ExecuteCancel();
		}		
		
		/// <summary>
		/// Focus goes to the text box on display so the user can type at once.
		/// </summary>
		private void PasswordForm_Shown(object sender, EventArgs e)
		{
			this.txtPassword.Focus();
			this.txtPassword.SelectAll();
		}				
		
		private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter and Escape are handled in the text box itself, giving the same effect as the
			// two buttons.
			if (e.KeyChar == (char) Keys.Escape ) {
				this.ExecuteCancel();
			} else if (e.KeyChar == '\r') {
				this.ExecuteLogin();
			}
		}				

		private void ExecuteCancel()
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		private void ExecuteLogin()
		{
			// On a rejected password the form stays open.
			if (this.CheckPassword()) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			} else {
				this.txtPassword.Focus();
				this.txtPassword.SelectAll();	
			}
		}		

		private bool CheckPassword()
		{
			bool retValue = false;
			
			// The old error is cleared and repainted before the validator runs, so a stale message
			// is not shown during a slow check.
			this.lblMessage.Text = "";
			this.lblMessage.Refresh();
			try
			{
				retValue = observer.CheckPassword(this.txtPassword.Text);
				if (retValue == false) this.lblMessage.Text = TordaTor.Properties.Resources.LOGIN_INVALIDPASSWORD;
				
			} catch(Exception e) {
				// Any exception counts as a rejected password, but no error text is shown.
				Pridero.Common.Log.CommonLogger.Error(e, "TordaTor.Common.PasswordForm", "CheckPassword", "Errore nella verifica della password");
			}
			return retValue;
		}

		private void txtPassword_TextChanged(object sender, EventArgs e)
		{
			// Any error message disappears as soon as the user edits the password.
			this.lblMessage.Text = "";
			this.lblMessage.Refresh();	
		}		
	}
}
