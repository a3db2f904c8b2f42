/*
 * Coordinates the device screens. It keeps the selected T4Device and pushes panels for the device
 * list, console, device detail, function values, logs, scheduled commands and firmware into
 * containers through MainController.PushPanel and PopAll, then closes them again in a fixed
 * priority. Setting CurrentDevice opens the DMP and DEP channels of the application's device
 * manager and creates a fresh encoder helper, which ShowDeviceAction then reads for the encoder
 * scale. ShowFunctionValue dispatches a menu function to a panel by function type, profile and Id.
 * The controller listens to MainController.OnDeviceChanged to replace the current device after a
 * configuration change, and raises DeviceTaskStatusChange when device tasks start or stop.
 */
using System;
using System.Windows.Forms;
using TordaTor.Common;
using TordaTor.Installations;
using TordaTor.Devices;
using TordaTor.Devices.Display.ScheduledCommands;
using TordaTor.Devices.Display;
using TordaTor.Properties;
using TordaTor.Devices.Functions;
using TordaTor.Devices.Firmware;
using TordaTor.Devices.Diagnostic;
using TordaTor.Consolle;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Devices.ControlUnit;
using TordaTor.Devices.Display.FirmwareFile;
using TordaTor.Devices.Display.LanguageResourcesFile;
using TordaTor.Devices.Display.SMSLog;
using TordaTor.Devices.Display.ModuleFirmware;
using Pridero.Common.Log;
using Pridero.Windows.Forms;



namespace TordaTor.Devices
{
    public class DeviceModuleController : IDisposable
    {
        /// <summary>
        /// Class name passed to every CommonLogger call in this controller.
        /// </summary>
        private const string CLASS_NAME = "TordaTor.Devices.DeviceModuleController";

        /// <summary>
        /// Container that receives the device list, console, detail and firmware panels;
        /// function-level panels go into containers of currentDetailPanel instead.
        /// </summary>
        private Control parentControl;

        /// <summary>
        /// Pannello dettaglio dispositivo corrente
        /// </summary>
        private DeviceDetailPanel currentDetailPanel = null;

        /// <summary>
        /// Dispositivo corrente su cui si stanno svolgendo le attività
        /// </summary>
        private T4Device currentDevice = null;

        /// <summary>
        /// Created once in the constructor with the same parent. The CurrentDevice setter keeps its
        /// device in step, and its CurrentPanel decides one branch of CloseDeviceDetail.
        /// </summary>
        private DiagnosticModuleController diagnosticModule = null;

        private DeviceConfigController configModule = null;

        /// <summary>
        /// Set while a log events panel is shown and reset to null by OnDisplayLogPanelDisposed;
        /// while it is set, CloseDeviceDetail closes it instead of the detail panel.
        /// </summary>
        private DisplayLogEventsPanel displayLogPanel = null;

        /// <summary>
        /// Set while a scheduled commands panel is shown and reset to null by
        /// OnSchedluedCommandsPanelDisposed.
        /// </summary>
        private DisplayScheduledCommandsPanel scheduledCommandsPanel = null;

        /// <summary>
        /// Stays 0 until ShowDeviceAction loads it, and is 0 for devices without the Control_Unit
        /// profile or when loading fails.
        /// </summary>
        private long encoderScale = 0;

        /// <summary>
        /// Kept so OnDispose can remove exactly the handler instance the constructor added.
        /// </summary>
        private DeviceChangedEventHandler deviceChangedHandler = null;

        /// <summary>
        /// Raised by StartDeviceTask and StopDeviceTask with DeviceTaskStatus.Start or Stop.
        /// </summary>
        public event DeviceTaskStatusChangedEventHandler DeviceTaskStatusChange = null;

        /// <summary>
        /// Replaced with a new instance on every CurrentDevice assignment, so it is null until a
        /// device has been set.
        /// </summary>
        private ControlUnitEncoderHelper encoderHelper = null;

        #region CTOR

        public DeviceModuleController(Control parentControl)
        {
            this.parentControl = parentControl;
            // The diagnostic module shares parentControl; ShowFunctionValue later redirects it to
            // the detail panel's MainPanel.
            this.diagnosticModule = new DiagnosticModuleController(parentControl);


            // The constructor subscribes at once, so the controller receives device changes before
            // any device is selected.
            this.deviceChangedHandler = new DeviceChangedEventHandler(OnDeviceChanged);
            this.GetApplicationData.MainController.OnDeviceChanged += this.deviceChangedHandler;

        }
        #endregion

