/*
 * Keeps the ordered list of device entries shown on the console panel, and updates their state
 * from DNP events. Init attaches an EventObserver to the application dispatcher. The observer
 * turns each packet into a DEPLogEvent and calls LogEventArrived, which sends control unit status
 * and radio level events to the items whose device address matches the event source, then may
 * bring the main form forward. Items are keyed by device name for search, removal, moving and
 * duplicate checks. GetDeviceGroup and SetDeviceGroup convert between the list and a
 * ConsolleDeviceGroup. Several methods dereference moduleController, so ModuleController must be
 * set before they are used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Consolle.Devices;
using TordaTor.Consolle.Devices.ControlUnit;
using TordaTor.Consolle.Devices.Radio;
using TordaTor.Consolle.UI;
using Pridero.Systems.Protocols.DNP;


namespace TordaTor.Consolle
{
    public class ConsolleDeviceGroupController : BaseController
    {
        private List<DeviceGroupItem> items;
        private ConsolleModuleController moduleController;
        private EventObserver eventsObserver;

        public ConsolleModuleController ModuleController
        {
            get { return moduleController; }
            set { moduleController = value; }
        }

        public ConsolleDeviceGroupController(BasePanel view)
            : base(view)
        {
            items = new List<DeviceGroupItem>();
            items.Clear();
        }

        /// <summary>
        /// Detaches any earlier observer first, so calling Init again leaves a single observer and
        /// each event is not handled twice.
        /// </summary>
        public void Init()
        {
            if (eventsObserver != null)
            {
                GetApplicationData.Dispatcher.Detach(eventsObserver);
            }
            
            eventsObserver = new EventObserver(LogEventArrived);
            GetApplicationData.Dispatcher.Attach(eventsObserver);
        }

        /// <summary>
        /// Detach errors are swallowed so that base.OnDispose always runs.
        /// </summary>
        protected override void OnDispose()
        {
            try
            {
                if (eventsObserver != null && GetApplicationData.Dispatcher != null)
                {
                    GetApplicationData.Dispatcher.Detach(eventsObserver);
                }
            }
            catch
            {
            }
            base.OnDispose();
        }

        #region Overridable Methods

        public override bool Load()
        {
            return base.Load();
        }
    
        #endregion

        #region Public Methods

        public DeviceGroupItem[] GetGroupItems()
        {
            return items.ToArray();
        }

        /// <summary>
        /// Replaces the list in view order; each ListView item is cast to DeviceGroupItem by the
        /// foreach, so any other item type throws InvalidCastException.
        /// </summary>
        public void SetGroupItems(ListView.ListViewItemCollection newItems)
        {
            items.Clear();
            
            foreach (DeviceGroupItem item in newItems)
            {
                items.Add(item);
            }
        }

        /// <summary>
        /// Control units get a plain DeviceGroupItem and radios a RadioGroupItem; any other device
        /// type, or null, yields null.
        /// </summary>
        private DeviceGroupItem CreateGroupItem(ConsolleDevice cd)
        {
            DeviceGroupItem retValue = null;
            if (cd != null)
            {
                if (cd is ConsolleControlUnit)
                {
                    retValue = new DeviceGroupItem(cd);
                }
                else if (cd is ConsolleRadio)
                {
                    retValue = new RadioGroupItem(cd);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Linear, case-sensitive search that returns the first item whose device name matches, or
        /// null.
        /// </summary>
        public DeviceGroupItem SearchItem(string name)
        {
            foreach (DeviceGroupItem item in items)
            {
                if (item.Device.Name.Equals(name))
                {
                    return item;
                }
            }
            return null;
        }

        public void RemoveItem(string name)
        {
            DeviceGroupItem toRemove = SearchItem(name);
            if (toRemove != null)
            {
                items.Remove(toRemove);
            }
        }

        /// <summary>
        /// newPos is an index into the list after removal. Example: [A, B, C] with MoveItem("A", 2)
        /// becomes [B, C] and then [B, C, A]; it must lie between 0 and the reduced count.
        /// </summary>
        public void MoveItem(string name, int newPos)
        {
            DeviceGroupItem toMode = SearchItem(name);
            if (toMode != null)
            {
                items.Remove(toMode);
                items.Insert(newPos, toMode);
            }
        }

        public void SelectDevice(ConsolleDevice consolleDevice)
        {
            moduleController.CurrentDevice = consolleDevice.T4Device;
        }

        /// <summary>
        /// A null device opens the configuration panel for a new device; the wait indicator is
        /// hidden in finally even if panel creation throws.
        /// </summary>
        public void NewDeviceConfig()
        {
            try
            {
                ApplicationData.ShowWait();
                DeviceConfigurationPanel confPanel = new DeviceConfigurationPanel(this, null);
                GetApplicationData.MainController.PushPanel(view, confPanel);
            }
            finally
            {
                ApplicationData.HideWait();
            }
        }

        public void UpdateDeviceConfig(ConsolleDevice device)
        {
            try
            {
                ApplicationData.ShowWait();
                DeviceConfigurationPanel confPanel = new DeviceConfigurationPanel(this, device);
                GetApplicationData.MainController.PushPanel(view, confPanel);
            }
            finally
            {
                ApplicationData.HideWait();
            }
        }

        /// <summary>
        /// Returns false only for a duplicate name, after showing the error message. An unsupported
        /// device type adds nothing and still returns true; a successful add reloads the view.
        /// </summary>
        public bool AddConsolleDevice(ConsolleDevice consolleDevice)
        {
            DeviceGroupItem newItem = CreateGroupItem(consolleDevice);
            if (newItem != null)
            {
                if (SearchItem(consolleDevice.Name) != null)
                {
                     GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, "", "Esiste già un dispositivo con questo nome. Sceglierne un altro.");
                    return false;
                }
                items.Add(newItem);
                Load();
                return true;
            }
            return true;
        }

        /// <summary>
        /// Swaps the device inside the item with the same name and keeps the item's wrapper type;
        /// with no match nothing changes, and the result is always true.
        /// </summary>
        public bool UpdateConsolleDevice(ConsolleDevice consolleDevice)
        {
            DeviceGroupItem existingItem = SearchItem(consolleDevice.Name);
            if (existingItem != null)
            {
                existingItem.Device = consolleDevice;

            }
            return true;
        }

        /// <summary>
        /// Only two profile and event pairs are handled, and all other events are ignored. The
        /// first data byte is the control unit status cast to its enum.
        /// </summary>
        private void LogEventArrived(DEPLogEvent evt)
        {
            switch (evt.ProfileType)
            {
                case ProfileTypeEnum.C2T4ControlUnit:
                    switch (evt.DeviceEventType)
                    {
                        case DeviceEventTypeEnum.C2T4CurrentStatus:
                            RefreshCUStatus(evt.SrcAddress, (ControlUnitStatusEnum) evt.EventData[0]);
                            break;
                    }
                    break;
                case ProfileTypeEnum.C4T5Radio:
                    switch (evt.DeviceEventType)
                    {
                        case DeviceEventTypeEnum.C4T5LevelEvent:
                            RefreshRXStatus(evt);
                            break;
                    }
                    break;
            }
        }

        private void RefreshCUStatus(DNPAddress srcAddress, ControlUnitStatusEnum newStatus)
        {
            foreach (DeviceGroupItem item in items)
            {
                T4Device profile = item.Device.T4Device;
                if (profile.Address.Equals(srcAddress))
                {
                    UpdateCUItemStatus(item, newStatus);
                }
            }
        }

        private void RefreshRXStatus(DEPLogEvent evt)
        {
            // Bits 0 to 3 of the first data byte map to outputs 1 to 4. Example: 0x05 sets outputs
            // 1 and 3 on and outputs 2 and 4 off. Every item with a matching address is updated,
            // not only the first.
            byte statusOut = evt.EventData[0];
            bool ch1 = (statusOut &  0x01) != 0;
            bool ch2 = (statusOut &  0x02) != 0;
            bool ch3 = (statusOut &  0x04) != 0;
            bool ch4 = (statusOut &  0x08) != 0;
            foreach (DeviceGroupItem item in items)
            {
                T4Device profile = item.Device.T4Device;
                if (profile.Address.Equals(evt.SrcAddress))
                {
                    UpdateRxItemStatus(item, ch1, ch2, ch3, ch4);
                }
            }
        }

        /// <summary>
        /// A minimized main form is restored to Normal before Activate and Focus; this only happens
        /// when the console's BringToFrontOnEvent flag is set.
        /// </summary>
        private void ActivateForm()
        {
            if (moduleController.Consolle.BringToFrontOnEvent)
            {
                Form form = GetApplicationData.MainController.MainForm;
                form.Show();
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.Activate();
                form.Focus();
            }
        }

        /// <summary>
        /// The cast throws when the item's device is not a ConsolleControlUnit; that error and any
        /// other are logged rather than propagated to the dispatcher.
        /// </summary>
        private void UpdateCUItemStatus(DeviceGroupItem item, ControlUnitStatusEnum newStatus)
        {
            try
            {
                ((ConsolleControlUnit) item.Device).CurrentStatus = newStatus;
                ActivateForm();
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "RefreshCUStatus", "Errore nella visualizzazione dello stato del device", ex);
            }
        }

        private void UpdateRxItemStatus(DeviceGroupItem item, bool ch1, bool ch2, bool ch3, bool ch4)
        {
            try
            {
                ((ConsolleRadio) item.Device).Output1 = ch1;
                ((ConsolleRadio) item.Device).Output2 = ch2;
                ((ConsolleRadio) item.Device).Output3 = ch3;
                ((ConsolleRadio) item.Device).Output4 = ch4;
                ActivateForm();
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "UpdateRxItemStatus", "Errore nella visualizzazione dello stato del device", ex);
            }
        }

        /// <summary>
        /// Builds a new group with a fixed name, holding the devices in list order.
        /// </summary>
        public ConsolleDeviceGroup GetDeviceGroup()
        {
            ConsolleDeviceGroup retValue = new ConsolleDeviceGroup(moduleController);
            retValue.Name = "Tutti";
            foreach (DeviceGroupItem group in items)
            {

                retValue.Add(group.Device);
            }
            return retValue;
        }

        /// <summary>
        /// Sets each device as the module controller's current device before UpdateDeviceData.
        /// After the loop the current device is the last one in the group, or unchanged when the
        /// group is empty. The view is reloaded once at the end.
        /// </summary>
        public void SetDeviceGroup(ConsolleDeviceGroup consolleDeviceGroup)
        {
            items.Clear();
            foreach (ConsolleDevice device in consolleDeviceGroup.Devices)
            {
                moduleController.CurrentDevice = device.T4Device;
                moduleController.UpdateDeviceData(device);
                DeviceGroupItem newItem = CreateGroupItem(device);
                items.Add(newItem);
            }
            Load();
        }

        public void RefreshDevice(ConsolleDevice device)
        {
            moduleController.UpdateDeviceData(device);
            Load();
        }
        #endregion

        /// <summary>
        /// Signature of the callback EventObserver invokes; Init passes LogEventArrived.
        /// </summary>
        public delegate void LogEventHandler(DEPLogEvent evt);
    }

    /// <summary>
    /// Adapts the dispatcher's observer interface to a LogEventHandler. Its filter accepts any
    /// profile, with the source address set to broadcast for both of its parts. It keeps the last
    /// event so that LastLogDateAsString can report its timestamp, which is null before the first
    /// event.
    /// </summary>
    class EventObserver : IDEPEventObserver
    {
        private ConsolleDeviceGroupController.LogEventHandler eventHandler;
        private DEPLogEvent lastLog;
        private DEPEventFilter eventFilter;

        public EventObserver(ConsolleDeviceGroupController.LogEventHandler eventHandler)
        {
            this.eventFilter = new DEPEventFilter();
            eventFilter.Profile = ProfileTypeEnum.Any;
            eventFilter.SrcAddress = new DNPAddress(DNPAddress.BROADCAST, DNPAddress.BROADCAST);
            this.eventHandler = eventHandler;
        }

        #region IDEPEventObserver Members

        public DNPAddress AddressToListen
        {
            get { return eventFilter.SrcAddress; }
            set { eventFilter.SrcAddress = value; }
        }

        /// <summary>
        /// Each incoming packet is wrapped in a new DEPLogEvent and stored before the handler runs;
        /// a null handler only records the event.
        /// </summary>
        public void Process(DEPPacket evt)
        {
            lastLog = new DEPLogEvent(evt);
            if (eventHandler != null)
            {
                eventHandler(lastLog);
            }
        }

        public DEPEventFilter EventFilter
        {
            get { return eventFilter; }
        }

        public string LastLogDateAsString
        {
            get
            {
                if (lastLog != null)
                {
                    return lastLog.TimeStampString;
                }
                return null;
            }
        }
        #endregion
    }
}
