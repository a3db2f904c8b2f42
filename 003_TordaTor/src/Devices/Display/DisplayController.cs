/*
 * Binds a display panel to one device and reloads the controller whenever that device sends a
 * display-profile packet. Setting CurrentDevice replaces the nested observer registered with the
 * application dispatcher. Each matching packet becomes a DEPLogEvent and is passed to
 * LogEventArrived, which calls Load. The controller also listens to the main controller's
 * device-changed events, rebinding and refreshing the view when the current device's configuration
 * changes. OnDispose removes both the subscription and the observer, and LastLoggedEvent needs
 * CurrentDevice to have been set first.
 */
using System;

using TordaTor.Common;
using TordaTor.Devices.Display;

using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Systems.Protocols.DNP;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

using Pridero.Common;
using Pridero.Common.Log;

namespace TordaTor.Devices.Display
{
    public class DisplayController : BaseController
    {
        /// <summary>
        /// Filters on the display profile and the listened device's source address, and keeps the
        /// newest log event so its timestamp can be read back.
        /// </summary>
        private class DisplayEventObserver : IDEPEventObserver
        {
            private LogEventHandler eventHandler;
            private DEPLogEvent lastLog;

            #region Construttori

            public DisplayEventObserver(T4Device deviceToListen, LogEventHandler eventHandler)
            {
                eventFilter = new DEPEventFilter();
                eventFilter.Profile = ProfileTypeEnum.DisplayProfile;
                eventFilter.SrcAddress = deviceToListen.Address;

                // Seeds lastLog from the device logger, so a timestamp is available before any new
                // packet arrives; a null result leaves lastLog null.
                if (ApplicationData.GetInstance().Network.DeviceLogger.GetLastEvent(deviceToListen) != null)
                {
                    lastLog = ApplicationData.GetInstance().Network.DeviceLogger.GetLastEvent(deviceToListen);
                }

                this.eventHandler = eventHandler;
            }

            #endregion

            #region Accessori & Mutatori
            /// <summary>
            /// Writes straight into the filter object, so changing the address retargets this
            /// observer without creating a new filter.
            /// </summary>
            public DNPAddress AddressToListen
            {
                get { return eventFilter.SrcAddress; }
                set { eventFilter.SrcAddress = value; }
            }
            #endregion

            #region IDEPEventObserver Members

            public void Process(DEPPacket evt)
            {
                // Replaces lastLog before calling the handler, so the handler and
                // LastLogDateAsString see the same event.
                lastLog = new DEPLogEvent(evt);

                if (eventHandler != null)
                {
                    eventHandler(lastLog);
                }
            }

            private DEPEventFilter eventFilter;
            public DEPEventFilter EventFilter
            {
                get { return eventFilter; }
            }

            /// <summary>
            /// Null when nothing was seeded or received; LastLoggedEvent then falls back to
            /// resource text.
            /// </summary>
            public string LastLogDateAsString
            {
                get
                {
                    if (lastLog != null)
                        return lastLog.TimeStampString;
                    else
                        return null;
                }
            }

            #endregion
        }

        public delegate void LogEventHandler(DEPLogEvent evt);
        #region Attributi
        private T4Device currentDevice;
        private DisplayEventObserver displayObs;
        private DNPDeviceManager deviceManager;
        private DeviceChangedEventHandler deviceChangedHandler;
        #endregion

        #region Construttori

        public DisplayController(BasePanel view)
            : base(view)
        {
            deviceManager = GetApplicationData.DeviceManager;
            deviceChangedHandler = new DeviceChangedEventHandler(OnDeviceChanged);
            GetApplicationData.MainController.OnDeviceChanged += deviceChangedHandler;
        }
        protected override void OnDispose()
        {
            // Unsubscribes first, so a device change arriving during disposal cannot rebuild the
            // observer through CurrentDevice.
            GetApplicationData.MainController.OnDeviceChanged -= deviceChangedHandler;
            currentDevice = null;
            if (displayObs != null)
                GetApplicationData.Dispatcher.Detach(displayObs);

            base.OnDispose();
        }
        #endregion

        public string LastLoggedEvent
        {
            get
            {
                // Dereferences displayObs, which exists only after CurrentDevice has been
                // assigned.
                if (!String.IsNullOrEmpty(displayObs.LastLogDateAsString))
                    return displayObs.LastLogDateAsString;
                else
                    return Properties.Resources.DeviceLastLogEventNotFound;
            }
        }

        public T4Device CurrentDevice
        {
            get
            {
                return currentDevice;
            }
            set
            {
                currentDevice = value;
                // Detaches the old observer before attaching the new one, so the controller keeps
                // only one registration; assigning the same device again still rebuilds it and
                // reseeds lastLog.
                if (displayObs != null)
                    GetApplicationData.Dispatcher.Detach(displayObs);
    
                displayObs = new DisplayEventObserver(this.currentDevice, new LogEventHandler(LogEventArrived));
                GetApplicationData.Dispatcher.Attach(displayObs);
            }
        }

        private void OnDeviceChanged(DeviceChangedEventArgs evt)
        {
            try
            {
                if (evt.EventType == DeviceChangedEventArgs.EventTypeEnum.ConfigChanged)
                {
                    // The cast depends on ConfigChanged events carrying
                    // DeviceConfigChangedEventArgs.
                    DeviceConfigChangedEventArgs args = (DeviceConfigChangedEventArgs)evt;
                    // Compares address and endpoint values rather than object identity, so a
                    // change on another endpoint of the same address is ignored.
                    if ((currentDevice.Address.Address == args.OriginAddress.Address) &&
                            (currentDevice.Address.Endpoint == args.OriginAddress.Endpoint))
                    {
                        // Goes through the property setter so the observer is rebuilt for the new
                        // device object before the view pushes and redraws.
                        CurrentDevice = args.Device;
                        view.ExecutePush();
                        view.Refresh();
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown, so it does not propagate back to whoever
                // raised the device-changed event.
                OldLogger.Error(GetType().FullName, "OnDeviceChanged", "Errore nell'aggiornamento informazioni dispositivo", e);
            }
        }

        private void LogEventArrived(DEPLogEvent evt)
        {
            Load();
        }
    }
}
