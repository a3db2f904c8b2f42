/*
 * Holds the application-wide state the windows share: settings, logging, the main controller, the
 * network client and the chain that talks to devices. The constructor builds these in a fixed
 * order, with settings first because the logger, network object and network helper all read them.
 * InitDeviceManager picks a connector from the current connector settings and layers the device
 * manager, profile proxy, event listener and event dispatcher on it; CloseDeviceManager takes that
 * chain down again. A bus I/O error stops keep-alive and, on the UI thread, lets the user retry
 * the connector up to three times before the link is closed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Pridero.Common.Log;
using Pridero.Common.Net;
using Pridero.Common.Utils;
using TordaTor.Bluetooth;
using TordaTor.Data;
using TordaTor.Installations;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using TordaTor.Properties;


namespace TordaTor.Common
{
    /// <summary>
    /// Subclasses must supply InitDataAccessManager and may override the settings, logger,
    /// connector and close hooks. The constructor calls these virtual members before any subclass
    /// constructor body runs, so overrides cannot rely on fields the subclass sets there.
    /// </summary>
    public abstract class BaseApplicationData
    {
        private static string CLASS_NAME = "TordaTor.Common.BaseApplicationData";

        /// <summary>
        /// Signature used to marshal ReOpenConnector onto the main form's thread through Invoke,
        /// which returns its bool boxed as object.
        /// </summary>
        private delegate bool Execute();

        protected static bool waitVisible = false;
        /// <summary>
        /// Static but assigned by every constructor call, so the last instance built decides which
        /// images folder LoadImage reads from.
        /// </summary>
        private static string imagesPath;

        /// <summary>
        /// Set true only at the end of a fully successful InitDeviceManager, and reset by
        /// CloseDeviceManager and ReOpenConnector; ConnectionVerified requires both this field and
        /// connectionVerified.
        /// </summary>
        protected bool isConneted;
        protected bool connectionVerified;

        /// <summary>
        /// Chooses between CloseRemoteConnection and CloseDeviceManager on shutdown and after a
        /// failed reconnect.
        /// </summary>
        protected bool remoteConnection;

        protected ApplicationSettingsManager settings;
        protected MainController mainController;
        protected IDNPBusConnectorManager connector;
        protected DNPDeviceManager deviceManager;
        protected StandardProfileProxy standardDeviceProxy;
        protected DEPEventDispatcher eventDispatcher;
        protected OperaNetwork network;
        protected BaseDataAccessManager dataAccessManager;
        protected OViewInstallation currentInstallation;

        protected LoginManager loginManager;


        protected NetworkHelper networkHelper;

        /// <summary>
        /// Created only by OpenRemoteConnection once connected. CloseDeviceManager stops, disposes
        /// and clears it, while the I/O error handler only stops it and ReOpenConnector restarts it
        /// on success.
        /// </summary>
        private KeepAliveHelper keepAlive;

        protected BaseApplicationData()
        {
            isConneted = false;

            imagesPath = Path.Combine(FileUtils.getApplicationPath(), "images");

            // Inizializzazione parametri di configurazione dell'applicazione
            InitSettings();

            // Must follow InitSettings because it reads the first profile of the loaded settings.
            InitLogger();

            // Main controller
            mainController = new MainController();

            // Controller JalsaVan
            network = new OperaNetwork(mainController, settings.GetApplicationSettings());
            network.DeviceAddressConflictsEvent += OnDeviceAddressConflictsEvent;

            // Creazione manager di accesso ai dati su DB
            InitDataAccessManager();

            // Login Manager
            loginManager = new LoginManager();

            // Creazione web client
            InitNetwork();
        }

        /// <summary>
        /// Builds one error text: the conflict header, a blank line, then one line per conflict
        /// with its address, endpoint and conflict count. Two conflicts therefore add two
        /// newline-led lines. Nothing is shown when the controller is null.
        /// </summary>
        private void OnDeviceAddressConflictsEvent(OperaNetwork.DeviceAddressConflictsEventArgs e)
        {
            if (MainController != null)
            {
                string msg = Resources.ERROR_device_address_conflicts;
                msg += "\n";
                for (int i = 0; i < e.Conflits.Length; i++)
                {
                    msg += string.Format("\n" + Resources.ERROR_address_conflict, e.Conflits[i].Address.Address.ToString(), e.Conflits[i].Address.Endpoint.ToString(), e.Conflits[i].ConflictCount.ToString());
                }
                MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, msg);
            }
        }

        public static bool WaitVisible
        {
            get
            {
                return waitVisible;
            }
        }

        public bool IsConnected
        {
            get
            {
                return isConneted;
            }
        }

        public ApplicationSettings Settings
        {
            get
            {
                return settings.GetApplicationSettings();
            }
        }

        public MainController MainController
        {
            get
            {
                return mainController;
            }
        }

        public DNPDeviceManager DeviceManager
        {
            get
            {
                return deviceManager;
            }
        }

        public StandardProfileProxy StandardDeviceProxy
        {
            get
            {
                return standardDeviceProxy;
            }
        }

        public DEPEventDispatcher Dispatcher
        {
            get
            {
                return eventDispatcher;
            }
        }

        public OperaNetwork Network
        {
            get
            {
                return network;
            }
        }

        public BaseDataAccessManager DataAccessManager
        {
            get
            {
                return dataAccessManager;
            }
        }

        public OViewInstallation CurrentInstallation
        {
            get
            {
                return currentInstallation;
            }

            set
            {
                currentInstallation = value;
            }
        }

        public LoginManager LoginManager
        {
            get
            {
                return loginManager;
            }
        }

        public NetworkHelper NetworkHelper
        {
            get { return networkHelper; }
        }

        /// <summary>
        /// Closes the active link first, then Bluetooth, then writes the settings. No DoEvents
        /// before Exit: on Mono it takes the quit of the disposed main form and Run never returns.
        /// </summary>
        public void ShutDown()
        {
            // A remote session also resets the current connector to null before closing, so it is
            // already reset when SaveSettings runs below; otherwise only the device chain is
            // closed.
            if (remoteConnection)
            {
                CloseRemoteConnection();
            }
            else
            {
                CloseDeviceManager();
            }
            CloseBTManager();
            SaveSettings();

            // Chiusura applicazione
            System.Windows.Forms.Application.Exit();
        }

        protected virtual void CloseBTManager()
        {
        }

        protected virtual void InitSettings()
        {
            settings = new ApplicationSettingsManager(Path.Combine(FileUtils.getApplicationPath(), "config.xml"));
            settings.Load();
        }

        public void SaveSettings()
        {
            settings.Save();
        }

        protected virtual void InitLogger()
        {
            // Inizializzazione logger da file di configurazione
            string logType = settings.GetApplicationSettings().Profiles[0].LogType;
            // Matching ignores case, and an empty or unrecognized value leaves the logger's
            // current adapter in place.
            if (!string.IsNullOrEmpty(logType))
            {
                logType = logType.ToLower();
                if (logType.Equals("console"))
                {
                    OldLogger.LogAdapter = new ConsoleLogAdapter();
                }
                else if (logType.ToLower().Equals("file"))
                {
                    OldLogger.LogAdapter = new FileLogAdapter("TordaTor.txt");
                }
                else if (logType.ToLower().Equals("none"))
                {
                    OldLogger.LogAdapter = new LogAdapter();
                }
            }

            // Like the log type, the level comes from profile 0 rather than the current profile.
            // An unknown text leaves the level unchanged, and "all" maps to Level.Max.
            string logLevel = settings.GetApplicationSettings().Profiles[0].LogLevel;
            if (!string.IsNullOrEmpty(logLevel))
            {
                logLevel = logLevel.ToLower();
                if (logLevel.Equals("off"))
                {
                    OldLogger.LogLevel = OldLogger.Level.Off;
                }
                else if (logLevel.Equals("error"))
                {
                    OldLogger.LogLevel = OldLogger.Level.Error;
                }
                else if (logLevel.Equals("warning"))
                {
                    OldLogger.LogLevel = OldLogger.Level.Warning;
                }
                else if (logLevel.Equals("info"))
                {
                    OldLogger.LogLevel = OldLogger.Level.Info;
                }
                else if (logLevel.Equals("debug"))
                {
                    OldLogger.LogLevel = OldLogger.Level.Debug;
                }
                else if (logLevel.Equals("all"))
                {
                    OldLogger.LogLevel = OldLogger.Level.Max;
                }
            }
        }

        public bool IsRemoteConnection
        {
            get
            {
                return remoteConnection;
            }
        }

        public void OpenRemoteConnection(ConnectorSettings remoteSettings)
        {
            try
            {
                // The flag is set before the attempt and stays set even if the link fails, so a
                // later shutdown still takes the remote close path that resets the connector.
                remoteConnection = true;

                settings.GetApplicationSettings().GetCurrentProfile().Connectors.SetCurrentConnector(remoteSettings);
                InitDeviceManager();
            }
            catch (Exception ex)
            {
                // InitDeviceManager handles its own failures, so this catch mainly receives errors
                // from storing the connector settings.
                OldLogger.Error(GetType().FullName, "OpenRemoteConnection", "Errore nella creazione della connessione remota", ex);
            }

            // isConneted tells whether InitDeviceManager succeeded. Keep-alive is started once per
            // session, and a failure to start it is ignored.
            if (isConneted && keepAlive == null)
            {
                try
                {
                    keepAlive = new KeepAliveHelper();
                    keepAlive.Start(deviceManager.BusConnector, settings.GetApplicationSettings().GetCurrentProfile().KeepAliveDelay);
                }
                catch
                {
                }
            }
            mainController.RefreshMainMenu();
        }

        public void CloseRemoteConnection()
        {
            try
            {
                remoteConnection = false;
                // The remote connector is removed from the current profile before the device chain
                // is closed.
                settings.GetApplicationSettings().GetCurrentProfile().Connectors.SetCurrentConnector(null);

                CloseDeviceManager();
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "CloseRemoteConnection", "Errore nella chiusura della connessione remota", ex);
            }
            mainController.RefreshMainMenu();
        }

        protected virtual IDNPBusConnectorManager GetConnector()
        {
            // The proxies' default retry count is reset to 3 before every connector is built; the
            // TCP paths set it again after opening.
            BaseProfileProxy.DefaultRetry = 3;
            ConnectorSettings connectorSettings = settings.GetApplicationSettings().GetCurrentProfile().Connectors.GetCurrentConnectorSettings();
            // The type text must match exactly, and the settings object must be of the cast type.
            // Any exception thrown here reaches InitDeviceManager's catch blocks.
            switch (connectorSettings.ConnectorType)
            {
                case "Serial":
                    return GetSerialConnector((SerialConnectorSettings)connectorSettings);
                case "Bluetooth":
                    return GetBluetoothConnector((BluetoothConnectorSettings)connectorSettings);
                case "TcpIp":
                    return GetTcpIpConnector((TCPIPConnectorSettings)connectorSettings);
                case "JalsaVan":
                    return GetJalsaVanConnector((JalsaVanConnectorSettings)connectorSettings);
                default:
                    throw new ApplicationException("Connector not defined");
            }
        }

        private IDNPBusConnectorManager GetSerialConnector(SerialConnectorSettings config)
        {
            if (ExistsSerialPort(config.Port))
            {
                try
                {
                    SerialPort serialPort = new SerialPort();
                    // Read and write timeouts both take the single configured Timeout.
                    serialPort.BaudRate = config.BaudRate;
                    serialPort.PortName = config.Port;
                    serialPort.ReadTimeout = config.Timeout;
                    serialPort.WriteTimeout = config.Timeout;

                    RS232ConnectorManager connector = new RS232ConnectorManager(config.OpenDelay, serialPort);
                    connector.Open();
                    return connector;
                }
                catch (Exception ex)
                {
                    OldLogger.Warning(GetType().FullName, "GetSerialConnector", "Problema creazione connector di tipo seriale", ex);
                    // The original error is logged and replaced by an ApplicationException, which
                    // InitDeviceManager only logs. Only the MessageException below reaches the
                    // user as a message.
                    throw new ApplicationException("Error on making new serial port connector");
                }
            }
            else
            {
                throw new MessageException(Resources.ERROR_serial_unavailable);
            }
        }

        private IDNPBusConnectorManager GetBluetoothConnector(BluetoothConnectorSettings config)
        {
            // Any mode other than the exact text Serial takes the direct path, which returns null
            // unless a subclass overrides it.
            if (config.Mode.Equals("Serial"))
            {
                return GetSerialBluetoothConnector(config);
            }

            return GetDirectBluetoothConnector(config);
        }

        protected virtual IDNPBusConnectorManager GetDirectBluetoothConnector(BluetoothConnectorSettings config)
        {
            return null;
        }

        protected virtual IDNPBusConnectorManager GetSerialBluetoothConnector(BluetoothConnectorSettings config)
        {
            try
            {
                // The same Timeout value is passed for both the read and the write timeout.
                BluetoothConnectorManager connector = new BluetoothConnectorManager(config.OpenDelay, config.InPort, config.BaudRate, config.Timeout, config.Timeout);
                connector.Open();
                return connector;
            }
            catch (Exception ex)
            {
                OldLogger.Warning(GetType().FullName, "GetBluetoothConnector", "Problema creazione connector di tipo bluetooth", ex);
                throw new ApplicationException("Error on making new bluetooth connector");
            }
        }

        private IDNPBusConnectorManager GetTcpIpConnector(TCPIPConnectorSettings config)
        {
            try
            {
                // networkHelper comes from InitNetwork, which the constructor runs last, so
                // connectors can only be built after construction.
                TcpIpConnectorManager connector = new TcpIpConnectorManager(config.OpenDelay, networkHelper, new DirectTcpIpConnection(config.Address, config.Port, config.Timeout, config.Timeout));
                connector.Open();
                OldLogger.Debug(GetType().FullName, "GetTcpIpConnector", string.Format("Connessione TCP creata correttamente [{0}]", config.Address));

                BaseProfileProxy.DefaultRetry = 3;

                return connector;
            }
            catch (Exception ex)
            {
                OldLogger.Warning(GetType().FullName, "GetTcpIpConnector", "Problema creazione connector di tipo tcp/ip", ex);
                throw new ApplicationException("Error on making new tcp/ip connector");
            }
        }

        private IDNPBusConnectorManager GetJalsaVanConnector(JalsaVanConnectorSettings config)
        {
            try
            {
                // The gateway connection gets the whole settings object and the shared
                // NetworkHelper, unlike the direct TCP connection, which gets only address, port
                // and timeouts.
                TcpIpConnectorManager connector = new TcpIpConnectorManager(config.OpenDelay, networkHelper, new OperaGatewayTcpIpConnection(config, networkHelper));
                connector.Open();
                OldLogger.Debug(GetType().FullName, "GetJalsaVanConnector", "Connessione TCP tramite Pridero Serviice creata");

                BaseProfileProxy.DefaultRetry = 3;

                return connector;
            }
            catch (Exception ex)
            {
                OldLogger.Warning(GetType().FullName, "GetJalsaVanConnector", "Problema creazione connector", ex);
                throw new ApplicationException("Error on making new JalsaVan connector");
            }
        }

        private bool ExistsSerialPort(string port)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "ExistsSerialPort", string.Format("Errore nella verifica presenza porta seriale [{0}]", port), ex);
            }
            return false;
        }

        public virtual void InitDeviceManager()
        {
            // Any previous chain is released first, so one instance does not keep two links open.
            CloseDeviceManager();

            try
            {
                connector = GetConnector();
                // The device address and endpoint come from profile 0, while the delays and
                // timeouts below come from the current profile's current connector.
                deviceManager = new DNPDeviceManager(connector, new DNPAddress(Settings.Profiles[0].DNPDeviceAddress, Settings.Profiles[0].DNPDeviceEndPoint));
                standardDeviceProxy = new StandardProfileProxy(deviceManager);
                standardDeviceProxy.FindDeviceDelay = settings.GetApplicationSettings().GetCurrentProfile().Connectors.GetCurrentConnectorSettings().FindDeviceDelay;
                deviceManager.Open();
                deviceManager.DMPClient.ReadTimeout = settings.GetApplicationSettings().GetCurrentProfile().Connectors.GetCurrentConnectorSettings().DMPTimeout;

                connectionVerified = true;

                T4Device slaveDevice = new T4Device();
                slaveDevice.Address = new DNPAddress(255, 255);
                deviceManager.DEPListener.Open(slaveDevice);

                // restart dispatcher degli eventi da inviare
                eventDispatcher = new DEPEventDispatcher(deviceManager);
                // The dispatcher is registered with the network before it starts;
                // CloseDeviceManager removes it from the network and then stops it.
                network.AddDeviceLogger(eventDispatcher);
                eventDispatcher.Start();

                deviceManager.IOError += new DNPDeviceManager.IOErrorHandler(deviceManager_IOError);
                // Set last, so a failure at any step above leaves the instance marked as
                // disconnected.
                isConneted = true;
            }
            catch (MessageException ex)
            {
                // A MessageException carries text meant for the user, such as the serial port
                // being unavailable. This branch shows that text and drops the references without
                // calling CloseDeviceManager.
                mainController.ShowMessage(MessageTypeEnum.Error, "", ex.Message);
                standardDeviceProxy = null;
                deviceManager = null;
                connector = null;
                isConneted = false;
            }
            catch (Exception ex)
            {
                OldLogger.Warning(GetType().FullName, "InitDeviceManager", "Problemi nella creazione del device manager", ex);
                // Closes what was opened before the failure: the device manager's loop and the connector.
                CloseDeviceManager();
                standardDeviceProxy = null;
                deviceManager = null;
                connector = null;
                isConneted = false;
            }
        }

        public bool TestConnector()
        {
            // Returns true without contacting the device.
            connectionVerified = true; // disabilitato controllo sulla presenza del device, per migliorare le performance 
            return connectionVerified;
        }

        public bool ConnectionVerified
        {
            get
            {
                return isConneted && connectionVerified;
            }
        }

        /// <summary>
        /// Runs when the device manager reports an I/O error, and reports through e.IsAlive whether
        /// the link was restored.
        /// </summary>
        private void deviceManager_IOError(object sender, DNPDeviceManager.IOErrorEventArgs e)
        {
            if (keepAlive != null)
            {
                keepAlive.Stop();
            }
            Thread.Sleep(500); // attendo un po' prima di mostrare il messaggio di errore...

            // If a message box is already open, the link is reported as dead at once and the user
            // is not prompted.
            if (mainController.MessageVisible)
            {	// non mostro messaggi di errore se c'è già una finestra aperta...
                e.IsAlive = false;
                return;
            }

            // ReOpenConnector shows dialogs, so it must run on the main form's thread. Invoke
            // blocks until it returns, and its boxed bool is unboxed; any failure counts as not
            // alive.
            if (mainController.MainForm.InvokeRequired)
            {
                try
                {
                    Execute execute = new Execute(ReOpenConnector);
                    e.IsAlive = (bool)mainController.MainForm.Invoke(execute);
                }
                catch (Exception ex)
                {
                    CommonLogger.Error(ex, CLASS_NAME, "deviceManager_IOError", "Errore nella gestione del re-open del connettore");
                    e.IsAlive = false;
                }
            }
            else
            {
                e.IsAlive = ReOpenConnector();
            }
        }

        private bool ReOpenConnector()
        {
            int tryCount = 0;
            DialogResult result;
            bool verify = false;

            try
            {
                // Each pass asks the user. OK tries the reopen and Cancel ends the loop. Three
                // failed OK answers bring tryCount to 3 and stop the loop, while OK-fail followed
                // by OK-success sets verify on the second pass.
                do
                {
                    result = mainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OKCancel, Resources.ERROR_bus_problem);

                    if (result == DialogResult.OK && deviceManager.ReOpenConnector())
                    {
                        verify = true;
                        break;
                    }
                    tryCount++;
                } while (result == DialogResult.OK && tryCount < 3);

                if (!verify)
                {
                    // Throwing here only routes the failure to the log below; verify stays false
                    // and the cleanup still runs.
                    throw new ApplicationException("Error on re-opening connector");
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "ReOpenConnector", "Errore nella re-open del connettore");
            }

            try
            {
                if (verify)
                {
                    // Keep-alive was stopped by the I/O error handler and is restarted here on the
                    // reopened connector.
                    if (keepAlive != null)
                    {
                        keepAlive.Start(deviceManager.BusConnector, settings.GetApplicationSettings().GetCurrentProfile().KeepAliveDelay);
                    }
                }
                else
                {
                    // On failure the main view is shown and the link is closed the same way
                    // ShutDown would close it.
                    mainController.ShowMain();
                    if (remoteConnection)
                    {
                        CloseRemoteConnection();
                    }
                    else
                    {
                        CloseDeviceManager();
                    }
                }
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "ReOpenConnector", "Errore nella chiusura della connessione", ex);
            }

            // After a failure CloseDeviceManager has already cleared these flags; after a success
            // they are set back to true.
            isConneted = verify;
            connectionVerified = verify;
            return verify;
        }

        protected virtual void CloseDeviceManager()
        {
            // Each step is guarded separately, so a failing close does not stop the later steps.
            if (keepAlive != null)
            {
                try
                {
                    keepAlive.Stop();
                    keepAlive.Dispose();
                    keepAlive = null;
                }
                catch
                {
                }
            }

            isConneted = false;
            connectionVerified = false;

            // The dispatcher is detached from the network before it is stopped, and this call runs
            // even when eventDispatcher is already null.
            network.RemoveDeviceLogger(eventDispatcher);

            if (eventDispatcher != null)
            {
                try
                {
                    eventDispatcher.Stop();
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "CloseDeviceManager", "Errore nella chiusura del dispatch event", ex);
                }
                eventDispatcher = null;
            }

            // Teardown goes proxy, then device manager, then connector, the reverse of
            // InitDeviceManager's build order.
            standardDeviceProxy = null;

            if (deviceManager != null)
            {
                try
                {
                    deviceManager.Close();
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "CloseDeviceManager", "Errore nella chiusura del device manager", ex);
                }
                deviceManager = null;
            }

            if (connector != null)
            {
                try
                {
                    connector.Close();
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "CloseDeviceManager", "Errore nella chiusura del connector", ex);
                }
                connector = null;
            }
            mainController.RefreshMainMenu();
        }

        public Image LoadImage(string filename)
        {
            try
            {
                // Names are relative to the images folder. A missing file logs a warning and a
                // load error logs an error, and both cases return null.
                filename = Path.Combine(imagesPath, filename);
                if (File.Exists(filename))
                {
                    return new Bitmap(filename);
                }

                OldLogger.Warning(GetType().FullName, "LoadImage", "File immagine non trovato [" + filename + "]");
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "LoadImage", "Errore nel recupero immagine [" + filename + "]", ex);
            }
            return null;
        }

        public Image LoadControlUnitImage(ControlUnitTypeEnum cuType, ControlUnitStatusEnum status)
        {
            string dir;
            // Status picks the colour folder and the unit type names the file, so Alarm for type X
            // gives red/X.jpg. Maintenance, Updating and any other status use gray.
            switch (status)
            {
                case ControlUnitStatusEnum.Alarm:
                    dir = "red";
                    break;
                case ControlUnitStatusEnum.InLocal:
                case ControlUnitStatusEnum.OutOfSync:
                    dir = "orange";
                    break;
                case ControlUnitStatusEnum.InTest:
                    dir = "green";
                    break;
                case ControlUnitStatusEnum.Reset:
                    dir = "blue";
                    break;
                case ControlUnitStatusEnum.Maintenance:
                    dir = "gray";
                    break;
                case ControlUnitStatusEnum.Updating:
                    dir = "gray";
                    break;
                default:
                    dir = "gray";
                    break;
            }
            dir = Path.Combine(dir, cuType.ToString() + ".jpg");
            return LoadImage(dir);
        }

        public Image LoadDeviceImage(ProfileTypeEnum profile)
        {
            string name = "";
            // Unknown devices use UnknownDevice.jpg at the top of the images folder, and the known
            // profiles use a file under blue. An unlisted profile logs a warning and returns null
            // without touching the disk.
            switch (profile)
            {
                case ProfileTypeEnum.UnknownDeviceProfileType:
                    name = "UnknownDevice";
                    break;
                case ProfileTypeEnum.SwingProfileType:
                    name = Path.Combine("blue", "Swing");
                    break;
                case ProfileTypeEnum.ReceiverProfileType:
                    name = Path.Combine("blue", "Receiver");
                    break;
                case ProfileTypeEnum.DisplayProfileType:
                    name = Path.Combine("blue", "Display");
                    break;
                default:
                    OldLogger.Warning(GetType().FullName, "LoadDeviceImage", "Immagine per il device non definita [" + profile.ToString() + "]");
                    break;
            }
            if (name.Equals(""))
            {
                return null;
            }
            return LoadImage(name + ".jpg");
        }

        /// <summary>
        /// Builds color/name.jpg, so ("Swing", "blue") reaches the same file as the Swing profile
        /// above.
        /// </summary>
        public Image LoadDeviceImage(string name, string color)
        {
            string realName = Path.Combine(color, name);
            return LoadImage(realName + ".jpg");
        }

        /// <summary>
        /// Empty hook for subclasses that set a culture on a given thread.
        /// </summary>
        public virtual void ApplyCurrentCulture(System.Threading.Thread thread)
        {
        }

        protected void InitNetwork()
        {
            try
            {
                // A failure is logged and rethrown, so the constructor fails when the helper
                // cannot be built.
                networkHelper = new NetworkHelper(Settings.JalsaVanServer, Settings.GetCurrentProfile().ProxySettings);
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "InitNetwork", "Errore", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Called from the constructor after network exists and before InitNetwork, so an override
        /// can use settings and network but not networkHelper.
        /// </summary>
        protected abstract void InitDataAccessManager();
    }
}
