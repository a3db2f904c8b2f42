namespace TordaTor.Installations
{
    partial class FunctionDetailPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtValues = new System.Windows.Forms.TextBox();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Visible = false;
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.txtValues);
            // 
            // txtValues
            // 
            this.txtValues.BackColor = System.Drawing.Color.Black;
            this.txtValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtValues.ForeColor = System.Drawing.Color.White;
            this.txtValues.Multiline = true;
            this.txtValues.Name = "txtValues";
            this.txtValues.ReadOnly = true;
            this.txtValues.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // FunctionDetailPanel
            // 
            this.Name = "FunctionDetailPanel";
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtValues;
    }
}
