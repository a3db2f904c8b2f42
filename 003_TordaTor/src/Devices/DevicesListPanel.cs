/*
 * Shows the discovered devices as a scrollable grid of image buttons, with a filter menu and left
 * and right node arrows that narrow what is listed. DevicesListController holds the device list,
 * the view mode and the node list, and this panel drives it. LoadData stores the module controller
 * and calls ShowDevices, which shows a wait screen and runs controller.Load on a thread-pool
 * thread. ExecutePush copies the controller's DevicesList into the menu control and sets the
 * filter label from the current mode. Filter choices call SetSearchMode and then either Refresh or
 * a new ShowDevices.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Pridero.Common;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;

#endregion

namespace TordaTor.Devices
{
    public class DevicesListPanel : BasePanel
    {
        private IContainer components;

        /// <summary>
        /// Set only by LoadData, so the click handlers that use it need LoadData to have run first.
        /// </summary>
        private DeviceModuleController moduleController;
        private DevicesListController controller;
        private PrideroButton btnScrollUp;
        private PrideroButton btnScrollDown;
        private PrideroButton btnHome;
        private PrideroButtonMenuControl2 bmDevicesList;
        private TableLayoutPanel tableLayoutPanel1;
        private Shape shape1;
        private Panel panel2;
        public Label lblFilterMode;
        private ContextMenuStrip deviceFilterMenu;
        private ToolStripSeparator deviceFilterSep2;
        private ToolStripMenuItem deviceFilterBoot;
        private ToolStripMenuItem deviceFilterCu;
        private ToolStripMenuItem deviceFilterAll;
        private Panel panel1;
        private ImageList imageList1;
        private PrideroButton btnFilter;
        private PrideroButton btnSearch;
        private Shape shape2;
        private ToolStripMenuItem deviceFilterNode;
        private PrideroButton btnNodeRight;
        private PrideroButton btnNodeLeft;
        private Shape shape3;
        private Shape shape4;
        private ToolStripMenuItem deviceCompleteSearch;
        /// <summary>
        /// Position in controller.NodeList of the node being shown. The All and control-unit
        /// filters set it to -1. From -1, the right arrow moves to 0 and the left arrow moves to
        /// the last node.
        /// </summary>
        private int currentNodeIndex = -1;
        /// <summary>
        /// Environment.TickCount values in milliseconds around one search. starttime is set on the
        /// UI thread and endtime on the worker thread.
        /// </summary>
        private int starttime;
        private int endtime;

        public DevicesListPanel()
        {
            InitializeComponent();
            
            // Created after InitializeComponent, because the controller receives this panel and
            // its controls must already exist.
            controller = new DevicesListController(this);
            deviceFilterMenu.Renderer = new PrideroToolStripRenderer();

            // Search types other than the two below keep the menu item's visibility from the
            // resources.
            switch (GetApplicationData.Settings.GetCurrentProfile().SearchType)
            {
                default:
                    {
                        break;
                    }
                case Common.OperaNetwork.SearchTypeEnum.FullBroadcast:
                    {
                        //Disabilito la voce di menu quando non è attiva la ricerca completa
                        deviceCompleteSearch.Visible = false;
                        break;
                    }
                case Common.OperaNetwork.SearchTypeEnum.NodeBroadcast:
                    {
                        //Abilito la voce di menu quando è attiva la ricerca completa
                        deviceCompleteSearch.Visible = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// components owns imageList1 and deviceFilterMenu, because both are constructed with it,
        /// so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are built and resumed at the end. bmDevicesList
        /// gets btnScrollUp and btnScrollDown as its UpButton and DownButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DevicesListPanel));
            PrideroMenuItem prideroMenuItem1 = new PrideroMenuItem();
            this.btnScrollUp = new PrideroButton();
            this.btnScrollDown = new PrideroButton();
            this.btnHome = new PrideroButton();
            this.bmDevicesList = new PrideroButtonMenuControl2();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.btnSearch = new PrideroButton();
            this.shape2 = new Shape();
            this.btnFilter = new PrideroButton();
            this.imageList1 = new ImageList(this.components);
            this.panel2 = new Panel();
            this.shape4 = new Shape();
            this.shape3 = new Shape();
            this.btnNodeLeft = new PrideroButton();
            this.btnNodeRight = new PrideroButton();
            this.lblFilterMode = new Label();
            this.shape1 = new Shape();
            this.deviceFilterMenu = new ContextMenuStrip(this.components);
            this.deviceFilterAll = new ToolStripMenuItem();
            this.deviceFilterNode = new ToolStripMenuItem();
            this.deviceFilterCu = new ToolStripMenuItem();
            this.deviceFilterSep2 = new ToolStripSeparator();
            this.deviceFilterBoot = new ToolStripMenuItem();
            this.deviceCompleteSearch = new ToolStripMenuItem();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.deviceFilterMenu.SuspendLayout();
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
            this.MainPanel.Controls.Add(this.bmDevicesList);
            this.MainPanel.Controls.Add(this.shape1);
            this.MainPanel.Controls.Add(this.panel2);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.BackColor = Color.Black;
            this.btnScrollUp.BorderColor = Color.Black;
            this.btnScrollUp.DialogResult = DialogResult.None;
            this.btnScrollUp.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnScrollUp, "btnScrollUp");
            this.btnScrollUp.ExtraData = null;
            this.btnScrollUp.Focusable = true;
            this.btnScrollUp.FocusedBorderColor = Color.Orange;
            this.btnScrollUp.ForeColor = Color.Gray;
            this.btnScrollUp.GlassEffect = true;
            this.btnScrollUp.ImageIndex = 0;
            this.btnScrollUp.ImageList = null;
            this.btnScrollUp.IsDefault = false;
            this.btnScrollUp.IsTabButton = false;
            this.btnScrollUp.KeyCode = Keys.None;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.RoundFactor = 0;
            this.btnScrollUp.ShadowColor = Color.Black;
            this.btnScrollUp.ShapeStyle = (ObviVanButtonShapeStyle)3;
            this.btnScrollUp.TextAlignment = StringAlignment.Center;
            this.btnScrollUp.TextColor = Color.White;
            this.btnScrollUp.ToggleButton = false;
            this.btnScrollUp.UseDisabledImage = false;
            this.btnScrollUp.UseStyle = true;
            this.btnScrollUp.Click += new EventHandler(this.btnScrollUp_Click);
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.BackColor = Color.Black;
            this.btnScrollDown.BorderColor = Color.Black;
            this.btnScrollDown.DialogResult = DialogResult.None;
            this.btnScrollDown.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnScrollDown, "btnScrollDown");
            this.btnScrollDown.ExtraData = null;
            this.btnScrollDown.Focusable = true;
            this.btnScrollDown.FocusedBorderColor = Color.Orange;
            this.btnScrollDown.ForeColor = Color.Gray;
            this.btnScrollDown.GlassEffect = true;
            this.btnScrollDown.ImageIndex = 0;
            this.btnScrollDown.ImageList = null;
            this.btnScrollDown.IsDefault = false;
            this.btnScrollDown.IsTabButton = false;
            this.btnScrollDown.KeyCode = Keys.None;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.RoundFactor = 0;
            this.btnScrollDown.ShadowColor = Color.Black;
            this.btnScrollDown.ShapeStyle = (ObviVanButtonShapeStyle)4;
            this.btnScrollDown.TextAlignment = StringAlignment.Center;
            this.btnScrollDown.TextColor = Color.White;
            this.btnScrollDown.ToggleButton = false;
            this.btnScrollDown.UseDisabledImage = false;
            this.btnScrollDown.UseStyle = true;
            this.btnScrollDown.Click += new EventHandler(this.btnScrollDown_Click);
            // 
            // btnHome
            // 
            this.btnHome.BackColor = Color.Black;
            this.btnHome.BorderColor = Color.Black;
            this.btnHome.DialogResult = DialogResult.None;
            this.btnHome.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnHome, "btnHome");
            this.btnHome.ExtraData = null;
            this.btnHome.Focusable = true;
            this.btnHome.FocusedBorderColor = Color.Orange;
            this.btnHome.ForeColor = Color.Gray;
            this.btnHome.GlassEffect = true;
            this.btnHome.ImageIndex = 0;
            this.btnHome.ImageList = null;
            this.btnHome.IsDefault = false;
            this.btnHome.IsTabButton = false;
            this.btnHome.KeyCode = Keys.None;
            this.btnHome.Name = "btnHome";
            this.btnHome.RoundFactor = 0;
            this.btnHome.ShadowColor = Color.Black;
            this.btnHome.ShapeStyle = (ObviVanButtonShapeStyle)0;
            this.btnHome.TextAlignment = StringAlignment.Center;
            this.btnHome.TextColor = Color.White;
            this.btnHome.ToggleButton = false;
            this.btnHome.UseDisabledImage = false;
            this.btnHome.UseStyle = true;
            this.btnHome.Click += new EventHandler(this.btnHome_Click);
            // 
            // bmDevicesList
            // 
            this.bmDevicesList.BackButton = null;
            this.bmDevicesList.BackColor = Color.Black;
            this.bmDevicesList.BorderColor = Color.Empty;
            this.bmDevicesList.ChangeColorOnFocus = false;
            resources.ApplyResources(this.bmDevicesList, "bmDevicesList");
            this.bmDevicesList.DownButton = this.btnScrollDown;
            this.bmDevicesList.ForeColor = Color.White;
            this.bmDevicesList.GlassEffect = false;
            this.bmDevicesList.HandleFocus = true;
            this.bmDevicesList.HeaderBackgroundColor = Color.Black;
            this.bmDevicesList.HeaderBorderColor = Color.Empty;
            this.bmDevicesList.HeaderHeight = 16;
            this.bmDevicesList.ImageHeight = 150;
            this.bmDevicesList.ImageWidth = 150;
            this.bmDevicesList.ItemHeight = 220;
            this.bmDevicesList.Items = new PrideroMenuItem[0];
            this.bmDevicesList.ItemWidth = 200;
            this.bmDevicesList.Name = "bmDevicesList";
            this.bmDevicesList.NavigateAfterClick = false;
            this.bmDevicesList.OKButton = null;
            prideroMenuItem1.Data = null;
            prideroMenuItem1.Description = "";
            prideroMenuItem1.Enabled = true;
            prideroMenuItem1.Id = "";
            prideroMenuItem1.Image = null;
            prideroMenuItem1.ImageIndex = -1;
            prideroMenuItem1.ImageList = null;
            prideroMenuItem1.ImageSelected = null;
            prideroMenuItem1.ImageSelectedIndex = 0;
            prideroMenuItem1.Items = new PrideroMenuItem[0];
            prideroMenuItem1.Parent = null;
            prideroMenuItem1.Tag = null;
            this.bmDevicesList.Root = prideroMenuItem1;
            this.bmDevicesList.SelectedIndex = 0;
            this.bmDevicesList.SelectedItemBorderColor = Color.FromArgb(64, 64, 64);
            this.bmDevicesList.SelectedItemColor = Color.Empty;
            this.bmDevicesList.SelectedItemFadeFill = false;
            this.bmDevicesList.SelectedItemTextColor = Color.White;
            this.bmDevicesList.ShowHeader = true;
            this.bmDevicesList.TabStop = false;
            this.bmDevicesList.TextAlignment = StringAlignment.Center;
            this.bmDevicesList.UpButton = this.btnScrollUp;
            this.bmDevicesList.UseStyle = true;
            this.bmDevicesList.ClickItem += new PrideroMenuBaseControl.ClickItemHandler(this.DevicesList_ClickItem);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnHome, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnScrollDown, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnScrollUp, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.shape2);
            this.panel1.Controls.Add(this.btnFilter);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.Black;
            this.btnSearch.BorderColor = Color.Black;
            this.btnSearch.DialogResult = DialogResult.None;
            this.btnSearch.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ExtraData = null;
            this.btnSearch.Focusable = true;
            this.btnSearch.FocusedBorderColor = Color.Orange;
            this.btnSearch.ForeColor = Color.Gray;
            this.btnSearch.GlassEffect = true;
            this.btnSearch.ImageIndex = 0;
            this.btnSearch.ImageList = null;
            this.btnSearch.IsDefault = false;
            this.btnSearch.IsTabButton = false;
            this.btnSearch.KeyCode = Keys.None;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RoundFactor = 0;
            this.btnSearch.ShadowColor = Color.Black;
            this.btnSearch.ShapeStyle = (ObviVanButtonShapeStyle)0;
            this.btnSearch.TextAlignment = StringAlignment.Center;
            this.btnSearch.TextColor = Color.White;
            this.btnSearch.ToggleButton = false;
            this.btnSearch.UseDisabledImage = false;
            this.btnSearch.UseStyle = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // shape2
            // 
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.FillColor = SystemColors.Control;
            this.shape2.LineWidth = 1;
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = (ShapeTypeEnum)0;
            this.shape2.TextColor = Color.Empty;
            // 
            // btnFilter
            // 
            this.btnFilter.BackColor = Color.Black;
            this.btnFilter.BorderColor = Color.Black;
            this.btnFilter.DialogResult = DialogResult.None;
            this.btnFilter.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.ExtraData = null;
            this.btnFilter.Focusable = true;
            this.btnFilter.FocusedBorderColor = Color.Orange;
            this.btnFilter.ForeColor = Color.Gray;
            this.btnFilter.GlassEffect = true;
            this.btnFilter.ImageIndex = 0;
            this.btnFilter.ImageList = this.imageList1;
            this.btnFilter.IsDefault = false;
            this.btnFilter.IsTabButton = false;
            this.btnFilter.KeyCode = Keys.None;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.RoundFactor = 0;
            this.btnFilter.ShadowColor = Color.Black;
            this.btnFilter.ShapeStyle = (ObviVanButtonShapeStyle)0;
            this.btnFilter.TextAlignment = StringAlignment.Center;
            this.btnFilter.TextColor = Color.White;
            this.btnFilter.ToggleButton = false;
            this.btnFilter.UseDisabledImage = false;
            this.btnFilter.UseStyle = true;
            this.btnFilter.MouseUp += new MouseEventHandler(this.btnFilter_MouseUp);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "up.jpg");
            this.imageList1.Images.SetKeyName(1, "right.jpg");
            this.imageList1.Images.SetKeyName(2, "left.jpg");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.shape4);
            this.panel2.Controls.Add(this.shape3);
            this.panel2.Controls.Add(this.btnNodeLeft);
            this.panel2.Controls.Add(this.btnNodeRight);
            this.panel2.Controls.Add(this.lblFilterMode);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // shape4
            // 
            resources.ApplyResources(this.shape4, "shape4");
            this.shape4.FillColor = SystemColors.Control;
            this.shape4.ForeColor = Color.DimGray;
            this.shape4.LineWidth = 1;
            this.shape4.Name = "shape4";
            this.shape4.ShapeType = (ShapeTypeEnum)4;
            this.shape4.TextColor = Color.Empty;
            // 
            // shape3
            // 
            resources.ApplyResources(this.shape3, "shape3");
            this.shape3.FillColor = SystemColors.Control;
            this.shape3.ForeColor = Color.DimGray;
            this.shape3.LineWidth = 1;
            this.shape3.Name = "shape3";
            this.shape3.ShapeType = (ShapeTypeEnum)4;
            this.shape3.TextColor = Color.Empty;
            // 
            // btnNodeLeft
            // 
            this.btnNodeLeft.BackColor = Color.Black;
            this.btnNodeLeft.BorderColor = Color.Black;
            this.btnNodeLeft.DialogResult = DialogResult.None;
            this.btnNodeLeft.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnNodeLeft, "btnNodeLeft");
            this.btnNodeLeft.ExtraData = null;
            this.btnNodeLeft.Focusable = true;
            this.btnNodeLeft.FocusedBorderColor = Color.Black;
            this.btnNodeLeft.ForeColor = Color.Black;
            this.btnNodeLeft.GlassEffect = false;
            this.btnNodeLeft.ImageIndex = 2;
            this.btnNodeLeft.ImageList = this.imageList1;
            this.btnNodeLeft.IsDefault = false;
            this.btnNodeLeft.IsTabButton = false;
            this.btnNodeLeft.KeyCode = Keys.None;
            this.btnNodeLeft.Name = "btnNodeLeft";
            this.btnNodeLeft.RoundFactor = 0;
            this.btnNodeLeft.ShadowColor = Color.Black;
            this.btnNodeLeft.ShapeStyle = (ObviVanButtonShapeStyle)0;
            this.btnNodeLeft.TextAlignment = StringAlignment.Near;
            this.btnNodeLeft.TextColor = Color.White;
            this.btnNodeLeft.ToggleButton = false;
            this.btnNodeLeft.UseDisabledImage = false;
            this.btnNodeLeft.UseStyle = false;
            this.btnNodeLeft.Click += new EventHandler(this.btnNodeLeft_Click);
            // 
            // btnNodeRight
            // 
            this.btnNodeRight.BackColor = Color.Black;
            this.btnNodeRight.BorderColor = Color.Empty;
            this.btnNodeRight.DialogResult = DialogResult.None;
            this.btnNodeRight.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnNodeRight, "btnNodeRight");
            this.btnNodeRight.ExtraData = null;
            this.btnNodeRight.Focusable = true;
            this.btnNodeRight.FocusedBorderColor = Color.Black;
            this.btnNodeRight.ForeColor = Color.Black;
            this.btnNodeRight.GlassEffect = false;
            this.btnNodeRight.ImageIndex = 1;
            this.btnNodeRight.ImageList = this.imageList1;
            this.btnNodeRight.IsDefault = false;
            this.btnNodeRight.IsTabButton = false;
            this.btnNodeRight.KeyCode = Keys.None;
            this.btnNodeRight.Name = "btnNodeRight";
            this.btnNodeRight.RoundFactor = 0;
            this.btnNodeRight.ShadowColor = Color.Black;
            this.btnNodeRight.ShapeStyle = (ObviVanButtonShapeStyle)0;
            this.btnNodeRight.TextAlignment = StringAlignment.Near;
            this.btnNodeRight.TextColor = Color.White;
            this.btnNodeRight.ToggleButton = false;
            this.btnNodeRight.UseDisabledImage = false;
            this.btnNodeRight.UseStyle = false;
            this.btnNodeRight.Click += new EventHandler(this.btnNodeRight_Click);
            // 
            // lblFilterMode
            // 
            this.lblFilterMode.BackColor = Color.Black;
            resources.ApplyResources(this.lblFilterMode, "lblFilterMode");
            this.lblFilterMode.ForeColor = Color.White;
            this.lblFilterMode.Name = "lblFilterMode";
            // 
            // shape1
            // 
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.FillColor = SystemColors.Control;
            this.shape1.ForeColor = Color.DimGray;
            this.shape1.LineWidth = 1;
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = (ShapeTypeEnum)5;
            this.shape1.TextColor = Color.Empty;
            // 
            // deviceFilterMenu
            // 
            this.deviceFilterMenu.BackColor = Color.DimGray;
            this.deviceFilterMenu.Items.AddRange(new ToolStripItem[] {
                this.deviceFilterAll,
                this.deviceFilterNode,
                this.deviceFilterCu,
                this.deviceFilterSep2,
                this.deviceFilterBoot,
                this.deviceCompleteSearch});
            this.deviceFilterMenu.MaximumSize = new Size(0, 450);
            this.deviceFilterMenu.Name = "btnFileMenu";
            this.deviceFilterMenu.RenderMode = ToolStripRenderMode.System;
            this.deviceFilterMenu.ShowImageMargin = false;
            resources.ApplyResources(this.deviceFilterMenu, "deviceFilterMenu");
            // 
            // deviceFilterAll
            // 
            resources.ApplyResources(this.deviceFilterAll, "deviceFilterAll");
            this.deviceFilterAll.ForeColor = Color.White;
            this.deviceFilterAll.Name = "deviceFilterAll";
            this.deviceFilterAll.Click += new EventHandler(this.deviceFilterAll_Click);
            // 
            // deviceFilterNode
            // 
            resources.ApplyResources(this.deviceFilterNode, "deviceFilterNode");
            this.deviceFilterNode.ForeColor = Color.White;
            this.deviceFilterNode.Name = "deviceFilterNode";
            this.deviceFilterNode.Click += new EventHandler(this.deviceFilterNode_Click_1);
            // 
            // deviceFilterCu
            // 
            resources.ApplyResources(this.deviceFilterCu, "deviceFilterCu");
            this.deviceFilterCu.ForeColor = Color.White;
            this.deviceFilterCu.Name = "deviceFilterCu";
            this.deviceFilterCu.Click += new EventHandler(this.deviceFilterCu_Click);
            // 
            // deviceFilterSep2
            // 
            this.deviceFilterSep2.BackColor = Color.Black;
            this.deviceFilterSep2.ForeColor = Color.Black;
            this.deviceFilterSep2.Name = "deviceFilterSep2";
            resources.ApplyResources(this.deviceFilterSep2, "deviceFilterSep2");
            // 
            // deviceFilterBoot
            // 
            resources.ApplyResources(this.deviceFilterBoot, "deviceFilterBoot");
            this.deviceFilterBoot.ForeColor = Color.White;
            this.deviceFilterBoot.Name = "deviceFilterBoot";
            this.deviceFilterBoot.Click += new EventHandler(this.deviceFilterSepBoot_Click);
            // 
            // deviceCompleteSearch
            // 
            resources.ApplyResources(this.deviceCompleteSearch, "deviceCompleteSearch");
            this.deviceCompleteSearch.ForeColor = Color.White;
            this.deviceCompleteSearch.Name = "deviceCompleteSearch";
            this.deviceCompleteSearch.Click += new EventHandler(this.deviceCompleteSearch_Click);
            // 
            // DevicesListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Name = "DevicesListPanel";
            this.Controls.SetChildIndex(this.FooterPanel, 0);
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this.MainPanel, 0);
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.deviceFilterMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both this panel and the controller keep the module controller. This happens before
        /// ShowDevices, so the queued Load and later clicks can use it. reloadNetwork clears the
        /// controller's network before the new search.
        /// </summary>
        public void LoadData(DeviceModuleController moduleController, bool reloadNetwork)
        {
            this.moduleController = moduleController;
            controller.ModuleController = moduleController;
            if (reloadNetwork)
            {
                this.controller.ClearNetwork();
            }
            ShowDevices();
        }

        /// <summary>
        /// Menu items with a T4Device in Tag open that device's actions. An item with no Tag opens
        /// the firmware update with no device. The list is disabled while the call runs so a second
        /// tap does not start another one. On an exception the list is enabled again, and false
        /// is returned after logging.
        /// </summary>
        private bool DevicesList_ClickItem(PrideroMenuItem item)
        {
            try
            {
                bmDevicesList.Enabled = false;

                if (item.Tag != null)
                {
                    // The cast expects a T4Device in Tag. Any other type throws here and is
                    // handled by the catch below.
                    this.moduleController.ShowDeviceAction((T4Device)item.Tag);
                }
                else
                {
                    this.moduleController.ShowDeviceFirmwareUpdate(null);
                }

                bmDevicesList.Enabled = true;

                return true;
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, "TordaTor.Devices.DevicesListPanel", "DevicesList_ClickItem", "Errore nella visualizzazione dettaglio dispositivo");
                bmDevicesList.Enabled = true;
                return false;
            }
        }

        /// <summary>
        /// Clicked on Home button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHome_Click(object sender, EventArgs e)
        {
            this.controller.ShowMain();
        }

        /// <summary>
        /// On btnSearch Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ShowDevices();
        }

        /// <summary>
        /// Binds controller.DevicesList as the menu root and names the active filter in
        /// lblFilterMode. Errors are logged and shown as a message box, but the method returns true
        /// in every case.
        /// </summary>
        public override bool ExecutePush()
        {
            try
            {
                bmDevicesList.Root = controller.DevicesList;

                switch (controller.ViewMode)
                {
                    case DeviceListViewMode.Boot:
                        {
                            this.lblFilterMode.Text = this.deviceFilterBoot.Text;
                            break;
                        }
                    case DeviceListViewMode.ControlUnit:
                        {
                            this.lblFilterMode.Text = this.deviceFilterCu.Text;
                            break;
                        }
                    case DeviceListViewMode.All:
                        {
                            this.lblFilterMode.Text = this.deviceFilterAll.Text;
                            break;
                        }
                    case DeviceListViewMode.CurrentNode:
                        {
                            // Example: with controller.CurrentNode equal to 3, the label reads the
                            // localized word for node followed by "3".
                            this.lblFilterMode.Text = String.Format("{0} {1}",Resources.nodo,controller.CurrentNode);
                            break;
                        }
                }
                
            }
            catch(Exception ex)
            {
                CommonLogger.Error(ex, "TordaTor.Devices.DevicesListPanel", "ExecutePush", "Errore nella visualizzazione della lista dispositivi");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "Error", Resources.ERROR_search_devices);
            }

            return true;
        }

        /// <summary>
        /// Returns at once, before the search ends. The list is not rebound here, and ThreadProc
        /// removes the wait screen.
        /// </summary>
        private void ShowDevices()
        {
            starttime = Environment.TickCount;
            GetApplicationData.MainController.ShowWait(null);
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadProc));
        }

        /// <summary>
        /// Request to show all devices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceFilterAll_Click(object sender, EventArgs e)
        {
            currentNodeIndex = -1;
            // Non-node modes pass 0xFF as the node argument. This filter calls Refresh rather than
            // ShowDevices, so no wait screen or worker thread is started here.
            controller.SetSearchMode(DeviceListViewMode.All, 0xFF);
            controller.Refresh();
        }

        /// <summary>
        /// Request to show all node devices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceFilterNode_Click_1(object sender, EventArgs e)
        {
            //Mostro il primo nodo
            if (this.controller.NodeList.Length > 0)
            {
                // Node mode always starts at the first entry of NodeList. With an empty list
                // nothing changes apart from focus.
                currentNodeIndex = 0;
                controller.SetSearchMode(DeviceListViewMode.CurrentNode, this.controller.NodeList[currentNodeIndex]);
                controller.Refresh();
            }

            // Focus goes back to the device list whether or not a node was chosen.
            bmDevicesList.Focus();
        }

        private void btnNodeRight_Click(object sender, EventArgs e)
        {
            if (this.controller.NodeList.Length > 0)
            {
                // Cambio di nodo da visualizzare
                currentNodeIndex++;
                // Wraps forward. Example: with 3 nodes, index 2 becomes 3 and then goes back to 0.
                if (currentNodeIndex >= controller.NodeList.Length)
                {
                    currentNodeIndex = 0;
                }

                controller.SetSearchMode(DeviceListViewMode.CurrentNode, this.controller.NodeList[currentNodeIndex]);
                controller.Refresh();
            }

            bmDevicesList.Focus();
        }

        private void btnNodeLeft_Click(object sender, EventArgs e)
        {
            if (this.controller.NodeList.Length > 0)
            {
                // Cambio di nodo da visualizzare
                currentNodeIndex--;
                // Wraps backward. Example: with 3 nodes, index 0 becomes -1 and then 2.
                if (currentNodeIndex < 0)
                {
                    currentNodeIndex = controller.NodeList.Length - 1;
                }

                controller.SetSearchMode(DeviceListViewMode.CurrentNode, this.controller.NodeList[currentNodeIndex]);
                controller.Refresh();
            }

            bmDevicesList.Focus();
        }

        /// <summary>
        /// Request to show all control unit devices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceFilterCu_Click(object sender, EventArgs e)
        {
            currentNodeIndex = -1;
            controller.SetSearchMode(DeviceListViewMode.ControlUnit, 0xFF);
            controller.Refresh();
        }

        /// <summary>
        /// Request to show all boot devices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceFilterSepBoot_Click(object sender, EventArgs e)
        {
            // Unlike the other filters, this one starts a full search through ShowDevices and
            // leaves currentNodeIndex as it was.
            controller.SetSearchMode(DeviceListViewMode.Boot, 0xFF);
            ShowDevices();
        }


        private void btnFilter_MouseUp(object sender, MouseEventArgs e)
        {
            Rectangle r = btnFilter.Bounds;
            Rectangle s = deviceFilterMenu.Bounds;
            
            // Calcolo il punto di posizionamento del menu di filtro periferiche
            // per portarlo in una posizione "standard" non legata a pos. assolute in pixel
            Point pos = new Point();
            // X is the absolute difference between the form's client width and the menu width, so
            // a narrower menu is placed against the right edge. Example: 800 minus 200 gives 600.
            // Y lines up the bottom of the menu with the bottom of MainPanel.
            pos.X = Convert.ToInt32(Math.Abs(this.ParentForm.ClientRectangle.Width - s.Width));
            pos.Y = this.MainPanel.Height-s.Height;
            deviceFilterMenu.Show(MainPanel, pos);
        }

        public void RefreshDevicesList()
        {
            // Rebinds the controller's current list and label without starting a search.
            this.ExecutePush();
        }

        private void prideroButton1_Click(object sender, EventArgs e)
        {
            moduleController.ShowUserConsolle();
        }

        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            // Moves one page within bmDevicesList. The same buttons are also assigned to it as
            // DownButton and UpButton.
            bmDevicesList.ScrollPageDown();
        }

       

        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            bmDevicesList.ScrollPageUp();
        }

        /// <summary>
        /// Runs on a thread-pool thread, which does not take on the UI thread's culture, so the
        /// application culture is applied before Load runs.
        /// </summary>
        void ThreadProc(Object stateInfo)
        {
            //Differenza di dominio e nuovo thread 
            ApplicationData.GetInstance().ApplyCurrentCulture(Thread.CurrentThread);
            
            try
            {
                controller.Load();
            }
            finally
            {
                // In finally, so the wait screen is dismissed even if Load throws. In that case
                // the timing below is not logged.
                GetApplicationData.MainController.HideWait();
            }

            // Example: with starttime 1000 and endtime 3500, the log reads 2500ms.
            endtime = Environment.TickCount;
            if (CommonLogger.IsInfoEnabled)
            {
                CommonLogger.Info(
                    "TordaTor.Devices.DevicesListPanel",
                    "ThreadProc", 
                    "SEARCH TIME: {0}ms", 
                    endtime - starttime);
            }
        }

        private void deviceCompleteSearch_Click(object sender, EventArgs e)
        {
            // Indico al controller che si desidera forzare la ricerca COMPLETA in qualsiasi
            // caso. Su OPERA LITE infatti, anche in ricerca di TIPO 2, se la struttura dell'impianto
            // risulta corrotta, la ricerca non viene effettuata (richiede giu l'intera struttura) ma, poichè
            // questo è un caso limite, che può essere simulato anche nei test effettuati mediante il
            // supporto Virtuale, ho deciso di inserire questo ulteriore menù, nella configurazione Lite
            // che forza la ricerca completa per poter testare a pieno la visualizzazione Nodo, se desiderata.
            controller.ForceCompleteSearch = true;
            ShowDevices();
        }
    }
}
