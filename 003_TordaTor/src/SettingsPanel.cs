/*
 * Shows the current profile's language, connector and proxy values in the panel's controls and
 * writes the edited values back. Through its overrides the panel works in three steps: ExecutePush
 * fills the controls, ExecuteValidate checks them, and ExecutePull stores them and sets the
 * controller's update flags through CheckConn. ExecutePull reads the combos by index and by text,
 * so it assumes ExecutePush has already filled them. Some values have no control of their own: the
 * Bluetooth address, channel and PIN, and the proxy authentication. Fields carry these from Push
 * to Pull, and the device search and the proxy test replace them.
 */
using System;
using System.Windows.Forms;
using Pridero.Common.Net.Proxy;
using Pridero.Windows.Forms;
using TordaTor.Common;
using TordaTor.Properties;

namespace TordaTor
{
    /// <summary>
    /// Settings screen: language, connector type with its parameters and proxy. The values are
    /// written into the current profile on Save, which also sets NeedLangUpdate / NeedConnUpdate
    /// when the language or the connection changed.
    /// </summary>
    public partial class SettingsPanel : BasePanel
    {
        /// <summary>
        /// Culture codes in the order of SettingsController.LoadCultures.
        /// </summary>
        private static readonly string[] CULTURES = new string[] { "en", "it", "es", "fr", "de", "pl", "nl", "ru" };

        /// <summary>
        /// Created in the constructor with this panel. It supplies CurrentSettings and the item
        /// lists, and it receives the NeedLangUpdate and NeedConnUpdate flags.
        /// </summary>
        private SettingsController controller;
        /// <summary>
        /// Read only when ExecutePush fills the connector list, so a change takes effect at the
        /// next push.
        /// </summary>
        private bool reservedFunctionEnabled;

        // Bluetooth device chosen by the search (direct mode)
        private string btAddress;
        private int btChannel;
        private string btPin;

        // Authentication found by the last successful proxy test
        private ProxySettings.ProxyAuthenticationTypeEnum httpAuthentication;

        public SettingsPanel()
        {
            InitializeComponent();
            this.controller = new SettingsController(this);
        }

        /// <summary>
        /// Offers the Serial and TcpIp connectors too (Ctrl+Alt held on the menu).
        /// </summary>
        public bool ReservedFunctionEnabled
        {
            // Write-only. It has no effect on lists that are already filled.
            set { this.reservedFunctionEnabled = value; }
        }

        public void LoadData()
        {
            this.controller.Load();
        }

