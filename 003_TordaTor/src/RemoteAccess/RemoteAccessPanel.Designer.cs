namespace TordaTor.RemoteAccess
{
    partial class RemoteAccessPanel
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteAccessPanel));
            this.backBtn = new Pridero.Windows.Controls.PrideroButton();
            this.usernameLbl = new System.Windows.Forms.Label();
            this.shape6 = new Pridero.Windows.Controls.Shape();
            this.JalsaVanPanel = new System.Windows.Forms.Panel();
            this.remberServiceChk = new System.Windows.Forms.CheckBox();
            this.serviceConnectBtn = new Pridero.Windows.Controls.PrideroButton();
            this.telephoneTxt = new System.Windows.Forms.TextBox();
            this.telephoneLbl = new System.Windows.Forms.Label();
            this.passwordTxt = new System.Windows.Forms.TextBox();
            this.passwordLbl = new System.Windows.Forms.Label();
            this.usernameTxt = new System.Windows.Forms.TextBox();
            this.registrationPanel = new System.Windows.Forms.Panel();
            this.jalsavanLink = new System.Windows.Forms.LinkLabel();
            this.shape1 = new Pridero.Windows.Controls.Shape();
            this.remoteServerPanel = new System.Windows.Forms.Panel();
            this.rememberRemoteChk = new System.Windows.Forms.CheckBox();
            this.ipPortTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.serverConnectBtn = new Pridero.Windows.Controls.PrideroButton();
            this.ipAddressTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.shape2 = new Pridero.Windows.Controls.Shape();
            this.disconnectBtn = new Pridero.Windows.Controls.PrideroButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.JalsaVanPanel.SuspendLayout();
            this.registrationPanel.SuspendLayout();
            this.remoteServerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.disconnectBtn);
            this.FooterPanel.Controls.Add(this.backBtn);
            resources.ApplyResources(this.FooterPanel, "FooterPanel");
            // 
            // Separator
            // 
            resources.ApplyResources(this.Separator, "Separator");
            // 
            // TitleLbl
            // 
            resources.ApplyResources(this.TitleLbl, "TitleLbl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.remoteServerPanel);
            this.MainPanel.Controls.Add(this.registrationPanel);
            this.MainPanel.Controls.Add(this.JalsaVanPanel);
            this.MainPanel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // backBtn
            // 
            resources.ApplyResources(this.backBtn, "backBtn");
            this.backBtn.BackColor = System.Drawing.Color.Black;
            this.backBtn.BorderColor = System.Drawing.Color.Black;
            this.backBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.backBtn.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.backBtn.ExtraData = null;
            this.backBtn.Focusable = true;
            this.backBtn.FocusedBorderColor = System.Drawing.Color.Orange;
            this.backBtn.ForeColor = System.Drawing.Color.Gray;
            this.backBtn.GlassEffect = true;
            this.backBtn.ImageIndex = 0;
            this.backBtn.ImageList = null;
            this.backBtn.IsDefault = false;
            this.backBtn.IsTabButton = false;
            this.backBtn.KeyCode = System.Windows.Forms.Keys.None;
            this.backBtn.Name = "backBtn";
            this.backBtn.RoundFactor = 0;
            this.backBtn.ShadowColor = System.Drawing.Color.Black;
            this.backBtn.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.backBtn.TextAlignment = System.Drawing.StringAlignment.Center;
            this.backBtn.TextColor = System.Drawing.Color.White;
            this.backBtn.ToggleButton = false;
            this.backBtn.UseDisabledImage = false;
            this.backBtn.UseStyle = true;
            this.backBtn.Click += new System.EventHandler(this.backBtn_Click);
            // 
            // usernameLbl
            // 
            resources.ApplyResources(this.usernameLbl, "usernameLbl");
            this.usernameLbl.ForeColor = System.Drawing.Color.White;
            this.usernameLbl.Name = "usernameLbl";
            // 
            // shape6
            // 
            resources.ApplyResources(this.shape6, "shape6");
            this.shape6.FillColor = System.Drawing.Color.Black;
            this.shape6.ForeColor = System.Drawing.Color.DimGray;
            this.shape6.LineWidth = 1;
            this.shape6.Name = "shape6";
            this.shape6.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.RoundedRectangle;
            this.shape6.TextColor = System.Drawing.Color.White;
            // 
            // JalsaVanPanel
            // 
            resources.ApplyResources(this.JalsaVanPanel, "JalsaVanPanel");
            this.JalsaVanPanel.Controls.Add(this.remberServiceChk);
            this.JalsaVanPanel.Controls.Add(this.serviceConnectBtn);
            this.JalsaVanPanel.Controls.Add(this.telephoneTxt);
            this.JalsaVanPanel.Controls.Add(this.telephoneLbl);
            this.JalsaVanPanel.Controls.Add(this.passwordTxt);
            this.JalsaVanPanel.Controls.Add(this.passwordLbl);
            this.JalsaVanPanel.Controls.Add(this.usernameTxt);
            this.JalsaVanPanel.Controls.Add(this.usernameLbl);
            this.JalsaVanPanel.Controls.Add(this.shape6);
            this.JalsaVanPanel.Name = "JalsaVanPanel";
            // 
            // remberServiceChk
            // 
            resources.ApplyResources(this.remberServiceChk, "remberServiceChk");
            this.remberServiceChk.Checked = true;
            this.remberServiceChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.remberServiceChk.Name = "remberServiceChk";
            this.remberServiceChk.UseVisualStyleBackColor = true;
            // 
            // serviceConnectBtn
            // 
            resources.ApplyResources(this.serviceConnectBtn, "serviceConnectBtn");
            this.serviceConnectBtn.BackColor = System.Drawing.Color.Black;
            this.serviceConnectBtn.BorderColor = System.Drawing.Color.Black;
            this.serviceConnectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.serviceConnectBtn.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.serviceConnectBtn.ExtraData = null;
            this.serviceConnectBtn.Focusable = true;
            this.serviceConnectBtn.FocusedBorderColor = System.Drawing.Color.Orange;
            this.serviceConnectBtn.ForeColor = System.Drawing.Color.Gray;
            this.serviceConnectBtn.GlassEffect = true;
            this.serviceConnectBtn.ImageIndex = 0;
            this.serviceConnectBtn.ImageList = null;
            this.serviceConnectBtn.IsDefault = false;
            this.serviceConnectBtn.IsTabButton = false;
            this.serviceConnectBtn.KeyCode = System.Windows.Forms.Keys.None;
            this.serviceConnectBtn.Name = "serviceConnectBtn";
            this.serviceConnectBtn.RoundFactor = 0;
            this.serviceConnectBtn.ShadowColor = System.Drawing.Color.Black;
            this.serviceConnectBtn.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.serviceConnectBtn.TextAlignment = System.Drawing.StringAlignment.Center;
            this.serviceConnectBtn.TextColor = System.Drawing.Color.White;
            this.serviceConnectBtn.ToggleButton = false;
            this.serviceConnectBtn.UseDisabledImage = false;
            this.serviceConnectBtn.UseStyle = true;
            this.serviceConnectBtn.Click += new System.EventHandler(this.serviceConnectBtn_Click);
            // 
            // telephoneTxt
            // 
            resources.ApplyResources(this.telephoneTxt, "telephoneTxt");
            this.telephoneTxt.Name = "telephoneTxt";
            // 
            // telephoneLbl
            // 
            resources.ApplyResources(this.telephoneLbl, "telephoneLbl");
            this.telephoneLbl.ForeColor = System.Drawing.Color.White;
            this.telephoneLbl.Name = "telephoneLbl";
            // 
            // passwordTxt
            // 
            resources.ApplyResources(this.passwordTxt, "passwordTxt");
            this.passwordTxt.Name = "passwordTxt";
            // 
            // passwordLbl
            // 
            resources.ApplyResources(this.passwordLbl, "passwordLbl");
            this.passwordLbl.ForeColor = System.Drawing.Color.White;
            this.passwordLbl.Name = "passwordLbl";
            // 
            // usernameTxt
            // 
            resources.ApplyResources(this.usernameTxt, "usernameTxt");
            this.usernameTxt.Name = "usernameTxt";
            // 
            // registrationPanel
            // 
            resources.ApplyResources(this.registrationPanel, "registrationPanel");
            this.registrationPanel.Controls.Add(this.jalsavanLink);
            this.registrationPanel.Controls.Add(this.shape1);
            this.registrationPanel.Name = "registrationPanel";
            // 
            // jalsavanLink
            // 
            this.jalsavanLink.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.jalsavanLink, "jalsavanLink");
            this.jalsavanLink.LinkColor = System.Drawing.Color.LightGray;
            this.jalsavanLink.Name = "jalsavanLink";
            this.jalsavanLink.TabStop = true;
            this.jalsavanLink.VisitedLinkColor = System.Drawing.Color.LightGray;
            this.jalsavanLink.MouseLeave += new System.EventHandler(this.jalsavanLink_MouseLeave);
            this.jalsavanLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.jalsavanLink_LinkClicked);
            this.jalsavanLink.MouseHover += new System.EventHandler(this.jalsavanLink_MouseHover);
            // 
            // shape1
            // 
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.FillColor = System.Drawing.Color.Black;
            this.shape1.ForeColor = System.Drawing.Color.DimGray;
            this.shape1.LineWidth = 1;
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.RoundedRectangle;
            this.shape1.TextColor = System.Drawing.Color.White;
            // 
            // remoteServerPanel
            // 
            resources.ApplyResources(this.remoteServerPanel, "remoteServerPanel");
            this.remoteServerPanel.Controls.Add(this.rememberRemoteChk);
            this.remoteServerPanel.Controls.Add(this.ipPortTxt);
            this.remoteServerPanel.Controls.Add(this.label2);
            this.remoteServerPanel.Controls.Add(this.serverConnectBtn);
            this.remoteServerPanel.Controls.Add(this.ipAddressTxt);
            this.remoteServerPanel.Controls.Add(this.label1);
            this.remoteServerPanel.Controls.Add(this.shape2);
            this.remoteServerPanel.Name = "remoteServerPanel";
            // 
            // rememberRemoteChk
            // 
            resources.ApplyResources(this.rememberRemoteChk, "rememberRemoteChk");
            this.rememberRemoteChk.Checked = true;
            this.rememberRemoteChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rememberRemoteChk.Name = "rememberRemoteChk";
            this.rememberRemoteChk.UseVisualStyleBackColor = true;
            // 
            // ipPortTxt
            // 
            resources.ApplyResources(this.ipPortTxt, "ipPortTxt");
            this.ipPortTxt.Name = "ipPortTxt";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // serverConnectBtn
            // 
            resources.ApplyResources(this.serverConnectBtn, "serverConnectBtn");
            this.serverConnectBtn.BackColor = System.Drawing.Color.Black;
            this.serverConnectBtn.BorderColor = System.Drawing.Color.Black;
            this.serverConnectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.serverConnectBtn.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.serverConnectBtn.ExtraData = null;
            this.serverConnectBtn.Focusable = true;
            this.serverConnectBtn.FocusedBorderColor = System.Drawing.Color.Orange;
            this.serverConnectBtn.ForeColor = System.Drawing.Color.Gray;
            this.serverConnectBtn.GlassEffect = true;
            this.serverConnectBtn.ImageIndex = 0;
            this.serverConnectBtn.ImageList = null;
            this.serverConnectBtn.IsDefault = false;
            this.serverConnectBtn.IsTabButton = false;
            this.serverConnectBtn.KeyCode = System.Windows.Forms.Keys.None;
            this.serverConnectBtn.Name = "serverConnectBtn";
            this.serverConnectBtn.RoundFactor = 0;
            this.serverConnectBtn.ShadowColor = System.Drawing.Color.Black;
            this.serverConnectBtn.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.serverConnectBtn.TextAlignment = System.Drawing.StringAlignment.Center;
            this.serverConnectBtn.TextColor = System.Drawing.Color.White;
            this.serverConnectBtn.ToggleButton = false;
            this.serverConnectBtn.UseDisabledImage = false;
            this.serverConnectBtn.UseStyle = true;
            this.serverConnectBtn.Click += new System.EventHandler(this.serverConnectBtn_Click);
            // 
            // ipAddressTxt
            // 
            resources.ApplyResources(this.ipAddressTxt, "ipAddressTxt");
            this.ipAddressTxt.Name = "ipAddressTxt";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // shape2
            // 
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.FillColor = System.Drawing.Color.Black;
            this.shape2.ForeColor = System.Drawing.Color.DimGray;
            this.shape2.LineWidth = 1;
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.RoundedRectangle;
            this.shape2.TextColor = System.Drawing.Color.White;
            // 
            // disconnectBtn
            // 
            resources.ApplyResources(this.disconnectBtn, "disconnectBtn");
            this.disconnectBtn.BackColor = System.Drawing.Color.Black;
            this.disconnectBtn.BorderColor = System.Drawing.Color.Black;
            this.disconnectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.disconnectBtn.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.disconnectBtn.ExtraData = null;
            this.disconnectBtn.Focusable = true;
            this.disconnectBtn.FocusedBorderColor = System.Drawing.Color.Orange;
            this.disconnectBtn.ForeColor = System.Drawing.Color.Gray;
            this.disconnectBtn.GlassEffect = true;
            this.disconnectBtn.ImageIndex = 0;
            this.disconnectBtn.ImageList = null;
            this.disconnectBtn.IsDefault = false;
            this.disconnectBtn.IsTabButton = false;
            this.disconnectBtn.KeyCode = System.Windows.Forms.Keys.None;
            this.disconnectBtn.Name = "disconnectBtn";
            this.disconnectBtn.RoundFactor = 0;
            this.disconnectBtn.ShadowColor = System.Drawing.Color.Black;
            this.disconnectBtn.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.disconnectBtn.TextAlignment = System.Drawing.StringAlignment.Center;
            this.disconnectBtn.TextColor = System.Drawing.Color.White;
            this.disconnectBtn.ToggleButton = false;
            this.disconnectBtn.UseDisabledImage = false;
            this.disconnectBtn.UseStyle = true;
            this.disconnectBtn.Click += new System.EventHandler(this.disconnectBtn_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // RemoteAccessPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "RemoteAccessPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.JalsaVanPanel.ResumeLayout(false);
            this.JalsaVanPanel.PerformLayout();
            this.registrationPanel.ResumeLayout(false);
            this.remoteServerPanel.ResumeLayout(false);
            this.remoteServerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label usernameLbl;
        public Pridero.Windows.Controls.PrideroButton backBtn;
        private Pridero.Windows.Controls.Shape shape6;
        private System.Windows.Forms.Panel JalsaVanPanel;
        public System.Windows.Forms.TextBox usernameTxt;
        public System.Windows.Forms.TextBox passwordTxt;
        private System.Windows.Forms.Label passwordLbl;
        public System.Windows.Forms.TextBox telephoneTxt;
        private System.Windows.Forms.Label telephoneLbl;
        public Pridero.Windows.Controls.PrideroButton serviceConnectBtn;
        private System.Windows.Forms.Panel registrationPanel;
        private Pridero.Windows.Controls.Shape shape1;
        private System.Windows.Forms.Panel remoteServerPanel;
        private Pridero.Windows.Controls.Shape shape2;
        public System.Windows.Forms.TextBox ipAddressTxt;
        private System.Windows.Forms.Label label1;
        public Pridero.Windows.Controls.PrideroButton serverConnectBtn;
        public System.Windows.Forms.TextBox ipPortTxt;
        private System.Windows.Forms.Label label2;
        public Pridero.Windows.Controls.PrideroButton disconnectBtn;
        private System.Windows.Forms.CheckBox remberServiceChk;
        private System.Windows.Forms.CheckBox rememberRemoteChk;
        private System.Windows.Forms.LinkLabel jalsavanLink;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
