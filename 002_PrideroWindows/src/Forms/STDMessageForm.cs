/*
 * A modal message box built on STDForm. The caller constructs it, may set UseIcon and TextColor,
 * then calls Show. Show writes the title and message, lays out only the buttons that match the
 * MessageBoxButtons value, picks an icon, and runs ShowDialog. Each button's click handler stores
 * a DialogResult and closes the form, so that value becomes Show's return value. The parent field
 * is set only by the Form constructor and is passed to ShowDialog as the owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Windows.Controls;

namespace Pridero.Windows.Forms
{
	public class STDMessageForm : STDForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblMessage;
		private PrideroButton btnOK;
		private PrideroButton btnCancel;
		private PrideroButton btnYes;
		private PrideroButton btnNo;
		private PrideroButton btnRetry;
		private PictureBox pbIcon;
		private System.Windows.Forms.Panel BottomPanel;
		private System.Windows.Forms.Panel MainPanel;
		private Shape shape1;
		private Form parent;

		public Color TextColor
		{
			get
			{
				return this.lblMessage.ForeColor;
			}
			set
			{
				this.lblMessage.ForeColor = value;
			}
		}
		

		/// <summary>
		/// Show reads this flag to decide whether to assign an icon. The setter also shows or hides
		/// pbIcon, so set it before calling Show.
		/// </summary>
		private bool useIcon;
		public bool UseIcon
		{
			get
			{
				return this.useIcon;
			}
			set
			{
				this.useIcon = value;
				pbIcon.Visible = this.useIcon;
			}
		}


		/// <summary>
		/// Keeps the owner for ShowDialog. Setting UseIcon to false also hides pbIcon.
		/// </summary>
		public STDMessageForm(Form parent)
		{
			InitializeComponent();
			this.parent = parent;
			this.UseIcon = false;
		}
		/// <summary>
		/// This overload leaves parent null and does not touch pbIcon visibility. Show overwrites
		/// the title and message set here.
		/// </summary>
		public STDMessageForm(string title, string message) 
		{
			InitializeComponent();
			this.lblMessage.Text = message;
			this.Text = title;
		}
		
		/// <summary>
		/// Each click handler follows the same pattern: store the result, then close. ShowDialog in
		/// Show then returns the stored value.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		public DialogResult Show(string title, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			this.lblMessage.Text = message;
			this.Text = title;
			
			
			// Visible buttons are right-aligned with a 10 px margin and a 5 px gap. For a 400 px
			// panel with OKCancel, Cancel.Left = 400-10-110 = 280 and OK.Left = 280-5-110 = 165.
			// AcceptButton maps Enter and CancelButton maps Escape. A value with no case here,
			// such as AbortRetryIgnore, keeps whatever visibility was set before.
			switch (buttons)
			{
				case MessageBoxButtons.OK:
					this.btnOK.Visible = true;
					this.btnOK.Width = 110;
					// A lone OK is centred: (400-110)/2 = 145 for a 400 px panel.
					this.btnOK.Left = (this.BottomPanel.Width - this.btnOK.Width)/2;
					this.btnCancel.Visible = false;
					this.btnYes.Visible = false;
					this.btnNo.Visible = false;
					this.btnRetry.Visible = false;
					btnOK.IsDefault = true;
					this.AcceptButton = this.btnOK;
					// With only one button, Escape also triggers OK, so the dialog returns OK.
					this.CancelButton = this.btnOK;
					break;
				case MessageBoxButtons.OKCancel:
					this.btnCancel.Width = 110;
					this.btnOK.Width = 110;
					this.btnCancel.Left = this.BottomPanel.Width - 10 - this.btnCancel.Width;
					this.btnOK.Left = this.btnCancel.Left - 5 - this.btnCancel.Width;
					this.btnOK.Visible = true;
					this.btnCancel.Visible = true;
					this.btnYes.Visible = false;
					this.btnNo.Visible = false;
					this.btnRetry.Visible = false;
					btnOK.IsDefault = true;
					this.AcceptButton = this.btnOK;
					this.CancelButton = this.btnCancel;
					break;
				case MessageBoxButtons.YesNo:
					this.btnNo.Width = 110;
					this.btnYes.Width = 110;
					this.btnNo.Left = this.BottomPanel.Width - 10 - this.btnNo.Width;
					this.btnYes.Left = this.btnNo.Left - 5 - this.btnNo.Width;
					this.btnOK.Visible = false;
					this.btnCancel.Visible = false;
					this.btnYes.Visible = true;
					this.btnNo.Visible = true;
					this.btnRetry.Visible = false;
					btnYes.IsDefault = true;
					this.AcceptButton = this.btnYes;
					this.CancelButton = this.btnNo;
					break;
				case MessageBoxButtons.RetryCancel:
					this.btnCancel.Width = 110;
					this.btnRetry.Width = 110;
					this.btnCancel.Left = this.BottomPanel.Width - 10 - this.btnCancel.Width;
					this.btnRetry.Left = this.btnCancel.Left - 5 - this.btnCancel.Width;
					this.btnOK.Visible = false;
					this.btnCancel.Visible = true;
					this.btnYes.Visible = false;
					this.btnNo.Visible = false;
					this.btnRetry.Visible = true;
					this.btnRetry.IsDefault = true;
					this.AcceptButton = this.btnRetry;
					this.CancelButton = this.btnCancel;
					break;
				case MessageBoxButtons.YesNoCancel:
					// Three buttons are narrowed to 70 px to fit. For a 400 px panel, Cancel =
					// 320, No = 245 and Yes = 170.
					this.btnNo.Width = 70;
					this.btnYes.Width = 70;
					this.btnCancel.Width = 70;
					this.btnCancel.Left = this.BottomPanel.Width - 10 - this.btnCancel.Width;
					this.btnNo.Left =this.btnCancel.Left - 5 - this.btnNo.Width;
					this.btnYes.Left = this.btnNo.Left - 5 - this.btnYes.Width;
					this.btnOK.Visible = false;
					this.btnCancel.Visible = true;
					this.btnYes.Visible = true;
					this.btnNo.Visible = true;		
					this.btnRetry.Visible = false;
					btnYes.IsDefault = true;
					this.AcceptButton = this.btnYes;
					this.CancelButton = this.btnCancel;
					break;
			}
			
			// When UseIcon is false, pbIcon.Image is left unchanged. The enum aliases Hand/Stop,
			// Exclamation and Asterisk share values with Error, Warning and Information, so they
			// land in those cases.
			if (this.useIcon)
			{
				switch (icon)
				{
					case MessageBoxIcon.Error:
						this.pbIcon.Image = SystemIcons.Error.ToBitmap();
						break;
					case MessageBoxIcon.Warning:
						this.pbIcon.Image = SystemIcons.Warning.ToBitmap();
						break;
					case MessageBoxIcon.Information:
						this.pbIcon.Image = SystemIcons.Information.ToBitmap();
						break;
					case MessageBoxIcon.None:
						this.pbIcon.Image = null;
						break;
					case MessageBoxIcon.Question:
						this.pbIcon.Image = SystemIcons.Question.ToBitmap();
						break;

				}
			}
			
			// Blocks until a click handler closes the form, then returns the DialogResult that
			// handler stored.
			return this.ShowDialog(parent);
		}

		private void btnNo_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		private void btnYes_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}
		private void STDMessageForm_Shown(object sender, System.EventArgs e)
		{
			this.btnOK.Focus();
		}
		private void btnRetry_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Retry;
			this.Close();			
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageForm));
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnOK = new Pridero.Windows.Controls.PrideroButton();
			this.btnCancel = new Pridero.Windows.Controls.PrideroButton();
			this.btnYes = new Pridero.Windows.Controls.PrideroButton();
			this.btnNo = new Pridero.Windows.Controls.PrideroButton();
			this.btnRetry = new Pridero.Windows.Controls.PrideroButton();
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.MainPanel = new System.Windows.Forms.Panel();
			this.shape1 = new Pridero.Windows.Controls.Shape();
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.BottomPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.ForeColor = Color.SteelBlue ;
			this.lblMessage.Name = "lblMessage";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Black;
			this.btnOK.BorderColor = System.Drawing.Color.Black;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
			this.btnOK.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.None;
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
			this.btnCancel.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.None;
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
			this.btnYes.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
			this.btnYes.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.None;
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
			this.btnNo.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
			this.btnNo.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.None;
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
			this.btnRetry.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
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
			this.btnRetry.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.None;
			this.btnRetry.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnRetry.TextColor = System.Drawing.Color.White;
			this.btnRetry.ToggleButton = false;
			this.btnRetry.UseStyle = true;
			this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
			// 
			// BottomPanel
			// 
			this.BottomPanel.Controls.Add(this.btnYes);
			this.BottomPanel.Controls.Add(this.btnNo);
			this.BottomPanel.Controls.Add(this.btnRetry);
			this.BottomPanel.Controls.Add(this.btnOK);
			this.BottomPanel.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.BottomPanel, "BottomPanel");
			this.BottomPanel.Name = "BottomPanel";
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.lblMessage);
			this.MainPanel.Controls.Add(this.pbIcon);
			resources.ApplyResources(this.MainPanel, "MainPanel");
			this.MainPanel.Name = "MainPanel";
			// 
			// shape1
			// 
			resources.ApplyResources(this.shape1, "shape1");
			this.shape1.FillColor = System.Drawing.SystemColors.Control;
			this.shape1.ForeColor = System.Drawing.Color.DimGray;
			this.shape1.LineWidth = 1;
			this.shape1.Name = "shape1";
			this.shape1.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.HorizontalLine;
			this.shape1.TextColor = System.Drawing.Color.Empty;
			// 
			// pbIcon
			// 
			resources.ApplyResources(this.pbIcon, "pbIcon");
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.TabStop = false;
			// 
			// STDMessageForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.shape1);
			this.Controls.Add(this.MainPanel);
			this.Controls.Add(this.BottomPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "STDMessageForm";
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.STDMessageForm_Shown);
			this.BottomPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.ResumeLayout(false);

		}
		#region Dispose

		/// <summary>
		/// When disposing, releases the component container, then lets STDForm finish disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
			if( disposing && (components != null) )
            {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