        /// <summary>
        /// Copies every value of the current profile into the controls and always returns true.
        /// </summary>
        public override bool ExecutePush()
        {
            ApplicationProfile settings = this.controller.CurrentSettings;
            ConnectionsSettings connectors = settings.Connectors;

            this.cmbLanguage.Items.Clear();
            this.controller.LoadCultures(this.cmbLanguage.Items);
            // A culture missing from CULTURES makes IndexOf return -1, and Math.Max turns that
            // into index 0. For example, "pt" gives -1 and so selects "en".
            this.cmbLanguage.SelectedIndex = Math.Max(0, Array.IndexOf(CULTURES, settings.Culture));

            this.cmbConnectorType.Items.Clear();
            this.controller.LoadConnectorTypes(this.cmbConnectorType.Items, this.reservedFunctionEnabled);
            // The items are connector name strings, which ExecutePull later casts back to string.
            this.cmbConnectorType.SelectedItem = connectors.Current;

            this.cmbSerialPort.Items.Clear();
            this.controller.LoadSerialPorts(this.cmbSerialPort.Items);
            this.cmbSerialPort.Text = connectors.Serial.Port;
            this.cmbSerialBaudRate.Text = connectors.Serial.BaudRate.ToString();

            // Direct mode needs a working Bluetooth stack; without it only the serial mode is
            // offered.
            this.rbBtDirect.Enabled = this.controller.IsDirectModeEnabled();
            // Exactly one of the two radio buttons ends up checked, following the saved flag.
            this.rbBtDirect.Checked = connectors.Bluetooth.DirectModeEnabled;
            this.rbBtSerial.Checked = !connectors.Bluetooth.DirectModeEnabled;
            // Address, channel and PIN are kept in fields because only the description has a
            // visible control.
            this.btAddress = connectors.Bluetooth.Address;
            this.btChannel = connectors.Bluetooth.Channel;
            this.btPin = connectors.Bluetooth.PIN;
            this.txtBtDevice.Text = connectors.Bluetooth.Description;
            this.cmbBtPort.Items.Clear();
            // The Bluetooth serial mode uses the same port list as the Serial connector.
            this.controller.LoadSerialPorts(this.cmbBtPort.Items);
            this.cmbBtPort.Text = connectors.Bluetooth.InPort;
            this.cmbBtBaudRate.Text = connectors.Bluetooth.BaudRate.ToString();

            this.txtTcpAddress.Text = connectors.TcpIp.Address;
            this.txtTcpPort.Text = connectors.TcpIp.Port.ToString();

            ProxySettings proxy = settings.ProxySettings;
            // ValueMember and DisplayMember are set before DataSource so the binding uses them,
            // and SelectedValue is then matched against the ProxyTypeEnum value.
            this.cmbProxyType.ValueMember = ItemModel<ProxySettings.ProxyTypeEnum>.FIELD_VALUE;
            this.cmbProxyType.DisplayMember = ItemModel<ProxySettings.ProxyTypeEnum>.FIELD_DESCRIPTION;
            this.cmbProxyType.DataSource = this.controller.ProxyTypeList;
            this.cmbProxyType.SelectedValue = proxy.ProxyType;
            this.txtProxyHost.Text = proxy.Host;
            this.txtProxyPort.Text = proxy.Port.ToString();
            this.cmbProxyAuth.Items.Clear();
            this.cmbProxyAuth.Items.Add(Resources.PROXYAUTHTYPE_None);
            this.cmbProxyAuth.Items.Add(Resources.PROXYAUTHTYPE_Required);
            // Index 0 means no authentication and index 1 means required, the meaning used in
            // every other method. The choice comes from whether a username is stored: an empty
            // username gives 0.
            this.cmbProxyAuth.SelectedIndex = String.IsNullOrEmpty(proxy.Username) ? 0 : 1;
            this.txtProxyUsername.Text = proxy.Username;
            this.txtProxyPassword.Text = proxy.Password;
            // Only a successful proxy test replaces this value before Save.
            this.httpAuthentication = proxy.HttpAuthentication;

            // Runs last so that panel visibility and enabled states match the values just loaded.
            this.UpdateControls();
            return true;
        }

        /// <summary>
        /// Stops at the first failure, shows its warning and returns false. The proxy fields are
        /// checked only for the Http type.
        /// </summary>
        public override bool ExecuteValidate()
        {
            if (this.cmbConnectorType.SelectedItem == null)
                return this.ShowRequired(Resources.REQUIRED_connector_type);
            if (this.IsHttpProxy)
                return this.ValidateProxy();
            return true;
        }

