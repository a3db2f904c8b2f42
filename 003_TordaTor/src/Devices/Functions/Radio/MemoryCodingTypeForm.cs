/*
 * Lets the user pick one of three memory coding types with radio buttons, and closes through an OK
 * button that returns DialogResult.OK. The CodingType property converts between the checked button
 * and CodingTypeEnum in both directions, so callers can set it before showing the dialog and read
 * it afterwards.
 */
using System;
using Pridero.Systems;
using Pridero.Windows.Forms;

namespace TordaTor.Devices.Functions.Radio
{
	/// <summary>
	/// Dialog for choosing the memory coding type.
	/// </summary>
	public class MemoryCodingTypeForm : STDForm
	{
		#region Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.RadioButton cbFlo;
		private System.Windows.Forms.RadioButton cbFlor;
		private System.Windows.Forms.RadioButton cbHcs;
		private Pridero.Windows.Controls.PrideroButton btnOK;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryCodingTypeForm));
			this.lblMsg = new System.Windows.Forms.Label();
			this.cbFlo = new System.Windows.Forms.RadioButton();
			this.cbFlor = new System.Windows.Forms.RadioButton();
			this.cbHcs = new System.Windows.Forms.RadioButton();
			this.btnOK = new Pridero.Windows.Controls.PrideroButton();
			this.SuspendLayout();
			// 
			// lblMsg
			// 
			resources.ApplyResources(this.lblMsg, "lblMsg");
			this.lblMsg.ForeColor = System.Drawing.Color.White;
			this.lblMsg.Name = "lblMsg";
			// 
			// cbFlo
			// 
			resources.ApplyResources(this.cbFlo, "cbFlo");
			this.cbFlo.ForeColor = System.Drawing.Color.White;
			this.cbFlo.Name = "cbFlo";
			this.cbFlo.UseVisualStyleBackColor = true;
			// 
			// cbFlor
			// 
			resources.ApplyResources(this.cbFlor, "cbFlor");
			this.cbFlor.Checked = true;
			this.cbFlor.ForeColor = System.Drawing.Color.White;
			this.cbFlor.Name = "cbFlor";
			this.cbFlor.TabStop = true;
			this.cbFlor.UseVisualStyleBackColor = true;
			// 
			// cbHcs
			// 
			resources.ApplyResources(this.cbHcs, "cbHcs");
			this.cbHcs.ForeColor = System.Drawing.Color.White;
			this.cbHcs.Name = "cbHcs";
			this.cbHcs.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackColor = System.Drawing.Color.Black;
			this.btnOK.BorderColor = System.Drawing.Color.Black;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.DisabledColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.btnOK.ExtraData = null;
			this.btnOK.Focusable = true;
			this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
			this.btnOK.ForeColor = System.Drawing.Color.Gray;
			this.btnOK.GlassEffect = true;
			this.btnOK.ImageIndex = 0;
			this.btnOK.ImageList = null;
			this.btnOK.IsDefault = true;
			this.btnOK.IsTabButton = false;
			this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundFactor = 0;
			this.btnOK.ShadowColor = System.Drawing.Color.Black;
			this.btnOK.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
			this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
			this.btnOK.TextColor = System.Drawing.Color.White;
			this.btnOK.ToggleButton = false;
			this.btnOK.UseDisabledImage = false;
			this.btnOK.UseStyle = true;
			// 
			// MemoryCodingTypeForm
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.Black;
			this.ControlBox = false;
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.cbFlo);
			this.Controls.Add(this.cbFlor);
			this.Controls.Add(this.cbHcs);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MemoryCodingTypeForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion


		#region Locale properties
        public CodingTypeEnum CodingType
        {
            get
            {
                // Checks cbHcs first, then cbFlo. If neither is checked, the result is Flor, so
                // the getter always returns one of the three values.
                return cbHcs.Checked ? CodingTypeEnum.PrideroHCS : cbFlo.Checked ? CodingTypeEnum.Flo : CodingTypeEnum.Flor;
            }
            set
            {
                switch (value)
                {
                    case CodingTypeEnum.PrideroHCS:
                        // Checking one button unchecks the other two, because all three sit
                        // directly on the form and keep the default automatic checking.
                        cbHcs.Checked = true;
                        break;
                    case CodingTypeEnum.Flo :
                        cbFlo.Checked = true;
                        break;
                    // Any value other than PrideroHCS or Flo selects cbFlor, matching the getter's
                    // fallback so a round trip through this property never yields an unlisted
                    // value.
                    default:
                        cbFlor.Checked = true;
                        break;
                }
            }
        }

		#endregion
		public MemoryCodingTypeForm()
		{
			// Builds the controls and preselects cbFlor, so CodingType returns Flor until a caller
			// or the user changes it.
			InitializeComponent();
		}
	}
}
