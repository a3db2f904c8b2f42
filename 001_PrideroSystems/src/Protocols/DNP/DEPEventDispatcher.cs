using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pridero.Common.Log;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Hands the DEP events queued by the device manager's listener to the observers whose filter
    /// they match. Start must be called on the UI thread: the events are polled by a Windows Forms
    /// timer, so observers receive them on that thread and may update their controls.
    /// </summary>
    public class DEPEventDispatcher
    {
        private const string CLASS_NAME = "Pridero.Systems.Protocols.DNP.DEPEventDispatcher";
        private const int POLL_INTERVAL = 50;

        private DNPDeviceManager deviceManager;
        private List<IDEPEventObserver> observers = new List<IDEPEventObserver>();
        private Timer timer;

        public DEPEventDispatcher(DNPDeviceManager deviceManager)
        {
            this.deviceManager = deviceManager;
        }

        public void Attach(IDEPEventObserver observer)
        {
            lock (observers)
            {
                observers.Add(observer);
            }
        }

        public void Detach(IDEPEventObserver observer)
        {
            lock (observers)
            {
                observers.Remove(observer);
            }
        }

        public void Start()
        {
            Stop();
            timer = new Timer();
            timer.Interval = POLL_INTERVAL;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        public void Stop()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The listener is read on every tick: the device manager replaces it on Open and
            // drops it on Close.
            DEPServer listener = deviceManager.DEPListener;
            while (listener != null && listener.HasEvents())
            {
                try
                {
                    DEPPacket evt = listener.Read();
                    if (evt == null)
                    {
                        break;
                    }
                    // Observers may attach or detach while an event is delivered, so a copy of
                    // the list is walked.
                    IDEPEventObserver[] targets;
                    lock (observers)
                    {
                        targets = observers.ToArray();
                    }
                    foreach (IDEPEventObserver observer in targets)
                    {
                        if (Matches(observer.EventFilter, evt))
                        {
                            observer.Process(evt);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLogger.Error(ex, CLASS_NAME, "timer_Tick", "Errore nella consegna di un evento DEP");
                }
            }
        }

        /// <summary>
        /// A null source address or the broadcast address takes events from any device;
        /// ProfileTypeEnum.Unknown takes events of any profile.
        /// </summary>
        private static bool Matches(DEPEventFilter filter, DEPPacket evt)
        {
            if (filter.SrcAddress != null && !evt.Parent.SrcAddress.IsForMe(filter.SrcAddress))
            {
                return false;
            }
            return filter.Profile == ProfileTypeEnum.Unknown || filter.Profile == evt.Profile;
        }
    }
}
