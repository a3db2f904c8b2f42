namespace TordaTor.Installations
{
    partial class DeviceConfigPanel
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
            this.deviceDetail = new TordaTor.Installations.DeviceDetailPanel();
            this.functionsList = new TordaTor.Installations.FunctionsListPanel();
            this.functionDetail = new TordaTor.Installations.FunctionDetailPanel();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Visible = false;
            // 
            // TitleLbl
            // 
            this.TitleLbl.Text = "Device configuration";
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.functionDetail);
            this.MainPanel.Controls.Add(this.functionsList);
            this.MainPanel.Controls.Add(this.deviceDetail);
            // 
            // deviceDetail
            // 
            this.deviceDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.deviceDetail.Name = "deviceDetail";
            this.deviceDetail.Size = new System.Drawing.Size(640, 110);
            // 
            // functionsList
            // 
            this.functionsList.Dock = System.Windows.Forms.DockStyle.Left;
            this.functionsList.Name = "functionsList";
            this.functionsList.Size = new System.Drawing.Size(320, 300);
            // 
            // functionDetail
            // 
            this.functionDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionDetail.Name = "functionDetail";
            // 
            // DeviceConfigPanel
            // 
            this.Name = "DeviceConfigPanel";
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TordaTor.Installations.DeviceDetailPanel deviceDetail;
        private TordaTor.Installations.FunctionsListPanel functionsList;
        public TordaTor.Installations.FunctionDetailPanel functionDetail;
    }
}
