/*
 * Collects device events and exports them per device. As an event observer, it receives packets
 * through Process and stores each non-null one in a DeviceLogQueue built from the application
 * settings. The read, device-list, address-move and clear calls forward to that queue, and
 * SaveToFile writes a device's full log as semicolon-separated text.
 */
namespace TordaTor.Devices.Log
{
    using System.IO;

    using TordaTor.Common;
    using Pridero.Systems.Protocols.DNP;

    public class DeviceLogger : IDEPEventObserver
    {
        private DEPEventFilter eventFilter;
        private DeviceLogQueue logQueue;

        public DeviceLogger(ApplicationSettings settings)
        {
            this.logQueue = new DeviceLogQueue(settings);
            // The filter returned by EventFilter uses the address built from 0xFF, 0xFF as source
            // and profile All.
            this.eventFilter.SrcAddress = new DNPAddress(0xff, 0xff);
            this.eventFilter.Profile = ProfileTypeEnum.All;
        }

        public void Process(DEPPacket evt)
        {
            if (evt != null)
            {
                this.logQueue.AddLogEvent(evt);
            }
        }

        public DEPEventFilter EventFilter
        {
            get
            {
                return this.eventFilter;
            }
        }

        public DEPLogEvent[] GetFullDeviceLog(T4Device device)
        {
            return this.logQueue.GetFullDeviceLog(device);
        }

        public DEPLogEvent[] GetTailDeviceLog(T4Device device)
        {
            return this.logQueue.GetTailDeviceLog(device);
        }

        /// <summary>
        /// Takes the tail log and returns its last element, or null when the tail is empty. For
        /// example, a tail of 5 events returns logs[4].
        /// </summary>
        public DEPLogEvent GetLastEvent(T4Device device)
        {
            DEPLogEvent evt = null;
            DEPLogEvent[] logs = this.logQueue.GetTailDeviceLog(device);
            if (logs.Length != 0)
            {
                int lastEventIndex = logs.Length;
                evt = logs[lastEventIndex - 1];
            }
            return evt;
        }

        public void UpdateDevicesList(T4Device[] devices)
        {
            this.logQueue.UpdateDevicesList(devices);
        }

        public void MoveDeviceLogQueue(DNPAddress oldAddress, DNPAddress newAddress)
        {
            this.logQueue.MoveDeviceLogQueue(oldAddress, newAddress);
        }

        public void Clear()
        {
            this.logQueue.Clear();
        }

        public void SaveToFile(T4Device device, string fileName)
        {
            DEPLogEvent[] logs = this.GetFullDeviceLog(device);

            string record = "";
            string separator = ";";
            // A StreamWriter opened on a path creates or overwrites the file. The using block
            // closes it even if writing fails.
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.WriteLine(
                    "Dispositivo" + separator + 
                    "Data/Ora" + separator + 
                    "Profilo" + separator + 
                    "Tipo Evento" + separator + 
                    "Altri Dati"
                    );

                // Each row puts the device description and address in the first column, followed
                // by time, profile, event type and extra data, and ends with a trailing semicolon.
                foreach (DEPLogEvent log in logs)
                {
                    record = device.Description + " " + device.Address + separator;
                    record += log.TimeStampExtString + separator;
                    record += DMPStringUtils.GetString(log.ProfileType) + separator;
                    record += log.EventString + separator;
                    record += log.DataString + separator;
                    sw.WriteLine(record);
                }
            }
        }
    }
}