        #region Properties

        public T4Device CurrentDevice
        {
            get
            {
                return this.currentDevice;
            }
            set
            {
                // Assigning has side effects: every assignment, including the one in
                // OnDeviceChanged, passes the device to the diagnostic module, opens both channels
                // for it and replaces encoderHelper.
                this.currentDevice = value;
                this.diagnosticModule.CurrentDevice = value;

                // The device manager is the application-wide one held by ApplicationData.
                DNPDeviceManager manager = this.GetApplicationData.DeviceManager;
                //apro i canali di comunicazione
                manager.DMPClient.Open(this.currentDevice);
                manager.DEPClient.Open(this.currentDevice);

                //creo l'encoder helper
                this.encoderHelper = new ControlUnitEncoderHelper();
            }
        }

        public long EncoderScale
        {
            get { return this.encoderScale; }
        }

        public ControlUnitEncoderHelper EncoderHelper
        {
            get { return this.encoderHelper; }
        }

        protected ApplicationData GetApplicationData
        {
            get { return ApplicationData.GetInstance(); }
        }

        #endregion

        #region DeviceManager

        /// <summary>
        /// Mostra la lista di SS
        /// </summary>
        public void ShowDevicesList(bool reloadNetwork, bool removeOthers)
        {
            // removeOthers first empties parentControl with PopAll; reloadNetwork is only passed
            // on to the list panel's LoadData.
            ApplicationData.ShowWait();
            if (removeOthers)
            {
                this.GetApplicationData.MainController.PopAll(this.parentControl);
            }

            DevicesListPanel panel = new DevicesListPanel();
            //parentCOntrol viene già svuotato nella push
            this.GetApplicationData.MainController.PushPanel(this.parentControl, panel);
            //invia richieste di caricamento dati dei dispositivi
            panel.LoadData(this, reloadNetwork);
            ApplicationData.HideWait();
        }
        #endregion

        #region Consolle
        /// <summary>
        /// Mostra la consolle del dispositivo
        /// </summary>
        public void ShowUserConsolle()
        {
            try
            {
                // HideWait sits in finally, so the indicator goes away even when building or
                // loading the console throws; the exception still reaches the caller.
                ApplicationData.ShowWait();
                ConsollePanel panel = new ConsollePanel();
                this.GetApplicationData.MainController.PushPanel(this.parentControl, panel);
                //invia richieste di caricamento dati dei dispositivi
                panel.LoadData();
            }
            finally
            {
                ApplicationData.HideWait();
            }
        }

        #endregion

        #region Device

