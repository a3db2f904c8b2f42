using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
    partial class PrideroMenuControl : PrideroMenuBaseControl
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the finalizer path skips them
            // and goes straight to the base.
            if (disposing && (components != null))
                components.Dispose();

            // The base call runs last so the base control tears down after this control's own
            // components.
            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // PrideroMenuControl
            //
            this.ResumeLayout(false);

        }
    }
}
