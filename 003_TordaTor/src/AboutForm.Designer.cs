namespace TordaTor
{
    partial class AboutForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.pbProduct = new System.Windows.Forms.PictureBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pbMaker = new System.Windows.Forms.PictureBox();
            this.btnOk = new Pridero.Windows.Controls.PrideroButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMaker)).BeginInit();
            this.SuspendLayout();
            // 
            // pbHeader
            // 
            this.pbHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbHeader.Image = TordaTor.Properties.Resources.sfondo_header;
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.Size = new System.Drawing.Size(320, 30);
            this.pbHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHeader.TabStop = false;
            // 
            // pbProduct
            // 
            this.pbProduct.Image = TordaTor.Properties.Resources.o_view;
            this.pbProduct.Location = new System.Drawing.Point(10, 40);
            this.pbProduct.Name = "pbProduct";
            this.pbProduct.Size = new System.Drawing.Size(300, 80);
            this.pbProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbProduct.TabStop = false;
            // 
            // lblVersion
            // 
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(10, 125);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(300, 20);
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbMaker
            // 
            this.pbMaker.Image = TordaTor.Properties.Resources.Pridero_L;
            this.pbMaker.Location = new System.Drawing.Point(10, 150);
            this.pbMaker.Name = "pbMaker";
            this.pbMaker.Size = new System.Drawing.Size(300, 60);
            this.pbMaker.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMaker.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Black;
            this.btnOk.BorderColor = System.Drawing.Color.Black;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOk.ForeColor = System.Drawing.Color.Gray;
            this.btnOk.GlassEffect = true;
            this.btnOk.Location = new System.Drawing.Point(110, 220);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.Text = "OK";
            this.btnOk.TextColor = System.Drawing.Color.White;
            this.btnOk.UseStyle = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOk;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(320, 260);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pbMaker);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.pbProduct);
            this.Controls.Add(this.pbHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMaker)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbHeader;
        private System.Windows.Forms.PictureBox pbProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.PictureBox pbMaker;
        private Pridero.Windows.Controls.PrideroButton btnOk;
    }
}
