/*
 * Backs the remote access panel, which connects either through a JalsaVan account or to a TCP/IP
 * server. ExecuteLoad fills the read-only fields the view shows, taking values in rising
 * precedence from the profile's saved connectors, then InstallationRemoteConfig, then the active
 * connector when already connected. SetRemoteServer and SetJalsaVan build connector settings,
 * optionally save them into the current profile, and hand them to ExecuteRemoteConnection. That
 * method opens the connection and either shows the main screen or warns and closes it. Disconnect
 * closes the connection and refreshes the view.
 */
using System;

using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Installations;
using TordaTor.Properties;
using Pridero.Windows.Forms;
using System.Net;
using System.Threading;
 
namespace TordaTor.RemoteAccess
{
    public class RemoteAccessController : BaseController
	{
        #region Variabili

        /// <summary>
        /// Supplied from outside through InstallationRemoteConfig; it only affects the fields if
        /// set before ExecuteLoad runs.
        /// </summary>
        private RemoteConnectionConfig installationRemoteConfig;
        private String currentConnector;
        private String serviceUsername;
        private String servicePassword;
        private String serviceTelephone;
        private String serverIpAddress;
        private String serverIpPort;
        /// <summary>
        /// A snapshot of the application's remote-connection state, refreshed only in ExecuteLoad
        /// and Disconnect.
        /// </summary>
        private bool connected;

        #endregion

        #region Costruttori
        public RemoteAccessController(BasePanel view)
			: base(view)
		{ }
		#endregion
		#region Metodi pubblici

        /// <summary>
        /// Like the other read-only properties below, this stays null until ExecuteLoad finds a
        /// source for it.
        /// </summary>
        public String CurrentConnetor
        {
            get { return currentConnector; }
        }

        public String ServiceUsername
        {
            get { return serviceUsername; }
        }

        public String ServicePassword
        {
            get { return servicePassword; }
        }

        public String ServiceTelephone
        {
            get { return serviceTelephone; }
        }

        public String ServerIpAddress
        {
            get { return serverIpAddress; }
        }

        public String ServerIpPort
        {
            get { return serverIpPort; }
        }

        public bool IsConnected
        {
            get { return connected; }
        }

        public RemoteConnectionConfig InstallationRemoteConfig
        {
            get { return this.installationRemoteConfig; }
            set { this.installationRemoteConfig = value; }
        }

