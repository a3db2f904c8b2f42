namespace TordaTor.Installations {
    partial class DevicesListPanel {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevicesListPanel));
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem1 = new Pridero.Windows.Controls.PrideroMenuItem();
            this.bmDevicesList = new Pridero.Windows.Controls.PrideroButtonMenuControl2();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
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
            this.MainPanel.Controls.Add(this.bmDevicesList);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // bmDevicesList
            // 
            this.bmDevicesList.BackButton = null;
            this.bmDevicesList.BackColor = System.Drawing.Color.Black;
            this.bmDevicesList.BorderColor = System.Drawing.Color.Empty;
            this.bmDevicesList.ChangeColorOnFocus = false;
            resources.ApplyResources(this.bmDevicesList, "bmDevicesList");
            this.bmDevicesList.DownButton = null;
            this.bmDevicesList.ForeColor = System.Drawing.Color.White;
            this.bmDevicesList.GlassEffect = false;
            this.bmDevicesList.HandleFocus = true;
            this.bmDevicesList.HeaderBackgroundColor = System.Drawing.Color.Black;
            this.bmDevicesList.HeaderBorderColor = System.Drawing.Color.Empty;
            this.bmDevicesList.HeaderHeight = 16;
            this.bmDevicesList.ImageHeight = 120;
            this.bmDevicesList.ImageWidth = 120;
            this.bmDevicesList.ItemHeight = 140;
            this.bmDevicesList.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            this.bmDevicesList.ItemWidth = 120;
            this.bmDevicesList.Name = "bmDevicesList";
            this.bmDevicesList.NavigateAfterClick = false;
            this.bmDevicesList.OKButton = null;
            prideroMenuItem1.Data = null;
            prideroMenuItem1.Description = global::TordaTor.Devices.Diagnostic.BlueBus.DiagnosticBluebusResources.SLAVE_TXT_None;
            prideroMenuItem1.Enabled = true;
            prideroMenuItem1.Id = global::TordaTor.Devices.Diagnostic.BlueBus.DiagnosticBluebusResources.SLAVE_TXT_None;
            prideroMenuItem1.Image = null;
            prideroMenuItem1.ImageIndex = -1;
            prideroMenuItem1.ImageList = null;
            prideroMenuItem1.ImageSelected = null;
            prideroMenuItem1.ImageSelectedIndex = 0;
            prideroMenuItem1.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem1.Parent = null;
            prideroMenuItem1.Tag = null;
            this.bmDevicesList.Root = prideroMenuItem1;
            this.bmDevicesList.SelectedIndex = 0;
            this.bmDevicesList.SelectedItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bmDevicesList.SelectedItemColor = System.Drawing.Color.Empty;
            this.bmDevicesList.SelectedItemFadeFill = false;
            this.bmDevicesList.SelectedItemTextColor = System.Drawing.Color.White;
            this.bmDevicesList.ShowHeader = true;
            this.bmDevicesList.TabStop = false;
            this.bmDevicesList.TextAlignment = System.Drawing.StringAlignment.Center;
            this.bmDevicesList.UpButton = null;
            this.bmDevicesList.UseStyle = true;
            this.bmDevicesList.DoubleClick += new System.EventHandler(this.bmDevicesList_DoubleClick);
            this.bmDevicesList.ClickItem += new Pridero.Windows.Controls.PrideroMenuBaseControl.ClickItemHandler(this.bmDevicesList_ClickItem);
            this.bmDevicesList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.bmDevicesList_KeyUp);
            // 
            // DevicesListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DevicesListPanel";
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Pridero.Windows.Controls.PrideroButtonMenuControl2 bmDevicesList;
    }
}