        public override bool ExecutePull()
        {
            ApplicationProfile settings = this.controller.CurrentSettings;
            ConnectionsSettings connectors = settings.Connectors;

            // The combo index maps straight onto CULTURES. For example, index 2 gives "es", and
            // the flag is set only if that differs from the stored culture.
            string culture = CULTURES[this.cmbLanguage.SelectedIndex];
            if (culture != settings.Culture)
            {
                settings.Culture = culture;
                this.controller.NeedLangUpdate = true;
            }

            // Only the parameters of the chosen connector are taken; any change asks for a new
            // connection.
            connectors.Current = this.CheckConn(connectors.Current, (string)this.cmbConnectorType.SelectedItem);
            switch (connectors.Current)
            {
                case ConnectionsSettings.SERIAL:
                    connectors.Serial.Port = this.CheckConn(connectors.Serial.Port, this.cmbSerialPort.Text);
                    connectors.Serial.BaudRate = this.CheckConn(connectors.Serial.BaudRate, Int32.Parse(this.cmbSerialBaudRate.Text));
                    break;
                case ConnectionsSettings.BLUETOOTH:
                    BluetoothConnectorSettings bluetooth = connectors.Bluetooth;
                    // Direct mode takes the address, channel and PIN from the fields, which hold
                    // either the last search result or the profile's values.
                    if (this.rbBtDirect.Checked)
                    {
                        // Switching mode alone also counts as a connection change, because Mode
                        // goes through CheckConn.
                        bluetooth.Mode = this.CheckConn(bluetooth.Mode, BluetoothConnectorSettings.MODE_DIRECT);
                        bluetooth.Address = this.CheckConn(bluetooth.Address, this.btAddress);
                        bluetooth.Channel = this.CheckConn(bluetooth.Channel, this.btChannel);
                        bluetooth.Description = this.CheckConn(bluetooth.Description, this.txtBtDevice.Text);
                        bluetooth.PIN = this.CheckConn(bluetooth.PIN, this.btPin);
                    }
                    else
                    {
                        bluetooth.Mode = this.CheckConn(bluetooth.Mode, BluetoothConnectorSettings.MODE_SERIAL);
                        bluetooth.InPort = this.CheckConn(bluetooth.InPort, this.cmbBtPort.Text);
                        bluetooth.BaudRate = this.CheckConn(bluetooth.BaudRate, Int32.Parse(this.cmbBtBaudRate.Text));
                    }
                    break;
                case ConnectionsSettings.TCPIP:
                    connectors.TcpIp.Address = this.CheckConn(connectors.TcpIp.Address, this.txtTcpAddress.Text);
                    connectors.TcpIp.Port = this.CheckConn(connectors.TcpIp.Port, Int32.Parse(this.txtTcpPort.Text));
                    break;
            }

            // The network helper holds this same object, so the changes apply at once.
            this.PullProxy(settings.ProxySettings);
            // Written after PullProxy. It holds the authentication found by the last successful
            // test, or the value loaded in ExecutePush.
            settings.ProxySettings.HttpAuthentication = this.httpAuthentication;
            return true;
        }

        #region Helpers

        private bool IsHttpProxy
        {
            // Equals on the enum value returns false when SelectedValue is null or holds another
            // type.
            get { return ProxySettings.ProxyTypeEnum.Http.Equals(this.cmbProxyType.SelectedValue); }
        }

        /// <summary>
        /// Always returns the new value and only ever raises the flag, never clears it. Because the
        /// comparison is by value, null against "" counts as a change.
        /// </summary>
        private string CheckConn(string oldValue, string newValue)
        {
            if (oldValue != newValue)
                this.controller.NeedConnUpdate = true;
            return newValue;
        }

        /// <summary>
        /// The int version of the same check, used for ports, baud rates and the channel.
        /// </summary>
        private int CheckConn(int oldValue, int newValue)
        {
            if (oldValue != newValue)
                this.controller.NeedConnUpdate = true;
            return newValue;
        }

        /// <summary>
        /// Returns false so callers can return it directly as their validation result.
        /// </summary>
        private bool ShowRequired(string message)
        {
            GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, message);
            return false;
        }

        /// <summary>
        /// The checks run in this order: host, port present, port numeric, then the credentials
        /// when authentication is required.
        /// </summary>
        private bool ValidateProxy()
        {
            int port;
            if (this.txtProxyHost.Text.Trim().Length == 0)
                return this.ShowRequired(Resources.REQUIRED_proxy_host);
            if (this.txtProxyPort.Text.Trim().Length == 0)
                return this.ShowRequired(Resources.REQUIRED_proxy_port);
            // Any text Int32 accepts passes here, for example "8080".
            if (!Int32.TryParse(this.txtProxyPort.Text, out port))
                return this.ShowRequired(Resources.ERROR_proxy_port);
            if (this.cmbProxyAuth.SelectedIndex == 1)
            {
                if (this.txtProxyUsername.Text.Trim().Length == 0)
                    return this.ShowRequired(Resources.REQUIRED_proxy_username);
                // The password is not trimmed, so a password of spaces passes while a username of
                // spaces fails.
                if (this.txtProxyPassword.Text.Length == 0)
                    return this.ShowRequired(Resources.REQUIRED_proxy_password);
            }
            return true;
        }

