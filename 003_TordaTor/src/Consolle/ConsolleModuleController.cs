/*
 * Builds the console model of devices on the bus and keeps it in step with the hardware. It reads
 * status through a control-unit proxy and a radio proxy that both sit on the application's device
 * manager, and sets CurrentDevice first so that manager's DMP and DEP clients are opened on the
 * device about to be read. GetConsolleDevice wraps a bus device as a control unit or a radio model
 * and fills it from the proxies. UpdateDeviceData does the same refresh for a device that already
 * exists. Images are cached per type and status. The model is saved to and loaded from a file
 * whose path is stored in the first settings profile. Load needs CurrentGroupConstroller to be set
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Consolle.Devices;
using TordaTor.Consolle.Devices.ControlUnit;
using TordaTor.Consolle.Devices.Radio;
using TordaTor.Consolle.IO;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Forms;

namespace TordaTor.Consolle
{
    public class ConsolleModuleController : BaseController
    {
        /// <summary>
        /// Model shown by the module; the constructor gives it one default group, and LoadFromFile
        /// replaces it whole.
        /// </summary>
        private ConsolleModel consolle;
        /// <summary>
        /// Rebuilt when the device manager is re-initialised, so that it always wraps the current
        /// manager.
        /// </summary>
        private ControlUnitDeviceProxy cuProxy;
        private RadioDeviceProxy radioProxy;

        /// <summary>
        /// Device whose DMP and DEP clients were opened last; the proxies read whichever device
        /// those clients are open on.
        /// </summary>
        private T4Device currentDevice;
        private ConsolleDeviceGroupController currentGroupConstroller;

        private Dictionary<string, Dictionary<ConsolleControlUnit.ControlUnitViewStatusEnum, Image>> cuImages;
        /// <summary>
        /// Outer key is a device type name and inner key is a status name; LoadDeviceImage fills
        /// each inner map once, on its first request.
        /// </summary>
        private Dictionary<string, Dictionary<string, Image>> imageCache;

        #region Properties
        public ConsolleModel Consolle
        {
            get { return consolle; }
        }
        public ControlUnitDeviceProxy ControlUnitProxy
        {
            get { return cuProxy; }
        }
        public RadioDeviceProxy RadioProxy
        {
            get { return radioProxy; }
        }
        public T4Device CurrentDevice
        {
            get { return currentDevice; }
            // Opening both clients here is what points the proxies at the new device; a null value
            // is passed on to Open as is.
            set
            {
                currentDevice = value;
                DNPDeviceManager dm = GetApplicationData.DeviceManager;
                dm.DMPClient.Open(currentDevice);
                dm.DEPClient.Open(currentDevice);
            }
        }
        public ConsolleDeviceGroupController CurrentGroupConstroller
        {
            get { return currentGroupConstroller; }
            set { currentGroupConstroller = value; }
        }
        #endregion

        public ConsolleModuleController(BasePanel view)
            : base(view)
        {
            cuProxy = new ControlUnitDeviceProxy(GetApplicationData.DeviceManager);
            radioProxy = new RadioDeviceProxy(GetApplicationData.DeviceManager);
            cuImages = new Dictionary<string, Dictionary<ConsolleControlUnit.ControlUnitViewStatusEnum, Image>>();
            imageCache = new Dictionary<string, Dictionary<string, Image>>();

            // When there is no connection, the manager is initialised and the proxies are built
            // again so they wrap the new manager rather than the old one.
            if (!GetApplicationData.IsConnected)
            {
                GetApplicationData.InitDeviceManager();
                cuProxy = new ControlUnitDeviceProxy(GetApplicationData.DeviceManager);
                radioProxy = new RadioDeviceProxy(GetApplicationData.DeviceManager);
            }            

            CreateConsolleModel();
        }

        /// <summary>
        /// Adds one default group so that Load can always bind Groups[0].
        /// </summary>
        private void CreateConsolleModel()
        {
            consolle = new ConsolleModel(this);
            consolle.Name = "Centralino";

            //Create default consolle devices group
            ConsolleDeviceGroup group = new ConsolleDeviceGroup(this);
            consolle.Groups.Add(group);
        }

        /// <summary>
        /// Returns true only when the bus was searched and every device found was opened. Returns
        /// false when there is still no connection or the search throws; both cases are logged and
        /// shown to the user.
        /// </summary>
        public bool RefreshNetwork()
        {
            // Nulling the proxies marks them stale, so the block below rebuilds them once the
            // connection is up.
            if (!GetApplicationData.IsConnected)
            {
                GetApplicationData.InitDeviceManager();
                cuProxy = null;
                radioProxy = null;
            }

            if (GetApplicationData.IsConnected)
            {
                if (cuProxy == null)
                {
                    cuProxy = new ControlUnitDeviceProxy(GetApplicationData.DeviceManager);
                }
                if (radioProxy == null)
                {
                    radioProxy = new RadioDeviceProxy(GetApplicationData.DeviceManager);
                }
                try
                {
                    //Aggiorno la rete per i dispositivi presenti
                    GetApplicationData.Network.RefreshNetwork(false);
                    T4Device[] deviceList = null;
                    deviceList = GetApplicationData.Network.Devices;

                    // Each device is opened on the DMP client before its radio type is set, so
                    // radioProxy.Type is read while that device's client is open.
                    foreach (T4Device d in deviceList)
                    {
                        GetApplicationData.DeviceManager.DMPClient.Open(d);
                        if (d.SupportProfile(ProfileTypeEnum.Radio))
                        {
                            ((T4RadioDevice)d).RadioType = radioProxy.Type;
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    CommonLogger.Error(ex, typeof(ConsolleModuleController).FullName, "RefreshNetwork", "Errore nella ricerca dei dispositivi presenti sul bus");
                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "Error", Resources.ERROR_search_devices);
                }
            }
            else
            {
                CommonLogger.Error(typeof(ConsolleModuleController).FullName, "ExecuteLoad", "Mancanza connessione al bus");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Warning, string.Empty, Resources.ERROR_not_connected);                
            }

            return false;
        }        

        /// <summary>
        /// Needs currentGroupConstroller set and at least one group in the model, otherwise this
        /// line throws before the base load runs.
        /// </summary>
        public override bool Load()
        {
            currentGroupConstroller.SetDeviceGroup(consolle.Groups[0]);
            return base.Load();
        }

        /// <summary>
        /// Returns a control unit if the device supports that profile, which takes precedence over
        /// the radio profile. A radio is returned only for a T4RadioDevice at ISOX4 or later. Every
        /// other device gives null. CurrentDevice is set first in all cases, so the device's
        /// clients stay open even when null comes back.
        /// </summary>
        public ConsolleDevice GetConsolleDevice(T4Device device)
        {
            CurrentDevice = device;

            if (device.SupportProfile(ProfileTypeEnum.ControlUnit))
            {
                    ConsolleControlUnit cd = new ConsolleControlUnit(this, device);
                    UpdateControlUnitData(cd);
                    
                    return cd;                                        
            }
            else if (device.SupportProfile(ProfileTypeEnum.Radio) && (device is T4RadioDevice)
                     && (((T4RadioDevice)device).ISOX4OrGreater()))
            {
                ConsolleRadio cd = new ConsolleRadio(this, device);
                cd.IconName = ConsolleDeviceTypeEnum.Receiver.ToString();
                UpdateRadioData(cd);

                return cd;
            }
            else
            {
                return null;
            }
        }        

        /// <summary>
        /// Types other than ConsolleControlUnit and ConsolleRadio are left unchanged.
        /// </summary>
        public void UpdateDeviceData(ConsolleDevice dev)
        {
            if (dev is ConsolleControlUnit)
            {
                UpdateControlUnitData((ConsolleControlUnit)dev);
            }
            else if (dev is ConsolleRadio)
            {
                UpdateRadioData((ConsolleRadio)dev);
            }
        }
        #region UpdateDevice

        /// <summary>
        /// Metodo per l'aggiornamento dei dati di una centrale: aggiorna sia la visualizzazione, sia il modello. 
        /// </summary>
        private void UpdateControlUnitData(ConsolleControlUnit dev)
        {
            // These defaults stay in place if the proxy throws before assigning them, so a failed
            // read leaves the device Unknown and unlocked.
            ControlUnitStatusEnum status = ControlUnitStatusEnum.Unknown;
            ControlUnitTypeEnum type = ControlUnitTypeEnum.Unknown;
            bool locked = false;
            
            try
            {
                type = cuProxy.Type;
                status = cuProxy.Status;
                locked = cuProxy.Locked;

                //Correzione proprietà calcolate
                if (type != ControlUnitTypeEnum.Unknown)
                {
                    dev.Connected = true;
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, typeof(ConsolleModuleController).FullName, "UpdateControlUnitData", "Errore aggiornamento dati ConsolleControlUnit: {0}", dev.T4Device.Address);
                dev.Connected = false;
            }

            dev.Locked = locked;
            dev.Type = type;
            // An Unknown type keeps the previous icon, so the last known picture stays on screen.
            if (type != ControlUnitTypeEnum.Unknown)
            {
                dev.IconName = type.ToString();
            }            
            dev.CurrentStatus = status;
        }

        /// <summary>
        /// Metodo per la lettura dei dati della radio: aggiorna sia la visualizzazione, sia il modello. 
        /// </summary>
        private void UpdateRadioData(ConsolleRadio dev)
        {
            // demands starts at -1 so that a value still at -1 after the call means no answer, and
            // Connected is then left unchanged.
            byte status = 0;
            int demands = -1;
            int commands = -1;

            try
            {
                radioProxy.GetOutputStatus(out status, out demands, out commands);

                //Correzione proprietà calcolate
                if (demands != -1)
                {
                    dev.Connected = true;
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, typeof(ConsolleModuleController).FullName, "UpdateRadioData", "Errore aggiornamento dati ConsolleRadio: {0}", dev.T4Device.Address);
                dev.Connected = false;
            }

            // Each of the four low bits drives one output; for example status 0x5 (binary 0101)
            // gives Output1 and Output3 true and the other two false. If the read fails before
            // status is written, it stays 0 and all four are false.
            dev.Output1 = ((status & 0x1) == 0 ? false : true);
            dev.Output2 = ((status & 0x2) == 0 ? false : true);
            dev.Output3 = ((status & 0x4) == 0 ? false : true);
            dev.Output4 = ((status & 0x8) == 0 ? false : true);
        }
        #endregion

        /// <summary>
        /// Control units get Close first, marked as the default, followed by five more commands.
        /// Radios get ten output functions with none marked default. Any other device gets no
        /// commands.
        /// </summary>
        public void AddDeviceDefaultCommands(ConsolleDevice device)
        {
            if (device is ConsolleControlUnit)
            {
                ConsolleDeviceCommand cmd;
                                
                cmd = new ControlUnitCommand((ConsolleControlUnit)device, CommandsEnum.Close);                
                cmd.IsDefault = true;
                device.AddCommand(cmd);

                device.AddCommand(new ControlUnitCommand((ConsolleControlUnit)device, CommandsEnum.Open));
                device.AddCommand(new ControlUnitCommand((ConsolleControlUnit)device, CommandsEnum.Stop));
                device.AddCommand(new ControlUnitCommand((ConsolleControlUnit)device, CommandsEnum.StepByStep));
                device.AddCommand(new ControlUnitCommand((ConsolleControlUnit)device, CommandsEnum.TimeRestore));
                device.AddCommand(new ControlUnitCommand((ConsolleControlUnit)device, CommandsEnum.CompleteTimeRestore));                
            }
            else if (device is ConsolleRadio)
            {
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.On));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.Off));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.Toggle));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.Pulsed));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.TimeLimited));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.ProgrammedSettings));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.Timer1));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.Timer2));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.MotorLock1));
                device.AddCommand(new RadioCommand((ConsolleRadio)device, RadioOutputFunctionsEnum.MotorLock2));
            }
        }

        /// <summary>
        /// Returns the cached image for a type and status. The first call for a type fills its map.
        /// A name that parses as a ControlUnitTypeEnum gets six view statuses, each taken from a
        /// device status (for example Closed from StopClosing), plus Off and On. Any other name
        /// gets Unknown, Off and On. A status with no entry makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public Image LoadDeviceImage(string type, string currentStatus)
        {
            if (imageCache != null)
            {
                Dictionary<string, Image> typecache;

                if (!imageCache.ContainsKey(type))
                {
                    typecache = new Dictionary<string, Image>();
                    imageCache.Add(type, typecache);
                }
                else
                {
                    typecache = imageCache[type];
                }

                // An empty map means this type has not been loaded; later calls skip straight to
                // the lookup.
                if (typecache.Count == 0)
                {
                    // IsDefined with a string matches the exact member name, so only a case-exact
                    // name reaches the case-insensitive Parse below.
                    if (Enum.IsDefined(typeof(ControlUnitTypeEnum), type))
                    {
                        ControlUnitTypeEnum cutype = (ControlUnitTypeEnum)Enum.Parse(typeof(ControlUnitTypeEnum), type.ToString(), true);
                        typecache.Add(ConsolleControlUnit.ControlUnitViewStatusEnum.Unknown.ToString(),
                                      GetApplicationData.LoadControlUnitImage(cutype, ControlUnitStatusEnum.Unknown));
                        typecache.Add(ConsolleControlUnit.ControlUnitViewStatusEnum.Closed.ToString(),
                                      GetApplicationData.LoadControlUnitImage(cutype, ControlUnitStatusEnum.StopClosing));
                        typecache.Add(ConsolleControlUnit.ControlUnitViewStatusEnum.Opened.ToString(),
                                      GetApplicationData.LoadControlUnitImage(cutype, ControlUnitStatusEnum.StopOpening));
                        typecache.Add(ConsolleControlUnit.ControlUnitViewStatusEnum.OnClosing.ToString(),
                                      GetApplicationData.LoadControlUnitImage(cutype, ControlUnitStatusEnum.Closing));
                        typecache.Add(ConsolleControlUnit.ControlUnitViewStatusEnum.OnOpening.ToString(),
                                      GetApplicationData.LoadControlUnitImage(cutype, ControlUnitStatusEnum.Opening));
                        typecache.Add(ConsolleControlUnit.ControlUnitViewStatusEnum.Stopped.ToString(),
                                      GetApplicationData.LoadControlUnitImage(cutype, ControlUnitStatusEnum.Stop));
                        typecache.Add("Off", GetApplicationData.LoadDeviceImage(type.ToString(), "blue"));
                        typecache.Add("On", GetApplicationData.LoadDeviceImage(type.ToString(), "orange"));
                    }
                    else
                    {
                        typecache.Add("Unknown", GetApplicationData.LoadDeviceImage(type.ToString(), "gray"));
                        typecache.Add("Off", GetApplicationData.LoadDeviceImage(type.ToString(), "blue"));
                        typecache.Add("On", GetApplicationData.LoadDeviceImage(type.ToString(), "orange"));
                    }
                }

                Image img = typecache[currentStatus];
                return img;
            }
            return null;
        }

        #region Consolle Serializer

        /// <summary>
        /// The saved model holds exactly one group, taken from the group controller after Save
        /// commits the edits. The path is recorded only when the write succeeds. HideWait in
        /// finally closes the wait indicator on every path.
        /// </summary>
        public void SaveToFile(string fileName)
        {
            try
            {
                ApplicationData.ShowWait();
                Save();
                // Replacing the groups makes the in-memory model match what is written.
                consolle.Groups.Clear();
                consolle.Groups.Add(currentGroupConstroller.GetDeviceGroup());
                
                ConsolleSerializer serializer = new ConsolleSerializer(this);
                serializer.WriteToFile(fileName, consolle);

                ApplicationData.GetInstance().Settings.Profiles[0].LastConsolleFile = fileName;
            }
            catch (Exception ex)
            {                
                CommonLogger.Error(ex, typeof(ConsolleModuleController).FullName, "SaveToFile", "Errore salvataggio su file");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "Error", Resources.ERROR_savedata);
            }
            finally
            {
                ApplicationData.HideWait();
            }
        }

        /// <summary>
        /// The read replaces the model before Load binds Groups[0] to the group controller. On
        /// failure the path is not recorded and the error is shown.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            try
            {
                ApplicationData.ShowWait();
                ConsolleSerializer serializer = new ConsolleSerializer(this);
                consolle = serializer.ReadFromFile(fileName);
                Load();

                ApplicationData.GetInstance().Settings.Profiles[0].LastConsolleFile = fileName;
            }
            catch (Exception ex)
            {                
                CommonLogger.Error(ex, typeof(ConsolleModuleController).FullName, "LoadFromFile", "Errore caricamento da file");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "Error", Resources.ERROR_loaddata);
            }
            finally
            {
                ApplicationData.HideWait();
            }
        }

        /// <summary>
        /// Runs only when a path is stored. If the file no longer exists, a warning is shown and
        /// the current model is kept.
        /// </summary>
        internal void LoadLastFile()
        {
            ApplicationProfile prof = ApplicationData.GetInstance().Settings.Profiles[0];
            if (!string.IsNullOrEmpty(prof.LastConsolleFile) && prof.LastConsolleFile.Length > 0)
            {
                if (File.Exists(prof.LastConsolleFile))
                {
                    LoadFromFile(prof.LastConsolleFile);
                }
                else
                {
                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK,
                                                               Resources.ERROR_consolefile_missing);
                }
            }
        }
        #endregion
    }
}
