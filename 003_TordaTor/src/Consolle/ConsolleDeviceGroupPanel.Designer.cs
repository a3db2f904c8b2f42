using TordaTor.Consolle.Devices;
using TordaTor.Consolle.Devices.Radio;
using TordaTor.Consolle.Devices.ControlUnit;
using TordaTor.Consolle.UI;

namespace TordaTor.Consolle
{
    partial class ConsolleDeviceGroupPanel
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsolleDeviceGroupPanel));
            this.DeviceGroupListView = new TordaTor.Consolle.UI.DeviceListView();
            this.deviceContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.asdsadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.deviceContextMenu.SuspendLayout();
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
            this.MainPanel.Controls.Add(this.DeviceGroupListView);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // DeviceGroupListView
            // 
            this.DeviceGroupListView.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.DeviceGroupListView.AllowColumnReorder = true;
            this.DeviceGroupListView.AllowDrop = true;
            this.DeviceGroupListView.AllowReorder = true;
            this.DeviceGroupListView.BackColor = System.Drawing.Color.Black;
            this.DeviceGroupListView.ContextMenuStrip = this.deviceContextMenu;
            resources.ApplyResources(this.DeviceGroupListView, "DeviceGroupListView");
            this.DeviceGroupListView.GridLines = true;
            this.DeviceGroupListView.LineColor = System.Drawing.Color.Red;
            this.DeviceGroupListView.Name = "DeviceGroupListView";
            this.DeviceGroupListView.OwnerDraw = true;
            this.DeviceGroupListView.ShowGroups = false;
            this.DeviceGroupListView.TileSize = new System.Drawing.Size(250, 250);
            this.DeviceGroupListView.UseCompatibleStateImageBehavior = false;
            this.DeviceGroupListView.View = System.Windows.Forms.View.Tile;
            this.DeviceGroupListView.ItemActivate += new System.EventHandler(this.DeviceGroupListView_ItemActivate);
            this.DeviceGroupListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.DeviceGroupListView_DragDrop);
            this.DeviceGroupListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView1_DrawItem);
            this.DeviceGroupListView.DoubleClick += new System.EventHandler(this.DeviceGroupListView_DoubleClick);
            this.DeviceGroupListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.DeviceGroupListView_ItemSelectionChanged);
            this.DeviceGroupListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DeviceGroupListView_KeyUp);
            // 
            // deviceContextMenu
            // 
            this.deviceContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asdsadToolStripMenuItem});
            this.deviceContextMenu.Name = "deviceContextMenu";
            resources.ApplyResources(this.deviceContextMenu, "deviceContextMenu");
            // 
            // asdsadToolStripMenuItem
            // 
            this.asdsadToolStripMenuItem.Name = "asdsadToolStripMenuItem";
            resources.ApplyResources(this.asdsadToolStripMenuItem, "asdsadToolStripMenuItem");
            this.asdsadToolStripMenuItem.Click += new System.EventHandler(this.deviceContextMenuAdd_Click);
            // 
            // ConsolleDeviceGroupPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ConsolleDeviceGroupPanel";
            this.Controls.SetChildIndex(this.FooterPanel, 0);
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this.MainPanel, 0);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.deviceContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DeviceListView DeviceGroupListView;
        private System.Windows.Forms.ContextMenuStrip deviceContextMenu;
        private System.Windows.Forms.ToolStripMenuItem asdsadToolStripMenuItem;

    }
}
