/*
 * Edits a password value of a DMP menu function through a new-password box and a confirmation box.
 * The control stays disabled until the Value setter first runs, which stores the current password
 * as text. The Value getter encodes the new-password text back to bytes, and only data format 7 is
 * handled in either direction. Each text change raises OnValueChanged, and focusing a box opens
 * the virtual keyboard. Validation fails with a warning unless both boxes match.
 */
using System;
using Pridero.Systems.Protocols.DNP;
using System.Windows.Forms;
using TordaTor.Common;
using Pridero.Windows.Forms;
using TordaTor.Properties;

namespace TordaTor.Devices.Functions
{
	public class PasswordValueControl : ValueControl
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private string oldPassword;
        private bool initialized;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordValueControl));
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtNewPassword
            // 
            resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.BackColor = System.Drawing.Color.DimGray;
            this.txtNewPassword.ForeColor = System.Drawing.Color.White;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.TextChanged += new System.EventHandler(this.OnTextChanged);
            this.txtNewPassword.GotFocus += new System.EventHandler(this.OnText_GotFocus);
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.BackColor = System.Drawing.Color.Black;
            this.lblNewPassword.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblNewPassword, "lblNewPassword");
            this.lblNewPassword.Name = "lblNewPassword";
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.BackColor = System.Drawing.Color.Black;
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblConfirmPassword, "lblConfirmPassword");
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            // 
            // txtConfirmPassword
            // 
            resources.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
            this.txtConfirmPassword.BackColor = System.Drawing.Color.DimGray;
            this.txtConfirmPassword.ForeColor = System.Drawing.Color.White;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.TextChanged += new System.EventHandler(this.OnTextChanged);
            this.txtConfirmPassword.GotFocus += new System.EventHandler(this.OnText_GotFocus);
            // 
            // PasswordValueControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Name = "PasswordValueControl";
            this.Controls.SetChildIndex(this.txtNewPassword, 0);
            this.Controls.SetChildIndex(this.lblNewPassword, 0);
            this.Controls.SetChildIndex(this.txtConfirmPassword, 0);
            this.Controls.SetChildIndex(this.lblConfirmPassword, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		public PasswordValueControl (Int32 valueIndex, DMPMenuFunction function) : base (valueIndex, function)
		{
			InitializeComponent ();
            // MaxLength limits both boxes to the function's Info.Size characters.
            txtNewPassword.MaxLength = (Int32) function.Info.Size;
            txtConfirmPassword.MaxLength = (Int32) function.Info.Size;
            this.Enabled = false;
		}

        private void Initialize()
        {
            this.Enabled = true;
            this.initialized = true;
        }

        public override byte[] Value
        {
            get
            {
                byte dataFormat = this.function.Info.DataFormat.Value;
                switch (dataFormat)
                {
                    case 7:
                        // Encodes the untrimmed new-password text; the stored old password plays
                        // no part here.
                        return Pridero.Systems.Protocols.DNP.DMPValuesConvert.ToByteArray(this.function, this.txtNewPassword.Text);
                    default:
                        throw new NotSupportedException("Tipo valore non supportato");
                }
            }
            set
            {
                if (!this.initialized)
                {
                    // The control is enabled before the format check, so it stays enabled even
                    // when an unsupported format then throws.
                    Initialize();
                }
                byte dataFormat = this.function.Info.DataFormat.Value;
                switch (dataFormat)
                {
                    case 7:
                        this.oldPassword = Pridero.Systems.Protocols.DNP.DMPValuesConvert.ToString(this.function, value);
                        break;
                    default:
                        throw new NotSupportedException("Tipo valore non supportato");
                }

            }
        }

       

        private void OnTextChanged (object sender, System.EventArgs e)
		{
			OnValueChanged ();
		}


        protected override bool OnValidating()
        {
            // Compares trimmed text, so "abc " and "abc" pass, although Value encodes the
            // untrimmed box.
            if (!this.txtNewPassword.Text.Trim().Equals(this.txtConfirmPassword.Text.Trim()))
            {
                ApplicationData.GetInstance().MainController.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, Resources.PASSWORD_confirmed_error);
                return false;
            }
            else
            {
               return base.OnValidating();
            }
        }

        private void OnText_GotFocus(object sender, EventArgs e)
        {
            ApplicationData.GetInstance().MainController.ShowInputKeyboard(Pridero.Windows.Controls.InputKeyboard.InputTypeEnum.VirtualKeyboard);
        }
	}
}
