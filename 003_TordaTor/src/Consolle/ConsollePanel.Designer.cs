namespace TordaTor.Consolle
{
    partial class ConsollePanel
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Pridero.Windows.Controls.PrideroButton btnHome;
        private System.Windows.Forms.Panel HeaderPanel;
        public System.Windows.Forms.Label lblName;
        private Pridero.Windows.Controls.Shape shape4;
        private Pridero.Windows.Controls.Shape shape3;
        private Pridero.Windows.Controls.Shape shape1;
        private ConsolleDeviceGroupPanel consolleDeviceGroupPanel1;
        private System.Windows.Forms.Timer ConsolleTimer;
        private Pridero.Windows.Controls.PrideroButton btnFilter;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip consolleMenu;
        private System.Windows.Forms.ToolStripMenuItem saveToFile;
        private System.Windows.Forms.ToolStripMenuItem loadFromFile;
        private System.Windows.Forms.ToolStripMenuItem bringToFrontOnEvent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem autoLoadConsolle;

        /// <summary> 
        /// Liberare le risorse in uso.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsollePanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFilter = new Pridero.Windows.Controls.PrideroButton();
            this.consolleMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bringToFrontOnEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.autoLoadConsolle = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnHome = new Pridero.Windows.Controls.PrideroButton();
            this.shape3 = new Pridero.Windows.Controls.Shape();
            this.shape4 = new Pridero.Windows.Controls.Shape();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.shape1 = new Pridero.Windows.Controls.Shape();
            this.consolleDeviceGroupPanel1 = new TordaTor.Consolle.ConsolleDeviceGroupPanel();
            this.ConsolleTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.consolleMenu.SuspendLayout();
            this.HeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.tableLayoutPanel1);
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
            this.MainPanel.Controls.Add(this.consolleDeviceGroupPanel1);
            this.MainPanel.Controls.Add(this.shape1);
            this.MainPanel.Controls.Add(this.HeaderPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnFilter, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnHome, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnFilter
            // 
            this.btnFilter.BackColor = System.Drawing.Color.Black;
            this.btnFilter.BorderColor = System.Drawing.Color.Black;
            this.btnFilter.ContextMenuStrip = this.consolleMenu;
            this.btnFilter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFilter.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.ExtraData = null;
            this.btnFilter.Focusable = true;
            this.btnFilter.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnFilter.ForeColor = System.Drawing.Color.Gray;
            this.btnFilter.GlassEffect = true;
            this.btnFilter.ImageIndex = 0;
            this.btnFilter.ImageList = this.imageList1;
            this.btnFilter.IsDefault = false;
            this.btnFilter.IsTabButton = false;
            this.btnFilter.KeyCode = System.Windows.Forms.Keys.None;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.RoundFactor = 0;
            this.btnFilter.ShadowColor = System.Drawing.Color.Black;
            this.btnFilter.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnFilter.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnFilter.TextColor = System.Drawing.Color.White;
            this.btnFilter.ToggleButton = false;
            this.btnFilter.UseDisabledImage = false;
            this.btnFilter.UseStyle = true;
            this.btnFilter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFilter_MouseUp);
            // 
            // consolleMenu
            // 
            this.consolleMenu.BackColor = System.Drawing.Color.DimGray;
            this.consolleMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToFile,
            this.loadFromFile,
            this.toolStripSeparator1,
            this.bringToFrontOnEvent,
            this.autoLoadConsolle});
            this.consolleMenu.MaximumSize = new System.Drawing.Size(0, 450);
            this.consolleMenu.Name = "btnFileMenu";
            this.consolleMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.consolleMenu.ShowCheckMargin = true;
            this.consolleMenu.ShowImageMargin = false;
            resources.ApplyResources(this.consolleMenu, "consolleMenu");
            this.consolleMenu.Opening += new System.ComponentModel.CancelEventHandler(this.consolleMenu_Opening);
            // 
            // saveToFile
            // 
            resources.ApplyResources(this.saveToFile, "saveToFile");
            this.saveToFile.ForeColor = System.Drawing.Color.White;
            this.saveToFile.Name = "saveToFile";
            this.saveToFile.Click += new System.EventHandler(this.saveToFile_Click);
            // 
            // loadFromFile
            // 
            resources.ApplyResources(this.loadFromFile, "loadFromFile");
            this.loadFromFile.ForeColor = System.Drawing.Color.White;
            this.loadFromFile.Name = "loadFromFile";
            this.loadFromFile.Click += new System.EventHandler(this.loadFromFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // bringToFrontOnEvent
            // 
            this.bringToFrontOnEvent.Checked = true;
            this.bringToFrontOnEvent.CheckOnClick = true;
            this.bringToFrontOnEvent.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.bringToFrontOnEvent, "bringToFrontOnEvent");
            this.bringToFrontOnEvent.ForeColor = System.Drawing.Color.White;
            this.bringToFrontOnEvent.Name = "bringToFrontOnEvent";
            this.bringToFrontOnEvent.CheckStateChanged += new System.EventHandler(this.bringToFrontOnEvent_CheckStateChanged);
            // 
            // autoLoadConsolle
            // 
            this.autoLoadConsolle.Checked = true;
            this.autoLoadConsolle.CheckOnClick = true;
            this.autoLoadConsolle.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.autoLoadConsolle, "autoLoadConsolle");
            this.autoLoadConsolle.ForeColor = System.Drawing.Color.White;
            this.autoLoadConsolle.Name = "autoLoadConsolle";
            this.autoLoadConsolle.CheckStateChanged += new System.EventHandler(this.autoLoadConsolle_CheckStateChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "up.jpg");
            this.imageList1.Images.SetKeyName(1, "right.jpg");
            this.imageList1.Images.SetKeyName(2, "left.jpg");
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.Black;
            this.btnHome.BorderColor = System.Drawing.Color.Black;
            this.btnHome.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHome.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.btnHome, "btnHome");
            this.btnHome.ExtraData = null;
            this.btnHome.Focusable = true;
            this.btnHome.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnHome.ForeColor = System.Drawing.Color.Gray;
            this.btnHome.GlassEffect = true;
            this.btnHome.ImageIndex = 0;
            this.btnHome.ImageList = null;
            this.btnHome.IsDefault = false;
            this.btnHome.IsTabButton = false;
            this.btnHome.KeyCode = System.Windows.Forms.Keys.None;
            this.btnHome.Name = "btnHome";
            this.btnHome.RoundFactor = 0;
            this.btnHome.ShadowColor = System.Drawing.Color.Black;
            this.btnHome.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Default;
            this.btnHome.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnHome.TextColor = System.Drawing.Color.White;
            this.btnHome.ToggleButton = false;
            this.btnHome.UseDisabledImage = false;
            this.btnHome.UseStyle = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // shape3
            // 
            resources.ApplyResources(this.shape3, "shape3");
            this.shape3.FillColor = System.Drawing.SystemColors.Control;
            this.shape3.ForeColor = System.Drawing.Color.DimGray;
            this.shape3.LineWidth = 1;
            this.shape3.Name = "shape3";
            this.shape3.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.BorderRight;
            this.shape3.TextColor = System.Drawing.Color.Empty;
            // 
            // shape4
            // 
            resources.ApplyResources(this.shape4, "shape4");
            this.shape4.FillColor = System.Drawing.SystemColors.Control;
            this.shape4.ForeColor = System.Drawing.Color.DimGray;
            this.shape4.LineWidth = 1;
            this.shape4.Name = "shape4";
            this.shape4.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.BorderRight;
            this.shape4.TextColor = System.Drawing.Color.Empty;
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Controls.Add(this.lblName);
            this.HeaderPanel.Controls.Add(this.shape4);
            this.HeaderPanel.Controls.Add(this.shape3);
            resources.ApplyResources(this.HeaderPanel, "HeaderPanel");
            this.HeaderPanel.Name = "HeaderPanel";
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Name = "lblName";
            // 
            // shape1
            // 
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.FillColor = System.Drawing.SystemColors.Control;
            this.shape1.ForeColor = System.Drawing.Color.DimGray;
            this.shape1.LineWidth = 1;
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.BorderTop;
            this.shape1.TextColor = System.Drawing.Color.Empty;
            // 
            // consolleDeviceGroupPanel1
            // 
            this.consolleDeviceGroupPanel1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.consolleDeviceGroupPanel1, "consolleDeviceGroupPanel1");
            this.consolleDeviceGroupPanel1.Name = "consolleDeviceGroupPanel1";
            // 
            // ConsolleTimer
            // 
            this.ConsolleTimer.Enabled = true;
            this.ConsolleTimer.Interval = 500;
            this.ConsolleTimer.Tick += new System.EventHandler(this.ConsolleTimer_Tick);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.ovc";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "ovc";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // ConsollePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ConsollePanel";
            this.Controls.SetChildIndex(this.FooterPanel, 0);
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this.MainPanel, 0);
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.consolleMenu.ResumeLayout(false);
            this.HeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
