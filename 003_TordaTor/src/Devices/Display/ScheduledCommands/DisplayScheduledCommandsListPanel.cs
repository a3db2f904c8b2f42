/*
 * A panel lists the scheduled commands read from a display, one node at a time, chosen from a
 * combo box. LoadData hands the menu function to the controller, and ExecuteLoad reads the
 * commands and binds the combo box to the model's nodes. Only after that does LoadData attach the
 * selection handler and select the current node. ExecutePush rebuilds the list for the selected
 * node. Add, edit and close-detail are raised as events for the host to act on, while delete goes
 * through the controller; each row's Tag carries its command back to those handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pridero.Common.Log;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP.Profiles;
using System.Collections.Generic;

namespace TordaTor.Devices.Display.ScheduledCommands
{
    public class DisplayScheduledCommandsListPanel : BasePanel
    {
        /// <summary>
        /// Add passes the address of the node a new command is for, and edit passes the existing
        /// command taken from the row's Tag.
        /// </summary>
        public delegate void AddClickHandler(DNPAddress address);
        public delegate void EditClickHandler(DisplaySchedulerCommand command);
        public delegate void CloseDetailClickHandler();
        
        public event AddClickHandler AddClick;
        public event EditClickHandler EditClick;

        /// <summary>
        /// Raised before any selection change, reload, edit or delete, so an open detail view is
        /// closed before the list or the node changes.
        /// </summary>
        public event CloseDetailClickHandler CloseDetailClick;

        /// <summary>
        /// Built with this panel as its argument, so Model and SelectedNode here always reflect the
        /// controller's state.
        /// </summary>
        private DisplayScheduledCommandsListController controller;

        /// <summary>
        /// Each holds one upper-case letter for the current culture's day name, used to build the
        /// days column.
        /// </summary>
        private string monday;
        private string tuesday;
        private string wednesday;
        private string thursday;
        private string fryday;
        private string saturday;
        private string sundey;

        public DisplayScheduledCommandsListPanel()
        {
            InitializeComponent();

            controller = new DisplayScheduledCommandsListController(this);

            // AbbreviatedDayNames starts at Sunday (index 0), so indexes 1 to 6 and then 0 give a
            // Monday-first order; in an English culture "Mon" becomes "M", and Tuesday and
            // Thursday both become "T".
            monday = System.Globalization.DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[1].Substring(0, 1).ToUpper();
            tuesday = System.Globalization.DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[2].Substring(0, 1).ToUpper();
            wednesday = System.Globalization.DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[3].Substring(0, 1).ToUpper();
            thursday = System.Globalization.DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[4].Substring(0, 1).ToUpper();
            fryday = System.Globalization.DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[5].Substring(0, 1).ToUpper();
            saturday = System.Globalization.DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[6].Substring(0, 1).ToUpper();
            sundey = System.Globalization.DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[0].Substring(0, 1).ToUpper();
        }

        public DisplayScheduledCommandsModel Model
        {
            get { return controller.Model; }
        }

        /// <summary>
        /// Main device of the node the controller currently has selected.
        /// </summary>
        public T4Device ReferenceDevice
        {
            get { return controller.SelectedNode.MainDevice; }
        }

        /// <summary>
        /// The handler is attached only after ExecuteLoad, so binding the DataSource does not run
        /// CloseDetail or SelectNode halfway through the load. The node is then selected
        /// explicitly.
        /// </summary>
        public void LoadData(DMPMenuFunction scheduledCmdFunction)
        {
            controller.ScheduledCmdFunction = scheduledCmdFunction;

            ExecuteLoad();

            this.cmbNodeFilter.SelectedValueChanged += cmbNodeFilter_SelectedValueChanged;
            // SelectedIndex is -1 when the model has no nodes, and the byte unboxing below would
            // then fail on a null SelectedValue.
            if (this.cmbNodeFilter.SelectedIndex > -1)
            {
                controller.SelectNode((byte)this.cmbNodeFilter.SelectedValue);
            }
        }

        #region Private Methods

        private void cmbNodeFilter_SelectedValueChanged(object sender, EventArgs e)
        {
            CloseDetail();
            // SelectedValue comes from ValueMember NodeAddress and must be a boxed byte for this
            // cast to work.
            controller.SelectNode((byte)this.cmbNodeFilter.SelectedValue);
        }

        private void CloseDetail()
        {
            if (CloseDetailClick != null)
                CloseDetailClick();
        }

        /// <summary>
        /// The wait indicator covers the whole load; a failure while binding the combo box is only
        /// logged, and controller.Load still runs.
        /// </summary>
        private void ExecuteLoad()
        {
            ApplicationData.ShowWait();

            controller.LoadScheduledCommandsFromDisplay();

            try
            {
                // DisplayMember and ValueMember are set before DataSource, so the first binding
                // already shows descriptions and yields addresses.
                this.cmbNodeFilter.DisplayMember = "NodeDescription";
                this.cmbNodeFilter.ValueMember = "NodeAddress";
                cmbNodeFilter.DataSource = controller.Model.ScheduledNodes;
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "ExecuteLoad", "Errore nel caricamento lista nodi presenti nei comandi temporizzati", ex);
            }

            controller.Load();

            ApplicationData.HideWait();
        }

        /// <summary>
        /// Looks up the node for the selected address, shows its description and refills the list
        /// from its ScheduledCommands array.
        /// </summary>
        public override bool ExecutePush()
        {
            ScheduledNodeInfo device = controller.Model.GetScheduledNode((byte)cmbNodeFilter.SelectedValue);
            txtDeviceDescription.Text = device.DeviceNodeDescription;

            lsvScheduledCommands.Items.Clear();
            ListViewItem listViewItem;
            DisplaySchedulerCommand command;
            
            Dictionary<byte, string> descriptions;
            // Maps each supported command code of the node's main device to its description;
            // Dictionary.Add throws if two entries share the same byte key.
            KeyDescrPair[] commands = Model.GetSupportedCommands(device.MainDevice);
            descriptions = new Dictionary<byte, string>(commands.Length);
            for (int i = 0; i < commands.Length; i++)
            {
                descriptions.Add((byte)commands[i].Key, commands[i].Description);
            }

            for (int i = 0; i < device.ScheduledCommands.Length; i++)
            {
                command = device.ScheduledCommands[i];
                listViewItem = new ListViewItem();
                if (command.Enabled)
                    listViewItem.Text = Resources.SCHEDULEDCOMMANDS_on;
                else
                    listViewItem.Text = Resources.SCHEDULEDCOMMANDS_off;
                
                // A code the device does not list still gets a row, labelled with its number, for
                // example "Comando 12".
                if (descriptions.ContainsKey(command.Command))
                    listViewItem.SubItems.Add(descriptions[command.Command]);
                else
                    listViewItem.SubItems.Add(string.Format("Comando {0}", command.Command));
                
                // Hour and minute are zero-padded to two digits, so 7 and 5 give "07:05".
                listViewItem.SubItems.Add(string.Format("{0}:{1}", command.Hour.ToString().PadLeft(2, '0'), command.Minute.ToString().PadLeft(2, '0')));
                
                // Seven characters from Monday to Sunday, with "_" for days that are off; in an
                // English culture, Monday, Wednesday and Sunday give "M_W___S".
                string days = "";
                if (command.Monday)
                    days += monday;
                else
                    days += "_";
                if (command.Tuesday)
                    days += tuesday;
                else
                    days += "_";
                if (command.Wednesday)
                    days += wednesday;
                else
                    days += "_";
                if (command.Thursday)
                    days += thursday;
                else
                    days += "_";
                if (command.Friday)
                    days += fryday;
                else
                    days += "_";
                if (command.Saturday)
                    days += saturday;
                else
                    days += "_";
                if (command.Sunday)
                    days += sundey;
                else
                    days += "_";

                listViewItem.SubItems.Add(days);
                // The command object is kept on the row so edit and delete can get it back without
                // searching the model.
                listViewItem.Tag = command;
                lsvScheduledCommands.Items.Add(listViewItem);
            }

            return true;
        }

        #endregion

        #region Events

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing happens without a subscriber or a selected node.
            if (AddClick != null && cmbNodeFilter.SelectedValue != null)
            {
                ScheduledNodeInfo device = controller.Model.GetScheduledNode((byte)cmbNodeFilter.SelectedValue);
                // Without a main device, the address is built from the node address and 255.
                if (device.MainDevice != null)
                    AddClick(device.MainDevice.Address);
                else
                    AddClick(new DNPAddress(device.NodeAddress, (byte)255));
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so SelectedItems[0] is the only selected row.
            if (lsvScheduledCommands.SelectedItems.Count > 0)
            {
                CloseDetail();
                lsvScheduledCommands.SuspendLayout();
                ListViewItem lvi = lsvScheduledCommands.SelectedItems[0];
                DisplaySchedulerCommand command = (DisplaySchedulerCommand)lvi.Tag;
                // The row is removed only when the controller reports the delete succeeded, so a
                // failed delete leaves the list unchanged.
                if (controller.DeleteScheduledCommand(command))
                    lsvScheduledCommands.Items.Remove(lvi);
                lsvScheduledCommands.ResumeLayout();
            }
        }

        /// <summary>
        /// Same path as the list double-click: close the detail, then raise EditClick with the
        /// row's command.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lsvScheduledCommands.SelectedItems.Count > 0)
            {
                CloseDetail();
                ListViewItem lvi = lsvScheduledCommands.SelectedItems[0];
                DisplaySchedulerCommand command = (DisplaySchedulerCommand)lvi.Tag;
                if (EditClick != null)
                    EditClick(command);
            }
        }

        /// <summary>
        /// Rebinding the DataSource while the selection handler is attached means any selection
        /// change it causes also runs SelectNode.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            CloseDetail();
            ExecuteLoad();
        }

        /// <summary>
        /// Any change of selected row closes the detail view, so it never shows a different command
        /// than the selected one.
        /// </summary>
        private void lsvScheduledCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            CloseDetail();
        }

        private void lsvScheduledCommands_DoubleClick(object sender, EventArgs e)
        {
            if (lsvScheduledCommands.SelectedItems.Count > 0)
            {
                CloseDetail();
                ListViewItem lvi = lsvScheduledCommands.SelectedItems[0];
                DisplaySchedulerCommand command = (DisplaySchedulerCommand)lvi.Tag;
                if (EditClick != null)
                    EditClick(command);
            }
        }

        #endregion

        #region AUTOGENERATED

        /// <summary>
        /// Disposes the designer components container before the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private Pridero.Windows.Controls.PrideroComboBox cmbNodeFilter;
        private Label lblNodeFilter;
        private Pridero.Windows.Controls.PrideroButton btnAdd;
        private Pridero.Windows.Controls.PrideroButton btnEdit;
        private Pridero.Windows.Controls.PrideroButton btnDelete;
        private System.Windows.Forms.ListView lsvScheduledCommands;
        private System.Windows.Forms.ColumnHeader colCommand;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colDays;
        private System.Windows.Forms.Label lblDeviceDescription;
        private System.Windows.Forms.Label txtDeviceDescription;
        private Pridero.Windows.Controls.PrideroButton btnReload;
        private System.Windows.Forms.ColumnHeader colEnabled;

        /// <summary>
        /// Designer layout: most text, sizes and positions come from this panel's resource file
        /// through ApplyResources, and the list is set to single-select, full-row Details view,
        /// which the edit and delete handlers rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayScheduledCommandsListPanel));
            this.cmbNodeFilter = new Pridero.Windows.Controls.PrideroComboBox();
            this.lblNodeFilter = new System.Windows.Forms.Label();
            this.btnDelete = new Pridero.Windows.Controls.PrideroButton();
            this.btnEdit = new Pridero.Windows.Controls.PrideroButton();
            this.btnAdd = new Pridero.Windows.Controls.PrideroButton();
            this.lsvScheduledCommands = new System.Windows.Forms.ListView();
            this.colEnabled = new System.Windows.Forms.ColumnHeader();
            this.colCommand = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colDays = new System.Windows.Forms.ColumnHeader();
            this.lblDeviceDescription = new System.Windows.Forms.Label();
            this.txtDeviceDescription = new System.Windows.Forms.Label();
            this.btnReload = new Pridero.Windows.Controls.PrideroButton();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.btnReload);
            this.FooterPanel.Controls.Add(this.btnAdd);
            this.FooterPanel.Controls.Add(this.btnEdit);
            this.FooterPanel.Controls.Add(this.btnDelete);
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
            this.MainPanel.Controls.Add(this.txtDeviceDescription);
            this.MainPanel.Controls.Add(this.lblDeviceDescription);
            this.MainPanel.Controls.Add(this.lsvScheduledCommands);
            this.MainPanel.Controls.Add(this.cmbNodeFilter);
            this.MainPanel.Controls.Add(this.lblNodeFilter);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // cmbNodeFilter
            // 
            this.cmbNodeFilter.BackColor = System.Drawing.Color.DimGray;
            this.cmbNodeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbNodeFilter, "cmbNodeFilter");
            this.cmbNodeFilter.ForeColor = System.Drawing.Color.White;
            this.cmbNodeFilter.FormattingEnabled = true;
            this.cmbNodeFilter.Name = "cmbNodeFilter";
            // 
            // lblNodeFilter
            // 
            resources.ApplyResources(this.lblNodeFilter, "lblNodeFilter");
            this.lblNodeFilter.ForeColor = System.Drawing.Color.White;
            this.lblNodeFilter.Name = "lblNodeFilter";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Black;
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDelete.ExtraData = null;
            this.btnDelete.Focusable = true;
            this.btnDelete.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ForeColor = System.Drawing.Color.Gray;
            this.btnDelete.GlassEffect = true;
            this.btnDelete.ImageIndex = 0;
            this.btnDelete.ImageList = null;
            this.btnDelete.IsDefault = false;
            this.btnDelete.IsTabButton = false;
            this.btnDelete.KeyCode = System.Windows.Forms.Keys.None;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RoundFactor = 0;
            this.btnDelete.ShadowColor = System.Drawing.Color.Black;
            this.btnDelete.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnDelete.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.ToggleButton = false;
            this.btnDelete.UseDisabledImage = false;
            this.btnDelete.UseStyle = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Black;
            this.btnEdit.BorderColor = System.Drawing.Color.Black;
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEdit.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnEdit.ExtraData = null;
            this.btnEdit.Focusable = true;
            this.btnEdit.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.ForeColor = System.Drawing.Color.Gray;
            this.btnEdit.GlassEffect = true;
            this.btnEdit.ImageIndex = 0;
            this.btnEdit.ImageList = null;
            this.btnEdit.IsDefault = false;
            this.btnEdit.IsTabButton = false;
            this.btnEdit.KeyCode = System.Windows.Forms.Keys.None;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RoundFactor = 0;
            this.btnEdit.ShadowColor = System.Drawing.Color.Black;
            this.btnEdit.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnEdit.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnEdit.TextColor = System.Drawing.Color.White;
            this.btnEdit.ToggleButton = false;
            this.btnEdit.UseDisabledImage = false;
            this.btnEdit.UseStyle = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Black;
            this.btnAdd.BorderColor = System.Drawing.Color.Black;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnAdd.ExtraData = null;
            this.btnAdd.Focusable = true;
            this.btnAdd.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ForeColor = System.Drawing.Color.Gray;
            this.btnAdd.GlassEffect = true;
            this.btnAdd.ImageIndex = 0;
            this.btnAdd.ImageList = null;
            this.btnAdd.IsDefault = false;
            this.btnAdd.IsTabButton = false;
            this.btnAdd.KeyCode = System.Windows.Forms.Keys.None;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RoundFactor = 0;
            this.btnAdd.ShadowColor = System.Drawing.Color.Black;
            this.btnAdd.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnAdd.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnAdd.TextColor = System.Drawing.Color.White;
            this.btnAdd.ToggleButton = false;
            this.btnAdd.UseDisabledImage = false;
            this.btnAdd.UseStyle = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lsvScheduledCommands
            // 
            resources.ApplyResources(this.lsvScheduledCommands, "lsvScheduledCommands");
            this.lsvScheduledCommands.BackColor = System.Drawing.Color.Black;
            this.lsvScheduledCommands.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvScheduledCommands.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEnabled,
            this.colCommand,
            this.colTime,
            this.colDays});
            this.lsvScheduledCommands.ForeColor = System.Drawing.Color.White;
            this.lsvScheduledCommands.FullRowSelect = true;
            this.lsvScheduledCommands.MultiSelect = false;
            this.lsvScheduledCommands.Name = "lsvScheduledCommands";
            this.lsvScheduledCommands.UseCompatibleStateImageBehavior = false;
            this.lsvScheduledCommands.View = System.Windows.Forms.View.Details;
            this.lsvScheduledCommands.DoubleClick += new System.EventHandler(this.lsvScheduledCommands_DoubleClick);
            this.lsvScheduledCommands.SelectedIndexChanged += new System.EventHandler(this.lsvScheduledCommands_SelectedIndexChanged);
            // 
            // colEnabled
            // 
            this.colEnabled.Text = global::TordaTor.Devices.Diagnostic.BlueBus.DiagnosticBluebusResources.SLAVE_TXT_None;
            resources.ApplyResources(this.colEnabled, "colEnabled");
            // 
            // colCommand
            // 
            resources.ApplyResources(this.colCommand, "colCommand");
            // 
            // colTime
            // 
            resources.ApplyResources(this.colTime, "colTime");
            // 
            // colDays
            // 
            resources.ApplyResources(this.colDays, "colDays");
            // 
            // lblDeviceDescription
            // 
            resources.ApplyResources(this.lblDeviceDescription, "lblDeviceDescription");
            this.lblDeviceDescription.ForeColor = System.Drawing.Color.White;
            this.lblDeviceDescription.Name = "lblDeviceDescription";
            // 
            // txtDeviceDescription
            // 
            resources.ApplyResources(this.txtDeviceDescription, "txtDeviceDescription");
            this.txtDeviceDescription.BackColor = System.Drawing.Color.DimGray;
            this.txtDeviceDescription.ForeColor = System.Drawing.Color.White;
            this.txtDeviceDescription.Name = "txtDeviceDescription";
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.BackColor = System.Drawing.Color.Black;
            this.btnReload.BorderColor = System.Drawing.Color.Black;
            this.btnReload.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReload.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnReload.ExtraData = null;
            this.btnReload.Focusable = true;
            this.btnReload.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnReload.ForeColor = System.Drawing.Color.Gray;
            this.btnReload.GlassEffect = true;
            this.btnReload.ImageIndex = 0;
            this.btnReload.ImageList = null;
            this.btnReload.IsDefault = false;
            this.btnReload.IsTabButton = false;
            this.btnReload.KeyCode = System.Windows.Forms.Keys.None;
            this.btnReload.Name = "btnReload";
            this.btnReload.RoundFactor = 0;
            this.btnReload.ShadowColor = System.Drawing.Color.Black;
            this.btnReload.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnReload.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnReload.TextColor = System.Drawing.Color.White;
            this.btnReload.ToggleButton = false;
            this.btnReload.UseDisabledImage = false;
            this.btnReload.UseStyle = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // DisplayScheduledCommandsListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DisplayScheduledCommandsListPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