        /// <summary>
        /// Host, port and credentials are kept only for an Http proxy that asks for them.
        /// </summary>
        private void PullProxy(ProxySettings proxy)
        {
            // The type is always written. For other types the host, port and credentials already
            // in the object are left as they were.
            proxy.ProxyType = (ProxySettings.ProxyTypeEnum)this.cmbProxyType.SelectedValue;
            if (this.IsHttpProxy)
            {
                bool required = (this.cmbProxyAuth.SelectedIndex == 1);
                proxy.Host = this.txtProxyHost.Text.Trim();
                // Parse assumes that ValidateProxy has accepted this text.
                proxy.Port = Int32.Parse(this.txtProxyPort.Text);
                // A username cleared to "" reloads as index 0 in ExecutePush, so the "not
                // required" choice survives a save and reload.
                proxy.Username = required ? this.txtProxyUsername.Text.Trim() : "";
                proxy.Password = required ? this.txtProxyPassword.Text : "";
            }
        }

        private void UpdateControls()
        {
            // A null selection hides all three connector panels.
            string connector = (string)this.cmbConnectorType.SelectedItem;
            this.pnlSerial.Visible = (connector == ConnectionsSettings.SERIAL);
            this.pnlBluetooth.Visible = (connector == ConnectionsSettings.BLUETOOTH);
            this.pnlTcpIp.Visible = (connector == ConnectionsSettings.TCPIP);
            this.pnlBtDirect.Visible = this.rbBtDirect.Checked;
            this.pnlBtSerial.Visible = !this.rbBtDirect.Checked;
            // The search button follows the direct radio's Enabled state, which is the Bluetooth
            // stack check made in ExecutePush.
            this.btnBtSearch.Enabled = this.rbBtDirect.Enabled;

            bool http = this.IsHttpProxy;
            bool required = (this.cmbProxyAuth.SelectedIndex == 1);
            this.txtProxyHost.Enabled = http;
            this.txtProxyPort.Enabled = http;
            this.cmbProxyAuth.Enabled = http;
            // The credential boxes are enabled only for an Http proxy that requires
            // authentication.
            this.txtProxyUsername.Enabled = http && required;
            this.txtProxyPassword.Enabled = http && required;
            this.btnProxyTest.Enabled = http;
        }

        #endregion

        #region Event handlers

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // Recomputes all visibility and enabled states from the current selections.
            this.UpdateControls();
        }

        private void btnBtSearch_Click(object sender, EventArgs e)
        {
            string address;
            int channel;
            string description;
            string pin;
            // The fields change only when the search returns true, so a failed or cancelled search
            // keeps the previous device.
            if (this.controller.SearchBTDDevice(out address, out channel, out description, out pin))
            {
                this.btAddress = address;
                this.btChannel = channel;
                this.btPin = pin;
                this.txtBtDevice.Text = description;
            }
        }

        /// <summary>
        /// Tests the proxy on screen through the HTTP registration site and the remote-service
        /// server; a working test keeps the authentication it found for the next Save.
        /// </summary>
        private void btnProxyTest_Click(object sender, EventArgs e)
        {
            // Applies the same checks as Save, so the later PullProxy parse sees a valid port.
            if (!this.ValidateProxy())
                return;

            // A separate object is used so that a test leaves the profile's ProxySettings
            // unchanged.
            ProxySettings testProxy = new ProxySettings();
            this.PullProxy(testProxy);
            testProxy.HttpAuthentication = ProxySettings.ProxyAuthenticationTypeEnum.None;

            GetApplicationData.MainController.ShowWait(Resources.CONNECTION_TESTING);
            // The && runs the TCP test only when the HTTP test succeeds.
            bool ok = GetApplicationData.NetworkHelper.TestHttpProxySettings(testProxy)
                && GetApplicationData.NetworkHelper.TestTcpProxySettings(testProxy);
            GetApplicationData.MainController.HideWait();

            if (ok)
            {
                // This value reaches the profile only through ExecutePull.
                this.httpAuthentication = testProxy.HttpAuthentication;
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Info, MessageBoxButtons.OK, Resources.PROXY_test_ok);
            }
            else
            {
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, Resources.PROXY_test_ko);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.controller.Save();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.controller.Close();
        }

        #endregion
    }
}
