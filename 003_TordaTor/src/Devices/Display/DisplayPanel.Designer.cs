namespace TordaTor.Devices.Display
{
    partial class DisplayPanel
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
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.Label();
            this.lblLastEvent = new System.Windows.Forms.Label();
            this.txtLastEvent = new System.Windows.Forms.Label();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLbl
            // 
            this.TitleLbl.Text = "Display";
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.pbIcon);
            this.MainPanel.Controls.Add(this.lblName);
            this.MainPanel.Controls.Add(this.txtName);
            this.MainPanel.Controls.Add(this.lblAddress);
            this.MainPanel.Controls.Add(this.txtAddress);
            this.MainPanel.Controls.Add(this.lblLastEvent);
            this.MainPanel.Controls.Add(this.txtLastEvent);
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(10, 10);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(120, 120);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIcon.TabIndex = 0;
            this.pbIcon.TabStop = false;
            this.pbIcon.Click += new System.EventHandler(this.pbIcon_Click);
            // 
            // lblName
            // 
            this.lblName.ForeColor = System.Drawing.Color.LightGray;
            this.lblName.Location = new System.Drawing.Point(150, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 22);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(280, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(440, 22);
            this.txtName.TabIndex = 2;
            // 
            // lblAddress
            // 
            this.lblAddress.ForeColor = System.Drawing.Color.LightGray;
            this.lblAddress.Location = new System.Drawing.Point(150, 45);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(120, 22);
            this.lblAddress.TabIndex = 3;
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.ForeColor = System.Drawing.Color.White;
            this.txtAddress.Location = new System.Drawing.Point(280, 45);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(440, 22);
            this.txtAddress.TabIndex = 4;
            // 
            // lblLastEvent
            // 
            this.lblLastEvent.ForeColor = System.Drawing.Color.LightGray;
            this.lblLastEvent.Location = new System.Drawing.Point(150, 75);
            this.lblLastEvent.Name = "lblLastEvent";
            this.lblLastEvent.Size = new System.Drawing.Size(120, 22);
            this.lblLastEvent.TabIndex = 5;
            this.lblLastEvent.Text = "Last event:";
            // 
            // txtLastEvent
            // 
            this.txtLastEvent.ForeColor = System.Drawing.Color.White;
            this.txtLastEvent.Location = new System.Drawing.Point(280, 75);
            this.txtLastEvent.Name = "txtLastEvent";
            this.txtLastEvent.Size = new System.Drawing.Size(440, 22);
            this.txtLastEvent.TabIndex = 6;
            // 
            // DisplayPanel
            // 
            this.Header.Visible = false;
            this.FooterPanel.Visible = false;
            this.Name = "DisplayPanel";
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label txtName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label txtAddress;
        private System.Windows.Forms.Label lblLastEvent;
        private System.Windows.Forms.Label txtLastEvent;
    }
}
