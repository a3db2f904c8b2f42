/*
 * Drives the view of one control unit: it sends open, close and stop commands through a device
 * proxy, tracks the reported status and an opening percentage, and maps the status to an image, a
 * color and a resource string. The constructor loads status images for the unit type, subscribes
 * to device-change notifications and loads the supported commands. Setting CurrentDevice attaches
 * a nested observer to the dispatcher, and that observer turns each packet from the device into a
 * log event routed to RefreshStatus or RefreshPosition. Percentages come from encoder open and
 * close readings, which LoadDevicePositions takes from ModuleController, so that controller must
 * be set first. OnDispose unsubscribes and detaches the observer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Common.Log;

namespace TordaTor.Devices.ControlUnit {
  public class ControlUnitController : BaseController {
    public enum ControlUnitViewStatusEnum {
      Unknown, Closed, Opened, Stopped, OnClosing, OnOpening
    }

    private T4Device currentDevice;
    private DeviceModuleController moduleController;
    private KeyDescrPair[] supportedCommands;
    private Dictionary<ControlUnitViewStatusEnum, Image> cuStateImages;
    private DNPDeviceManager deviceManager;
    private ControlUnitDeviceProxy cuProxy;
    private Image currentStatusImage;
    /// <summary>
    /// Zero is the first enum member, Unknown, so the view starts with the unknown image and color.
    /// </summary>
    private ControlUnitViewStatusEnum currentStatus = 0;
    private ControUnitEventObserver controlUnitObs;
    private DeviceChangedEventHandler deviceChangedHandler;
    /// <summary>
    /// Encoder readings per leaf; index 0 is the first leaf and index 1 the second, as
    /// GetPositionPercentage is called in RefreshPosition.
    /// </summary>
    private long[] closePosition;
    private long[] openPosition;
    /// <summary>
    /// Posizione apertura 
    /// </summary>
    private double position;
    /// <summary>
    /// 255 marks that no command is pending; SendCommand does nothing while it holds this value.
    /// </summary>
    private CommandsEnum currentCommand = (CommandsEnum)255;

    #region public property

    public DeviceModuleController ModuleController {
      get { return moduleController; }
      set { moduleController = value; }
    }
    public KeyDescrPair[] SupportedCommands {
      get { return supportedCommands; }
    }
    public long[] ClosePosition {
      get { return closePosition; }
      set { closePosition = value; }
    }
    public long[] OpenPosition {
      get { return openPosition; }
      set { openPosition = value; }
    }
    public double Position {
      get { return position; }
      set { position = value; }
    }
    #endregion

	  public ControlUnitController(TordaTor.Common.BasePanel view) : base(view){
      deviceManager = GetApplicationData.DeviceManager;
      cuProxy = new ControlUnitDeviceProxy(deviceManager);
      try {
        // If reading the unit type throws, ADL images are loaded instead, so cuStateImages always
        // has an entry for every view status.
        LoadCUStateImages(cuProxy.Type);
      }
      catch (Exception exc) {
        OldLogger.Warning(GetType().FullName, "ControlUnitController", "Errore nel reperimento del tipo di ControlUnit", exc);
        LoadCUStateImages(ControlUnitTypeEnum.ADL);
      }
      deviceChangedHandler = new DeviceChangedEventHandler(OnDeviceChanged);
      // The delegate is kept in a field so OnDispose can remove the same instance it added here.
      GetApplicationData.MainController.OnDeviceChanged += deviceChangedHandler;
      LoadCommands();
    }

    private void LoadCUStateImages(ControlUnitTypeEnum controlUnitType) {
      // A new dictionary is built on each call, with one image per view status, so the lookup in
      // RefreshStatus always finds its key. Closed shows the StopClosing image and Opened shows
      // the StopOpening image.
      cuStateImages = new Dictionary<ControlUnitViewStatusEnum, Image>();
      cuStateImages.Add(ControlUnitViewStatusEnum.Unknown, GetApplicationData.LoadControlUnitImage(controlUnitType, ControlUnitStatusEnum.Unknown));
      cuStateImages.Add(ControlUnitViewStatusEnum.Closed,  GetApplicationData.LoadControlUnitImage(controlUnitType, ControlUnitStatusEnum.StopClosing));
      cuStateImages.Add(ControlUnitViewStatusEnum.Opened,  GetApplicationData.LoadControlUnitImage(controlUnitType, ControlUnitStatusEnum.StopOpening));
      cuStateImages.Add(ControlUnitViewStatusEnum.OnClosing,  GetApplicationData.LoadControlUnitImage(controlUnitType, ControlUnitStatusEnum.Closing));
      cuStateImages.Add(ControlUnitViewStatusEnum.OnOpening,  GetApplicationData.LoadControlUnitImage(controlUnitType, ControlUnitStatusEnum.Opening));
      cuStateImages.Add(ControlUnitViewStatusEnum.Stopped,  GetApplicationData.LoadControlUnitImage(controlUnitType, ControlUnitStatusEnum.Stop));
    }

    public void LoadCommands() {
      try {
        supportedCommands = cuProxy.GetSupportedCommands();
      }
      catch (Exception exc) {
        OldLogger.Error(GetType().FullName, "LoadCommands", string.Format("Errore nel caricamento lista comandi"), exc);
        // On failure, a single entry with key 0 and an empty description is used, so
        // SupportedCommands never returns null after construction.
        supportedCommands = new KeyDescrPair[] { new KeyDescrPair(0, "") };
      }
    }

    protected override void OnDispose() {
      try {
        // Each cleanup step has its own try, so a failure in one does not skip the next step or
        // base.OnDispose.
        GetApplicationData.MainController.OnDeviceChanged -= deviceChangedHandler;
      }
      catch { }
      try {
        if (controlUnitObs != null && GetApplicationData.Dispatcher != null)
          GetApplicationData.Dispatcher.Detach(controlUnitObs);
      }
      catch { }
      deviceManager = null;
      cuProxy = null;
      base.OnDispose();
    }

    #region control unit device commands

    public void OpenCommand() {
      cuProxy.Open();
    }

    public void OpenPartialCommand() {
      cuProxy.OpenPartial();
    }

    public void CloseCommand() {
      cuProxy.Close();
    }
    public void StopCommand() {
      cuProxy.Stop();
    }
    #endregion

    #region view

    public Image CurrentStatusImage {
      get { return currentStatusImage; }
    }

    public Color CurrentStatusColor {
      get {
        // Closed and any unlisted status both give white; only Stopped gives red.
        switch (currentStatus) {
          case ControlUnitViewStatusEnum.Closed: return Color.White;
          case ControlUnitViewStatusEnum.Opened: return Color.Green;
          case ControlUnitViewStatusEnum.Stopped: return Color.Red;
          case ControlUnitViewStatusEnum.OnClosing:
          case ControlUnitViewStatusEnum.OnOpening: return Color.Orange;
          default:
            return Color.White;
        }
      }
    }

    public string CurrentStatusString {
      // The key is built from the enum name, for example "ControlUnit_Opened"; a missing resource
      // yields null.
      get { return Properties.Resources.ResourceManager.GetString("ControlUnit_" + currentStatus); }
    }

    public ControlUnitViewStatusEnum CurrentStatus {
      get { return currentStatus; }
    }

    public Image DefautlStatusImage {
      get { return cuStateImages[ControlUnitViewStatusEnum.Unknown]; }
    }

    #endregion
    #region device event handlers

    public void LoadDevicePositions() {
      try {
        // Throws if ModuleController has not been set; the error is logged and then thrown again
        // to the caller.
        openPosition = moduleController.EncoderHelper.OpenPosition;
        closePosition = moduleController.EncoderHelper.ClosePosition;
        LoadStatus();
        // Set after LoadStatus, so any value RefreshStatus gave position while loading is
        // overwritten with 0.
        position = 0;
      }
      catch (Exception exc) {
        OldLogger.Error(GetType().FullName, "LoadDevicePositions",  "Errore nel caricamento delle quote apertura e chiusura dal dispositivo", exc);
        throw exc;
      }
    }

    public void LoadStatus() {
      try {
        // A failure while reading the proxy status is only logged; the current status and image
        // stay as they were.
        RefreshStatus(cuProxy.Status);
      }
      catch (Exception exc) {
        OldLogger.Error(GetType().FullName, "LoadStatus",  "Errore nel caricamento dello stato del device", exc);
      }
    }

    private void RefreshStatus(ControlUnitStatusEnum status) {
      try {
        // Statuses not listed, including the protection, no-answer and connection group below,
        // leave currentStatus unchanged, so the view keeps its previous state.
        switch (status) {
          case ControlUnitStatusEnum.Opening:
          case ControlUnitStatusEnum.PausedOnOpening:
          case ControlUnitStatusEnum.PausedOnForceOpening:
            currentStatus = ControlUnitViewStatusEnum.OnOpening;
            break;
          case ControlUnitStatusEnum.Closing:
          case ControlUnitStatusEnum.PausedOnClosing:
          case ControlUnitStatusEnum.PausedOnForceClosing:
          case ControlUnitStatusEnum.PausedOnClearPath:
            currentStatus = ControlUnitViewStatusEnum.OnClosing;
            break;
          case ControlUnitStatusEnum.StopClosing:
            position = 0;
            currentStatus = ControlUnitViewStatusEnum.Closed;
            break;
          case ControlUnitStatusEnum.StopOpening:
            // Only a position already above 0 jumps to 100. For example, 37.5 becomes 100, while a
            // position still at 0 stays 0.
            if (position > 0)
              position = 100;
            currentStatus = ControlUnitViewStatusEnum.Opened;
            break;
          case ControlUnitStatusEnum.Stop:
          case ControlUnitStatusEnum.OpenedCyle: //ereditato dal TCT ma non possibile col nuovo gestore encoder
          case ControlUnitStatusEnum.ReadyOpenCycle: //ereditato dal TCT ma non possibile col nuovo gestore encoder
          case ControlUnitStatusEnum.CycleTimeOut: //ereditato dal TCT ma non possibile col nuovo gestore encoder
          
          case ControlUnitStatusEnum.StoppedOnTimeOpening:
          case ControlUnitStatusEnum.StoppedOnTimeClosing_1:
          case ControlUnitStatusEnum.StoppedOnTimeClosing_2:
          case ControlUnitStatusEnum.StoppedOnPhotocell: 
          case ControlUnitStatusEnum.StoppedOnFotocell_1:
            currentStatus = ControlUnitViewStatusEnum.Stopped;
            break;
          case ControlUnitStatusEnum.ProtectionClosed:
          case ControlUnitStatusEnum.FunctionNotMapped:
          case ControlUnitStatusEnum.NoAnswer:
          case ControlUnitStatusEnum.NoRollingCode:
          case ControlUnitStatusEnum.SecureConnectionKO:
          case ControlUnitStatusEnum.OverthermalProtection:
            break;
        }
        // If the mapping throws, the catch shows the Unknown image and status instead.
        currentStatusImage = cuStateImages[currentStatus];
      }
      catch (Exception exc) {
        OldLogger.Error(GetType().FullName, "RefreshStatus",  "Errore nella visualizzazione dello stato del device", exc);
        currentStatusImage = DefautlStatusImage;
        currentStatus = ControlUnitViewStatusEnum.Unknown;
      }
      // Load runs whether the mapping succeeded or fell back to Unknown.
      Load();
    }

    private void RefreshPosition(byte[] evtData) {
      try {
        // The first byte selects the layout. Type 1 takes byte 2 directly as the percentage. Any
        // other type reads encoder values: bytes 1 and 2 (high byte first) for the first leaf, and
        // bytes 3 and 4 for the second leaf, used only when the packet is 5 bytes long and at
        // least two open positions are known.
        byte type = evtData[0];
        double posA, posB;
        posA=posB= 0d;
        if (type == 1) {
          posA = evtData[2];
        }
        else {//0 Encoder
          // For example, bytes 1 and 144 give 1*256+144 = 400; with close 0 and open 800,
          // GetPositionPercentage turns this into 50.
          posA = evtData[1] * 256 + evtData[2];
          posA = GetPositionPercentage(0, posA);
          if (evtData.Length == 5 && OpenPosition != null && OpenPosition.Length > 1) {
            posB = evtData[3] * 256 + evtData[4];
            posB = GetPositionPercentage(1, posB);
          }
		    }
        // The result is the larger of the two leaf percentages. With one leaf, posB stays 0, so
        // the result is posA alone.
        position = Math.Max(posA, posB);
      }
      catch (Exception exc) {
        OldLogger.Error(GetType().FullName, "RefreshPosition", "Errore nel calcolo della posizione del device", exc);
        position = 0;
      }
    }

    public double GetPositionPercentage(int index, double value) {
      if (OpenPosition != null && ClosePosition != null) {
        // Linear interpolation between the close and open readings of one leaf. For example, close
        // 100, open 900 and value 500 give (400/800)*100 = 50. Values outside that range are not
        // clamped, so they give results below 0 or above 100. Returns 0 when either array is
        // unset.
        return ((value - ClosePosition[index]) / (OpenPosition[index] - ClosePosition[index])) * 100.0;
      }
      return 0;
    }

    #endregion

    public string LastLoggedEvent {
      get {
        // Needs CurrentDevice to have been set first, because controlUnitObs is only created in
        // that setter.
        if (!string.IsNullOrEmpty(controlUnitObs.LastLogDateAsString)) {
          return controlUnitObs.LastLogDateAsString;
        }
        else {
          return Properties.Resources.DeviceLastLogEventNotFound;
        }
      }
    }

    public T4Device CurrentDevice {
      get { return currentDevice; }
      set {
        currentDevice = value;
        // The old observer is detached before a new one is made, so the dispatcher holds only one
        // observer from this controller. Each assignment, even of the same device, reloads the
        // last logged event.
        if(controlUnitObs!=null)
          GetApplicationData.Dispatcher.Detach(controlUnitObs);
        controlUnitObs = new ControUnitEventObserver(currentDevice, new LogEventHandler(LogEventArrived));
        GetApplicationData.Dispatcher.Attach(controlUnitObs);
      }
    }

    private void OnDeviceChanged(DeviceChangedEventArgs evt) {
      try {
        switch (evt.EventType) {
          case DeviceChangedEventArgs.EventTypeEnum.ConfigChanged :
            DeviceConfigChangedEventArgs res = (DeviceConfigChangedEventArgs)evt;
            // A device is matched on both its address and its endpoint. If no current device is
            // set, the exception is caught and logged below.
            if (currentDevice.Address.Address == res.Device.Address.Address && currentDevice.Address.Endpoint == res.Device.Address.Endpoint) {
              CurrentDevice = res.Device;
              view.ExecutePush();
              view.Refresh();
            }
            break;
          case DeviceChangedEventArgs.EventTypeEnum.PositionChanged:
            // Position changes reload the encoder positions without checking which device changed.
            LoadDevicePositions();
            break;
        }
      }
      catch (Exception exc) {
        OldLogger.Error(GetType().FullName, "OnDeviceChanged", "Errore nell'aggiornamento informazioni dispositivo", exc);
      }
    }

    private void LogEventArrived(DEPLogEvent evt) {
      switch (evt.DeviceEventType) {
        case Pridero.Systems.Protocols.DNP.DeviceEventTypeEnum.ControlUnitStatus:
          // The first data byte is the device status, cast directly to the enum.
          RefreshStatus((ControlUnitStatusEnum)evt.EventData[0]);
          break;
        case Pridero.Systems.Protocols.DNP.DeviceEventTypeEnum.ControlUnitPosition:
          RefreshPosition(evt.EventData);
          break;
      }
    }

    /// <summary>
    /// A pulse command is sent once and then cleared. Any other command stays pending and is sent
    /// again on every OnTimerTick until StartSendCommand replaces it.
    /// </summary>
    private void SendCommand() {
      if (currentCommand != (CommandsEnum)255) {
        cuProxy.SendCommand(currentCommand);
        if (currentCommand == CommandsEnum.CU_Pulse) {
          currentCommand = (CommandsEnum)255;
        }
      }
    }

    //metodo "pubblico" utilizzato per richiamare l'invio del comando e per lo scatenamento di quelli pulse
    public void OnTimerTick() {
      SendCommand();
    }

    //metodo "pubblico" di inzio invio comando tenendo premuto il tasto
    public void StartSendCommand(CommandsEnum command) {
      // The command is sent at once rather than on the next tick, so pressing a key reacts
      // immediately.
      currentCommand = command;
      SendCommand();
    }

    public delegate void LogEventHandler(DEPLogEvent evt);

    /// <summary>
    /// Dispatcher observer for a single device. It filters on the ControlUnit profile and the
    /// device address, and keeps the latest event so its timestamp can be shown.
    /// </summary>
    private class ControUnitEventObserver : IDEPEventObserver {
      private LogEventHandler eventHandler;
      private DEPLogEvent lastLog;
      private DEPEventFilter eventFilter;


      public ControUnitEventObserver(T4Device deviceToListen, LogEventHandler eventHandler) {
        eventFilter = new DEPEventFilter();
        eventFilter.Profile = ProfileTypeEnum.ControlUnit;
        eventFilter.SrcAddress = deviceToListen.Address;
        // Seeds lastLog from the device logger, so LastLogDateAsString has a value before any
        // packet arrives.
        if (ApplicationData.GetInstance().Network.DeviceLogger.GetLastEvent(deviceToListen) != null) 
          lastLog = ApplicationData.GetInstance().Network.DeviceLogger.GetLastEvent(deviceToListen);
        this.eventHandler = eventHandler;
      }

      #region IDEPEventObserver Members

      public DNPAddress AddressToListen {
        get {
          return eventFilter.SrcAddress;
        }
        set {
          // Changing the address changes the source the filter accepts, without creating a new
          // observer.
          eventFilter.SrcAddress = value;
        }
      }
      public void Process(DEPPacket evt) {
        // Every packet replaces lastLog before the handler runs, so the handler and
        // LastLogDateAsString see the same event.
        lastLog = new DEPLogEvent(evt);
        if (eventHandler != null)
          eventHandler.Invoke(lastLog);
      }

      public DEPEventFilter EventFilter {
        get { return eventFilter; }
      }

      #endregion

      /// <summary>
      /// Returns null when no event has been seen yet; LastLoggedEvent then shows the not-found
      /// resource text.
      /// </summary>
      public string LastLogDateAsString {
        get {
          if (lastLog != null)
            return lastLog.TimeStampString;
          else return null;
		    }
      }
    }
  }
}
