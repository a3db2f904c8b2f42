namespace TordaTor
{
    partial class MainMenuPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenuPanel));
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem15 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem19 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem20 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem22 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem24 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem25 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem26 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem28 = new Pridero.Windows.Controls.PrideroMenuItem();
            this.btnFunctions = new Pridero.Windows.Controls.PrideroButtonMenuControl2();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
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
            this.MainPanel.BackgroundImage = global::TordaTor.Properties.Resources.background;
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.Add(this.pictureBox1);
            this.MainPanel.Controls.Add(this.btnFunctions);
            this.MainPanel.Click += new System.EventHandler(this.MainPanel_Click);
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // btnFunctions
            // 
            resources.ApplyResources(this.btnFunctions, "btnFunctions");
            // 
            // 
            // 
            this.btnFunctions.BackButton = null;
            this.btnFunctions.BackColor = System.Drawing.Color.Black;
            this.btnFunctions.BorderColor = System.Drawing.Color.Empty;
            this.btnFunctions.ChangeColorOnFocus = false;
            this.btnFunctions.DownButton = null;
            this.btnFunctions.ForeColor = System.Drawing.Color.White;
            this.btnFunctions.GlassEffect = true;
            this.btnFunctions.HandleFocus = true;
            this.btnFunctions.HeaderBackgroundColor = System.Drawing.Color.Black;
            this.btnFunctions.HeaderBorderColor = System.Drawing.Color.Empty;
            this.btnFunctions.HeaderHeight = 0;
            this.btnFunctions.ImageHeight = 75;
            this.btnFunctions.ImageWidth = 75;
            this.btnFunctions.ItemHeight = 110;
            // 
            // 
            // 
            prideroMenuItem15.Data = null;
            prideroMenuItem15.Description = "devices_menu";
            prideroMenuItem15.Enabled = true;
            prideroMenuItem15.Id = "devices";
            prideroMenuItem15.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem1.Image")));
            prideroMenuItem15.ImageIndex = -1;
            prideroMenuItem15.ImageList = null;
            prideroMenuItem15.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem1.ImageSelected")));
            prideroMenuItem15.ImageSelectedIndex = -1;
            prideroMenuItem15.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];


            prideroMenuItem19.Data = null;
            prideroMenuItem19.Description = "";
            prideroMenuItem19.Enabled = true;
            prideroMenuItem19.Id = "";
            prideroMenuItem19.Image = null;
            prideroMenuItem19.ImageIndex = -1;
            prideroMenuItem19.ImageList = null;
            prideroMenuItem19.ImageSelected = null;
            prideroMenuItem19.ImageSelectedIndex = 0;

            prideroMenuItem20.Data = null;
            prideroMenuItem20.Description = "installations_menu";
            prideroMenuItem20.Enabled = true;
            prideroMenuItem20.Id = "installations";
            prideroMenuItem20.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem3.Image")));
            prideroMenuItem20.ImageIndex = -1;
            prideroMenuItem20.ImageList = null;
            prideroMenuItem20.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem3.ImageSelected")));
            prideroMenuItem20.ImageSelectedIndex = -1;
            prideroMenuItem20.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem20.Parent = prideroMenuItem19;
            prideroMenuItem20.Tag = null;
            prideroMenuItem22.Data = null;
            prideroMenuItem22.Description = "user_consolle";
            prideroMenuItem22.Enabled = true;
            prideroMenuItem22.Id = "consolle";
            prideroMenuItem22.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem4.Image")));
            prideroMenuItem22.ImageIndex = -1;
            prideroMenuItem22.ImageList = null;
            prideroMenuItem22.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem4.ImageSelected")));
            prideroMenuItem22.ImageSelectedIndex = -1;
            prideroMenuItem22.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem22.Parent = prideroMenuItem19;
            prideroMenuItem22.Tag = null;
            prideroMenuItem24.Data = null;
            prideroMenuItem24.Description = "remote_menu";
            prideroMenuItem24.Enabled = false;
            prideroMenuItem24.Id = "remote";
            prideroMenuItem24.Image = global::TordaTor.Properties.Resources.rcontrol_disabled;
            prideroMenuItem24.ImageIndex = -1;
            prideroMenuItem24.ImageList = null;
            prideroMenuItem24.ImageSelected = global::TordaTor.Properties.Resources.rcontrol_disabled;
            prideroMenuItem24.ImageSelectedIndex = -1;
            prideroMenuItem24.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem24.Parent = prideroMenuItem19;
            prideroMenuItem24.Tag = null;
            prideroMenuItem25.Data = null;
            prideroMenuItem25.Description = "settings_menu";
            prideroMenuItem25.Enabled = true;
            prideroMenuItem25.Id = "settings";
            prideroMenuItem25.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem6.Image")));
            prideroMenuItem25.ImageIndex = -1;
            prideroMenuItem25.ImageList = null;
            prideroMenuItem25.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem6.ImageSelected")));
            prideroMenuItem25.ImageSelectedIndex = -1;
            prideroMenuItem25.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem25.Parent = prideroMenuItem19;
            prideroMenuItem25.Tag = null;
            prideroMenuItem26.Data = null;
            prideroMenuItem26.Description = "exit_menu";
            prideroMenuItem26.Enabled = true;
            prideroMenuItem26.Id = "exit";
            prideroMenuItem26.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem7.Image")));
            prideroMenuItem26.ImageIndex = -1;
            prideroMenuItem26.ImageList = null;
            prideroMenuItem26.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem7.ImageSelected")));
            prideroMenuItem26.ImageSelectedIndex = -1;
            prideroMenuItem26.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem26.Parent = prideroMenuItem19;
            prideroMenuItem26.Tag = null;


            prideroMenuItem19.Items = new Pridero.Windows.Controls.PrideroMenuItem[] {
            prideroMenuItem15,
            prideroMenuItem20,
            prideroMenuItem22,
            prideroMenuItem24,
            prideroMenuItem25,
            prideroMenuItem26};
            prideroMenuItem19.Parent = null;
            prideroMenuItem19.Tag = null;

            prideroMenuItem15.Parent = prideroMenuItem19;
            prideroMenuItem15.Tag = null;

            // 
            // 
            // 
            this.btnFunctions.Items = new Pridero.Windows.Controls.PrideroMenuItem[] {
            prideroMenuItem15,
            prideroMenuItem20,
            prideroMenuItem22,
            prideroMenuItem24,
            prideroMenuItem25,
            prideroMenuItem26};
            this.btnFunctions.ItemWidth = 125;
            this.btnFunctions.MinimumSize = new System.Drawing.Size(0, 110);
            this.btnFunctions.Name = "btnFunctions";
            this.btnFunctions.NavigateAfterClick = false;
            this.btnFunctions.OKButton = null;
            // 
            // 
            // 
            prideroMenuItem28.Data = null;
            prideroMenuItem28.Description = "";
            prideroMenuItem28.Enabled = true;
            prideroMenuItem28.Id = "";
            prideroMenuItem28.Image = null;
            prideroMenuItem28.ImageIndex = -1;
            prideroMenuItem28.ImageList = null;
            prideroMenuItem28.ImageSelected = null;
            prideroMenuItem28.ImageSelectedIndex = 0;
            prideroMenuItem28.Items = new Pridero.Windows.Controls.PrideroMenuItem[] {
            prideroMenuItem15,
            prideroMenuItem20,
            prideroMenuItem22,
            prideroMenuItem24,
            prideroMenuItem25,
            prideroMenuItem26};
            prideroMenuItem28.Parent = null;
            prideroMenuItem28.Tag = null;
            this.btnFunctions.Root = prideroMenuItem28;
            this.btnFunctions.SelectedIndex = 0;
            this.btnFunctions.SelectedItemBorderColor = System.Drawing.Color.Empty;
            this.btnFunctions.SelectedItemColor = System.Drawing.Color.Empty;
            this.btnFunctions.SelectedItemFadeFill = false;
            this.btnFunctions.SelectedItemTextColor = System.Drawing.Color.White;
            this.btnFunctions.ShowHeader = false;
            this.btnFunctions.TabStop = false;
            this.btnFunctions.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnFunctions.UpButton = null;
            this.btnFunctions.UseStyle = false;
            this.btnFunctions.Resize += new System.EventHandler(this.btnFunctions_Resize);
            this.btnFunctions.ClickItem += new Pridero.Windows.Controls.PrideroMenuBaseControl.ClickItemHandler(this.btnFunctions_ClickItem);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TordaTor.Properties.Resources.pda;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // MainMenuPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "MainMenuPanel";
            this.Enter += new System.EventHandler(this.MainMenuPanel_Enter);
            this.Leave += new System.EventHandler(this.MainMenuPanel_Leave);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Pridero.Windows.Controls.PrideroButtonMenuControl2 btnFunctions;
        private MainMenuController controller = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Form parent;
        private bool reservedKeys = false;
    }
}
