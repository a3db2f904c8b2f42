/*
 * Edits one console device: the user picks a network node, names the device, chooses an icon and
 * marks at most one command as default. The panel owns a DeviceConfigurationController that holds
 * the device being edited and caches the list of eligible nodes. ExecutePush copies the device
 * into the controls, and ExecutePull copies the controls back into it. Commands are edited as
 * copies in a binding list, so the device keeps its own commands until a pull replaces them.
 * Saving calls the controller's Save, then adds or updates the device through the group controller
 * and closes the panel if that call returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TordaTor.Common;
using TordaTor.Consolle.Devices;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Consolle.Devices.Radio;
using Pridero.Windows.Controls;

namespace TordaTor.Consolle.UI
{
    /// <summary>
    /// Console configuration a panel.
    /// </summary>
    public class DeviceConfigurationPanel : BasePanel
    {
        private ConsolleDeviceGroupController groupController;
        private DeviceConfigurationController controller;
        /// <summary>
        /// True when the panel was opened without a device; it unlocks the name and node fields and
        /// makes saving add the device rather than update it.
        /// </summary>
        private bool isNew = false;

        /// <summary>
        /// Copies of the device's commands bound to the grid; edits stay here until ExecutePull
        /// writes them back.
        /// </summary>
        private BindingList<ConsolleDeviceCommand> commands;

        private IContainer components;
        private Panel CommandsPanel;
        private Panel DetailPanel;
        private TextBox txtName;
        private Label label1;
        private PrideroComboBox cbDevice;
        private Label lblDevice;
        private PrideroComboBox cbIcon;
        private Label label2;
        private PictureBox pbIcon;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel1;
        private PrideroButton btnSave;
        private PrideroButton btnCancel;
        private PrideroButton btnRefreshNetwork;
        private ImageList imageList1;
        private DataGridView gvCommands;
        private DataGridViewTextBoxColumn CommandName;
        private DataGridViewTextBoxColumn Command;
        private DataGridViewCheckBoxColumn IsDefault;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DeviceConfigurationPanel"/> class.
        /// </summary>
        public DeviceConfigurationPanel(ConsolleDeviceGroupController groupController, ConsolleDevice device)
            : base()
        {
            InitializeComponent();

            this.groupController = groupController;

            // The controller gets this panel as its view, and its module controller and device are
            // set before Load so the load step can use them.
            controller = new DeviceConfigurationController(this);
            controller.ModuleController = groupController.ModuleController;
            controller.CurrentDevice = device;
            if (device == null) isNew = true;

            // Creates the commands list and the icon source before Load fills the controls.
            InitControls();
            controller.Load();
        }

        /// <summary>
        /// Inits the controls.
        /// </summary>
        private void InitControls()
        {
            commands = new BindingList<ConsolleDeviceCommand>();
            // The grid's columns are declared with DataPropertyName, so automatic generation is
            // off to avoid extra columns for other public properties.
            gvCommands.AutoGenerateColumns = false;
            gvCommands.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);

            cbIcon.Items.Clear();

            String[] types = Enum.GetNames(typeof(ConsolleDeviceTypeEnum));
            IconItem[] items = new IconItem[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                if (!types.Equals("Unknown"))
                {
                    items[i] = new IconItem(types[i], Properties.Resources.ResourceManager.GetString("CONS_DEV_TYPE_" + types[i]));
                }
            }

            // The combo box shows each item's Description and returns its Id, an enum name, as
            // SelectedValue; this matches the device's IconName.
            cbIcon.DataSource = items;
            cbIcon.ValueMember = "Id";
            cbIcon.DisplayMember = "Description";
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        public override bool ExecutePush()
        {
            // The name and the linked node can be changed only while creating a new device.
            txtName.Enabled = cbDevice.Enabled = isNew;
            UpdateDeviceList();

            txtName.Text = controller.CurrentDevice.Name;

            pbIcon.Image = controller.CurrentDevice.DeviceIcon;
            cbIcon.SelectedValue = controller.CurrentDevice.IconName;


            // The grid edits copies, so closing with Cancel leaves the device's own commands
            // untouched.
            commands.Clear();
            foreach (ConsolleDeviceCommand command in controller.CurrentDevice.Commands)
            {
                commands.Add(command.Copy());
            }
            gvCommands.DataSource = commands;
            // Only radio devices allow an icon choice; ExecutePull reads the icon only when this
            // box is enabled.
            cbIcon.Enabled = controller.CurrentDevice is ConsolleRadio;
            return true;
        }

        private void gvCommands_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == IsDefault.Index)
            {
                // The cell still holds the value from before the click, so the new flag is its
                // negation.
                commands[e.RowIndex].IsDefault = !Convert.ToBoolean(gvCommands[e.ColumnIndex, e.RowIndex].Value);
                if (commands[e.RowIndex].IsDefault)
                {
                    // Setting a default clears every other row, so at most one command is default:
                    // if row 0 is default and row 2 is ticked, row 2 becomes true and row 0 false.
                    for (int i = 0; i < commands.Count; i++)
                    {
                        if (i != e.RowIndex)
                        {
                            commands[i].IsDefault = false;
                        }

                    }
                    // Redraws the grid so the cleared rows show their new unchecked state.
                    gvCommands.Refresh();
                }
            }
        }

        
        /// <summary>
        /// Fills the combo box with a list of supported devices (I/O control and radio profiles).
        /// </summary>
        /// <seealso cref="T:TordaTor.Consolle.UI.DeviceConfigurationPanel"/>
        private void UpdateDeviceList()
        {
            T4Device[] deviceNodes = controller.GetNodeList();
            if (deviceNodes != null && deviceNodes.Length > 0)
            {
                cbDevice.Items.Clear();
                // Falls back to the first node when no node matches the current device's address.
                int selectedIndex = 0;
                for (int i = 0; i < deviceNodes.Length; i++)
                {
                    // Entries are added in node-list order, so a combo index maps straight back to
                    // GetNodeList()[index].
                    cbDevice.Items.Add(deviceNodes[i].Description + " " + deviceNodes[i].Address);
                    if (controller.CurrentDevice != null
                        && deviceNodes[i].Address.Equals(controller.CurrentDevice.T4Device.Address))
                    {
                        selectedIndex = i;
                    }
                }
                cbDevice.SelectedIndex = selectedIndex;
            }
        }

        public override bool ExecutePull()
        {
            // With no selection (index -1) the device keeps its current node.
            if (cbDevice.SelectedIndex >= 0)
            {
                controller.CurrentDevice.T4Device = controller.GetNodeList()[cbDevice.SelectedIndex];
            }
            controller.CurrentDevice.Name = txtName.Text;
            if (cbIcon.Enabled)
            {
                controller.CurrentDevice.IconName = cbIcon.SelectedValue.ToString();
            }

            // The device's commands are replaced by the edited copies, in grid order.
            controller.CurrentDevice.Commands.Clear();
            foreach (ConsolleDeviceCommand command in commands)
            {
                controller.CurrentDevice.AddCommand(command);
            }

            return true;
        }

        private void cbDevice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The controller swaps in the device for the chosen node, adds its default commands
            // and reloads; an index of -1 does nothing.
            controller.ChangeSelectedDevice(cbDevice.SelectedIndex);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            controller.Save();
            bool ret = false;
            if (isNew)
            {
                ret = groupController.AddConsolleDevice(controller.CurrentDevice);
            }
            else
            {
                ret = groupController.UpdateConsolleDevice(controller.CurrentDevice);
            }
            if (ret)
            {
                Close();
            }
        }

        /// <summary>
        /// Load the image associated to the selected icon.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIcon_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Shows the image for the chosen icon name in its "Off" state.
            pbIcon.Image = groupController.ModuleController.LoadDeviceImage(cbIcon.SelectedValue.ToString(), "Off");
        }

        /// <summary>
        /// Handles the Click event of the btnRefreshNetwork control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void btnRefreshNetwork_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationData.ShowWait();
                // The cached node list is dropped only when the network refresh succeeds; the
                // combo is then rebuilt and the node at the new selection is reapplied.
                if (controller.RefreshNodeList())
                {
                    UpdateDeviceList();
                    cbDevice_SelectionChangeCommitted(null, null);
                }
            }
            finally
            {
                // Runs even if the refresh throws, so the wait indicator is always hidden.
                ApplicationData.HideWait();
            }
        }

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

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceConfigurationPanel));
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.DetailPanel = new Panel();
            this.btnRefreshNetwork = new PrideroButton();
            this.imageList1 = new ImageList(this.components);
            this.cbIcon = new PrideroComboBox();
            this.label2 = new Label();
            this.pbIcon = new PictureBox();
            this.txtName = new TextBox();
            this.label1 = new Label();
            this.cbDevice = new PrideroComboBox();
            this.lblDevice = new Label();
            this.CommandsPanel = new Panel();
            this.gvCommands = new DataGridView();
            this.label3 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnSave = new PrideroButton();
            this.btnCancel = new PrideroButton();
            this.CommandName = new DataGridViewTextBoxColumn();
            this.Command = new DataGridViewTextBoxColumn();
            this.IsDefault = new DataGridViewCheckBoxColumn();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.DetailPanel.SuspendLayout();
            ((ISupportInitialize)(this.pbIcon)).BeginInit();
            this.CommandsPanel.SuspendLayout();
            ((ISupportInitialize)(this.gvCommands)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.MainPanel.Controls.Add(this.CommandsPanel);
            this.MainPanel.Controls.Add(this.DetailPanel);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // DetailPanel
            // 
            this.DetailPanel.Controls.Add(this.btnRefreshNetwork);
            this.DetailPanel.Controls.Add(this.cbIcon);
            this.DetailPanel.Controls.Add(this.label2);
            this.DetailPanel.Controls.Add(this.pbIcon);
            this.DetailPanel.Controls.Add(this.txtName);
            this.DetailPanel.Controls.Add(this.label1);
            this.DetailPanel.Controls.Add(this.cbDevice);
            this.DetailPanel.Controls.Add(this.lblDevice);
            resources.ApplyResources(this.DetailPanel, "DetailPanel");
            this.DetailPanel.Name = "DetailPanel";
            // 
            // btnRefreshNetwork
            // 
            this.btnRefreshNetwork.BackColor = Color.Black;
            this.btnRefreshNetwork.BorderColor = Color.Black;
            this.btnRefreshNetwork.DialogResult = DialogResult.None;
            this.btnRefreshNetwork.DisabledColor = Color.FromArgb(64, 64, 64);
            this.btnRefreshNetwork.ExtraData = null;
            this.btnRefreshNetwork.Focusable = true;
            this.btnRefreshNetwork.FocusedBorderColor = Color.Orange;
            resources.ApplyResources(this.btnRefreshNetwork, "btnRefreshNetwork");
            this.btnRefreshNetwork.ForeColor = Color.Gray;
            this.btnRefreshNetwork.GlassEffect = true;
            this.btnRefreshNetwork.ImageIndex = 0;
            this.btnRefreshNetwork.ImageList = this.imageList1;
            this.btnRefreshNetwork.IsDefault = false;
            this.btnRefreshNetwork.IsTabButton = false;
            this.btnRefreshNetwork.KeyCode = Keys.None;
            this.btnRefreshNetwork.Name = "btnRefreshNetwork";
            this.btnRefreshNetwork.RoundFactor = 0;
            this.btnRefreshNetwork.ShadowColor = Color.Black;
            this.btnRefreshNetwork.ShapeStyle = default(ObviVanButtonShapeStyle);
            this.btnRefreshNetwork.TextAlignment = StringAlignment.Center;
            this.btnRefreshNetwork.TextColor = Color.White;
            this.btnRefreshNetwork.ToggleButton = false;
            this.btnRefreshNetwork.UseDisabledImage = false;
            this.btnRefreshNetwork.UseStyle = true;
            this.btnRefreshNetwork.Click += new EventHandler(this.btnRefreshNetwork_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IconRefreshM0.gif");
            // 
            // cbIcon
            // 
            this.cbIcon.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbIcon, "cbIcon");
            this.cbIcon.FormattingEnabled = true;
            this.cbIcon.Name = "cbIcon";
            this.cbIcon.SelectionChangeCommitted += new EventHandler(this.cbIcon_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.LightGray;
            this.label2.Name = "label2";
            // 
            // pbIcon
            // 
            this.pbIcon.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.LightGray;
            this.label1.Name = "label1";
            // 
            // cbDevice
            // 
            this.cbDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDevice, "cbDevice");
            this.cbDevice.FormattingEnabled = true;
            this.cbDevice.Name = "cbDevice";
            this.cbDevice.SelectionChangeCommitted += new EventHandler(this.cbDevice_SelectionChangeCommitted);
            // 
            // lblDevice
            // 
            resources.ApplyResources(this.lblDevice, "lblDevice");
            this.lblDevice.ForeColor = Color.LightGray;
            this.lblDevice.Name = "lblDevice";
            // 
            // CommandsPanel
            // 
            this.CommandsPanel.Controls.Add(this.gvCommands);
            this.CommandsPanel.Controls.Add(this.label3);
            resources.ApplyResources(this.CommandsPanel, "CommandsPanel");
            this.CommandsPanel.Name = "CommandsPanel";
            // 
            // gvCommands
            // 
            this.gvCommands.AllowUserToResizeColumns = false;
            this.gvCommands.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gvCommands, "gvCommands");
            this.gvCommands.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 11F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gvCommands.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvCommands.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCommands.Columns.AddRange(new DataGridViewColumn[] {
            this.CommandName,
            this.Command,
            this.IsDefault});
            this.gvCommands.Name = "gvCommands";
            this.gvCommands.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvCommands.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gvCommands.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvCommands.CellContentClick += new DataGridViewCellEventHandler(this.gvCommands_CellContentClick);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.LightGray;
            this.label3.Name = "label3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.Black;
            this.btnSave.BorderColor = Color.Black;
            this.btnSave.DialogResult = DialogResult.None;
            this.btnSave.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ExtraData = null;
            this.btnSave.Focusable = true;
            this.btnSave.FocusedBorderColor = Color.Orange;
            this.btnSave.ForeColor = Color.Gray;
            this.btnSave.GlassEffect = true;
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = null;
            this.btnSave.IsDefault = false;
            this.btnSave.IsTabButton = false;
            this.btnSave.KeyCode = Keys.None;
            this.btnSave.Name = "btnSave";
            this.btnSave.RoundFactor = 0;
            this.btnSave.ShadowColor = Color.Black;
            this.btnSave.ShapeStyle = default(ObviVanButtonShapeStyle);
            this.btnSave.TextAlignment = StringAlignment.Center;
            this.btnSave.TextColor = Color.White;
            this.btnSave.ToggleButton = false;
            this.btnSave.UseDisabledImage = false;
            this.btnSave.UseStyle = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Black;
            this.btnCancel.BorderColor = Color.Black;
            this.btnCancel.DialogResult = DialogResult.None;
            this.btnCancel.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = Color.Orange;
            this.btnCancel.ForeColor = Color.Gray;
            this.btnCancel.GlassEffect = true;
            this.btnCancel.ImageIndex = 0;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 0;
            this.btnCancel.ShadowColor = Color.Black;
            this.btnCancel.ShapeStyle = default(ObviVanButtonShapeStyle);
            this.btnCancel.TextAlignment = StringAlignment.Center;
            this.btnCancel.TextColor = Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CommandName
            // 
            this.CommandName.DataPropertyName = "Name";
            this.CommandName.FillWeight = 35F;
            resources.ApplyResources(this.CommandName, "CommandName");
            this.CommandName.Name = "CommandName";
            // 
            // Command
            // 
            this.Command.DataPropertyName = "CommandAsString";
            dataGridViewCellStyle3.BackColor = Color.FromArgb(240, 240, 240);
            this.Command.DefaultCellStyle = dataGridViewCellStyle3;
            this.Command.FillWeight = 35F;
            resources.ApplyResources(this.Command, "Command");
            this.Command.Name = "Command";
            // 
            // IsDefault
            // 
            this.IsDefault.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.IsDefault.DataPropertyName = "IsDefault";
            this.IsDefault.FillWeight = 30F;
            resources.ApplyResources(this.IsDefault, "IsDefault");
            this.IsDefault.Name = "IsDefault";
            this.IsDefault.Resizable = DataGridViewTriState.True;
            this.IsDefault.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // DeviceConfigurationPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Name = "DeviceConfigurationPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.DetailPanel.ResumeLayout(false);
            this.DetailPanel.PerformLayout();
            ((ISupportInitialize)(this.pbIcon)).EndInit();
            this.CommandsPanel.ResumeLayout(false);
            this.CommandsPanel.PerformLayout();
            ((ISupportInitialize)(this.gvCommands)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
    }

    /// <summary>
    /// Pairs an enum name (Id) with the description read from the resource key "CONS_DEV_TYPE_"
    /// plus that name, for use as an icon combo box item.
    /// </summary>
    public class IconItem
    {
        public string id;
        public string description;
        public string Id 
        {
            get { return id; }
            set { id = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public IconItem(string id, string description)
        {
            Id = id;
            Description = description;
        }

        public override bool Equals(object obj)
        {
            // Two items are equal when their Ids match; the description is not compared.
            return obj is IconItem && ((IconItem)obj).Id.Equals(this.Id);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
