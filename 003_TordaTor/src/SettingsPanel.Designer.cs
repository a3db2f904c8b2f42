namespace TordaTor
{
    partial class SettingsPanel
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
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new Pridero.Windows.Controls.PrideroComboBox();
            this.lblConnectorType = new System.Windows.Forms.Label();
            this.cmbConnectorType = new Pridero.Windows.Controls.PrideroComboBox();
            this.pnlSerial = new System.Windows.Forms.Panel();
            this.lblSerialPort = new System.Windows.Forms.Label();
            this.cmbSerialPort = new Pridero.Windows.Controls.PrideroComboBox();
            this.lblSerialBaudRate = new System.Windows.Forms.Label();
            this.cmbSerialBaudRate = new Pridero.Windows.Controls.PrideroComboBox();
            this.pnlBluetooth = new System.Windows.Forms.Panel();
            this.rbBtDirect = new System.Windows.Forms.RadioButton();
            this.rbBtSerial = new System.Windows.Forms.RadioButton();
            this.pnlBtDirect = new System.Windows.Forms.Panel();
            this.lblBtDevice = new System.Windows.Forms.Label();
            this.txtBtDevice = new System.Windows.Forms.TextBox();
            this.btnBtSearch = new Pridero.Windows.Controls.PrideroButton();
            this.pnlBtSerial = new System.Windows.Forms.Panel();
            this.lblBtPort = new System.Windows.Forms.Label();
            this.cmbBtPort = new Pridero.Windows.Controls.PrideroComboBox();
            this.lblBtBaudRate = new System.Windows.Forms.Label();
            this.cmbBtBaudRate = new Pridero.Windows.Controls.PrideroComboBox();
            this.pnlTcpIp = new System.Windows.Forms.Panel();
            this.lblTcpAddress = new System.Windows.Forms.Label();
            this.txtTcpAddress = new System.Windows.Forms.TextBox();
            this.lblTcpPort = new System.Windows.Forms.Label();
            this.txtTcpPort = new System.Windows.Forms.TextBox();
            this.grpProxy = new System.Windows.Forms.GroupBox();
            this.lblProxyType = new System.Windows.Forms.Label();
            this.cmbProxyType = new Pridero.Windows.Controls.PrideroComboBox();
            this.lblProxyHost = new System.Windows.Forms.Label();
            this.txtProxyHost = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyAuth = new System.Windows.Forms.Label();
            this.cmbProxyAuth = new Pridero.Windows.Controls.PrideroComboBox();
            this.lblProxyUsername = new System.Windows.Forms.Label();
            this.txtProxyUsername = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.btnProxyTest = new Pridero.Windows.Controls.PrideroButton();
            this.btnBack = new Pridero.Windows.Controls.PrideroButton();
            this.btnSave = new Pridero.Windows.Controls.PrideroButton();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.pnlSerial.SuspendLayout();
            this.pnlBluetooth.SuspendLayout();
            this.pnlBtDirect.SuspendLayout();
            this.pnlBtSerial.SuspendLayout();
            this.pnlTcpIp.SuspendLayout();
            this.grpProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.btnSave);
            this.FooterPanel.Controls.Add(this.btnBack);
            // 
            // TitleLbl
            // 
            this.TitleLbl.Text = "Settings";
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.grpProxy);
            this.MainPanel.Controls.Add(this.pnlTcpIp);
            this.MainPanel.Controls.Add(this.pnlBluetooth);
            this.MainPanel.Controls.Add(this.pnlSerial);
            this.MainPanel.Controls.Add(this.cmbConnectorType);
            this.MainPanel.Controls.Add(this.lblConnectorType);
            this.MainPanel.Controls.Add(this.cmbLanguage);
            this.MainPanel.Controls.Add(this.lblLanguage);
            this.MainPanel.ForeColor = System.Drawing.Color.White;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(10, 13);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(150, 20);
            this.lblLanguage.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.BackColor = System.Drawing.Color.DimGray;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.ForeColor = System.Drawing.Color.White;
            this.cmbLanguage.Location = new System.Drawing.Point(170, 10);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(250, 24);
            // 
            // lblConnectorType
            // 
            this.lblConnectorType.Location = new System.Drawing.Point(10, 48);
            this.lblConnectorType.Name = "lblConnectorType";
            this.lblConnectorType.Size = new System.Drawing.Size(150, 20);
            this.lblConnectorType.Text = "Connection";
            // 
            // cmbConnectorType
            // 
            this.cmbConnectorType.BackColor = System.Drawing.Color.DimGray;
            this.cmbConnectorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectorType.ForeColor = System.Drawing.Color.White;
            this.cmbConnectorType.Location = new System.Drawing.Point(170, 45);
            this.cmbConnectorType.Name = "cmbConnectorType";
            this.cmbConnectorType.Size = new System.Drawing.Size(250, 24);
            this.cmbConnectorType.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // pnlSerial
            // 
            this.pnlSerial.Controls.Add(this.cmbSerialBaudRate);
            this.pnlSerial.Controls.Add(this.lblSerialBaudRate);
            this.pnlSerial.Controls.Add(this.cmbSerialPort);
            this.pnlSerial.Controls.Add(this.lblSerialPort);
            this.pnlSerial.Location = new System.Drawing.Point(0, 80);
            this.pnlSerial.Name = "pnlSerial";
            this.pnlSerial.Size = new System.Drawing.Size(630, 110);
            // 
            // lblSerialPort
            // 
            this.lblSerialPort.Location = new System.Drawing.Point(10, 3);
            this.lblSerialPort.Name = "lblSerialPort";
            this.lblSerialPort.Size = new System.Drawing.Size(150, 20);
            this.lblSerialPort.Text = "Port";
            // 
            // cmbSerialPort
            // 
            this.cmbSerialPort.BackColor = System.Drawing.Color.DimGray;
            this.cmbSerialPort.ForeColor = System.Drawing.Color.White;
            this.cmbSerialPort.Location = new System.Drawing.Point(170, 0);
            this.cmbSerialPort.Name = "cmbSerialPort";
            this.cmbSerialPort.Size = new System.Drawing.Size(250, 24);
            // 
            // lblSerialBaudRate
            // 
            this.lblSerialBaudRate.Location = new System.Drawing.Point(10, 38);
            this.lblSerialBaudRate.Name = "lblSerialBaudRate";
            this.lblSerialBaudRate.Size = new System.Drawing.Size(150, 20);
            this.lblSerialBaudRate.Text = "Baud rate";
            // 
            // cmbSerialBaudRate
            // 
            this.cmbSerialBaudRate.BackColor = System.Drawing.Color.DimGray;
            this.cmbSerialBaudRate.ForeColor = System.Drawing.Color.White;
            this.cmbSerialBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbSerialBaudRate.Location = new System.Drawing.Point(170, 35);
            this.cmbSerialBaudRate.Name = "cmbSerialBaudRate";
            this.cmbSerialBaudRate.Size = new System.Drawing.Size(250, 24);
            // 
            // pnlBluetooth
            // 
            this.pnlBluetooth.Controls.Add(this.pnlBtSerial);
            this.pnlBluetooth.Controls.Add(this.pnlBtDirect);
            this.pnlBluetooth.Controls.Add(this.rbBtSerial);
            this.pnlBluetooth.Controls.Add(this.rbBtDirect);
            this.pnlBluetooth.Location = new System.Drawing.Point(0, 80);
            this.pnlBluetooth.Name = "pnlBluetooth";
            this.pnlBluetooth.Size = new System.Drawing.Size(630, 110);
            // 
            // rbBtDirect
            // 
            this.rbBtDirect.Location = new System.Drawing.Point(170, 0);
            this.rbBtDirect.Name = "rbBtDirect";
            this.rbBtDirect.Size = new System.Drawing.Size(120, 24);
            this.rbBtDirect.Text = "Direct";
            this.rbBtDirect.CheckedChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // rbBtSerial
            // 
            this.rbBtSerial.Location = new System.Drawing.Point(300, 0);
            this.rbBtSerial.Name = "rbBtSerial";
            this.rbBtSerial.Size = new System.Drawing.Size(120, 24);
            this.rbBtSerial.Text = "Serial port";
            // 
            // pnlBtDirect
            // 
            this.pnlBtDirect.Controls.Add(this.btnBtSearch);
            this.pnlBtDirect.Controls.Add(this.txtBtDevice);
            this.pnlBtDirect.Controls.Add(this.lblBtDevice);
            this.pnlBtDirect.Location = new System.Drawing.Point(0, 35);
            this.pnlBtDirect.Name = "pnlBtDirect";
            this.pnlBtDirect.Size = new System.Drawing.Size(630, 75);
            // 
            // lblBtDevice
            // 
            this.lblBtDevice.Location = new System.Drawing.Point(10, 3);
            this.lblBtDevice.Name = "lblBtDevice";
            this.lblBtDevice.Size = new System.Drawing.Size(150, 20);
            this.lblBtDevice.Text = "Device";
            // 
            // txtBtDevice
            // 
            this.txtBtDevice.Location = new System.Drawing.Point(170, 0);
            this.txtBtDevice.Name = "txtBtDevice";
            this.txtBtDevice.ReadOnly = true;
            this.txtBtDevice.Size = new System.Drawing.Size(250, 22);
            // 
            // btnBtSearch
            // 
            this.btnBtSearch.BackColor = System.Drawing.Color.Black;
            this.btnBtSearch.BorderColor = System.Drawing.Color.Black;
            this.btnBtSearch.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnBtSearch.ForeColor = System.Drawing.Color.Gray;
            this.btnBtSearch.GlassEffect = true;
            this.btnBtSearch.Location = new System.Drawing.Point(430, 0);
            this.btnBtSearch.Name = "btnBtSearch";
            this.btnBtSearch.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.btnBtSearch.Size = new System.Drawing.Size(100, 30);
            this.btnBtSearch.Text = "Search";
            this.btnBtSearch.TextColor = System.Drawing.Color.White;
            this.btnBtSearch.UseStyle = true;
            this.btnBtSearch.Click += new System.EventHandler(this.btnBtSearch_Click);
            // 
            // pnlBtSerial
            // 
            this.pnlBtSerial.Controls.Add(this.cmbBtBaudRate);
            this.pnlBtSerial.Controls.Add(this.lblBtBaudRate);
            this.pnlBtSerial.Controls.Add(this.cmbBtPort);
            this.pnlBtSerial.Controls.Add(this.lblBtPort);
            this.pnlBtSerial.Location = new System.Drawing.Point(0, 35);
            this.pnlBtSerial.Name = "pnlBtSerial";
            this.pnlBtSerial.Size = new System.Drawing.Size(630, 75);
            // 
            // lblBtPort
            // 
            this.lblBtPort.Location = new System.Drawing.Point(10, 3);
            this.lblBtPort.Name = "lblBtPort";
            this.lblBtPort.Size = new System.Drawing.Size(150, 20);
            this.lblBtPort.Text = "Port";
            // 
            // cmbBtPort
            // 
            this.cmbBtPort.BackColor = System.Drawing.Color.DimGray;
            this.cmbBtPort.ForeColor = System.Drawing.Color.White;
            this.cmbBtPort.Location = new System.Drawing.Point(170, 0);
            this.cmbBtPort.Name = "cmbBtPort";
            this.cmbBtPort.Size = new System.Drawing.Size(250, 24);
            // 
            // lblBtBaudRate
            // 
            this.lblBtBaudRate.Location = new System.Drawing.Point(10, 38);
            this.lblBtBaudRate.Name = "lblBtBaudRate";
            this.lblBtBaudRate.Size = new System.Drawing.Size(150, 20);
            this.lblBtBaudRate.Text = "Baud rate";
            // 
            // cmbBtBaudRate
            // 
            this.cmbBtBaudRate.BackColor = System.Drawing.Color.DimGray;
            this.cmbBtBaudRate.ForeColor = System.Drawing.Color.White;
            this.cmbBtBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbBtBaudRate.Location = new System.Drawing.Point(170, 35);
            this.cmbBtBaudRate.Name = "cmbBtBaudRate";
            this.cmbBtBaudRate.Size = new System.Drawing.Size(250, 24);
            // 
            // pnlTcpIp
            // 
            this.pnlTcpIp.Controls.Add(this.txtTcpPort);
            this.pnlTcpIp.Controls.Add(this.lblTcpPort);
            this.pnlTcpIp.Controls.Add(this.txtTcpAddress);
            this.pnlTcpIp.Controls.Add(this.lblTcpAddress);
            this.pnlTcpIp.Location = new System.Drawing.Point(0, 80);
            this.pnlTcpIp.Name = "pnlTcpIp";
            this.pnlTcpIp.Size = new System.Drawing.Size(630, 110);
            // 
            // lblTcpAddress
            // 
            this.lblTcpAddress.Location = new System.Drawing.Point(10, 3);
            this.lblTcpAddress.Name = "lblTcpAddress";
            this.lblTcpAddress.Size = new System.Drawing.Size(150, 20);
            this.lblTcpAddress.Text = "Address";
            // 
            // txtTcpAddress
            // 
            this.txtTcpAddress.Location = new System.Drawing.Point(170, 0);
            this.txtTcpAddress.Name = "txtTcpAddress";
            this.txtTcpAddress.Size = new System.Drawing.Size(250, 22);
            // 
            // lblTcpPort
            // 
            this.lblTcpPort.Location = new System.Drawing.Point(10, 38);
            this.lblTcpPort.Name = "lblTcpPort";
            this.lblTcpPort.Size = new System.Drawing.Size(150, 20);
            this.lblTcpPort.Text = "Port";
            // 
            // txtTcpPort
            // 
            this.txtTcpPort.Location = new System.Drawing.Point(170, 35);
            this.txtTcpPort.Name = "txtTcpPort";
            this.txtTcpPort.Size = new System.Drawing.Size(100, 22);
            // 
            // grpProxy
            // 
            this.grpProxy.Controls.Add(this.btnProxyTest);
            this.grpProxy.Controls.Add(this.txtProxyPassword);
            this.grpProxy.Controls.Add(this.lblProxyPassword);
            this.grpProxy.Controls.Add(this.txtProxyUsername);
            this.grpProxy.Controls.Add(this.lblProxyUsername);
            this.grpProxy.Controls.Add(this.cmbProxyAuth);
            this.grpProxy.Controls.Add(this.lblProxyAuth);
            this.grpProxy.Controls.Add(this.txtProxyPort);
            this.grpProxy.Controls.Add(this.lblProxyPort);
            this.grpProxy.Controls.Add(this.txtProxyHost);
            this.grpProxy.Controls.Add(this.lblProxyHost);
            this.grpProxy.Controls.Add(this.cmbProxyType);
            this.grpProxy.Controls.Add(this.lblProxyType);
            this.grpProxy.ForeColor = System.Drawing.Color.White;
            this.grpProxy.Location = new System.Drawing.Point(10, 195);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new System.Drawing.Size(610, 150);
            this.grpProxy.Text = "Proxy";
            // 
            // lblProxyType
            // 
            this.lblProxyType.Location = new System.Drawing.Point(10, 23);
            this.lblProxyType.Name = "lblProxyType";
            this.lblProxyType.Size = new System.Drawing.Size(90, 20);
            this.lblProxyType.Text = "Type";
            // 
            // cmbProxyType
            // 
            this.cmbProxyType.BackColor = System.Drawing.Color.DimGray;
            this.cmbProxyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProxyType.ForeColor = System.Drawing.Color.White;
            this.cmbProxyType.Location = new System.Drawing.Point(100, 20);
            this.cmbProxyType.Name = "cmbProxyType";
            this.cmbProxyType.Size = new System.Drawing.Size(180, 24);
            this.cmbProxyType.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // lblProxyHost
            // 
            this.lblProxyHost.Location = new System.Drawing.Point(10, 58);
            this.lblProxyHost.Name = "lblProxyHost";
            this.lblProxyHost.Size = new System.Drawing.Size(90, 20);
            this.lblProxyHost.Text = "Host";
            // 
            // txtProxyHost
            // 
            this.txtProxyHost.Location = new System.Drawing.Point(100, 55);
            this.txtProxyHost.Name = "txtProxyHost";
            this.txtProxyHost.Size = new System.Drawing.Size(180, 22);
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.Location = new System.Drawing.Point(10, 93);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(90, 20);
            this.lblProxyPort.Text = "Port";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(100, 90);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(80, 22);
            // 
            // lblProxyAuth
            // 
            this.lblProxyAuth.Location = new System.Drawing.Point(300, 23);
            this.lblProxyAuth.Name = "lblProxyAuth";
            this.lblProxyAuth.Size = new System.Drawing.Size(110, 20);
            this.lblProxyAuth.Text = "Authentication";
            // 
            // cmbProxyAuth
            // 
            this.cmbProxyAuth.BackColor = System.Drawing.Color.DimGray;
            this.cmbProxyAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProxyAuth.ForeColor = System.Drawing.Color.White;
            this.cmbProxyAuth.Location = new System.Drawing.Point(410, 20);
            this.cmbProxyAuth.Name = "cmbProxyAuth";
            this.cmbProxyAuth.Size = new System.Drawing.Size(190, 24);
            this.cmbProxyAuth.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // lblProxyUsername
            // 
            this.lblProxyUsername.Location = new System.Drawing.Point(300, 58);
            this.lblProxyUsername.Name = "lblProxyUsername";
            this.lblProxyUsername.Size = new System.Drawing.Size(110, 20);
            this.lblProxyUsername.Text = "Username";
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.Location = new System.Drawing.Point(410, 55);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(190, 22);
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.Location = new System.Drawing.Point(300, 93);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(110, 20);
            this.lblProxyPassword.Text = "Password";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(410, 90);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(190, 22);
            // 
            // btnProxyTest
            // 
            this.btnProxyTest.BackColor = System.Drawing.Color.Black;
            this.btnProxyTest.BorderColor = System.Drawing.Color.Black;
            this.btnProxyTest.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnProxyTest.ForeColor = System.Drawing.Color.Gray;
            this.btnProxyTest.GlassEffect = true;
            this.btnProxyTest.Location = new System.Drawing.Point(500, 115);
            this.btnProxyTest.Name = "btnProxyTest";
            this.btnProxyTest.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.btnProxyTest.Size = new System.Drawing.Size(100, 30);
            this.btnProxyTest.Text = "Test";
            this.btnProxyTest.TextColor = System.Drawing.Color.White;
            this.btnProxyTest.UseStyle = true;
            this.btnProxyTest.Click += new System.EventHandler(this.btnProxyTest_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Black;
            this.btnBack.BorderColor = System.Drawing.Color.Black;
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBack.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnBack.ForeColor = System.Drawing.Color.Gray;
            this.btnBack.GlassEffect = true;
            this.btnBack.Name = "btnBack";
            this.btnBack.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.btnBack.Size = new System.Drawing.Size(100, 40);
            this.btnBack.Text = "Back";
            this.btnBack.TextColor = System.Drawing.Color.White;
            this.btnBack.UseStyle = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Black;
            this.btnSave.BorderColor = System.Drawing.Color.Black;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSave.ForeColor = System.Drawing.Color.Gray;
            this.btnSave.GlassEffect = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Square;
            this.btnSave.Size = new System.Drawing.Size(100, 40);
            this.btnSave.Text = "Save";
            this.btnSave.TextColor = System.Drawing.Color.White;
            this.btnSave.UseStyle = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SettingsPanel
            // 
            this.Name = "SettingsPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.pnlSerial.ResumeLayout(false);
            this.pnlBluetooth.ResumeLayout(false);
            this.pnlBtDirect.ResumeLayout(false);
            this.pnlBtDirect.PerformLayout();
            this.pnlBtSerial.ResumeLayout(false);
            this.pnlTcpIp.ResumeLayout(false);
            this.pnlTcpIp.PerformLayout();
            this.grpProxy.ResumeLayout(false);
            this.grpProxy.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblLanguage;
        private Pridero.Windows.Controls.PrideroComboBox cmbLanguage;
        private System.Windows.Forms.Label lblConnectorType;
        private Pridero.Windows.Controls.PrideroComboBox cmbConnectorType;
        private System.Windows.Forms.Panel pnlSerial;
        private System.Windows.Forms.Label lblSerialPort;
        private Pridero.Windows.Controls.PrideroComboBox cmbSerialPort;
        private System.Windows.Forms.Label lblSerialBaudRate;
        private Pridero.Windows.Controls.PrideroComboBox cmbSerialBaudRate;
        private System.Windows.Forms.Panel pnlBluetooth;
        private System.Windows.Forms.RadioButton rbBtDirect;
        private System.Windows.Forms.RadioButton rbBtSerial;
        private System.Windows.Forms.Panel pnlBtDirect;
        private System.Windows.Forms.Label lblBtDevice;
        private System.Windows.Forms.TextBox txtBtDevice;
        private Pridero.Windows.Controls.PrideroButton btnBtSearch;
        private System.Windows.Forms.Panel pnlBtSerial;
        private System.Windows.Forms.Label lblBtPort;
        private Pridero.Windows.Controls.PrideroComboBox cmbBtPort;
        private System.Windows.Forms.Label lblBtBaudRate;
        private Pridero.Windows.Controls.PrideroComboBox cmbBtBaudRate;
        private System.Windows.Forms.Panel pnlTcpIp;
        private System.Windows.Forms.Label lblTcpAddress;
        private System.Windows.Forms.TextBox txtTcpAddress;
        private System.Windows.Forms.Label lblTcpPort;
        private System.Windows.Forms.TextBox txtTcpPort;
        private System.Windows.Forms.GroupBox grpProxy;
        private System.Windows.Forms.Label lblProxyType;
        private Pridero.Windows.Controls.PrideroComboBox cmbProxyType;
        private System.Windows.Forms.Label lblProxyHost;
        private System.Windows.Forms.TextBox txtProxyHost;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.Label lblProxyAuth;
        private Pridero.Windows.Controls.PrideroComboBox cmbProxyAuth;
        private System.Windows.Forms.Label lblProxyUsername;
        private System.Windows.Forms.TextBox txtProxyUsername;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private Pridero.Windows.Controls.PrideroButton btnProxyTest;
        private Pridero.Windows.Controls.PrideroButton btnBack;
        private Pridero.Windows.Controls.PrideroButton btnSave;
    }
}