		/// <summary>
		/// Returns false without touching any field when the base load fails.
		/// </summary>
		protected override bool ExecuteLoad()
		{
			bool retVal = base.ExecuteLoad();

			if (retVal)
			{
                // Starts from the profile's active connector type. An installation config of type
                // "JalsaVan" or "TcpIp" below overrides it.
                currentConnector = GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().ConnectorType;
                // Read before the config checks, so the last block below can replace the displayed
                // values with those of the live connection.
                connected = this.GetApplicationData.IsRemoteConnection;

                // The string check on ConnectionType decides the cast. If a config reports
                // "JalsaVan" but is another type, the cast yields null and reading its fields
                // throws.
                if ((installationRemoteConfig != null) && (installationRemoteConfig.ConnectionType.Equals("JalsaVan")))
                {
                    JalsaVanConnectionConfig conf = installationRemoteConfig as JalsaVanConnectionConfig;
                    serviceUsername = conf.Username;
                    servicePassword = conf.Password;
                    serviceTelephone = conf.Telephone;
                    currentConnector = "JalsaVan";
                }
                else
                {
                    // Without an installation config of this type, the fields fall back to the
                    // profile's saved JalsaVan credentials, if any.
                    JalsaVanConnectorSettings connSett = this.GetApplicationData.Settings.GetCurrentProfile().Connectors.JalsaVan;
                    if (connSett != null)
                    {
                        serviceUsername = connSett.Username;
                        servicePassword = connSett.Password;
                        serviceTelephone = connSett.Telephone;
                    }
                }

                // The TcpIp check runs after the JalsaVan one. If both matched, currentConnector
                // would end as "TcpIp".
                if ((installationRemoteConfig != null) && (installationRemoteConfig.ConnectionType.Equals("TcpIp")))
                {
                    RemoteServerConnectionConfig conf = installationRemoteConfig as RemoteServerConnectionConfig;
                    serverIpAddress = conf.ServerAddress;
                    serverIpPort = conf.ServerPort;
                    currentConnector = "TcpIp";

                }
                else
                {
                    TCPIPConnectorSettings connSett = this.GetApplicationData.Settings.GetCurrentProfile().Connectors.TcpIp;
                    if (connSett != null)
                    {
                        serverIpAddress = connSett.Address;
                        // A stored port of 0 is shown as an empty field rather than "0". For
                        // example, Port 0 gives "" while Port 8080 gives "8080".
                        serverIpPort = connSett.Port == 0 ? "" : connSett.Port.ToString();
                    }

                }

                // While connected, the active connector's values replace whatever the earlier
                // blocks chose, so the panel shows the connection actually in use.
                if (connected)
                {
                    switch (currentConnector)
                    {


                        case "JalsaVan":
                            JalsaVanConnectorSettings nsConn = this.GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings() as JalsaVanConnectorSettings;
                            serviceUsername = nsConn.Username;
                            servicePassword = nsConn.Password;
                            serviceTelephone = nsConn.Telephone;
                            break;

                        case "TcpIp":
                            TCPIPConnectorSettings serverConn = this.GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings() as TCPIPConnectorSettings;
                            serverIpAddress = serverConn.Address;
                            // Unlike the profile branch above, this writes the port number as is,
                            // with no empty-string case for 0.
                            serverIpPort = serverConn.Port.ToString();
                            break;


                    }

                }


                return true;
			}
			else
            {
                return false;
            }
		}

        /// <summary>
        /// Both inputs are parsed first. Any failure, in parsing, saving or connecting, ends in the
        /// outer catch and is only logged, so the caller gets no exception back.
        /// </summary>
        public void SetRemoteServer(string ipAddress, string ipPort, bool remberSettings)
        {
            try
            {
                IPAddress rip;

                try
                {
                    // Parse errors are rethrown as an ApplicationException that quotes the
                    // rejected text, so the log shows the bad value.
                    rip = IPAddress.Parse(ipAddress);

                }
                catch
                {
                    throw new ApplicationException( String.Format("Invalid IP Address [{0}]",ipAddress));
                }

                int rPort;
                try
                {
                    // Any text int.Parse accepts as an Int32 is taken. For example, "8080" becomes
                    // 8080, while "80a" throws and logs "Invalid IP Port [80a]".
                    rPort = int.Parse(ipPort);
                }
                catch
                {
                    throw new ApplicationException(String.Format("Invalid IP Port [{0}]",ipPort));
                }


                // Stores the parsed address's text form, not the raw input string.
                TCPIPConnectorSettings newSettings = new TCPIPConnectorSettings( rip.ToString(),rPort);
                TCPIPConnectorSettings currentSettings = this.GetApplicationData.Settings.GetCurrentProfile().Connectors.TcpIp;
                // Timing values are carried over from the saved TCP/IP settings, so only address
                // and port change. Without saved settings, the new object keeps its constructor
                // values.
                if (currentSettings != null)
                {
                    newSettings.Timeout = currentSettings.Timeout;
                    newSettings.DMPTimeout = currentSettings.DMPTimeout;
                    newSettings.FindDeviceDelay = currentSettings.FindDeviceDelay;
                    newSettings.DiagnosticRefreshInterval = currentSettings.DiagnosticRefreshInterval;
                    newSettings.PositionsRefreshInterval = currentSettings.PositionsRefreshInterval;
                }

                // Saving is optional; the connection attempt below uses newSettings either way.
                if (remberSettings)
                {
                    this.GetApplicationData.Settings.GetCurrentProfile().Connectors.TcpIp = newSettings;
                    this.GetApplicationData.SaveSettings();
                }

                ExecuteRemoteConnection(newSettings);
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "SetRemoteServer", String.Format("Errore nella connessione al server remoto [indirizzo={0}, porta={1}]", ipAddress, ipPort), ex);

            }
        }

