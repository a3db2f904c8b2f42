namespace TordaTor.Devices.Functions
{
    partial class ValueControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIndex;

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
            this.lblIndex = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblIndex
            // 
            this.lblIndex.BackColor = System.Drawing.Color.Black;
            this.lblIndex.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIndex.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblIndex.ForeColor = System.Drawing.Color.LightGray;
            this.lblIndex.Location = new System.Drawing.Point(0, 0);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(30, 44);
            this.lblIndex.TabIndex = 0;
            this.lblIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIndex.Visible = false;
            // 
            // ValueControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblIndex);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ValueControl";
            this.Size = new System.Drawing.Size(300, 44);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
