/*
 * Drives a panel where the user connects either through the "JalsaVan" service with a username,
 * password and telephone, or to a remote server by address and port. The button handlers check the
 * text boxes and pass their values to a RemoteAccessController. ExecutePush mirrors the
 * controller's state back into the controls, enabling input while disconnected and only the
 * disconnect button while connected. LoadData can start a connection from a saved
 * RemoteConnectionConfig by calling the same click handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Installations;
using Pridero.Windows.Controls;

namespace TordaTor.RemoteAccess 
{
    public partial class RemoteAccessPanel : TordaTor.Common.BasePanel 
    {
        private RemoteAccessController controller;

        /// <summary>
        /// Decides whether the remote server panel is offered. It starts from the current profile
        /// setting and can only be switched on later by LoadData.
        /// </summary>
        private bool remoteServerEnabled;

        public RemoteAccessPanel()
        {
            // The designer-created controls must exist before the controller is built and before
            // remoteServerPanel is touched below.
            this.InitializeComponent();
            this.controller = new RemoteAccessController(this);
            this.remoteServerEnabled = ApplicationData.GetInstance().Settings.GetCurrentProfile().ServerRemoteAccessEnabled;
            this.remoteServerPanel.Visible = this.remoteServerEnabled;
        }

        public void LoadData(RemoteConnectionConfig installationRemoteConfig, bool reservedFunctionEnabled) 
        {
            // Because of the OR, reservedFunctionEnabled can show the server panel but never hides
            // one the profile already enables.
            this.remoteServerEnabled = this.remoteServerEnabled || reservedFunctionEnabled;
            this.remoteServerPanel.Visible = this.remoteServerEnabled;
            this.controller.InstallationRemoteConfig = installationRemoteConfig;
            this.controller.Load();
            this.Refresh();
            // Refresh and DoEvents let the panel paint before the automatic connection below,
            // which runs on this same thread.
            Application.DoEvents();
            if (installationRemoteConfig != null) 
            {
                // For a saved config the remember boxes are cleared, so the handlers pass false as
                // the remember flag. For example, a "TcpIp" config clears remberServiceChk, skips
                // the JalsaVan branch, clears rememberRemoteChk and calls serverConnectBtn_Click.
                // Any other type returns without connecting.
                this.remberServiceChk.Checked = false;
                string text;
                if ((text = installationRemoteConfig.ConnectionType) != null) 
                {
                    if (!(text == "JalsaVan")) 
                    {
                        if (!(text == "TcpIp")) 
                        {
                            return;
                        }
                    } 
                    else 
                    {
                        this.remberServiceChk.Checked = false;
                        this.serviceConnectBtn_Click(this, EventArgs.Empty);
                        return;
                    }
                    this.rememberRemoteChk.Checked = false;
                    this.serverConnectBtn_Click(this, EventArgs.Empty);
                }
            }
        }

        public override bool ExecutePush() 
        {
            // When connected, the input panels are locked and only disconnect is usable. When
            // disconnected, input reopens, but the server panel only if remoteServerEnabled.
            if (this.controller.IsConnected) 
            {
                this.JalsaVanPanel.Enabled = false;
                this.registrationPanel.Enabled = false;
                this.remoteServerPanel.Enabled = false;
                this.disconnectBtn.Enabled = true;
            } 
            else 
            {
                this.JalsaVanPanel.Enabled = true;
                this.registrationPanel.Enabled = true;
                this.remoteServerPanel.Enabled = this.remoteServerEnabled;
                this.disconnectBtn.Enabled = false;
            }
            // The text boxes are refilled from the controller on every push, overwriting whatever
            // was typed.
            this.usernameTxt.Text = this.controller.ServiceUsername;
            this.passwordTxt.Text = this.controller.ServicePassword;
            this.telephoneTxt.Text = this.controller.ServiceTelephone;
            this.ipAddressTxt.Text = this.controller.ServerIpAddress;
            this.ipPortTxt.Text = this.controller.ServerIpPort;
            return true;
        }

        public override bool ExecutePull() 
        {
            return true;
        }

        public override bool ExecuteValidate() 
        {
            return true;
        }

        private void backBtn_Click(object sender, EventArgs e) 
        {
            this.controller.Close();
        }

        private void serviceConnectBtn_Click(object sender, EventArgs e) 
        {
            try 
            {
                // If any of the three fields is empty, nothing happens and no message is shown.
                if (!string.IsNullOrEmpty(this.usernameTxt.Text) && !string.IsNullOrEmpty(this.passwordTxt.Text) && !string.IsNullOrEmpty(this.telephoneTxt.Text)) 
                {
                    this.controller.SetJalsaVan(this.usernameTxt.Text, this.passwordTxt.Text, this.telephoneTxt.Text, this.remberServiceChk.Checked);
                }
            } 
            catch (Exception exception) 
            {
                // The password is logged only as a fixed mask. The exception is not rethrown, so
                // callers such as LoadData continue.
                OldLogger.Error(this.GetType().FullName, "serviceConnectBtn_Click", string.Format("Errore nella connessione al JalsaVan [username={0}, password={1}, telephone={2}]", this.usernameTxt.Text, "***", this.telephoneTxt.Text), exception);
            }
        }

        private void serverConnectBtn_Click(object sender, EventArgs e) 
        {
            try 
            {
                // Both address and port must be non-empty, and the port is passed on as text
                // without a check here.
                if (!string.IsNullOrEmpty(this.ipAddressTxt.Text) && !string.IsNullOrEmpty(this.ipPortTxt.Text)) 
                {
                    this.controller.SetRemoteServer(this.ipAddressTxt.Text, this.ipPortTxt.Text, this.rememberRemoteChk.Checked);
                }
            } 
            catch (Exception exception) 
            {
                OldLogger.Error(this.GetType().FullName, "serverConnectBtn_Click", string.Format("Errore nella connessione al server remoto [indirizzo={0}, porta={1}]", this.ipAddressTxt.Text, this.ipPortTxt.Text), exception);
            }
        }

        private void disconnectBtn_Click(object sender, EventArgs e) 
        {
            this.controller.Disconnect();
        }

        private void jalsavanLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
        {
            string registrationUrl = GetApplicationData.Settings.JalsaVanServer.RegistrationUrl;
            if (!string.IsNullOrEmpty(registrationUrl)) 
            {
                try 
                {
                    // The setting is used as host and path only: the scheme and a trailing slash
                    // are added here, and an empty setting does nothing.
                    Process.Start(string.Format("http://{0}/", registrationUrl));
                } 
                catch (Exception exception) 
                {
                    OldLogger.Error(this.GetType().FullName, "jalsavanLink_LinkClicked", "Errore nella visualizzazione del link al JalsaVan per la registrazione", exception);
                }
            }
        }

        private void jalsavanLink_MouseHover(object sender, EventArgs e) 
        {
            // Hover brightens the link, and MouseLeave restores the LightGray set in the designer.
            this.jalsavanLink.LinkColor = Color.White;
        }

        private void jalsavanLink_MouseLeave(object sender, EventArgs e) 
        {
            this.jalsavanLink.LinkColor = Color.LightGray;
        }
    }
}
