using System;
using System.Collections.Generic;
using Pridero.Common.Log;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;


namespace TordaTor.Devices.Log
{
    /// <summary>
    /// Coda dei messaggi di log inviati dall' Opera
    /// Nella coda sono definite due tipi di visualizzazioni
    /// 'FullQueue' Contiene un numero di messagi definito da MAXFULL_QUEUE_ITEM (presa dalla configurazione)
    /// 'TailQueue' Contiene un numero di messagi definito da MAXTAIL_QUEUE_ITEM
    /// </summary>
    public class DeviceLogQueue
    {
        /// <summary>
        /// Massimo numero di elementi da estrarre dall coda di log (logQueue)
        /// </summary>
        private int MAXFULL_QUEUE_ITEM=500;
        /// <summary>
        /// Massimo numero di elementi da estrarre dalla coda di log (logQueue)
        /// </summary>
        private int MAXTAIL_QUEUE_ITEM=500;

        /// <summary>
        /// One queue per device, keyed by "address-endpoint"; each queue holds at most
        /// MAXFULL_QUEUE_ITEM events, oldest first.
        /// </summary>
        private Dictionary<string, Queue<DEPLogEvent>> logQueue;

        public DeviceLogQueue(ApplicationSettings settings)
        {
            this.logQueue = new Dictionary<string, Queue<DEPLogEvent>>();
            // The full-log limit comes from the current profile and replaces the default of 500;
            // the tail limit keeps 500.
            MAXFULL_QUEUE_ITEM = settings.GetCurrentProfile().DeviceLogQueueSize;
        }
        /// <summary>
        /// Crea una chiave del dizionario data l indirizzo del dispositivo
        /// </summary>
        private string BuildDictionaryKey(DNPAddress address)
        {
            // Two addresses map to the same queue only when both Address and Endpoint match, e.g.
            // address 12 endpoint 3 gives "12-3".
            return address.Address.ToString() + "-" + address.Endpoint.ToString();
        }
        /// <summary>
        /// Aggiunge il nuovo item 
        /// Se il numero massimo degli elementi e' stato raggiunto viene estratto il primo elemento di coda
        /// per poter aggiungere il nuovo
        /// </summary>
        public void AddLogEvent(DEPPacket evt)
        {
            DEPLogEvent info = new DEPLogEvent(evt);

            // I pacchetti di aggiornamento stato non vengono accodati come eventi
            if (info.DeviceEventType == DeviceEventTypeEnum.StateChange)
            {
                // State-change packets never reach any queue, so they do not push older events
                // out.
                return;
            }

            //Calcola la chiave del dizionario
            string key = BuildDictionaryKey(((AppPacket)evt).Parent.SrcAddress);
            Queue<DEPLogEvent> queue = null;

            if (!logQueue.ContainsKey(key))
            {
                queue = new Queue<DEPLogEvent>(MAXFULL_QUEUE_ITEM);
                logQueue.Add(key, queue);
            }
            // After the branch above the key always exists, so this lookup covers both new and
            // existing queues.
            queue = logQueue[key];
            // Dropping the oldest event first keeps the count at the limit; with a limit of 500
            // and 500 stored, event 501 evicts event 1.
            if (queue.Count >= MAXFULL_QUEUE_ITEM)
                queue.Dequeue();
            queue.Enqueue(info);
        }
        /// <summary>
        /// Ritorna la log completa su di un dispositivo
        /// </summary>
        public DEPLogEvent[] GetFullDeviceLog(T4Device device)
        {
            string key = BuildDictionaryKey(device.Address);
            // Returns a copy, so callers can hold the array while new events are queued.
            if (logQueue.ContainsKey(key))
                return logQueue[key].ToArray();

            OldLogger.Warning(this.GetType().FullName, "GetDeviceLog", "Log richiesto non presente Dispositivo: [" + key + "]");
            // An unknown device yields an empty array, never null.
            return new DEPLogEvent[0];
        }
        public DEPLogEvent[] GetTailDeviceLog(T4Device device)
        {
            string key = BuildDictionaryKey(device.Address);
            if (logQueue.ContainsKey(key))
            {
                // Only the newest MAXTAIL_QUEUE_ITEM events are returned; with 700 stored and a
                // tail of 500, the offset is 200 and items 200..699 are copied.
                DEPLogEvent[] log=logQueue[key].ToArray();
                if (log.Length>MAXTAIL_QUEUE_ITEM)
                {
                    DEPLogEvent[] tmpLog = new DEPLogEvent[MAXTAIL_QUEUE_ITEM];
                    int offset = log.Length - MAXTAIL_QUEUE_ITEM;
                    for (int i = offset; i < log.Length; i++)
                    {
                        tmpLog[i - offset]=log[i];
                    }
                    return tmpLog;
                }
                return log;
            }

            OldLogger.Warning(this.GetType().FullName, "GetTailDeviceLog", "Log richiesto non presente Dispositivo: [" + key + "]");
            return new DEPLogEvent[0];
        }
        /// <summary>
        /// Metodo che refresha la coda dei dispositivi riconosciuti nella rete
        /// </summary>
        public void UpdateDevicesList(T4Device[] devices)
        {
            try
            {
                string key;
                // Queues are rebuilt rather than edited in place, so devices missing from the list
                // lose their log and listed devices keep theirs.
                Dictionary<string, Queue<DEPLogEvent>> refresh = new Dictionary<string, Queue<DEPLogEvent>>();

                foreach (T4Device dev in devices)
                {
                    key = BuildDictionaryKey(dev.Address);
                    if (logQueue.ContainsKey(key))
                        refresh.Add(key, logQueue[key]);
                }
                //Switch della coda di log
                logQueue = refresh;
            }
            catch (Exception e)
            {
                OldLogger.Error(this.GetType().FullName, "UpdateDevicesList", "Errore nel refresh delle liste delle code di log eventi", e);
            }
        }
        /// <summary>
        /// Sposta la la cosa di log prima associata ad un dispositivo ad un altro indirizzo
        /// </summary>
        public void MoveDeviceLogQueue(DNPAddress oldAddress, DNPAddress newAddress)
        {
            try
            {
                string oldKey = BuildDictionaryKey(oldAddress);
                string newKey = BuildDictionaryKey(newAddress);

                //Se esiste la coda di log per il dispositivo remoto ad esso viene associata la coda
                //del dispositivo originale
                if (logQueue.ContainsKey(newKey))
                    //Rimozione coda del dispositivo remoto
                    logQueue.Remove(newKey);

                if (logQueue.ContainsKey(oldKey))
                    logQueue.Add(newKey, logQueue[oldKey]);
            }
            catch (Exception e)
            {
                OldLogger.Error(this.GetType().FullName, "MoveDeviceLogQueue", "Errore nel refresh delle liste delle code di log eventi", e);
            }
        }
        /// <summary>
        /// Cancella tutti gli elementi della coda di log
        /// </summary>
        public void Clear()
        {
            this.logQueue = new Dictionary<string, Queue<DEPLogEvent>>();
        }
    }
}