        public void SetJalsaVan(string username, string password, string telephone, bool remberSettings)
        {
            try
            {
                // The three values are passed on without any check.
                JalsaVanConnectorSettings newSettings = new JalsaVanConnectorSettings(username,password,telephone);
                TCPIPConnectorSettings currentSettings = this.GetApplicationData.Settings.GetCurrentProfile().Connectors.TcpIp;
                if (currentSettings != null)
                {
                    newSettings.Timeout = currentSettings.Timeout;
                    newSettings.DMPTimeout = currentSettings.DMPTimeout;
                    newSettings.FindDeviceDelay = currentSettings.FindDeviceDelay;
                    newSettings.DiagnosticRefreshInterval = currentSettings.DiagnosticRefreshInterval;
                    newSettings.PositionsRefreshInterval = currentSettings.PositionsRefreshInterval;
                }

                // Only when asked is the profile's JalsaVan entry replaced and the settings saved.
                if (remberSettings)
                {
                    this.GetApplicationData.Settings.GetCurrentProfile().Connectors.JalsaVan = newSettings;
                    this.GetApplicationData.SaveSettings();
                }

                ExecuteRemoteConnection(newSettings);
            }
            catch (Exception ex)
            {
                // The password is written to the log as "***", never as the value passed in.
                OldLogger.Error(GetType().FullName, "SetJalsaVan", String.Format("Errore nella connessione remota tramite JalsaVan [username={0}, password={1}, telephone={2}]", username,"***",telephone), ex);

            }
        }

        public void Disconnect()
        {
            try
            {
                // The flag is re-read from the application afterwards rather than set to false, so
                // it reflects the actual state.
                this.GetApplicationData.CloseRemoteConnection();
                this.connected = this.GetApplicationData.IsRemoteConnection;
                // Asks the view to refresh so it shows the disconnected state.
                this.view.ExecutePush();
            }
            catch (Exception e)
			{
				OldLogger.Error(this.GetType().FullName, "Disconnect", "Errore nella disconnessione dalla connessione remota", e);
			}
 
        }
		#endregion
        #region Metodi privati



        /// <summary>
        /// Called by both Set methods. A connection that opens but is not verified is closed again
        /// after a warning; a verified one switches to the main screen.
        /// </summary>
        private void ExecuteRemoteConnection(ConnectorSettings settings)
        {
            try
            {
                
                this.GetApplicationData.OpenRemoteConnection(settings);
                if (!this.GetApplicationData.ConnectionVerified)
                {
                    // The wait indicator is hidden before the warning is shown.
                    this.GetApplicationData.MainController.HideWait();
                    System.Threading.Thread.Sleep(200);
                    this.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Warning, "", Resources.ERROR_remoteconnection);
                    System.Threading.Thread.Sleep(200);
                    // Closing here means a failed verification leaves no remote connection open.
                    this.GetApplicationData.CloseRemoteConnection();
                }
                else
                {
                    this.GetApplicationData.MainController.ShowMain();
                }
            }
            catch (Exception e)
            {
                OldLogger.Error(this.GetType().FullName, "ExecuteRemoteConnection", "Errore nella connesione remota", e);
                // Rethrown so the calling Set method's catch logs it again, with its own address
                // or username context.
                throw e;
            }

        }

        private void ExecuteRemoteConnectionWork(object stateInfo)
        {
            ApplicationData.GetInstance().ApplyCurrentCulture(Thread.CurrentThread);

            try
            {
                this.GetApplicationData.OpenRemoteConnection(stateInfo as ConnectorSettings);
                if (!this.GetApplicationData.ConnectionVerified)
                {
                    this.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Warning, "", Resources.ERROR_remoteconnection);
                    this.GetApplicationData.CloseRemoteConnection();
                }
                else
                {
                    this.GetApplicationData.MainController.ShowMain();
                }

            }
            finally
            {
                this.GetApplicationData.MainController.HideWait();
            }

        }

        #endregion
    }
}
