using System.Drawing;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Devices.Diagnostic.BlueBus;

namespace TordaTor
{
    partial class DMPTestForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void SetupButton(PrideroButton button, string name, string text, Point location, Size size, int tabIndex, bool isDefault)
        {
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.BackColor = Color.Black;
            button.BorderColor = Color.Black;
            button.DialogResult = DialogResult.None;
            button.DisabledColor = Color.FromArgb(64, 64, 64);
            button.ExtraData = null;
            button.Focusable = true;
            button.FocusedBorderColor = Color.Orange;
            button.Font = new Font("Arial", 9F, FontStyle.Bold);
            button.ForeColor = Color.Gray;
            button.GlassEffect = true;
            button.ImageIndex = 0;
            button.ImageList = null;
            button.IsDefault = isDefault;
            button.IsTabButton = false;
            button.KeyCode = Keys.None;
            button.Location = location;
            button.Name = name;
            button.RoundFactor = 0;
            button.ShadowColor = Color.Black;
            button.ShapeStyle = 0;
            button.Size = size;
            button.TabIndex = tabIndex;
            button.Text = text;
            button.TextAlignment = StringAlignment.Center;
            button.TextColor = Color.White;
            button.ToggleButton = false;
            button.UseStyle = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dmpTimestampStyle = new DataGridViewCellStyle();
            TreeNode paramsNode = new TreeNode("Params");
            DataGridViewCellStyle depTimestampStyle = new DataGridViewCellStyle();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.txtDest = new TextBox();
            this.txtSrc = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtSrcInterface = new TextBox();
            this.txtDestInterface = new TextBox();
            this.groupBox1 = new GroupBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.prideroButton5 = new PrideroButton();
            this.prideroButton4 = new PrideroButton();
            this.gvDmpLog = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.Flags = new DataGridViewTextBoxColumn();
            this.Sequence = new DataGridViewTextBoxColumn();
            this.Length = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.ctxMenuDMP = new ContextMenuStrip(this.components);
            this.Clear = new ToolStripMenuItem();
            this.comboBox1 = new ComboBox();
            this.btnReceive = new PrideroButton();
            this.label6 = new Label();
            this.label3 = new Label();
            this.responsePanel = new DMPCommandPanel();
            this.requestPanel = new DMPCommandPanel();
            this.btnSend = new PrideroButton();
            this.tabPage2 = new TabPage();
            this.panel2 = new Panel();
            this.treeView1 = new TreeView();
            this.panel3 = new Panel();
            this.cbSys = new CheckBox();
            this.cbEvt = new CheckBox();
            this.cbSet = new CheckBox();
            this.cbGet = new CheckBox();
            this.cbVis = new CheckBox();
            this.prideroButton2 = new PrideroButton();
            this.prideroButton1 = new PrideroButton();
            this.label8 = new Label();
            this.txtValue = new TextBox();
            this.panel1 = new Panel();
            this.btnLoadParams = new PrideroButton();
            this.tabPage3 = new TabPage();
            this.depInterval = new NumericTextBox();
            this.prideroButton10 = new PrideroButton();
            this.prideroButton9 = new PrideroButton();
            this.prideroButton8 = new PrideroButton();
            this.prideroButton7 = new PrideroButton();
            this.prideroButton6 = new PrideroButton();
            this.gvDepLog = new DataGridView();
            this.Timestamp = new DataGridViewTextBoxColumn();
            this.Profile = new DataGridViewTextBoxColumn();
            this.Type = new DataGridViewTextBoxColumn();
            this.Data = new DataGridViewTextBoxColumn();
            this.CheckSum = new DataGridViewTextBoxColumn();
            this.ctxMenuDep = new ContextMenuStrip(this.components);
            this.Clera = new ToolStripMenuItem();
            this.btnStopDEP = new PrideroButton();
            this.txtDEPLog = new TextBox();
            this.btnStartDEP = new PrideroButton();
            this.tabPage4 = new TabPage();
            this.prideroButton12 = new PrideroButton();
            this.prideroButton11 = new PrideroButton();
            this.btnEof = new PrideroButton();
            this.lblTime = new Label();
            this.progressBar1 = new ProgressBar();
            this.cbLog = new CheckBox();
            this.btnClear = new PrideroButton();
            this.txtBootLog = new RichTextBox();
            this.btnCancel = new PrideroButton();
            this.btnBoot = new PrideroButton();
            this.txtFile = new TextBox();
            this.btnData = new PrideroButton();
            this.btnStart = new PrideroButton();
            this.btnLoad = new PrideroButton();
            this.DEPTimer = new Timer(this.components);
            this.DMPTimer = new Timer(this.components);
            this.prideroButton3 = new PrideroButton();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDmpLog)).BeginInit();
            this.ctxMenuDMP.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepLog)).BeginInit();
            this.ctxMenuDep.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 21);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new Point(498, 70);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(242, 218);
            this.textBox1.TabIndex = 11;
            // 
            // txtDest
            // 
            this.txtDest.Location = new Point(311, 18);
            this.txtDest.Name = "txtDest";
            this.txtDest.Size = new Size(37, 20);
            this.txtDest.TabIndex = 14;
            this.txtDest.Text = "0";
            this.txtDest.Validated += new System.EventHandler(this.txtSrc_Validated);
            // 
            // txtSrc
            // 
            this.txtSrc.Location = new Point(42, 18);
            this.txtSrc.Name = "txtSrc";
            this.txtSrc.Size = new Size(39, 20);
            this.txtSrc.TabIndex = 15;
            this.txtSrc.Text = "1";
            this.txtSrc.Validated += new System.EventHandler(this.txtSrc_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(267, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Dest. :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Src:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(82, 22);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Src. EndPoint:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(354, 22);
            this.label5.Name = "label5";
            this.label5.Size = new Size(81, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Dest. EndPoint:";
            // 
            // txtSrcInterface
            // 
            this.txtSrcInterface.Location = new Point(162, 18);
            this.txtSrcInterface.Name = "txtSrcInterface";
            this.txtSrcInterface.Size = new Size(39, 20);
            this.txtSrcInterface.TabIndex = 22;
            this.txtSrcInterface.Text = "4";
            this.txtSrcInterface.Validated += new System.EventHandler(this.txtSrc_Validated);
            // 
            // txtDestInterface
            // 
            this.txtDestInterface.Location = new Point(440, 18);
            this.txtDestInterface.Name = "txtDestInterface";
            this.txtDestInterface.Size = new Size(37, 20);
            this.txtDestInterface.TabIndex = 21;
            this.txtDestInterface.Text = "3";
            this.txtDestInterface.Validated += new System.EventHandler(this.txtSrc_Validated);
            this.txtDestInterface.TextChanged += new System.EventHandler(this.txtDestInterface_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = SystemColors.Window;
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtSrcInterface);
            this.groupBox1.Controls.Add(this.txtDestInterface);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtSrc);
            this.groupBox1.Controls.Add(this.txtDest);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(756, 46);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Address";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 46);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(756, 522);
            this.tabControl1.TabIndex = 28;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.Transparent;
            this.tabPage1.Controls.Add(this.prideroButton5);
            this.tabPage1.Controls.Add(this.prideroButton4);
            this.tabPage1.Controls.Add(this.gvDmpLog);
            this.tabPage1.Controls.Add(this.comboBox1);
            this.tabPage1.Controls.Add(this.btnReceive);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.responsePanel);
            this.tabPage1.Controls.Add(this.requestPanel);
            this.tabPage1.Controls.Add(this.btnSend);
            this.tabPage1.ForeColor = SystemColors.ControlText;
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(748, 496);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Test DMP  Protocol";
            // 
            // prideroButton5
            // 
            SetupButton(this.prideroButton5, "prideroButton5", "Load", new Point(380, 6), new Size(80, 30), 34, false);
            this.prideroButton5.Click += new System.EventHandler(this.prideroButton5_Click);
            // 
            // prideroButton4
            // 
            SetupButton(this.prideroButton4, "prideroButton4", "Info", new Point(294, 6), new Size(80, 30), 33, false);
            this.prideroButton4.Click += new System.EventHandler(this.prideroButton4_Click);
            // 
            // gvDmpLog
            // 
            this.gvDmpLog.AllowUserToAddRows = false;
            this.gvDmpLog.AllowUserToDeleteRows = false;
            this.gvDmpLog.AllowUserToOrderColumns = true;
            this.gvDmpLog.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gvDmpLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDmpLog.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewTextBoxColumn3,
                this.Flags,
                this.Sequence,
                this.Length,
                this.dataGridViewTextBoxColumn4,
                this.dataGridViewTextBoxColumn5});
            this.gvDmpLog.ContextMenuStrip = this.ctxMenuDMP;
            this.gvDmpLog.Dock = DockStyle.Bottom;
            this.gvDmpLog.Location = new Point(3, 294);
            this.gvDmpLog.MultiSelect = false;
            this.gvDmpLog.Name = "gvDmpLog";
            this.gvDmpLog.ReadOnly = true;
            this.gvDmpLog.RowHeadersVisible = false;
            this.gvDmpLog.RowHeadersWidth = 30;
            this.gvDmpLog.Size = new Size(742, 199);
            this.gvDmpLog.TabIndex = 32;
            this.gvDmpLog.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gvDmpLog_CellFormatting);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Timestamp";
            dmpTimestampStyle.Format = "g";
            dmpTimestampStyle.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dmpTimestampStyle;
            this.dataGridViewTextBoxColumn1.FillWeight = 60.27264F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Timestamp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Profile";
            this.dataGridViewTextBoxColumn2.FillWeight = 56.27264F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Profile";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Command";
            this.dataGridViewTextBoxColumn3.FillWeight = 56.27264F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Command";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // Flags
            // 
            this.Flags.DataPropertyName = "Flags";
            this.Flags.FillWeight = 56.27264F;
            this.Flags.HeaderText = "Flags";
            this.Flags.Name = "Flags";
            this.Flags.ReadOnly = true;
            // 
            // Sequence
            // 
            this.Sequence.DataPropertyName = "Sequence";
            this.Sequence.FillWeight = 56.27264F;
            this.Sequence.HeaderText = "Sequence";
            this.Sequence.Name = "Sequence";
            this.Sequence.ReadOnly = true;
            // 
            // Length
            // 
            this.Length.DataPropertyName = "Length";
            this.Length.FillWeight = 56.27264F;
            this.Length.HeaderText = "Length/Error";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Data";
            this.dataGridViewTextBoxColumn4.FillWeight = 56.27264F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Data";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "CheckSum";
            this.dataGridViewTextBoxColumn5.FillWeight = 56.27264F;
            this.dataGridViewTextBoxColumn5.HeaderText = "CheckSum";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // ctxMenuDMP
            // 
            this.ctxMenuDMP.Items.AddRange(new ToolStripItem[] {
                this.Clear});
            this.ctxMenuDMP.Name = "contextMenuStrip1";
            this.ctxMenuDMP.Size = new Size(111, 26);
            // 
            // Clear
            // 
            this.Clear.Name = "Clear";
            this.Clear.Size = new Size(110, 22);
            this.Clear.Text = "Clear";
            this.Clear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
                "(0x00-0x0B) GetFirmwareVersion",
                "(0x0a-0x26) EnableRadio",
                "(0x0a-0x25) GetCode"});
            this.comboBox1.Location = new Point(8, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(125, 21);
            this.comboBox1.TabIndex = 31;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // btnReceive
            // 
            SetupButton(this.btnReceive, "btnReceive", "Receive Cmd", new Point(646, 6), new Size(99, 30), 30, false);
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // label6
            // 
            this.label6.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = SystemColors.InactiveCaption;
            this.label6.Location = new Point(250, 37);
            this.label6.Name = "label6";
            this.label6.Size = new Size(242, 30);
            this.label6.TabIndex = 29;
            this.label6.Text = "Response";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = SystemColors.InactiveCaption;
            this.label3.Location = new Point(68, 37);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 30);
            this.label3.TabIndex = 28;
            this.label3.Text = "Request";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // responsePanel
            // 
            this.responsePanel.Command = 0x00;
            this.responsePanel.Data = new byte[1];
            this.responsePanel.Flags = 0x00;
            this.responsePanel.Location = new Point(251, 70);
            this.responsePanel.Name = "responsePanel";
            this.responsePanel.Profile = ProfileTypeEnum.Standard;
            this.responsePanel.Sequence = 0x00;
            this.responsePanel.Size = new Size(241, 218);
            this.responsePanel.TabIndex = 27;
            // 
            // requestPanel
            // 
            this.requestPanel.Command = 0x00;
            this.requestPanel.Data = new byte[1];
            this.requestPanel.Flags = 0x00;
            this.requestPanel.Location = new Point(3, 70);
            this.requestPanel.Name = "requestPanel";
            this.requestPanel.Profile = ProfileTypeEnum.Standard;
            this.requestPanel.Sequence = 0x00;
            this.requestPanel.Size = new Size(242, 218);
            this.requestPanel.TabIndex = 26;
            // 
            // btnSend
            // 
            SetupButton(this.btnSend, "btnSend", "Send Cmd", new Point(560, 6), new Size(80, 30), 12, false);
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.ForeColor = SystemColors.ControlText;
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(748, 496);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Test Params";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.treeView1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(106, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(639, 247);
            this.panel2.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            paramsNode.Name = "Node0";
            paramsNode.Text = "Params";
            this.treeView1.Nodes.AddRange(new TreeNode[] {
                paramsNode});
            this.treeView1.Size = new Size(637, 245);
            this.treeView1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cbSys);
            this.panel3.Controls.Add(this.cbEvt);
            this.panel3.Controls.Add(this.cbSet);
            this.panel3.Controls.Add(this.cbGet);
            this.panel3.Controls.Add(this.cbVis);
            this.panel3.Controls.Add(this.prideroButton2);
            this.panel3.Controls.Add(this.prideroButton1);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtValue);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(106, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(639, 490);
            this.panel3.TabIndex = 2;
            // 
            // cbSys
            // 
            this.cbSys.AutoSize = true;
            this.cbSys.Location = new Point(182, 338);
            this.cbSys.Name = "cbSys";
            this.cbSys.Size = new Size(43, 17);
            this.cbSys.TabIndex = 19;
            this.cbSys.Tag = "128";
            this.cbSys.Text = "Sys";
            this.cbSys.UseVisualStyleBackColor = true;
            // 
            // cbEvt
            // 
            this.cbEvt.AutoSize = true;
            this.cbEvt.Location = new Point(126, 338);
            this.cbEvt.Name = "cbEvt";
            this.cbEvt.Size = new Size(42, 17);
            this.cbEvt.TabIndex = 18;
            this.cbEvt.Tag = "64";
            this.cbEvt.Text = "Evt";
            this.cbEvt.UseVisualStyleBackColor = true;
            // 
            // cbSet
            // 
            this.cbSet.AutoSize = true;
            this.cbSet.Location = new Point(66, 338);
            this.cbSet.Name = "cbSet";
            this.cbSet.Size = new Size(42, 17);
            this.cbSet.TabIndex = 17;
            this.cbSet.Tag = "32";
            this.cbSet.Text = "Set";
            this.cbSet.UseVisualStyleBackColor = true;
            // 
            // cbGet
            // 
            this.cbGet.AutoSize = true;
            this.cbGet.Location = new Point(9, 338);
            this.cbGet.Name = "cbGet";
            this.cbGet.Size = new Size(43, 17);
            this.cbGet.TabIndex = 16;
            this.cbGet.Tag = "16";
            this.cbGet.Text = "Get";
            this.cbGet.UseVisualStyleBackColor = true;
            // 
            // cbVis
            // 
            this.cbVis.AutoSize = true;
            this.cbVis.Location = new Point(234, 338);
            this.cbVis.Name = "cbVis";
            this.cbVis.Size = new Size(40, 17);
            this.cbVis.TabIndex = 15;
            this.cbVis.Tag = "8";
            this.cbVis.Text = "Vis";
            this.cbVis.UseVisualStyleBackColor = true;
            // 
            // prideroButton2
            // 
            SetupButton(this.prideroButton2, "prideroButton2", "Get", new Point(428, 300), new Size(60, 20), 14, false);
            // 
            // prideroButton1
            // 
            SetupButton(this.prideroButton1, "prideroButton1", "Set", new Point(362, 300), new Size(60, 20), 13, false);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(5, 303);
            this.label8.Name = "label8";
            this.label8.Size = new Size(37, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Value:";
            // 
            // txtValue
            // 
            this.txtValue.Location = new Point(54, 300);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(44, 20);
            this.txtValue.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnLoadParams);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(103, 490);
            this.panel1.TabIndex = 0;
            // 
            // btnLoadParams
            // 
            SetupButton(this.btnLoadParams, "btnLoadParams", "Load Params", new Point(4, 3), new Size(92, 38), 13, false);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.depInterval);
            this.tabPage3.Controls.Add(this.prideroButton10);
            this.tabPage3.Controls.Add(this.prideroButton9);
            this.tabPage3.Controls.Add(this.prideroButton8);
            this.tabPage3.Controls.Add(this.prideroButton7);
            this.tabPage3.Controls.Add(this.prideroButton6);
            this.tabPage3.Controls.Add(this.gvDepLog);
            this.tabPage3.Controls.Add(this.btnStopDEP);
            this.tabPage3.Controls.Add(this.txtDEPLog);
            this.tabPage3.Controls.Add(this.btnStartDEP);
            this.tabPage3.ForeColor = SystemColors.ControlText;
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(748, 496);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Test DEP Protocol";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // depInterval
            // 
            this.depInterval.AllowDecimal = false;
            this.depInterval.AllowSpace = false;
            this.depInterval.DoubleValue = 250D;
            this.depInterval.IntValue = 250;
            this.depInterval.Location = new Point(351, 6);
            this.depInterval.LongValue = 250L;
            this.depInterval.MaxLength = 32767;
            this.depInterval.MaxValue = double.MaxValue;
            this.depInterval.MinValue = 0D;
            this.depInterval.Name = "depInterval";
            this.depInterval.Size = new Size(42, 20);
            this.depInterval.TabIndex = 22;
            this.depInterval.Text = "250";
            // 
            // prideroButton10
            // 
            SetupButton(this.prideroButton10, "prideroButton10", "Close Manual", new Point(285, 6), new Size(60, 34), 21, false);
            this.prideroButton10.MouseDown += new MouseEventHandler(this.prideroButton10_MouseDown);
            this.prideroButton10.MouseUp += new MouseEventHandler(this.prideroButton9_MouseUp);
            // 
            // prideroButton9
            // 
            SetupButton(this.prideroButton9, "prideroButton9", "Open Manual", new Point(219, 6), new Size(60, 34), 20, false);
            this.prideroButton9.MouseDown += new MouseEventHandler(this.prideroButton9_MouseDown);
            this.prideroButton9.MouseUp += new MouseEventHandler(this.prideroButton9_MouseUp);
            // 
            // prideroButton8
            // 
            SetupButton(this.prideroButton8, "prideroButton8", "Stop", new Point(140, 6), new Size(60, 34), 19, false);
            this.prideroButton8.Click += new System.EventHandler(this.prideroButton8_Click);
            // 
            // prideroButton7
            // 
            SetupButton(this.prideroButton7, "prideroButton7", "Close", new Point(74, 6), new Size(60, 34), 18, false);
            this.prideroButton7.Click += new System.EventHandler(this.prideroButton7_Click);
            // 
            // prideroButton6
            // 
            SetupButton(this.prideroButton6, "prideroButton6", "Open", new Point(6, 6), new Size(60, 34), 17, false);
            this.prideroButton6.Click += new System.EventHandler(this.prideroButton6_Click);
            // 
            // gvDepLog
            // 
            this.gvDepLog.AllowUserToAddRows = false;
            this.gvDepLog.AllowUserToDeleteRows = false;
            this.gvDepLog.AllowUserToOrderColumns = true;
            this.gvDepLog.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gvDepLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDepLog.Columns.AddRange(new DataGridViewColumn[] {
                this.Timestamp,
                this.Profile,
                this.Type,
                this.Data,
                this.CheckSum});
            this.gvDepLog.ContextMenuStrip = this.ctxMenuDep;
            this.gvDepLog.Dock = DockStyle.Bottom;
            this.gvDepLog.Location = new Point(3, 46);
            this.gvDepLog.Name = "gvDepLog";
            this.gvDepLog.ReadOnly = true;
            this.gvDepLog.RowHeadersVisible = false;
            this.gvDepLog.RowHeadersWidth = 30;
            this.gvDepLog.Size = new Size(742, 393);
            this.gvDepLog.TabIndex = 16;
            this.gvDepLog.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gvDepLog_CellFormatting);
            // 
            // Timestamp
            // 
            this.Timestamp.DataPropertyName = "Timestamp";
            depTimestampStyle.Format = "g";
            depTimestampStyle.NullValue = null;
            this.Timestamp.DefaultCellStyle = depTimestampStyle;
            this.Timestamp.HeaderText = "Timestamp";
            this.Timestamp.Name = "Timestamp";
            this.Timestamp.ReadOnly = true;
            // 
            // Profile
            // 
            this.Profile.DataPropertyName = "Profile";
            this.Profile.HeaderText = "Profile";
            this.Profile.Name = "Profile";
            this.Profile.ReadOnly = true;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Data
            // 
            this.Data.DataPropertyName = "DataAsString";
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            // 
            // CheckSum
            // 
            this.CheckSum.DataPropertyName = "CheckSum";
            this.CheckSum.HeaderText = "CheckSum";
            this.CheckSum.Name = "CheckSum";
            this.CheckSum.ReadOnly = true;
            // 
            // ctxMenuDep
            // 
            this.ctxMenuDep.Items.AddRange(new ToolStripItem[] {
                this.Clera});
            this.ctxMenuDep.Name = "contextMenuStrip1";
            this.ctxMenuDep.Size = new Size(111, 26);
            // 
            // Clera
            // 
            this.Clera.Name = "Clera";
            this.Clera.Size = new Size(110, 22);
            this.Clera.Text = "Clear";
            this.Clera.Click += new System.EventHandler(this.Clera_Click);
            // 
            // btnStopDEP
            // 
            SetupButton(this.btnStopDEP, "btnStopDEP", "Stop", new Point(680, 6), new Size(60, 34), 15, false);
            this.btnStopDEP.Enabled = false;
            // 
            // txtDEPLog
            // 
            this.txtDEPLog.Dock = DockStyle.Bottom;
            this.txtDEPLog.Location = new Point(3, 439);
            this.txtDEPLog.Multiline = true;
            this.txtDEPLog.Name = "txtDEPLog";
            this.txtDEPLog.Size = new Size(742, 54);
            this.txtDEPLog.TabIndex = 13;
            // 
            // btnStartDEP
            // 
            SetupButton(this.btnStartDEP, "btnStartDEP", "Start", new Point(614, 6), new Size(60, 34), 14, false);
            this.btnStartDEP.Click += new System.EventHandler(this.btnStartDEP_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.prideroButton12);
            this.tabPage4.Controls.Add(this.prideroButton11);
            this.tabPage4.Controls.Add(this.btnEof);
            this.tabPage4.Controls.Add(this.lblTime);
            this.tabPage4.Controls.Add(this.progressBar1);
            this.tabPage4.Controls.Add(this.cbLog);
            this.tabPage4.Controls.Add(this.btnClear);
            this.tabPage4.Controls.Add(this.txtBootLog);
            this.tabPage4.Controls.Add(this.btnCancel);
            this.tabPage4.Controls.Add(this.btnBoot);
            this.tabPage4.Controls.Add(this.txtFile);
            this.tabPage4.Controls.Add(this.btnData);
            this.tabPage4.Controls.Add(this.btnStart);
            this.tabPage4.Controls.Add(this.btnLoad);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(748, 496);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Update Firmware";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // prideroButton12
            // 
            SetupButton(this.prideroButton12, "prideroButton12", "End Boot", new Point(353, 56), new Size(60, 34), 32, true);
            this.prideroButton12.Click += new System.EventHandler(this.prideroButton12_Click);
            // 
            // prideroButton11
            // 
            SetupButton(this.prideroButton11, "prideroButton11", "Find Device", new Point(353, 13), new Size(60, 34), 31, true);
            this.prideroButton11.Click += new System.EventHandler(this.prideroButton11_Click);
            // 
            // btnEof
            // 
            SetupButton(this.btnEof, "btnEof", "EOF", new Point(278, 56), new Size(60, 34), 30, true);
            this.btnEof.Click += new System.EventHandler(this.btnEof_Click);
            // 
            // lblTime
            // 
            this.lblTime.ForeColor = Color.Black;
            this.lblTime.Location = new Point(610, 67);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(52, 23);
            this.lblTime.TabIndex = 29;
            this.lblTime.Text = "Time";
            this.lblTime.TextAlign = ContentAlignment.BottomLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(436, 67);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(168, 23);
            this.progressBar1.TabIndex = 28;
            // 
            // cbLog
            // 
            this.cbLog.AutoSize = true;
            this.cbLog.Checked = true;
            this.cbLog.CheckState = CheckState.Checked;
            this.cbLog.ForeColor = Color.Black;
            this.cbLog.Location = new Point(668, 33);
            this.cbLog.Name = "cbLog";
            this.cbLog.Size = new Size(80, 17);
            this.cbLog.TabIndex = 27;
            this.cbLog.Text = "Enable Log";
            this.cbLog.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            SetupButton(this.btnClear, "btnClear", "Clear Log", new Point(670, 56), new Size(72, 34), 26, true);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtBootLog
            // 
            this.txtBootLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtBootLog.Location = new Point(8, 96);
            this.txtBootLog.Name = "txtBootLog";
            this.txtBootLog.Size = new Size(734, 392);
            this.txtBootLog.TabIndex = 25;
            this.txtBootLog.Text = DiagnosticBluebusResources.GATE_TXT_NONE;
            // 
            // btnCancel
            // 
            SetupButton(this.btnCancel, "btnCancel", "Cancel", new Point(209, 56), new Size(60, 34), 24, true);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBoot
            // 
            SetupButton(this.btnBoot, "btnBoot", "Boot", new Point(8, 56), new Size(60, 34), 23, true);
            this.btnBoot.Click += new System.EventHandler(this.btnBoot_Click);
            // 
            // txtFile
            // 
            this.txtFile.Location = new Point(8, 20);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(261, 20);
            this.txtFile.TabIndex = 22;
            // 
            // btnData
            // 
            SetupButton(this.btnData, "btnData", "Data", new Point(140, 56), new Size(60, 34), 20, true);
            this.btnData.Click += new System.EventHandler(this.btnData_Click);
            // 
            // btnStart
            // 
            SetupButton(this.btnStart, "btnStart", "Start", new Point(74, 56), new Size(60, 34), 19, true);
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnLoad
            // 
            SetupButton(this.btnLoad, "btnLoad", "File...", new Point(278, 13), new Size(60, 34), 18, true);
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // DEPTimer
            // 
            this.DEPTimer.Interval = 250;
            // 
            // DMPTimer
            // 
            this.DMPTimer.Tick += new System.EventHandler(this.DMPTimer_Tick);
            // 
            // prideroButton3
            // 
            SetupButton(this.prideroButton3, "prideroButton3", "Send Command", new Point(253, 6), new Size(120, 34), 14, false);
            // 
            // DMPTestForm
            // 
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(756, 568);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "DMPTestForm";
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDmpLog)).EndInit();
            this.ctxMenuDMP.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepLog)).EndInit();
            this.ctxMenuDep.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);
        }

        private Button button1;
        private TextBox textBox1;
        private PrideroButton btnSend;
        private TextBox txtDest;
        private TextBox txtSrc;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label5;
        private TextBox txtSrcInterface;
        private TextBox txtDestInterface;
        private GroupBox groupBox1;
        private DMPCommandPanel requestPanel;
        private DMPCommandPanel responsePanel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private TreeView treeView1;
        private PrideroButton btnLoadParams;
        private PrideroButton prideroButton2;
        private PrideroButton prideroButton1;
        private Label label8;
        private TextBox txtValue;
        public CheckBox cbSys;
        public CheckBox cbEvt;
        public CheckBox cbSet;
        public CheckBox cbGet;
        public CheckBox cbVis;
        private Label label3;
        private Label label6;
        private TabPage tabPage3;
        private PrideroButton btnStopDEP;
        private TextBox txtDEPLog;
        private PrideroButton btnStartDEP;
        private PrideroButton prideroButton3;
        private Timer DEPTimer;
        private PrideroButton btnReceive;
        private Timer DMPTimer;
        private ComboBox comboBox1;
        private DataGridView gvDepLog;
        private DataGridViewTextBoxColumn Timestamp;
        private DataGridViewTextBoxColumn Profile;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn CheckSum;
        private DataGridView gvDmpLog;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Flags;
        private DataGridViewTextBoxColumn Sequence;
        private DataGridViewTextBoxColumn Length;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private ContextMenuStrip ctxMenuDMP;
        private ToolStripMenuItem Clear;
        private ContextMenuStrip ctxMenuDep;
        private ToolStripMenuItem Clera;
        private PrideroButton prideroButton4;
        private PrideroButton prideroButton5;
        private PrideroButton prideroButton6;
        private PrideroButton prideroButton7;
        private PrideroButton prideroButton8;
        private TabPage tabPage4;
        private PrideroButton btnLoad;
        private PrideroButton btnData;
        private PrideroButton btnStart;
        private PrideroButton btnBoot;
        private TextBox txtFile;
        private PrideroButton btnCancel;
        private RichTextBox txtBootLog;
        private PrideroButton btnClear;
        private CheckBox cbLog;
        private ProgressBar progressBar1;
        private Label lblTime;
        private PrideroButton btnEof;
        private PrideroButton prideroButton9;
        private PrideroButton prideroButton10;
        private NumericTextBox depInterval;
        private PrideroButton prideroButton11;
        private PrideroButton prideroButton12;
    }
}
