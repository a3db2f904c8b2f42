/*
 * Keeps installation records as files under INST_ROOT_PATH, named from each record's device id and
 * id, and keeps the current installation in the ApplicationData singleton in step with saves and
 * deletes. Device configurations are loaded from or written to a device by briefly switching the
 * shared DMP client to that device inside a device task, then restoring the previous device. The
 * controller also holds the edited installation's remote-access choice. That choice is two config
 * objects, one of which is the installation's own, plus a type string whose setter writes the
 * matching config back into the installation. Installation must be set before RemoteConnetionType
 * is assigned.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Pridero.Systems.Protocols.DNP;
using Pridero.Common.Log;
using Pridero.Systems.Configurations.Installations;
using Pridero.Systems.Configurations.Installations.IO;
using Pridero.Common.Net;
using Pridero.Common.Net.Proxy;
using Pridero.Common.Utils;
using TordaTor.Common;
using TordaTor.Consolle.Devices.ControlUnit;
using TordaTor.Consolle.Devices.Radio;

namespace TordaTor.Installations
{
    public class OViewInstallationController
    {
        /// <summary>
        /// This folder path and the extension together make record paths of the form
        /// Data/inst/{deviceId}.{id}.ovi. For example, device "A1" with id 3 gives
        /// Data/inst/A1.3.ovi. The folder is the database's own Data folder: a second "data"
        /// beside it is a different folder where names keep their case.
        /// </summary>
        public static String INST_ROOT_PATH = "Data/inst/";
        /// <summary>
        /// Both path parts are public, static and writable, so changing either one redirects every
        /// later read, write and delete.
        /// </summary>
        public static String INST_FILE_EXT = ".ovi";

        #region Fields

        /// <summary>
        /// The record being edited. The RemoteConnetionType setter casts it to OViewInstallation,
        /// so it must hold one of those before that setter is used.
        /// </summary>
        private BaseInstallation installation;

        //vista
        private String remoteConnectionType;
        /// <summary>
        /// Together with remoteserverConfig, exactly one of the two holds the installation's own
        /// config when there is one. The other is a fresh, empty instance.
        /// </summary>
        private JalsaVanConnectionConfig jalsavanConfig;
        private RemoteServerConnectionConfig remoteserverConfig;
        /// <summary>
        /// Read once in the constructor. It decides whether the TcpIp choice is offered.
        /// </summary>
        private bool remoteServerEnabled;
        #endregion

        #region Constructor

        /// <summary>
        /// Inizializza il controller degli impianti
        /// </summary>
        public OViewInstallationController()
        {
            // Starts with no connection type and two empty configs before any installation is
            // assigned.
            this.SetRemoteAccessConfig(null);
            this.remoteServerEnabled = ApplicationData.GetInstance().Settings.GetCurrentProfile().ServerRemoteAccessEnabled;
        }

        #endregion

        #region Properties

        public BaseInstallation Installation
        {
            get { return this.installation; }
            set 
            {
                this.installation = value;
                // Any installation that is not an OViewInstallation, including null, resets the
                // remote state as if there were no config. An unsupported config type throws from
                // here.
                this.SetRemoteAccessConfig(value is OViewInstallation ? ((OViewInstallation)value).RemoteAccessConfig : null);
            }
        }

        protected ApplicationData GetApplicationData
        {
            get { return ApplicationData.GetInstance(); }
        }

        #endregion

        #region IO xml installation

        public BaseInstallation ReadInstallation(String deviceId, int id)
        {
            BaseInstallationSerializer reader = new BaseInstallationSerializer();
            // deviceId and id are joined with a dot and the extension, so a record is found again
            // only by the same pair.
            String filename = deviceId + "." + id + INST_FILE_EXT;
            BaseInstallation installation = reader.ReadFromFile(FileUtils.getFilePath(INST_ROOT_PATH + filename));
            return installation;
        }

        public void WriteInstallation(BaseInstallation installation)
        {
            BaseInstallationSerializer writer = new BaseInstallationSerializer();
            // Built the same way as in ReadInstallation, so a written record can be read back with
            // its DeviceId and Id.
            String filename = installation.DeviceId + "." + installation.Id + INST_FILE_EXT;
            writer.WriteToFile(FileUtils.getFilePath(INST_ROOT_PATH + filename), installation);
        }

        public void DeleteInstallation(BaseInstallation installation)
        {
            String filename = installation.DeviceId + "." + installation.Id + INST_FILE_EXT;
            // File.Delete does not throw when the file is missing, so deleting a record that was
            // never written still returns normally as long as the folder exists.
            System.IO.File.Delete(FileUtils.getFilePath(INST_ROOT_PATH + filename));
        }

        #endregion

        #region Public Methods

        public OViewInstallation ReadOViewInstallation(String deviceId, int id)
        {
            try
            {
                // Any failure gives null. This covers a missing file, a read error, and a record
                // that is not an OViewInstallation, which fails the cast.
                return (OViewInstallation)ReadInstallation(deviceId, id);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Salva l'impianto
        /// </summary>
        public bool Save(OViewInstallation installation)
        {
            try
            {
                // When the saved installation compares equal to the current one, the current one
                // is replaced by this instance before writing. A failed write therefore still
                // leaves it current while returning false.
                if (this.GetApplicationData.CurrentInstallation != null && this.GetApplicationData.CurrentInstallation.Equals(installation))
                {
                    this.SetCurrentInstallation(installation);
                }
                WriteInstallation(installation);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Elimina l'impianto
        /// </summary>
        public bool Delete(OViewInstallation installation)
        {
            try
            {
                // The file goes first, and the current installation is cleared only if that
                // deletion did not throw.
                this.DeleteInstallation(installation);
                if (this.GetApplicationData.CurrentInstallation != null && this.GetApplicationData.CurrentInstallation.Equals(installation))
                {
                    this.SetCurrentInstallation(null);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Imposta l'impianto corrente
        /// </summary>
        public bool SetCurrentInstallation(OViewInstallation installation)
        {
            try
            {
                this.GetApplicationData.CurrentInstallation = installation;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Carica la configurazione del dispositivo e inizializza il controller
        /// </summary>
        public T4DeviceConfig LoadDeviceConfig(T4Device device, List<String> warnings)
        {
            // The previous device is captured before the shared client is opened on the new one,
            // and the finally block restores it and ends the device task even on error.
            GetApplicationData.MainController.DeviceModuleController.StartDeviceTask();
            T4Device oldDevice = GetApplicationData.DeviceManager.DMPClient.Device;
            GetApplicationData.DeviceManager.DMPClient.Open(device);
            try
            {
                T4DeviceConfig deviceConfig = null;
                // Profiles are checked in a fixed order: display, control unit, then radio, so a
                // device supporting several gets the first match. With none of them, deviceConfig
                // stays null and the call below throws. That error is logged and rethrown after
                // the previous device is restored.
                if (device.SupportProfile(ProfileTypeEnum.DNP_DISPLAY))
                {
                    deviceConfig = new DisplayDeviceConfig();
                }
                else if (device.SupportProfile(ProfileTypeEnum.DNP_CONTROL_UNIT))
                {
                    deviceConfig = new ControlUnitDeviceConfig();
                }
                else if (device.SupportProfile(ProfileTypeEnum.DNP_APP_RADIO))
                {
                    deviceConfig = new RadioDeviceConfig();
                }
                deviceConfig.LoadDeviceConfig(GetApplicationData.DeviceManager, device, warnings);
                return deviceConfig;
            }
            catch (Exception err)
            {
                OldLogger.Error(this.GetType().FullName, "LoadDeviceConfig", String.Format("Errore nel caricamento della configurazione del dispositivo [{0},{1}]", device.Address.Address.ToString(), device.Address.Endpoint.ToString()), err);
                throw err;
            }
            finally
            {
                GetApplicationData.DeviceManager.DMPClient.Open(oldDevice);
                GetApplicationData.MainController.DeviceModuleController.StopDeviceTask();
            }
        }

        public void SaveDeviceConfig(T4Device device, T4DeviceConfig deviceConfig, List<DMPMenuFunction> functions, List<String> warnings)
        {
            // Same bracket as LoadDeviceConfig: a device task plus a temporary switch of the
            // shared client, undone in the finally block.
            GetApplicationData.MainController.DeviceModuleController.StartDeviceTask();
            T4Device oldDevice = GetApplicationData.DeviceManager.DMPClient.Device;
            GetApplicationData.DeviceManager.DMPClient.Open(device);
            try
            {
                // Writes the given function values to the device through the device manager, and
                // adds any warnings to the list.
                deviceConfig.SaveDeviceConfig(GetApplicationData.DeviceManager, functions, warnings);
            }
            catch (Exception err)
            {
                OldLogger.Error(this.GetType().FullName, "SaveDeviceConfig", "Errore nel salvataggio dei valori delle funzioni", err);
                throw err;
            }
            finally
            {
                GetApplicationData.DeviceManager.DMPClient.Open(oldDevice);
                GetApplicationData.MainController.DeviceModuleController.StopDeviceTask();
            }
        }

        public void SaveFileDeviceConfig(T4DeviceConfig deviceConfig, String filepath)
        {
            try
            {
                T4DeviceConfigSerializer reader = new T4DeviceConfigSerializer();
                // Unlike BaseInstallationSerializer, this serializer takes the config first and
                // the path second. Errors are logged with the path and rethrown.
                reader.WriteToFile(deviceConfig, filepath);
            }
            catch (Exception err)
            {
                OldLogger.Error(this.GetType().FullName, "SaveFileDeviceConfig", String.Format("Errore nel salvataggio della configurazione dispotivo su file [{0}]", filepath), err);
                throw err;
            }
        }

        public T4DeviceConfig ReadFileDeviceConfig(String filepath)
        {
            try
            {
                T4DeviceConfigSerializer reader = new T4DeviceConfigSerializer();
                // Errors are logged with the path and rethrown, not turned into null.
                return reader.ReadFromFile(filepath);
            }
            catch (Exception err)
            {
                OldLogger.Error(this.GetType().FullName, "ReadFileDeviceConfig", String.Format("Errore nella lettura della configurazione dispotivo da file [{0}]", filepath), err);
                throw err;
            }
        }
        #endregion

        #region RemoteConnectionConfig

        /// <summary>
        /// A null config leaves an empty type and two fresh configs. A JalsaVan or remote-server
        /// config becomes the live field for its kind while the other field is refreshed. Any other
        /// subtype throws NotImplementedException.
        /// </summary>
        private void SetRemoteAccessConfig(RemoteConnectionConfig config)
        {
            if (config == null) 
            {
                this.remoteConnectionType = "";
                this.jalsavanConfig = new JalsaVanConnectionConfig();
                this.remoteserverConfig = new RemoteServerConnectionConfig();
            }
            else
            {
                this.remoteConnectionType = config.ConnectionType;
                if (config is JalsaVanConnectionConfig)
                {
                    this.jalsavanConfig = config as JalsaVanConnectionConfig;
                    this.remoteserverConfig = new RemoteServerConnectionConfig();
                }
                else if (config is RemoteServerConnectionConfig)
                {
                    this.jalsavanConfig = new JalsaVanConnectionConfig();
                    this.remoteserverConfig = config as RemoteServerConnectionConfig;
                }
                else throw new NotImplementedException(String.Format("Remote connection config not implemented [{0}]", config.GetType().FullName));
            }
        }

        public DataTable RemoteConnectionTypeList
        {
            get 
            {
                // A new table is built on each read. Its Type column holds the exact strings the
                // RemoteConnetionType setter accepts, and the TcpIp row appears only when remote
                // server access is enabled in the current profile.
                DataTable table = new DataTable();
                table.Columns.Add("Type", typeof(String));
                table.Columns.Add("Description", typeof(String));

                table.Rows.Add(new Object[] { "", Properties.Resources.REMOTEACCESS_none });
                table.Rows.Add(new Object[] { "JalsaVan", Properties.Resources.REMOTEACCESS_jalsavan });

                if (this.remoteServerEnabled)
                {
                    table.Rows.Add(new Object[] { "TcpIp", Properties.Resources.REMOTEACCESS_remoteserver });
                }
                return table;
            }
        }

        public String RemoteConnetionType
        {
            get { return this.remoteConnectionType; }
            set 
            {
                // The field is assigned before the switch, so an unknown value keeps the new
                // string even though the setter throws.
                this.remoteConnectionType = value;
                switch (value)
                {
                    case null:
                    case "": ((OViewInstallation)installation).RemoteAccessConfig = null;
                        break;
                    // The chosen type links the installation to the controller's own config
                    // instance, so later edits to JalsaVanConfig or RemoteServerConfig change
                    // that installation.
                    case "JalsaVan": ((OViewInstallation)installation).RemoteAccessConfig = this.jalsavanConfig;
                        break;
                    case "TcpIp": ((OViewInstallation)installation).RemoteAccessConfig = this.remoteserverConfig;
                        break;
                    default: throw new NotImplementedException("Remote connection type not implemented");
                }
            }
        }

        public JalsaVanConnectionConfig JalsaVanConfig
        {
            // Returns the live instance, which after a JalsaVan selection is the installation's
            // own config.
            get { return this.jalsavanConfig; }
        }

        public RemoteServerConnectionConfig RemoteServerConfig
        {
            get { return this.remoteserverConfig; }
        }

        #endregion
    }
}
