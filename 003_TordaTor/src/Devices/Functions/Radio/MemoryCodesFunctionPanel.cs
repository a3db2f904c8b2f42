/*
 * Shows a radio receiver's memory records in two views that swap places: a search grid filled from
 * the controller's RecordList, and a detail form for one record. The constructor creates a
 * MemoryCodesFunctionController and picks one of three execution modes from the device's menu
 * mode, the function's set flags and the key lock. That mode decides which buttons and fields are
 * shown or enabled. ExecutePush copies controller state into the controls, and ExecutePull copies
 * the detail form back into the controller's CurrentRecord. Reading a code over radio runs on a
 * timer that disables the panel and calls ReadCode on each tick until the retry count runs out or
 * ExecutePush stops it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TordaTor.Devices;
using Pridero.Systems;
using Pridero.Systems.Protocols;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.ControlUnits;
using Pridero.Systems.Remotes;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using TordaTor.Properties;

namespace TordaTor.Devices.Functions.Radio
{
    /// <summary>
    /// An implementation of FunctionPanel that manages the memory codes of a radio receiver
    /// </summary>
    public class MemoryCodesFunctionPanel : FunctionPanel
    {
        #region Constructors

        /// <summary>
        /// Creates a new MemoryCodesFunctionPanel instance
        /// </summary>
        public MemoryCodesFunctionPanel()
        {
            // Builds only the controls; the controller and execution mode are set up by the other
            // constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Creates a new MemoryCodesFunctionPanel instance
        /// </summary>
        /// <param name="moduleController">Device module controller associated with the panel</param>
        /// <param name="function">DNP function associated with the panel</param>
        public MemoryCodesFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
            : base(function)
        {
            InitializeComponent();

            // The controller must exist before the switch below, because the switch reads the
            // current device through it.
            controller = new MemoryCodesFunctionController(moduleController, this, function);
            txtValue.AllowDecimal = false;
            dgMemory.AutoGenerateColumns = false;
            // Mode table: in the user or installer menu, a function whose matching set flag is
            // true gets EditMode when the keys are locked and FullMode otherwise. A false flag, or
            // any other menu mode, gives ViewMode. The cast throws if the current device is not a
            // T4RadioDevice.
            switch (controller.ModuleController.CurrentDevice.MenuMode)
            {
                case MenuModeEnum.UserMenu:
                    if (function.UserSet)
                    {
                        if (((T4RadioDevice)controller.ModuleController.CurrentDevice).IsOperaKeysLocked)
                        {
                            executionMode = ExecutionModeEnum.EditMode;
                        }
                        else
                        {
                            executionMode = ExecutionModeEnum.FullMode;
                        }
                    }
                    else
                    {
                        executionMode = ExecutionModeEnum.ViewMode;
                    }
                    break;
                case MenuModeEnum.InstallerMenu:
                    if (function.InstallerSet)
                    {
                        if (((T4RadioDevice)controller.ModuleController.CurrentDevice).IsOperaKeysLocked)
                        {
                            executionMode = ExecutionModeEnum.EditMode;
                        }
                        else
                        {
                            executionMode = ExecutionModeEnum.FullMode;
                        }
                    }
                    else
                    {
                        executionMode = ExecutionModeEnum.ViewMode;
                    }
                    break;
                default:
                    executionMode = ExecutionModeEnum.ViewMode;
                    break;
            }
            // Starts on the search view, which also clears insertMode and sets button visibility
            // for the chosen mode.
            ShowSearchPanel();
        }

        #endregion

        #region Overrides

        #region ExecutePush

        /// <summary>
        /// Shows the function on main window
        /// </summary>
        /// <returns>True if show successful</returns>
        public override bool ExecutePush()
        {
            #region Results Mode
            // The visible panel decides which view is refreshed, so the same push serves both
            // search results and the record detail.
            if (SearchCodePanel.Visible)
            {
                RND.Visible = ((MemoryCodesFunctionController)controller).SearchRemote is RollingCodeRemote;
                lblCodingType.Text = "(" + ((MemoryCodesFunctionController)controller).CodingType + ")";
                txtValue.UIntValue = ((MemoryCodesFunctionController)controller).SearchRemote.VirtualCode;
                // Setting DataSource to null first makes the grid rebind even when RecordList
                // returns the same list instance it already shows.
                dgMemory.DataSource = null;
                dgMemory.DataSource = ((MemoryCodesFunctionController)controller).RecordList;
                dgMemory.Invalidate();
            }
            #endregion
            #region Detail Mode
            else
            {
                // Cleared so that a code shown from the record does not count as typed; only a
                // later KeyUp in txtCode sets it again.
                manualInsert = false;
                OneXIMemoryRecord record = ((MemoryCodesFunctionController)controller).CurrentRecord;
                txtCode.UIntValue = record.Remote.VirtualCode;
                if (record.Remote is RollingCodeRemote)
                {
                    txtRND.IntValue = ((RollingCodeMemoryRecord)record).Rnd;
                }
                // While a read is running, only the code and RND fields are refreshed, so the
                // user's other selections in the form are not overwritten.
                if (!ReadTimer.Enabled)
                {
                    // Function 0 maps to mode index 0 and any other value to index 1. The command
                    // index is Function minus one, so Function 3 selects the third of the 15
                    // commands.
                    if (record.Function == 0)
                    {
                        cbMode.SelectedIndex = 0;
                    }
                    else
                    {
                        cbMode.SelectedIndex = 1;
                    }
                    if (record.Function > 0)
                    {
                        cbCommands.SelectedIndex = record.Function - 1;
                    }
                    else
                    {
                        cbCommands.SelectedIndex = 0;
                    }
                    // Buttons and Timetable must each hold at least four entries, one per radio
                    // button or hour check box.
                    bool[] buttons = record.Buttons;
                    rbButton1.Checked = buttons[0];
                    rbButton2.Checked = buttons[1];
                    rbButton3.Checked = buttons[2];
                    rbButton4.Checked = buttons[3];

                    // T4Group indexes the 16 group items and Priority indexes the 4 priority
                    // items, so both stored values must fall in those ranges.
                    cbT4Group.SelectedIndex = record.T4Group;
                    bool[] timetable = record.Timetable;
                    cbHour1.Checked = timetable[0];
                    cbHour2.Checked = timetable[1];
                    cbHour3.Checked = timetable[2];
                    cbHour4.Checked = timetable[3];

                    cbPriority.SelectedIndex = record.Priority;

                    // Called after cbMode is set, so the buttons panel and command list are
                    // enabled to match the record's mode.
                    EnableDetailControls();
                }
            }
            #endregion
            // The read stops once a search has found at least one record, or at any push in insert
            // mode. A search that returns an empty list keeps polling until the retry count runs
            // out.
            if(insertMode || ((MemoryCodesFunctionController)controller).RecordList.Count > 0)
            {
                StopReadTimer();
            }
            return true;
        }

        #endregion

        #region ExecuteValidate

        /// <summary>
        /// Validates the function on main window
        /// </summary>
        /// <returns>True if validation successful</returns>
        public override bool ExecuteValidate()
        {
            // A code of 0 means no code has been typed or received, so the record cannot be
            // accepted.
            return txtCode.IntValue != 0;
        }

        #endregion

        #region ExecutePull

        /// <summary>
        /// Collects data from the panel components and puts them into the function
        /// </summary>
        /// <returns>True if pull successful</returns>
        public override bool ExecutePull()
        {
            // CurrentRecord is the one prepared by New or Edit in ShowDetailPanel.
            OneXIMemoryRecord record = ((MemoryCodesFunctionController)controller).CurrentRecord;
            // The typed code is copied only if the user pressed a key in txtCode since the last
            // push; otherwise the record keeps the code it already holds.
            if (manualInsert)
            {
                record.Remote.VirtualCode = txtCode.UIntValue;
            }
            // RND is written only for new rolling-code records; for an existing record the field
            // is disabled and left unchanged.
            if (insertMode && record.Remote is RollingCodeRemote)
            {
                ((RollingCodeRemote)record.Remote).Rnd = txtRND.IntValue;
            }
            // This reverses the push mapping: with command index 4 selected, Function becomes 5,
            // while mode index 0 stores 0.
            if(cbMode.SelectedIndex == 0)
            {
                record.Function = 0;
            }
            else
            {
                record.Function = (byte)(cbCommands.SelectedIndex + 1);
            }
            // With Function 0 the button choice has no meaning, so all four flags are stored as
            // false.
            if(record.Function != 0)
            {
                record.Buttons = new bool[]
                {
                    rbButton1.Checked,
                    rbButton2.Checked,
                    rbButton3.Checked,
                    rbButton4.Checked
                };
            }
            else
            {
                record.Buttons = new bool[] { false, false, false, false };
            }
            record.T4Group = (byte)cbT4Group.SelectedIndex;
            record.Timetable = new bool[]
            {
                cbHour1.Checked, 
                cbHour2.Checked,
                cbHour3.Checked,
                cbHour4.Checked
            };
            record.Priority = (byte)cbPriority.SelectedIndex;
            return true;
        }

        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Always resets insertMode, so leaving the detail view by Save or Cancel ends an insert.
        /// EditMode shows New but keeps it disabled.
        /// </summary>
        private void ShowSearchPanel()
        {
            insertMode = false;
            switch (executionMode)
            {
                case ExecutionModeEnum.ViewMode:
                    btnModify.Visible = btnDelete.Visible = btnNew.Visible = false;
                    btnView.Visible = true;
                    // Only ViewMode sets this here; in the other modes the Modify and Delete
                    // states are set by dgMemory_SelectionChanged.
                    btnView.Enabled = dgMemory.SelectedRows.Count > 0;
                    break;
                case ExecutionModeEnum.EditMode:
                    btnModify.Visible = btnDelete.Visible = btnNew.Visible = true;
                    btnView.Visible = false;
                    btnNew.Enabled = false;
                    break;
                case ExecutionModeEnum.FullMode:
                    btnModify.Visible = btnDelete.Visible = btnNew.Visible = true;
                    btnView.Visible = false;
                    btnNew.Enabled = true;
                    break;
            }
            btnSave.Visible = false;
            CodeDetailPanel.Visible = false;
            // Both panels live in MainPanel, so the z-order swap keeps the hidden one from
            // covering the visible one.
            CodeDetailPanel.SendToBack();
            SearchCodePanel.Visible = true;
            SearchCodePanel.BringToFront();
        }

        private void ShowDetailPanel(bool insert)
        {
            // Viewing or editing needs a selected row; with none, the search view stays as it is.
            if (!insert && dgMemory.SelectedRows.Count == 0)
            {
                return;
            }
            btnModify.Visible = btnDelete.Visible = btnNew.Visible = btnView.Visible = false;
            SearchCodePanel.Visible = false;
            SearchCodePanel.SendToBack();
            CodeDetailPanel.Visible = true;
            insertMode = insert;
            OneXIMemoryRecord record;
            // insertMode is set before New or Edit and before the field states below, which depend
            // on it.
            if (insertMode)
            {
                ((MemoryCodesFunctionController)controller).New();
            }
            else
            {
                // With several rows selected, only the first one is opened.
                record = (OneXIMemoryRecord)dgMemory.SelectedRows[0].DataBoundItem;
                ((MemoryCodesFunctionController)controller).Edit(record);
            }
            switch (executionMode)
            {
                case ExecutionModeEnum.ViewMode:
                    btnSave.Visible = false;
                    txtCode.Enabled = btnReceiveCode.Enabled = false;
                    txtRND.Enabled = cbMode.Enabled = false;
                    rbButton1.Enabled = rbButton2.Enabled = rbButton3.Enabled = rbButton4.Enabled = cbCommands.Enabled = false;
                    cbT4Group.Enabled = cbHour1.Enabled = cbHour2.Enabled = cbHour3.Enabled = cbHour4.Enabled = cbPriority.Enabled = false;
                    break;
                case ExecutionModeEnum.EditMode:
                case ExecutionModeEnum.FullMode:
                    btnSave.Visible = true;
                    // The code, RND and receive button are editable only when inserting, so an
                    // existing record's code cannot be changed here.
                    txtCode.Enabled = txtRND.Enabled = btnReceiveCode.Enabled = insertMode;
                    cbMode.Enabled = true;
                    rbButton1.Enabled = rbButton2.Enabled = rbButton3.Enabled = rbButton4.Enabled = cbCommands.Enabled = true;
                    cbT4Group.Enabled = cbHour1.Enabled = cbHour2.Enabled = cbHour3.Enabled = cbHour4.Enabled = cbPriority.Enabled = true;
                    break;
            }
            CodeDetailPanel.BringToFront();
            txtCode.Select();
        }
        #endregion

        #region Events

        /// <summary>
        /// In the detail view, Cancel returns to the search grid without saving; from the search
        /// view it closes the function through the controller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CodeDetailPanel.Visible)
            {
                ShowSearchPanel();
                return;
            }
            controller.Close();
        }

        /// <summary>
        /// Runs every 500 ms. Exceptions from ReadCode are swallowed so that a failed read still
        /// uses up one attempt. The argument is false only while inserting a new record.
        /// </summary>
        private void ReadTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                ((MemoryCodesFunctionController)controller).ReadCode(!insertMode);
            }
            catch
            {
            }
            finally
            {
                // With the counts from StartReadTimer, a local connection gives up after 10 ticks,
                // about 5 seconds, and a remote connection after 20 ticks, about 10 seconds.
                readCount--;
                if (readCount <= 0)
                {
                    StopReadTimer();
                }
            }
        }

        #endregion

        #region Constants

        /// <summary>
        /// Read attempts allowed on a local connection; remote connections get 20.
        /// </summary>
        private const int READTX_RETRY = 10;

        #endregion

        #region Enums

        private enum ExecutionModeEnum
        {
            ViewMode,
            EditMode,
            FullMode
        }

        #endregion

        #region Fields

        /// <summary>
        /// Chosen once in the constructor and used by every show and selection handler.
        /// </summary>
        private ExecutionModeEnum executionMode;
        /// <summary>
        /// Ticks left before the read gives up.
        /// </summary>
        private int readCount;
        /// <summary>
        /// True while the detail view holds a record created by New.
        /// </summary>
        private bool insertMode;
        /// <summary>
        /// Set by any key release in txtCode, including navigation keys, and cleared by
        /// ExecutePush.
        /// </summary>
        private bool manualInsert;

        #endregion

        #region Private Methods
        /// <summary>
        /// The radio is enabled before polling starts. The whole panel is disabled so no other
        /// action can run during a read; StopReadTimer enables it again.
        /// </summary>
        private void StartReadTimer()
        {
            ((MemoryCodesFunctionController)controller).EnableRadio();
            this.Enabled = false;
            if (GetApplicationData.IsRemoteConnection)
            {
                readCount = 20;
            }
            else
            {
                readCount = READTX_RETRY;
            }
            ReadTimer.Enabled = true;
        }

        /// <summary>
        /// Reached when the retries run out or from ExecutePush once a result is present; it also
        /// clears the controller's read buffer.
        /// </summary>
        private void StopReadTimer()
        {
            ReadTimer.Enabled = false;
             this.Enabled = true;
            ((MemoryCodesFunctionController)controller).ClearReadBuffer();
        }
        #endregion

        #region Events

        /// <summary>
        /// The grid is not rebound here; ExecutePush rebinds it from RecordList.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ((MemoryCodesFunctionController)controller).FindRecords(txtValue.UIntValue);
        }

        /// <summary>
        /// Starts a read from the search view.
        /// </summary>
        private void btnReceive_Click(object sender, EventArgs e)
        {
            StartReadTimer();
        }

        /// <summary>
        /// Each mode enables only the buttons it shows; EditMode never enables Delete here.
        /// </summary>
        private void dgMemory_SelectionChanged(object sender, EventArgs e)
        {
            switch (executionMode)
            {
                case ExecutionModeEnum.ViewMode:
                    btnView.Enabled = dgMemory.SelectedRows.Count > 0;
                    break;
                case ExecutionModeEnum.EditMode:
                    btnModify.Enabled = dgMemory.SelectedRows.Count > 0;
                    break;
                case ExecutionModeEnum.FullMode:
                    btnModify.Enabled = btnDelete.Enabled = dgMemory.SelectedRows.Count > 0;
                    break;
            }
        }

        /// <summary>
        /// Every selected row is deleted after one confirmation. ExecutePush then rebinds the grid,
        /// so the deleted rows disappear.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.OKCancel, Resources.INFO_deleteCodes) == DialogResult.OK)
            {
                OneXIMemoryRecord record;
                foreach (DataGridViewRow row in dgMemory.SelectedRows)
                {
                    record = (OneXIMemoryRecord)row.DataBoundItem;
                    ((MemoryCodesFunctionController)controller).DeleteCode(record);
                }
                ExecutePush();
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            ShowDetailPanel(false);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ShowDetailPanel(true);
        }

        /// <summary>
        /// Works in every mode; ShowDetailPanel applies the mode's read-only rules.
        /// </summary>
        private void dgMemory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ShowDetailPanel(false);
        }

        /// <summary>
        /// Starts a read from the detail view; this button is enabled only while inserting.
        /// </summary>
        private void btnReceiveCode_Click(object sender, EventArgs e)
        {
            StartReadTimer();
        }

        /// <summary>
        /// After saving, the view always returns to the search grid, which also ends insert mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ((MemoryCodesFunctionController)controller).Save();
            ShowSearchPanel();
        }

        private void txtCode_KeyUp(object sender, KeyEventArgs e)
        {
            // Lets ExecutePull tell a typed code from one that was pushed into the field.
            manualInsert = true;
        }

        /// <summary>
        /// RND is shown for rolling-code remotes, and the group, priority and timetable section for
        /// OneRemote. The buttons panel and command list are enabled only when cbMode is enabled
        /// and not on index 0, so in ViewMode both stay disabled.
        /// </summary>
        private void EnableDetailControls()
        {
            lblRND.Visible = txtRND.Visible = ((MemoryCodesFunctionController)controller).CurrentRecord.Remote is RollingCodeRemote;
            lblT48.Visible = cbT4Group.Visible = lblPriority.Visible = cbPriority.Visible =
                lblAuthGroup.Visible = AuthGroupPanel.Visible = OperaHeaderPanel.Visible = ((MemoryCodesFunctionController)controller).CurrentRecord.Remote is OneRemote;
            buttonsPanel.Enabled = cbCommands.Enabled = cbMode.Enabled && cbMode.SelectedIndex != 0;
        }

        private void cbMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableDetailControls();
        }

        /// <summary>
        /// Address is zero-based and shown one-based, so address 0 appears as 1. The cast requires
        /// the bound value to be an int.
        /// </summary>
        private void dgMemory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == Position.Index)
            {
                e.Value = (int)e.Value + 1;
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            ShowDetailPanel(false);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds ReadTimer, so disposing the panel also disposes the timer.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel SearchCodePanel;
        private PrideroButton btnCancel;
        public Label label1;
        private TableLayoutPanel tableLayoutPanel3;
        public Label label2;
        private PrideroButton btnSearch;
        private NumericTextBox txtValue;
        private DataGridView dgMemory;
        private PrideroButton btnModify;
        private PrideroButton btnNew;
        private PrideroButton btnReceive;
        private Timer ReadTimer;
        private TableLayoutPanel CodeDetailPanel;
        private Panel panel1;
        private PrideroButton btnSave;
        private PrideroButton btnDelete;
        private NumericTextBox txtRND;
        private Label lblCode;
        private NumericTextBox txtCode;
        private Label lblRND;
        private ComboBox cbMode;
        private Label label4;
        private Label lblCommand;
        private ComboBox cbCommands;
        private Panel buttonsPanel;
        private RadioButton rbButton4;
        private RadioButton rbButton3;
        private RadioButton rbButton2;
        private RadioButton rbButton1;
        private Label lblButtons;
        private Label lblT48;
        private ComboBox cbT4Group;
        private Label lblAuthGroup;
        private Panel AuthGroupPanel;
        private CheckBox cbHour4;
        private CheckBox cbHour2;
        private CheckBox cbHour3;
        private CheckBox cbHour1;
        private ComboBox cbPriority;
        private Label lblPriority;
        private PrideroButton btnReceiveCode;
        private Label lblCodingType;
        private Panel OperaHeaderPanel;
        public Label label3;
        private Shape shape1;
        private DataGridViewTextBoxColumn Position;
        private DataGridViewCheckBoxColumn Original;
        private DataGridViewTextBoxColumn Priority;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn RND;
        private PrideroButton btnView;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the timer interval to 500 ms and limits txtCode and txtValue to 8 digits (0 to
        /// 99999999) and txtRND to 0 to 65535. The Code column's format pads codes to eight digits,
        /// so 1234 shows as 00001234. The combo item counts fix the index ranges used by push and
        /// pull.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MemoryCodesFunctionPanel));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            SearchCodePanel = new TableLayoutPanel();
            btnReceive = new PrideroButton();
            dgMemory = new DataGridView();
            Position = new DataGridViewTextBoxColumn();
            Original = new DataGridViewCheckBoxColumn();
            Priority = new DataGridViewTextBoxColumn();
            Code = new DataGridViewTextBoxColumn();
            RND = new DataGridViewTextBoxColumn();
            btnSearch = new PrideroButton();
            txtValue = new NumericTextBox();
            label1 = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            btnModify = new PrideroButton();
            btnNew = new PrideroButton();
            btnCancel = new PrideroButton();
            panel1 = new Panel();
            btnView = new PrideroButton();
            btnSave = new PrideroButton();
            btnDelete = new PrideroButton();
            tableLayoutPanel3 = new TableLayoutPanel();
            label2 = new Label();
            ReadTimer = new Timer(components);
            CodeDetailPanel = new TableLayoutPanel();
            btnReceiveCode = new PrideroButton();
            buttonsPanel = new Panel();
            rbButton4 = new RadioButton();
            rbButton3 = new RadioButton();
            rbButton2 = new RadioButton();
            rbButton1 = new RadioButton();
            lblButtons = new Label();
            cbCommands = new ComboBox();
            lblCommand = new Label();
            cbMode = new ComboBox();
            label4 = new Label();
            txtRND = new NumericTextBox();
            lblCode = new Label();
            txtCode = new NumericTextBox();
            lblRND = new Label();
            lblT48 = new Label();
            cbT4Group = new ComboBox();
            lblAuthGroup = new Label();
            AuthGroupPanel = new Panel();
            cbHour4 = new CheckBox();
            cbHour2 = new CheckBox();
            cbHour3 = new CheckBox();
            cbHour1 = new CheckBox();
            cbPriority = new ComboBox();
            lblPriority = new Label();
            OperaHeaderPanel = new Panel();
            label3 = new Label();
            shape1 = new Shape();
            lblCodingType = new Label();
            FooterPanel.SuspendLayout();
            MainPanel.SuspendLayout();
            Header.SuspendLayout();
            SearchCodePanel.SuspendLayout();
            ((ISupportInitialize)dgMemory).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            panel1.SuspendLayout();
            CodeDetailPanel.SuspendLayout();
            buttonsPanel.SuspendLayout();
            AuthGroupPanel.SuspendLayout();
            OperaHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFunction
            // 
            resources.ApplyResources(lblFunction, "lblFunction");
            // 
            // FooterPanel
            // 
            FooterPanel.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(FooterPanel, "FooterPanel");
            // 
            // Separator
            // 
            resources.ApplyResources(Separator, "Separator");
            // 
            // TitleLbl
            // 
            resources.ApplyResources(TitleLbl, "TitleLbl");
            // 
            // MainPanel
            // 
            MainPanel.Controls.Add(SearchCodePanel);
            MainPanel.Controls.Add(CodeDetailPanel);
            resources.ApplyResources(MainPanel, "MainPanel");
            // 
            // Header
            // 
            Header.Controls.Add(lblCodingType);
            resources.ApplyResources(Header, "Header");
            Header.Controls.SetChildIndex(TitleLbl, 0);
            Header.Controls.SetChildIndex(Separator, 0);
            Header.Controls.SetChildIndex(lblFunction, 0);
            Header.Controls.SetChildIndex(lblCodingType, 0);
            // 
            // SearchCodePanel
            // 
            resources.ApplyResources(SearchCodePanel, "SearchCodePanel");
            SearchCodePanel.Controls.Add(btnReceive, 3, 0);
            SearchCodePanel.Controls.Add(dgMemory, 0, 1);
            SearchCodePanel.Controls.Add(btnSearch, 2, 0);
            SearchCodePanel.Controls.Add(txtValue, 1, 0);
            SearchCodePanel.Controls.Add(label1, 0, 0);
            SearchCodePanel.Name = "SearchCodePanel";
            // 
            // btnReceive
            // 
            btnReceive.BackColor = Color.Black;
            btnReceive.BorderColor = Color.Black;
            btnReceive.DialogResult = DialogResult.None;
            btnReceive.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnReceive, "btnReceive");
            btnReceive.ExtraData = null;
            btnReceive.Focusable = true;
            btnReceive.FocusedBorderColor = Color.Orange;
            btnReceive.ForeColor = Color.Gray;
            btnReceive.GlassEffect = true;
            btnReceive.ImageIndex = 0;
            btnReceive.ImageList = null;
            btnReceive.IsDefault = false;
            btnReceive.IsTabButton = false;
            btnReceive.KeyCode = Keys.None;
            btnReceive.Name = "btnReceive";
            btnReceive.RoundFactor = 0;
            btnReceive.ShadowColor = Color.Black;
            btnReceive.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnReceive.TextAlignment = StringAlignment.Center;
            btnReceive.TextColor = Color.White;
            btnReceive.ToggleButton = false;
            btnReceive.UseDisabledImage = false;
            btnReceive.UseStyle = true;
            btnReceive.Click += new EventHandler(btnReceive_Click);
            // 
            // dgMemory
            // 
            dgMemory.AllowUserToAddRows = false;
            dgMemory.AllowUserToDeleteRows = false;
            dgMemory.AllowUserToResizeRows = false;
            dgMemory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgMemory.BackgroundColor = Color.DimGray;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgMemory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgMemory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgMemory.Columns.AddRange(new DataGridViewColumn[] {
                Position,
                Original,
                Priority,
                Code,
                RND});
            SearchCodePanel.SetColumnSpan(dgMemory, 4);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgMemory.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(dgMemory, "dgMemory");
            dgMemory.Name = "dgMemory";
            dgMemory.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 11F);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgMemory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgMemory.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dgMemory.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dgMemory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgMemory.CellDoubleClick += new DataGridViewCellEventHandler(dgMemory_CellDoubleClick);
            dgMemory.CellFormatting += new DataGridViewCellFormattingEventHandler(dgMemory_CellFormatting);
            dgMemory.SelectionChanged += new EventHandler(dgMemory_SelectionChanged);
            // 
            // Position
            // 
            Position.DataPropertyName = "Address";
            Position.FillWeight = 11.8611F;
            resources.ApplyResources(Position, "Position");
            Position.Name = "Position";
            Position.ReadOnly = true;
            // 
            // Original
            // 
            Original.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Original.DataPropertyName = "Original";
            Original.FillWeight = 7F;
            resources.ApplyResources(Original, "Original");
            Original.Name = "Original";
            Original.ReadOnly = true;
            Original.Resizable = DataGridViewTriState.True;
            Original.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Priority
            // 
            Priority.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Priority.DataPropertyName = "Priority";
            Priority.FillWeight = 7F;
            resources.ApplyResources(Priority, "Priority");
            Priority.Name = "Priority";
            Priority.ReadOnly = true;
            // 
            // Code
            // 
            Code.DataPropertyName = "VirtualCode";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "00000000";
            Code.DefaultCellStyle = dataGridViewCellStyle5;
            Code.FillWeight = 20.33331F;
            resources.ApplyResources(Code, "Code");
            Code.Name = "Code";
            Code.ReadOnly = true;
            // 
            // RND
            // 
            RND.DataPropertyName = "Rnd";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            RND.DefaultCellStyle = dataGridViewCellStyle6;
            RND.FillWeight = 13.55554F;
            resources.ApplyResources(RND, "RND");
            RND.Name = "RND";
            RND.ReadOnly = true;
            // 
            // btnSearch
            // 
            btnSearch.BackColor = Color.Black;
            btnSearch.BorderColor = Color.Black;
            btnSearch.DialogResult = DialogResult.None;
            btnSearch.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnSearch, "btnSearch");
            btnSearch.ExtraData = null;
            btnSearch.Focusable = true;
            btnSearch.FocusedBorderColor = Color.Orange;
            btnSearch.ForeColor = Color.Gray;
            btnSearch.GlassEffect = true;
            btnSearch.ImageIndex = 0;
            btnSearch.ImageList = null;
            btnSearch.IsDefault = false;
            btnSearch.IsTabButton = false;
            btnSearch.KeyCode = Keys.None;
            btnSearch.Name = "btnSearch";
            btnSearch.RoundFactor = 0;
            btnSearch.ShadowColor = Color.Black;
            btnSearch.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnSearch.TextAlignment = StringAlignment.Center;
            btnSearch.TextColor = Color.White;
            btnSearch.ToggleButton = false;
            btnSearch.UseDisabledImage = false;
            btnSearch.UseStyle = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // txtValue
            // 
            txtValue.AllowDecimal = false;
            txtValue.AllowSpace = false;
            txtValue.BackColor = Color.DimGray;
            resources.ApplyResources(txtValue, "txtValue");
            txtValue.DoubleValue = 0D;
            txtValue.ForeColor = Color.White;
            txtValue.IntValue = 0;
            txtValue.LongValue = 0L;
            txtValue.MaxLength = 8;
            txtValue.MaxValue = 99999999D;
            txtValue.MinValue = 0D;
            txtValue.Name = "txtValue";
            txtValue.UIntValue = 0U;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.BackColor = Color.Black;
            label1.ForeColor = Color.White;
            label1.Name = "label1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(btnModify, 2, 0);
            tableLayoutPanel2.Controls.Add(btnNew, 1, 0);
            tableLayoutPanel2.Controls.Add(btnCancel, 0, 0);
            tableLayoutPanel2.Controls.Add(panel1, 3, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnModify
            // 
            btnModify.BackColor = Color.Black;
            btnModify.BorderColor = Color.Black;
            btnModify.DialogResult = DialogResult.None;
            btnModify.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnModify, "btnModify");
            btnModify.ExtraData = null;
            btnModify.Focusable = true;
            btnModify.FocusedBorderColor = Color.Orange;
            btnModify.ForeColor = Color.Gray;
            btnModify.GlassEffect = true;
            btnModify.ImageIndex = 0;
            btnModify.ImageList = null;
            btnModify.IsDefault = false;
            btnModify.IsTabButton = false;
            btnModify.KeyCode = Keys.None;
            btnModify.Name = "btnModify";
            btnModify.RoundFactor = 0;
            btnModify.ShadowColor = Color.Black;
            btnModify.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnModify.TextAlignment = StringAlignment.Center;
            btnModify.TextColor = Color.White;
            btnModify.ToggleButton = false;
            btnModify.UseDisabledImage = false;
            btnModify.UseStyle = true;
            btnModify.Click += new EventHandler(btnModify_Click);
            // 
            // btnNew
            // 
            btnNew.BackColor = Color.Black;
            btnNew.BorderColor = Color.Black;
            btnNew.DialogResult = DialogResult.None;
            btnNew.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnNew, "btnNew");
            btnNew.ExtraData = null;
            btnNew.Focusable = true;
            btnNew.FocusedBorderColor = Color.Orange;
            btnNew.ForeColor = Color.Gray;
            btnNew.GlassEffect = true;
            btnNew.ImageIndex = 0;
            btnNew.ImageList = null;
            btnNew.IsDefault = false;
            btnNew.IsTabButton = false;
            btnNew.KeyCode = Keys.None;
            btnNew.Name = "btnNew";
            btnNew.RoundFactor = 0;
            btnNew.ShadowColor = Color.Black;
            btnNew.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnNew.TextAlignment = StringAlignment.Center;
            btnNew.TextColor = Color.White;
            btnNew.ToggleButton = false;
            btnNew.UseDisabledImage = false;
            btnNew.UseStyle = true;
            btnNew.Click += new EventHandler(btnNew_Click);
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.Black;
            btnCancel.BorderColor = Color.Black;
            btnCancel.DialogResult = DialogResult.None;
            btnCancel.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.ExtraData = null;
            btnCancel.Focusable = true;
            btnCancel.FocusedBorderColor = Color.Orange;
            btnCancel.ForeColor = Color.Gray;
            btnCancel.GlassEffect = true;
            btnCancel.ImageIndex = 0;
            btnCancel.ImageList = null;
            btnCancel.IsDefault = false;
            btnCancel.IsTabButton = false;
            btnCancel.KeyCode = Keys.None;
            btnCancel.Name = "btnCancel";
            btnCancel.RoundFactor = 0;
            btnCancel.ShadowColor = Color.Black;
            btnCancel.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnCancel.TextAlignment = StringAlignment.Center;
            btnCancel.TextColor = Color.White;
            btnCancel.ToggleButton = false;
            btnCancel.UseDisabledImage = false;
            btnCancel.UseStyle = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(btnView);
            panel1.Controls.Add(btnSave);
            panel1.Controls.Add(btnDelete);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // btnView
            // 
            btnView.BackColor = Color.Black;
            btnView.BorderColor = Color.Black;
            btnView.DialogResult = DialogResult.None;
            btnView.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnView, "btnView");
            btnView.ExtraData = null;
            btnView.Focusable = true;
            btnView.FocusedBorderColor = Color.Orange;
            btnView.ForeColor = Color.Gray;
            btnView.GlassEffect = true;
            btnView.ImageIndex = 0;
            btnView.ImageList = null;
            btnView.IsDefault = false;
            btnView.IsTabButton = false;
            btnView.KeyCode = Keys.None;
            btnView.Name = "btnView";
            btnView.RoundFactor = 0;
            btnView.ShadowColor = Color.Black;
            btnView.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnView.TextAlignment = StringAlignment.Center;
            btnView.TextColor = Color.White;
            btnView.ToggleButton = false;
            btnView.UseDisabledImage = false;
            btnView.UseStyle = true;
            btnView.Click += new EventHandler(btnView_Click);
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.Black;
            btnSave.BorderColor = Color.Black;
            btnSave.DialogResult = DialogResult.None;
            btnSave.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.ExtraData = null;
            btnSave.Focusable = true;
            btnSave.FocusedBorderColor = Color.Orange;
            btnSave.ForeColor = Color.Gray;
            btnSave.GlassEffect = true;
            btnSave.ImageIndex = 0;
            btnSave.ImageList = null;
            btnSave.IsDefault = false;
            btnSave.IsTabButton = false;
            btnSave.KeyCode = Keys.None;
            btnSave.Name = "btnSave";
            btnSave.RoundFactor = 0;
            btnSave.ShadowColor = Color.Black;
            btnSave.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnSave.TextAlignment = StringAlignment.Center;
            btnSave.TextColor = Color.White;
            btnSave.ToggleButton = false;
            btnSave.UseDisabledImage = false;
            btnSave.UseStyle = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnDelete
            // 
            btnDelete.BackColor = Color.Black;
            btnDelete.BorderColor = Color.Black;
            btnDelete.DialogResult = DialogResult.None;
            btnDelete.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.ExtraData = null;
            btnDelete.Focusable = true;
            btnDelete.FocusedBorderColor = Color.Orange;
            btnDelete.ForeColor = Color.Gray;
            btnDelete.GlassEffect = true;
            btnDelete.ImageIndex = 0;
            btnDelete.ImageList = null;
            btnDelete.IsDefault = false;
            btnDelete.IsTabButton = false;
            btnDelete.KeyCode = Keys.None;
            btnDelete.Name = "btnDelete";
            btnDelete.RoundFactor = 0;
            btnDelete.ShadowColor = Color.Black;
            btnDelete.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnDelete.TextAlignment = StringAlignment.Center;
            btnDelete.TextColor = Color.White;
            btnDelete.ToggleButton = false;
            btnDelete.UseDisabledImage = false;
            btnDelete.UseStyle = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label2
            // 
            label2.BackColor = Color.Black;
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = Color.White;
            label2.Name = "label2";
            // 
            // ReadTimer
            // 
            ReadTimer.Interval = 500;
            ReadTimer.Tick += new EventHandler(ReadTimer_Tick);
            // 
            // CodeDetailPanel
            // 
            resources.ApplyResources(CodeDetailPanel, "CodeDetailPanel");
            CodeDetailPanel.Controls.Add(btnReceiveCode, 3, 1);
            CodeDetailPanel.Controls.Add(buttonsPanel, 1, 2);
            CodeDetailPanel.Controls.Add(lblButtons, 0, 2);
            CodeDetailPanel.Controls.Add(cbCommands, 3, 2);
            CodeDetailPanel.Controls.Add(lblCommand, 2, 2);
            CodeDetailPanel.Controls.Add(cbMode, 1, 1);
            CodeDetailPanel.Controls.Add(label4, 0, 1);
            CodeDetailPanel.Controls.Add(txtRND, 3, 0);
            CodeDetailPanel.Controls.Add(lblCode, 0, 0);
            CodeDetailPanel.Controls.Add(txtCode, 1, 0);
            CodeDetailPanel.Controls.Add(lblRND, 2, 0);
            CodeDetailPanel.Controls.Add(lblT48, 0, 4);
            CodeDetailPanel.Controls.Add(cbT4Group, 1, 4);
            CodeDetailPanel.Controls.Add(lblAuthGroup, 2, 4);
            CodeDetailPanel.Controls.Add(AuthGroupPanel, 3, 4);
            CodeDetailPanel.Controls.Add(cbPriority, 1, 5);
            CodeDetailPanel.Controls.Add(lblPriority, 0, 5);
            CodeDetailPanel.Controls.Add(OperaHeaderPanel, 0, 3);
            CodeDetailPanel.Name = "CodeDetailPanel";
            // 
            // btnReceiveCode
            // 
            btnReceiveCode.BackColor = Color.Black;
            btnReceiveCode.BorderColor = Color.Black;
            btnReceiveCode.DialogResult = DialogResult.None;
            btnReceiveCode.DisabledColor = Color.FromArgb(64, 64, 64);
            resources.ApplyResources(btnReceiveCode, "btnReceiveCode");
            btnReceiveCode.ExtraData = null;
            btnReceiveCode.Focusable = true;
            btnReceiveCode.FocusedBorderColor = Color.Orange;
            btnReceiveCode.ForeColor = Color.Gray;
            btnReceiveCode.GlassEffect = true;
            btnReceiveCode.ImageIndex = 0;
            btnReceiveCode.ImageList = null;
            btnReceiveCode.IsDefault = false;
            btnReceiveCode.IsTabButton = false;
            btnReceiveCode.KeyCode = Keys.None;
            btnReceiveCode.Name = "btnReceiveCode";
            btnReceiveCode.RoundFactor = 0;
            btnReceiveCode.ShadowColor = Color.Black;
            btnReceiveCode.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            btnReceiveCode.TextAlignment = StringAlignment.Center;
            btnReceiveCode.TextColor = Color.White;
            btnReceiveCode.ToggleButton = false;
            btnReceiveCode.UseDisabledImage = false;
            btnReceiveCode.UseStyle = true;
            btnReceiveCode.Click += new EventHandler(btnReceiveCode_Click);
            // 
            // buttonsPanel
            // 
            buttonsPanel.Controls.Add(rbButton4);
            buttonsPanel.Controls.Add(rbButton3);
            buttonsPanel.Controls.Add(rbButton2);
            buttonsPanel.Controls.Add(rbButton1);
            resources.ApplyResources(buttonsPanel, "buttonsPanel");
            buttonsPanel.ForeColor = Color.White;
            buttonsPanel.Name = "buttonsPanel";
            // 
            // rbButton4
            // 
            resources.ApplyResources(rbButton4, "rbButton4");
            rbButton4.Name = "rbButton4";
            rbButton4.TabStop = true;
            rbButton4.UseVisualStyleBackColor = true;
            // 
            // rbButton3
            // 
            resources.ApplyResources(rbButton3, "rbButton3");
            rbButton3.Name = "rbButton3";
            rbButton3.TabStop = true;
            rbButton3.UseVisualStyleBackColor = true;
            // 
            // rbButton2
            // 
            resources.ApplyResources(rbButton2, "rbButton2");
            rbButton2.Name = "rbButton2";
            rbButton2.TabStop = true;
            rbButton2.UseVisualStyleBackColor = true;
            // 
            // rbButton1
            // 
            resources.ApplyResources(rbButton1, "rbButton1");
            rbButton1.Name = "rbButton1";
            rbButton1.TabStop = true;
            rbButton1.UseVisualStyleBackColor = true;
            // 
            // lblButtons
            // 
            resources.ApplyResources(lblButtons, "lblButtons");
            lblButtons.ForeColor = Color.White;
            lblButtons.Name = "lblButtons";
            // 
            // cbCommands
            // 
            resources.ApplyResources(cbCommands, "cbCommands");
            cbCommands.BackColor = Color.DimGray;
            cbCommands.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCommands.ForeColor = Color.White;
            cbCommands.FormattingEnabled = true;
            cbCommands.Items.AddRange(new object[] {
                resources.GetString("cbCommands.Items"),
                resources.GetString("cbCommands.Items1"),
                resources.GetString("cbCommands.Items2"),
                resources.GetString("cbCommands.Items3"),
                resources.GetString("cbCommands.Items4"),
                resources.GetString("cbCommands.Items5"),
                resources.GetString("cbCommands.Items6"),
                resources.GetString("cbCommands.Items7"),
                resources.GetString("cbCommands.Items8"),
                resources.GetString("cbCommands.Items9"),
                resources.GetString("cbCommands.Items10"),
                resources.GetString("cbCommands.Items11"),
                resources.GetString("cbCommands.Items12"),
                resources.GetString("cbCommands.Items13"),
                resources.GetString("cbCommands.Items14")});
            cbCommands.Name = "cbCommands";
            // 
            // lblCommand
            // 
            resources.ApplyResources(lblCommand, "lblCommand");
            lblCommand.ForeColor = Color.White;
            lblCommand.Name = "lblCommand";
            // 
            // cbMode
            // 
            resources.ApplyResources(cbMode, "cbMode");
            cbMode.BackColor = Color.DimGray;
            cbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMode.ForeColor = Color.White;
            cbMode.FormattingEnabled = true;
            cbMode.Items.AddRange(new object[] {
                resources.GetString("cbMode.Items"),
                resources.GetString("cbMode.Items1")});
            cbMode.Name = "cbMode";
            cbMode.SelectionChangeCommitted += new EventHandler(cbMode_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.ForeColor = Color.White;
            label4.Name = "label4";
            // 
            // txtRND
            // 
            txtRND.AllowDecimal = false;
            txtRND.AllowSpace = false;
            resources.ApplyResources(txtRND, "txtRND");
            txtRND.BackColor = Color.DimGray;
            txtRND.DoubleValue = 0D;
            txtRND.ForeColor = Color.White;
            txtRND.IntValue = 0;
            txtRND.LongValue = 0L;
            txtRND.MaxLength = 5;
            txtRND.MaxValue = 65535D;
            txtRND.MinValue = 0D;
            txtRND.Name = "txtRND";
            txtRND.UIntValue = 0U;
            // 
            // lblCode
            // 
            resources.ApplyResources(lblCode, "lblCode");
            lblCode.ForeColor = Color.White;
            lblCode.Name = "lblCode";
            // 
            // txtCode
            // 
            txtCode.AllowDecimal = false;
            txtCode.AllowSpace = false;
            resources.ApplyResources(txtCode, "txtCode");
            txtCode.BackColor = Color.DimGray;
            txtCode.DoubleValue = 0D;
            txtCode.ForeColor = Color.White;
            txtCode.IntValue = 0;
            txtCode.LongValue = 0L;
            txtCode.MaxLength = 8;
            txtCode.MaxValue = 99999999D;
            txtCode.MinValue = 0D;
            txtCode.Name = "txtCode";
            txtCode.UIntValue = 0U;
            txtCode.KeyUp += new KeyEventHandler(txtCode_KeyUp);
            // 
            // lblRND
            // 
            resources.ApplyResources(lblRND, "lblRND");
            lblRND.ForeColor = Color.White;
            lblRND.Name = "lblRND";
            // 
            // lblT48
            // 
            resources.ApplyResources(lblT48, "lblT48");
            lblT48.ForeColor = Color.White;
            lblT48.Name = "lblT48";
            // 
            // cbT4Group
            // 
            resources.ApplyResources(cbT4Group, "cbT4Group");
            cbT4Group.BackColor = Color.DimGray;
            cbT4Group.DropDownStyle = ComboBoxStyle.DropDownList;
            cbT4Group.ForeColor = Color.White;
            cbT4Group.FormattingEnabled = true;
            cbT4Group.Items.AddRange(new object[] {
                resources.GetString("cbT4Group.Items"),
                resources.GetString("cbT4Group.Items1"),
                resources.GetString("cbT4Group.Items2"),
                resources.GetString("cbT4Group.Items3"),
                resources.GetString("cbT4Group.Items4"),
                resources.GetString("cbT4Group.Items5"),
                resources.GetString("cbT4Group.Items6"),
                resources.GetString("cbT4Group.Items7"),
                resources.GetString("cbT4Group.Items8"),
                resources.GetString("cbT4Group.Items9"),
                resources.GetString("cbT4Group.Items10"),
                resources.GetString("cbT4Group.Items11"),
                resources.GetString("cbT4Group.Items12"),
                resources.GetString("cbT4Group.Items13"),
                resources.GetString("cbT4Group.Items14"),
                resources.GetString("cbT4Group.Items15")});
            cbT4Group.Name = "cbT4Group";
            // 
            // lblAuthGroup
            // 
            resources.ApplyResources(lblAuthGroup, "lblAuthGroup");
            lblAuthGroup.ForeColor = Color.White;
            lblAuthGroup.Name = "lblAuthGroup";
            // 
            // AuthGroupPanel
            // 
            resources.ApplyResources(AuthGroupPanel, "AuthGroupPanel");
            AuthGroupPanel.Controls.Add(cbHour4);
            AuthGroupPanel.Controls.Add(cbHour2);
            AuthGroupPanel.Controls.Add(cbHour3);
            AuthGroupPanel.Controls.Add(cbHour1);
            AuthGroupPanel.Name = "AuthGroupPanel";
            // 
            // cbHour4
            // 
            resources.ApplyResources(cbHour4, "cbHour4");
            cbHour4.ForeColor = Color.White;
            cbHour4.Name = "cbHour4";
            cbHour4.UseVisualStyleBackColor = true;
            // 
            // cbHour2
            // 
            resources.ApplyResources(cbHour2, "cbHour2");
            cbHour2.ForeColor = Color.White;
            cbHour2.Name = "cbHour2";
            cbHour2.UseVisualStyleBackColor = true;
            // 
            // cbHour3
            // 
            resources.ApplyResources(cbHour3, "cbHour3");
            cbHour3.ForeColor = Color.White;
            cbHour3.Name = "cbHour3";
            cbHour3.UseVisualStyleBackColor = true;
            // 
            // cbHour1
            // 
            resources.ApplyResources(cbHour1, "cbHour1");
            cbHour1.ForeColor = Color.White;
            cbHour1.Name = "cbHour1";
            cbHour1.UseVisualStyleBackColor = true;
            // 
            // cbPriority
            // 
            resources.ApplyResources(cbPriority, "cbPriority");
            cbPriority.BackColor = Color.DimGray;
            cbPriority.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPriority.ForeColor = Color.White;
            cbPriority.FormattingEnabled = true;
            cbPriority.Items.AddRange(new object[] {
                resources.GetString("cbPriority.Items"),
                resources.GetString("cbPriority.Items1"),
                resources.GetString("cbPriority.Items2"),
                resources.GetString("cbPriority.Items3")});
            cbPriority.Name = "cbPriority";
            // 
            // lblPriority
            // 
            resources.ApplyResources(lblPriority, "lblPriority");
            lblPriority.ForeColor = Color.White;
            lblPriority.Name = "lblPriority";
            // 
            // OperaHeaderPanel
            // 
            CodeDetailPanel.SetColumnSpan(OperaHeaderPanel, 4);
            OperaHeaderPanel.Controls.Add(label3);
            OperaHeaderPanel.Controls.Add(shape1);
            resources.ApplyResources(OperaHeaderPanel, "OperaHeaderPanel");
            OperaHeaderPanel.Name = "OperaHeaderPanel";
            // 
            // label3
            // 
            label3.BackColor = Color.Black;
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = Color.White;
            label3.Name = "label3";
            // 
            // shape1
            // 
            resources.ApplyResources(shape1, "shape1");
            shape1.FillColor = SystemColors.Control;
            shape1.ForeColor = Color.DimGray;
            shape1.LineWidth = 1;
            shape1.Name = "shape1";
            shape1.ShapeType = ShapeTypeEnum.RoundedRectangle;
            shape1.TextColor = Color.Empty;
            // 
            // lblCodingType
            // 
            resources.ApplyResources(lblCodingType, "lblCodingType");
            lblCodingType.ForeColor = Color.LightGray;
            lblCodingType.Name = "lblCodingType";
            // 
            // MemoryCodesFunctionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MemoryCodesFunctionPanel";
            FooterPanel.ResumeLayout(false);
            MainPanel.ResumeLayout(false);
            Header.ResumeLayout(false);
            SearchCodePanel.ResumeLayout(false);
            SearchCodePanel.PerformLayout();
            ((ISupportInitialize)dgMemory).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            CodeDetailPanel.ResumeLayout(false);
            CodeDetailPanel.PerformLayout();
            buttonsPanel.ResumeLayout(false);
            buttonsPanel.PerformLayout();
            AuthGroupPanel.ResumeLayout(false);
            AuthGroupPanel.PerformLayout();
            OperaHeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