        /// <summary>
        /// Mostra il dettaglio del dispositivo
        /// </summary>
        public void ShowDeviceAction(T4Device device)
        {
            try
            {
                // Order matters: the setter creates encoderHelper, which LoadEncoderScale reads
                // next, and opens the channels before any panel loads data.
                this.CurrentDevice = device;
                this.encoderScale = this.LoadEncoderScale();

                // The detail panel is pushed into parentControl first, then its DevicePanel and
                // DeviceMenuPanel are filled, and its bottom buttons start in the Functions
                // context.
                this.currentDetailPanel = new DeviceDetailPanel(this);
                this.GetApplicationData.MainController.PushPanel(this.parentControl, this.currentDetailPanel);

                this.ShowDeviceDetail(device, this.currentDetailPanel.DevicePanel);
                this.ShowDeviceMenu(this.currentDetailPanel.DeviceMenuPanel);

                //inizialmente mostro configurazione
                this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Functions);
            }
            catch (Exception ex)
            {
                // Errors here, including those rethrown by ShowDeviceDetail, are logged and shown
                // with ERROR_function_menu and not passed on.
                CommonLogger.Error(ex, CLASS_NAME,
                    "ShowDeviceAction", "Errore nella visualizzazione del menu per il device [{0}]",
                    device.Description);
                this.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "", Resources.ERROR_function_menu);
            }
        }

        /// <summary>
        /// Visualizza le informazioni di dettaglio del dispositivo nel frame parent passato come parametro.
        /// La tipologia di pannello è definita dal profilo principale(SS o EG) di questo device
        /// </summary>
        public void ShowDeviceDetail(T4Device device, Control parent)
        {
            try
            {
                IDeviceDetailPanel detailPanel;
                // Profiles are tested in the order Control_Unit, Driver_Motore, IO_Board_M, so a
                // device supporting several gets the panel of the first match.
                if (device.SupportProfile(ProfileTypeEnum.Control_Unit))
                {
                    detailPanel = DeviceDetailFactory.GetDeviceDetailPanel(ProfileTypeEnum.Control_Unit);
                }
                else if (device.SupportProfile(ProfileTypeEnum.Driver_Motore))
                {
                    detailPanel = DeviceDetailFactory.GetDeviceDetailPanel(ProfileTypeEnum.Driver_Motore);
                }
                else if (device.SupportProfile(ProfileTypeEnum.IO_Board_M))
                {
                    detailPanel = DeviceDetailFactory.GetDeviceDetailPanel(ProfileTypeEnum.IO_Board_M);
                }
                else
                {
                    // For any other device only a warning with its address and endpoint is logged,
                    // and nothing is pushed into parent.
                    CommonLogger.Warn(CLASS_NAME,
                        "ShowDeviceDetail", "Tipo dispositivo non previsto [{0}, {1}]",
                        device.Address.Address, device.Address.Endpoint);
                    detailPanel = null;
                    return;
                }

                // The panel is pushed before LoadData, so it already sits in its container when it
                // loads with this controller.
                this.GetApplicationData.MainController.PushPanel(parent, detailPanel.GetPanel);
                detailPanel.LoadData(this);
            }
            catch (Exception ex)
            {
                // Logged here and rethrown, so ShowDeviceAction reports it to the user as well.
                CommonLogger.Error(ex, CLASS_NAME,
                    "ShowDeviceDetail", "Errore nella generazione del pannello per ProfileType per il dispositivo [{0}]",
                    device.Description);
                throw ex;
            }
        }

        /// <summary>
        /// Carica il pannello di aggiornamento del firmware
        /// </summary>
        /// <param name="currentDevice">Device selezionato per aggiornamento</param>
        public void ShowDeviceFirmwareUpdate(T4Device currentDevice)
        {
            // Pushed into parentControl, not into one of the detail panel's containers.
            DeviceFirmwarePanel firmwarePanel = new DeviceFirmwarePanel(this, currentDevice);
            this.GetApplicationData.MainController.PushPanel(this.parentControl, firmwarePanel);

            firmwarePanel.LoadData(this);
        }
        /// <summary>
        /// Nasconde il pannello di dettaglio del dispositivo
        /// </summary>
        public void CloseDeviceDetail()
        {
            // Exactly one panel is closed per call, in this priority: the installations config
            // panel, the diagnostic panel, the log events panel, the scheduled commands panel, and
            // only when none of these is open the detail panel itself. Closing one of the middle
            // three restores the Functions buttons.
            if (this.GetApplicationData.MainController.InstallationsModuleController.GetConfigPanel != null)
            {
                this.GetApplicationData.MainController.InstallationsModuleController.GetConfigPanel.Close();
            }
            else if (this.diagnosticModule.CurrentPanel != null)
            {
                this.diagnosticModule.CurrentPanel.Close();
                this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Functions);
            }
            else if (this.displayLogPanel != null)
            {
                //gestisico caso di log events
                this.displayLogPanel.Close();
                this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Functions);
            }
            else if (this.scheduledCommandsPanel != null)
            {
                this.scheduledCommandsPanel.Close();
                this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Functions);
            }
            else
            {
                this.currentDetailPanel.Close();
            }
        }

        /// <summary>
        /// Carica le informazioni del menù funzioni del device corrente
        /// </summary>
        public void ShowDeviceMenu(DeviceMenuPanel panel)
        {
            // A null panel means the menu has no detail panel to live in, so a new menu panel is
            // pushed into parentControl before loading.
            if (panel == null)
            {
                panel = new DeviceMenuPanel();
                this.GetApplicationData.MainController.PushPanel(parentControl, panel);
            }
            panel.LoadData(this);
        }

        /// <summary>
        /// Nasconde le informazioni del pannello di visualizzazione del valore della funzione
        /// </summary>
        public void HideFunctionValue()
        {
            try
            {
                // Errors, for example when no detail panel exists yet, are only logged.
                this.GetApplicationData.MainController.PopAll(
                    this.currentDetailPanel.FunctionValuePanel);
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME,
                    "HideFunctionValue", "Errore nell'eliminare pannello che visualizza valore funzione");
            }
        }

        /// <summary>
        /// Mostra le informazioni del valore di una funzione del menù
        /// </summary>
        /// <param name="function">informazioni sulla funzione da visualizzare</param>
        public void ShowFunctionValue(DMPMenuFunction function)
        {
            try
            {
                // Branches are tested in order, so the Diagnostic and Control type checks take
                // precedence over the profile and Id checks below. A function matching none gets a
                // factory FunctionPanel, just like a Control function.
                if (function.Info.FunctionType == FunctionTypeEnum.Diagnostic)
                {
                    // Diagnostic functions hide the bottom buttons and render into the detail
                    // panel's MainPanel through the diagnostic module.
                    this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Empty);
                    this.diagnosticModule.ParentControl = this.currentDetailPanel.MainPanel;
                    this.diagnosticModule.ShowDiagnosticDetail(function);
                }
                else if (function.Info.FunctionType == FunctionTypeEnum.Control)
                {
                    // PopAll empties FunctionValuePanel before the push, so only one function
                    // panel is shown there at a time.
                    FunctionPanel functionPanel = FunctionPanelFactory.GetFunctionPanel(this, function);
                    this.GetApplicationData.MainController.PopAll(this.currentDetailPanel.FunctionValuePanel);
                    this.GetApplicationData.MainController.PushPanel(
                        this.currentDetailPanel.FunctionValuePanel, functionPanel);
                    functionPanel.LoadData();
                }
                else if (function.Profile == ProfileTypeEnum.PC && function.Id == 6)
                {
                    //caricamento firmware nel display
                    FirmwareFileLoaderPanel firmwarePanel = new FirmwareFileLoaderPanel();
                    // Same pop-then-push placement, but this panel gets no LoadData call.
                    this.GetApplicationData.MainController.PopAll(this.currentDetailPanel.FunctionValuePanel);
                    this.GetApplicationData.MainController.PushPanel(
                        this.currentDetailPanel.FunctionValuePanel, firmwarePanel);
                }
                else if (function.Profile == ProfileTypeEnum.Driver_Motore && 
                    function.Info.FunctionType == FunctionTypeEnum.LogEvents)
                {
                    // The Empty context lasts only until ShowDisplayLogEvents switches the buttons
                    // to Save after loading.
                    this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Empty);
                    this.ShowDisplayLogEvents(function);
                }
                else if (function.Profile == ProfileTypeEnum.PC &&
                    function.Id == 2)
                {
                    // The two firmware branches push into parentControl through their own methods
                    // and leave FunctionValuePanel as it is.
                    this.ShowDeviceFirmwareUpdate(this.currentDevice);
                }
                else if (function.Profile == ProfileTypeEnum.PC &&
                    function.Id == 8)
                {
                    this.ShowDisplayModuleFirmwareUpdate(this.currentDevice);
                }
                else if (function.Profile == ProfileTypeEnum.Driver_Motore &&
                    function.Id == 32)
                {
                    // The buttons are hidden here because ShowDisplayScheduledCommands does not
                    // change them itself.
                    this.currentDetailPanel.SetBottomButtonsState(
                        DeviceDetailPanel.DetailContextEnum.Empty);
                    this.ShowDisplayScheduledCommands(function);
                }
                else if (function.Profile == ProfileTypeEnum.PC && 
                    function.Id == 7)
                {
                    // Replaces the FunctionValuePanel content like the other branches, without a
                    // LoadData call.
                    LanguageResourcesFilePanel firmwarePanel = new LanguageResourcesFilePanel();
                    this.GetApplicationData.MainController.PopAll(this.currentDetailPanel.FunctionValuePanel);
                    this.GetApplicationData.MainController.PushPanel(
                        this.currentDetailPanel.FunctionValuePanel, firmwarePanel);
                }
                else
                {
                    FunctionPanel functionPanel = FunctionPanelFactory.GetFunctionPanel(this, function);
                    this.GetApplicationData.MainController.PopAll(this.currentDetailPanel.FunctionValuePanel);
                    this.GetApplicationData.MainController.PushPanel(
                        this.currentDetailPanel.FunctionValuePanel, functionPanel);
                    functionPanel.LoadData();
                }
            }
            catch (MessageException ex)
            {
                // A MessageException has its message shown as is, without logging; any other
                // exception is logged and replaced by ERROR_function_menu. Both paths restore the
                // Functions buttons.
                this.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error,
                    MessageBoxButtons.OK, ex.Message);
                this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Functions);
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME,
                    "ShowFunctionValue", "Errore nella visualizzazione della funzione di menù [{0}]",
                    function.Description);
                this.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK,
                    Resources.ERROR_function_menu);
                this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Functions);
            }
        }

        /// <summary>
        /// Sul device corrente carica il valore del rapporto di trasformazione
        /// </summary>
        private long LoadEncoderScale()
        {
            try
            {
                // Only Control_Unit devices have a scale, read from the helper the CurrentDevice
                // setter created. Any other device, or an exception, gives 0.
                if (this.currentDevice.SupportProfile(ProfileTypeEnum.Control_Unit))
                {
                    //CU
                    return this.encoderHelper.EncoderScale;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "LoadEncoderScale",
                    "Errore nel caricamento del Rapporto di Trasformazione [ADDR={0},{1}]",
                    this.currentDevice.Address.Address, 
                    this.currentDevice.Address.Endpoint);
                return 0;
            }
        }

        #endregion

        #region Events

        private void OnDeviceChanged(DeviceChangedEventArgs evt)
        {
            try
            {
                // Only ConfigChanged events are handled, and their args are cast to
                // DeviceConfigChangedEventArgs; a failed cast or a null currentDevice ends in the
                // logged catch.
                if (evt.EventType == DeviceChangedEventArgs.EventTypeEnum.ConfigChanged)
                {
                    DeviceConfigChangedEventArgs eventArgs = (DeviceConfigChangedEventArgs)evt;
                    // Address and Endpoint must both match. A match reassigns CurrentDevice, which
                    // reopens the channels and recreates encoderHelper, while encoderScale keeps
                    // the value from ShowDeviceAction.
                    if (this.currentDevice.Address.Address == eventArgs.OriginAddress.Address &&
                        this.currentDevice.Address.Endpoint == eventArgs.OriginAddress.Endpoint)
                    {
                        this.CurrentDevice = eventArgs.Device;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "OnDeviceChanged",
                    "Errore nell'aggiornamento informazioni dispositivo");
            }
        }
        #endregion

        #region Config

        /// <summary>
        /// Salva configurazione corrente device
        /// </summary>
        public void SaveDeviceConfig(string filepath)
        {
            // Delegates to the installations module with the current device and the given path.
            this.GetApplicationData.MainController.InstallationsModuleController.SaveFileDeviceConfig(
                this.currentDevice, filepath);
        }

        /// <summary>
        /// Apre il pannello che mostra la configurazione salvata su database di O-View, in modalità
        /// EditMode
        /// </summary>
        public void OpenDeviceConfig(string filepath)
        {
            // The configuration panel is shown inside the detail panel's MainPanel, so a detail
            // panel must already exist.
            this.GetApplicationData.MainController.InstallationsModuleController.ShowFileDeviceConfig(
                this.currentDetailPanel.MainPanel,
                this.currentDevice, filepath);
        }

        /// <summary>
        /// Apre il pannello che mostra la configurazione salvata su database di O-View, in modalità
        /// EditMode
        /// </summary>
        public void OpenDeviceConfig(T4DeviceConfig deviceConfigurazion)
        {
            // Same placement as the file overload, passing the given configuration and true to
            // ShowDeviceConfig.
            this.GetApplicationData.MainController.InstallationsModuleController.ShowDeviceConfig(
                this.currentDetailPanel.MainPanel,
                this.currentDevice, deviceConfigurazion, true);
        }

        /// <summary>
        /// Aggiunge il dispositivo corrente all'installazione corrente, previa conferma
        /// </summary>
        public void AddInstallationDeviceConfig()
        {
            OViewInstallation installation = this.GetApplicationData.CurrentInstallation;
            // Without a current installation only an error is shown; otherwise the device is added
            // only when the user answers Yes.
            if (installation == null)
            {
                this.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK,
                    Resources.ERROR_function_menu);
            }
            else
            {
                if (this.GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Question,
                            MessageBoxButtons.YesNo,
                            Resources.QUESTION_installation_add_device) == DialogResult.Yes)
                {
                    this.GetApplicationData.MainController.InstallationsModuleController.AddDeviceConfig(installation,
                        this.currentDevice);
                }
            }
        }

        /// <summary>
        /// Modifica lo stato del pannello pulsanti in stato da passare come parametro
        /// </summary>
        public void SetDetailPanelButtonsVisible(bool visible)
        {
            if (this.currentDetailPanel != null)
            {
                // true maps to the Empty context and false to Functions; nothing happens while no
                // detail panel exists.
                this.currentDetailPanel.SetBottomButtonsState(visible ?
                    DeviceDetailPanel.DetailContextEnum.Empty :
                    DeviceDetailPanel.DetailContextEnum.Functions);
            }
        }

        #endregion

        #region Log

        public void ShowDisplayLogEvents(DMPMenuFunction logFunction)
        {
            try
            {
                // The Disposed handler clears this field and unhooks the Save route whenever the
                // panel goes away, so CloseDeviceDetail stops seeing it.
                this.displayLogPanel = new DisplayLogEventsPanel(logFunction);
                this.displayLogPanel.Disposed += new EventHandler(OnDisplayLogPanelDisposed);
                //gestispo il salvataggio quando si preme sul pulsante save
                this.currentDetailPanel.SaveClick += new EventHandler(this.displayLogPanel.OnSaveClick);
                this.GetApplicationData.MainController.PushPanel(this.currentDetailPanel.MainPanel, this.displayLogPanel);

                //carico i dati
                this.displayLogPanel.LoadData();
                // The Save buttons appear only after LoadData succeeds, since a failure jumps
                // straight to the catch.
                this.currentDetailPanel.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Save);
                
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "ShowDisplayLog", "Errore nella visualizzazione log per O-View [{0}]",
                    this.currentDevice.Description);
                //pulisco in caso di errore
                if(this.displayLogPanel != null)
                {
                    try
                    {
                        if (this.displayLogPanel != null)
                        {
                            // Removing with a new EventHandler works because C# delegates compare
                            // equal by target and method, and removing a handler that was never
                            // added does nothing.
                            this.currentDetailPanel.SaveClick -= new EventHandler(this.displayLogPanel.OnSaveClick);                            
                        }
                        // Dispose also runs OnDisplayLogPanelDisposed, which repeats the unhook
                        // and the reset without harm.
                        this.displayLogPanel.Dispose();
                        this.displayLogPanel = null;
                    }
                    catch { }
                }
                // The exception is passed on after cleanup, so ShowFunctionValue reports it and
                // restores the Functions buttons.
                throw ex;
            }
        }

        private void OnDisplayLogPanelDisposed(object sender, EventArgs e)
        {
            // Both null checks let the handler run after OnDispose has already cleared the detail
            // panel reference.
            if (this.displayLogPanel != null && this.currentDetailPanel != null)
            {
                this.currentDetailPanel.SaveClick -= new EventHandler(this.displayLogPanel.OnSaveClick);
            }
            this.displayLogPanel = null;
        }

        #endregion

        #region Scheduled command

        public void ShowDisplayScheduledCommands(DMPMenuFunction logFunction)
        {
            try
            {
                // Unlike the log panel, no Save route is wired, and the button state is left to
                // the caller.
                this.scheduledCommandsPanel = new DisplayScheduledCommandsPanel(logFunction);
                this.scheduledCommandsPanel.Disposed += new EventHandler(OnSchedluedCommandsPanelDisposed);

                this.GetApplicationData.MainController.PushPanel(this.currentDetailPanel.MainPanel,
                    this.scheduledCommandsPanel);

                //carico i dati
                this.scheduledCommandsPanel.LoadData();
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "ShowDisplayScheduledCommands", 
                    "Errore nella visualizzazione comandi temporizzati per O-View [{0}]",
                    this.currentDevice.Description);
                //pulisco in caso di errore
                if (this.scheduledCommandsPanel != null)
                {
                    try
                    {                        
                        // Disposing triggers OnSchedluedCommandsPanelDisposed, which also clears
                        // the field, before the exception is passed on.
                        this.scheduledCommandsPanel.Dispose();
                        this.scheduledCommandsPanel = null;
                    }
                    catch { }
                }
                throw ex;
            }
        }

        private void OnSchedluedCommandsPanelDisposed(object sender, EventArgs e)
        {           
            // With the field cleared, CloseDeviceDetail no longer picks this panel.
            this.scheduledCommandsPanel = null;
        }

        #endregion

        /// <summary>
        /// Visualizza log del Display
        /// </summary>
        /// <param name="function"></param>
        public void ShowDisplaySmsLog(DMPMenuFunction function)
        {
            //caricamento log del Display
            FunctionPanel displaysmsLogPanel = new SMSLogPanel(this, function);
            // Same pop-then-push pattern as ShowFunctionValue, so the SMS log replaces whatever
            // FunctionValuePanel held, then loads its data.
            this.GetApplicationData.MainController.PopAll(
                this.currentDetailPanel.FunctionValuePanel);
            this.GetApplicationData.MainController.PushPanel(
                this.currentDetailPanel.FunctionValuePanel, displaysmsLogPanel);
            //carico i dati del pannello
            displaysmsLogPanel.LoadData();
        }

        /// <summary>
        /// Visualizza pannello di gestione del firmware del Display
        /// </summary>
        /// <param name="currentDevice"></param>
        public void ShowDisplayModuleFirmwareUpdate(T4Device currentDevice)
        {
            ModuleFirmwarePanel firmwarePanel = new ModuleFirmwarePanel(this, currentDevice);
            // Pushed into parentControl, like the device firmware panel.
            this.GetApplicationData.MainController.PushPanel(this.parentControl, firmwarePanel);
            //carico le informazioni del device
            firmwarePanel.LoadData();
        }

        /// <summary>
        /// Segnala l'inizio di un task sul dispositivo corrente
        /// </summary>
        public void StartDeviceTask()
        {
            try
            {
                // With no subscribers nothing is raised; a subscriber's exception is logged and
                // never reaches the caller.
                if (this.DeviceTaskStatusChange != null)
                {
                    this.DeviceTaskStatusChange(DeviceTaskStatus.Start);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME,
                    "StartDeviceTask",
                    "Errore nella segnalazione inizio task sul dispositivo");
            }
        }

        /// <summary>
        /// Segnala la fine di un task sul dispositivo corrente
        /// </summary>
        public void StopDeviceTask()
        {
            try
            {
                if (this.DeviceTaskStatusChange != null)
                {
                    // Same contract as StartDeviceTask, with the Stop status.
                    this.DeviceTaskStatusChange(DeviceTaskStatus.Stop);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME,
                    "StopDeviceTask",
                    "Errore nella segnalazione inizio task sul dispositivo");
            }
        }

        #region IDisposable

        private bool disposed = false;

        public void Dispose()
        {
            // OnDispose runs at most once; here an exception from it is not caught, so it
            // propagates and disposed stays false.
            if (!this.disposed)
            {
                this.OnDispose();
            }
            this.disposed = true;
        }

        protected virtual void OnDispose()
        {
            this.parentControl = null;
            //pannello dettaglio dispositivo corrente
            this.currentDetailPanel = null;
            //Dispositivo corrente su cui si stanno svolgendo le attività
            this.currentDevice = null;
            this.diagnosticModule = null;
            this.encoderHelper = null;

            if (this.deviceChangedHandler != null)
            {
                // Removes the stored handler, so MainController stops calling this controller
                // after disposal.
                ApplicationData.GetInstance().MainController.OnDeviceChanged -= this.deviceChangedHandler;
                this.deviceChangedHandler = null;
            }

            //dispose del pannello del display log
            if (this.displayLogPanel != null)
            {
                if (this.currentDetailPanel != null)
                {
                    this.currentDetailPanel.SaveClick -= new EventHandler(this.displayLogPanel.OnSaveClick);
                }
                // Disposing the log panel also runs OnDisplayLogPanelDisposed.
                this.displayLogPanel.Dispose();
                this.displayLogPanel = null;
            }
        }

        ~DeviceModuleController()
        {
            // A call after an explicit Dispose does nothing because of the disposed flag.
            this.Dispose();
        }

        #endregion

    }
}
