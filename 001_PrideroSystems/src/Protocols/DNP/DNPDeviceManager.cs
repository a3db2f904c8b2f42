using System;
using System.Threading;
using System.Collections.Generic;

using Pridero.Common.Log;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Classe per la gestione della comunicazione con un dispositivo DNP.
    /// Il protocollo è implementato totalmente in questa classe che si occupa
    /// dell'instradamento dei pacchetti e della gestione dei trasporti 
    /// (in ingresso ed in uscita).
    /// La classe gestisce i client e i server dei profili utilizzati
    /// per comunicare con i dispositivi.
    /// </summary>
    public class DNPDeviceManager
    {
        /// <summary>
        /// Class name passed to every log call from this manager, so entries can be filtered by
        /// source.
        /// </summary>
        private const string CLASS_NAME =
            "Pridero.Systems.Protocols.DNP.DNPDeviceManager";
        /// <summary>
        /// Capacity of the DEP receive queue; once it is full, the main loop drops the oldest event.
        /// </summary>
        private const int DEP_RX_BUFFER_SIZE = 32;
        /// <summary>
        /// Capacity of the DMP receive queue; once it is full, the main loop drops the oldest reply.
        /// </summary>
        private const int DMP_RX_BUFFER_SIZE = 32;
        
        /// <summary>
        /// Argomenti dell'evento di errore di I/O sul connettore
        /// </summary>
        public class IOErrorEventArgs : EventArgs
        {
            /// <summary>
            /// Shared instance raised by the main loop whenever the link is down; IsAlive starts
            /// false on it, so handlers see a dead connector unless one sets it to true.
            /// </summary>
            public static new readonly IOErrorEventArgs Empty =
                new IOErrorEventArgs();

            /// <summary>
            /// Flag per attestare che il connettore che ha lanciato l'evento 
            /// e` attestato su OK (true) oppure e` in stato di errore ed irrecuperabile (false)
            /// </summary>
            private bool isAlive = false;

            public bool IsAlive
            {
                get { return isAlive; }
                set { isAlive = value; }
            }
        }

        /// <summary> Evento sollevato quando si verifica un errore di comunicazione con il connettore</summary>
        public event IOErrorHandler IOError;
        /// <summary>Delegato utilizzato per gestire l'eccezione di errore di I/O sul connettore</summary>
        public delegate void IOErrorHandler(object sender, IOErrorEventArgs e);

        /// <summary>
        /// Segnala che si è verificato un errore sulla connessione.
        /// </summary>
        protected virtual void OnIOError(IOErrorEventArgs e)
        {
            // With no subscribers the error is not logged at all; the main loop just keeps
            // retrying every 200 ms.
            if (IOError != null)
            {
                try
                {
                    // Handlers run on the main-loop thread and may set e.IsAlive; the warning
                    // below reflects the value they leave. Because Empty is shared, a value set
                    // here persists into the next call.
                    IOError(this, e);

                    if (!e.IsAlive)
                    {
                        Pridero.Common.Log.CommonLogger.Warn(CLASS_NAME, "OnIOError", "Problemi nella connessione al bus: connessione chiusa.");
                    }
                }
                catch (System.Exception ex)
                {
                    // A handler exception is logged and swallowed so it cannot end the main loop.
                    Pridero.Common.Log.CommonLogger.Error(ex, CLASS_NAME, "OnIOError", "Errore nella connessione al bus: connessione chiusa.");
                }
            }
        }

        /// <summary>
        /// Starts true so the loop counts as stopped until StartThreads clears it; volatile so the
        /// loop thread sees Close promptly without locking.
        /// </summary>
        private volatile bool stopThread = true;
        /// <summary>
        /// Lock object that guards only isAlive, through the IsAlive property.
        /// </summary>
        private object async = new object();

        /// <summary> Ritorna l'indirizzo di questo device </summary>
        public DNPAddress Address
        {
            get { return address; }
        }
        /// <summary> Ritorna il connettore del bus di questo device </summary>
        public IDNPBusConnectorManager BusConnector
        {
            get { return busConnector; }
        }
        private volatile Thread mainThread = null;
        /// <summary>
        /// Volatile because Pause and Resume are called from other threads while the loop polls it.
        /// </summary>
        private volatile bool pauseThread = false;
        /// <summary>
        /// One transmit queue shared by the DMP and DEP clients; the main loop sends one packet per
        /// pass, in enqueue order.
        /// </summary>
        private Queue<DNPPacket> txBuffer;
        private Queue<DNPPacket> dmpClientRxBuffer;
        /// <summary>
        /// Signalled each time a DMP packet is queued, and also while the link is down so a blocked
        /// DMPClient.Read wakes and times out without waiting the full period.
        /// </summary>
        private AutoResetEvent newDmpPacketEvent;
        private Queue<DNPPacket> depListenerRxBuffer;

        private bool isAlive = false;
        private DNPAddress address;
        private IDNPBusConnectorManager busConnector = null;
        private DMPClient dmpClient = null;

        /// <summary>
        /// Ritorna il DMPClient associato a questo device.
        /// </summary>
        /// <value>
        /// deviceManager.DMPClient;
        /// </value>
        public DMPClient DMPClient
        {
            get { return dmpClient; }
        }
        private DEPClient depClient = null;

        /// <summary>
        /// Ritorna il DEPClient associato a questo device.
        /// </summary>
        /// <value>
        /// deviceManager.DEPClient;
        /// </value>
        public DEPClient DEPClient
        {
            get { return depClient; }
        }
        private DEPServer depListener = null;

        /// <summary>
        /// Ritorna il DEPServer associato a questo device.
        /// </summary>
        /// <value>
        /// deviceManager.DEPListener;
        /// </value>
        public DEPServer DEPListener
        {
            get { return depListener; }
        }
        private bool opened = false;

        public bool Opened
        {
            get { return opened; }
        }

        public bool Paused
        {
            get { return pauseThread; }
        }
                
        /// <summary>
        /// Crea il gestore del dispositivo che comunica tramite il
        /// connettore del bus passato.
        /// </summary>
        /// <param name="busConnector">connettore del bus</param>
        /// <param name="address">indirizzo del dispositivo</param>
        public DNPDeviceManager(IDNPBusConnectorManager busConnector, DNPAddress address)
        {
            this.address = address;

            this.busConnector = busConnector;
            // Nothing is allocated here; the queues, clients and thread exist only after Open.
            opened = false;
        }

        /// <summary>
        /// Metodo INIZIALIZZA la connessione al dispositivo.
        /// Parte con il thread del Main Loop che legge e scrive pacchetti
        /// (i pacchetti vengono distribuiti nei buffer di trasporto DMP e DEP)
        /// </summary>
        public void Open()
        {
            // Reopening first tears everything down, so clients obtained from an earlier Open stop
            // receiving; callers must fetch DMPClient, DEPClient and DEPListener again.
            if (opened)
            {
                Close();
            }

            txBuffer =  new Queue<DNPPacket>();
            dmpClientRxBuffer = new Queue<DNPPacket>();
            depListenerRxBuffer = new Queue<DNPPacket>();
            newDmpPacketEvent = new AutoResetEvent(false);
            // The event is already created non-signalled; this call only makes that explicit.
            newDmpPacketEvent.Reset();

            // DMP replies are addressed to the client address derived from this device's address,
            // so the main loop routes DMP packets sent to that address into this queue.
            dmpClient = new DMPClient(	this, 
                                        dmpClientRxBuffer,
                                        txBuffer, 
                                        Address.GetClientAddress(),
                                        newDmpPacketEvent);
            // 5 s for request/reply traffic, replacing the client default of 500 ms.
            dmpClient.ReadTimeout = 5000;
            // Passes a null receive queue: DEPClient only transmits, and calling Receive or
            // PacketsToRead on it yields nothing useful.
            depClient = new DEPClient(	this, 
                                        null, 
                                        txBuffer, 
                                        Address
                                        );
			
            // The server listens on the broadcast address, so DEP events from any device reach
            // depListenerRxBuffer. It passes no transmit queue, so Send must not be used on it.
            depListener = new DEPServer(    this, 
                                            depListenerRxBuffer, 
                                            null, 
                                            new DNPAddress(DNPAddress.BROADCAST, DNPAddress.BROADCAST));

            // Drops stale bytes from an earlier session so the loop does not parse partial packets
            // as the first frames.
            busConnector.DiscardInBuffer();
            busConnector.DiscardOutBuffer();

            pauseThread = false;
            // The thread starts before opened is set, so Opened can read false briefly while the
            // loop is already running.
            StartThreads();
            opened = true;
        }
        
        /// <summary>
        /// Ricollegamento della connessione in caso di errori.
        /// </summary>
        public bool ReOpenConnector()
        {
            try
            {
                // The queues are emptied before the connector is cycled so that requests aimed at
                // the old link are not replayed on the new one.
                ResetTXBuffer();
                ResetDMPBuffers();
                ResetDEPBuffers();

                busConnector.DiscardInBuffer();
                busConnector.DiscardOutBuffer();

                // Clears any wake-up signalled while the link was down, so the next DMP read waits
                // for a real packet.
                newDmpPacketEvent.Reset();
                busConnector.Close();
                busConnector.Open();
                // Setting IsAlive true lets the main loop leave its error branch on its next pass.
                IsAlive = true;

                // Resumes the loop in case a caller paused it around the reconnect.
                pauseThread = false;
                return true;
            }
            catch (System.Exception ex)
            {
                Pridero.Common.Log.CommonLogger.Error(ex, CLASS_NAME, "ReOpenConnector", "Errore nella riapertura del connettore.");
                // The loop stays in its error branch and keeps raising IOError, which gives the
                // caller a chance to retry.
                IsAlive = false;
                return false;
            }
        }
        
        /// <summary>
        /// Metodo CHIUDIMI. Ferma il main loop e svuota i buffer.
        /// </summary>
        public void Close()
        {
            // References are dropped before the thread stops; the loop itself reads depListener,
            // so it may fault once and mark the link dead during the 200 ms grace period.
            dmpClient = null;
            depClient = null;
            depListener = null;

            // Only signals the loop and waits 200 ms; it is not joined, as the loop may be waiting
            // on this thread in an IOError handler. A later Open starts a new loop and the old
            // one ends at its next check.
            StopThreads();

            if (txBuffer != null) 
            {
                txBuffer.Clear();
                txBuffer = null;
            }
            
            ResetDMPBuffers();
            // Reset after the queue is emptied so a reader does not wake for a packet that is
            // gone.
            if (newDmpPacketEvent != null)
            {
                newDmpPacketEvent.Reset();
            }
            ResetDEPBuffers();
            opened = false;
        }


        /// <summary>
        /// Mette in pausa il main loop
        /// </summary>
        public void Pause()
        {
            // The 500 ms wait matches the loop's pause sleep, so on return the loop has normally
            // stopped touching the bus.
            pauseThread = true;
            Thread.Sleep(500);
        }

        /// <summary>
        /// Toglie la pausa dal main loop
        /// </summary>
        public void Resume()
        {
            pauseThread = false;
        }
        
        /// <summary>
        /// Metodo per impostare come non OK il dispositivo.
        /// (ex per ritardi del ping ecc..)
        /// </summary>
        public void Invalidate()
        {
            // Forces the loop into its error branch, which raises IOError. The sleep gives the
            // loop time to notice.
            IsAlive = false;
            Thread.Sleep(500);
        }        

        /// <summary>
        /// Pulisce il buffer di trasmissione
        /// </summary>
        public void ResetTXBuffer()
        {
            if (!(txBuffer == null))
            {
                // The same SyncRoot is taken by the clients when they enqueue and by the loop when
                // it dequeues, so clearing here does not race with either.
                lock (((System.Collections.ICollection)txBuffer).SyncRoot)
                {
                    txBuffer.Clear();
                }
            }
        }

        /// <summary>
        /// Pulisce il buffer di ricezione
        /// </summary>
        public void ResetDMPBuffers()
        {
            if (!(dmpClientRxBuffer == null))
            {
                lock (((System.Collections.ICollection)dmpClientRxBuffer).SyncRoot)
                {
                    dmpClientRxBuffer.Clear();
                    // Reset inside the lock so a packet enqueued right after the clear still
                    // leaves the event set.
                    newDmpPacketEvent.Reset();
                }
            }
        }

        /// <summary>
        /// Pulisce il buffer di ricezione
        /// </summary>
        public void ResetDEPBuffers()
        {
            if (!(depListenerRxBuffer == null))
            {
                lock (((System.Collections.ICollection)depListenerRxBuffer).SyncRoot)
                {
                    depListenerRxBuffer.Clear();
                }
            }
        }

        /// <summary>
        /// Avvio del/dei thread/i 
        /// </summary>
        private void StartThreads()
        {
            mainThread = new Thread(new ThreadStart(MainLoop));
            // Background thread, so it does not keep the process alive if Close is never called.
            mainThread.IsBackground = true;
            // Cleared before Start so the new loop does not exit immediately.
            stopThread = false;
            mainThread.Start();
        }

        /// <summary>
        /// Ferma del/dei thread/i 
        /// </summary>
        private void StopThreads()
        {
            stopThread = true;
            Thread.Sleep(200);
        }

        /// <summary>
        /// Termina forzatamente il thread del main loop
        /// </summary>
        public void KillThread()
        {
            try
            {
                // Last resort when the loop does not respond to stopThread; any exception,
                // including a null mainThread, is ignored.
                mainThread.Abort();
            }
            catch
            {}
        }


        /// <summary>
        /// Main LOOP
        /// Entro in un loop e estraggo i pacchetti dal buffer di trasmissione
        /// mettendoli sulla linea. In ogni caso cerco di leggere dalla linea
        /// per tutto il tempo possibile all'interno del loop.
        /// </summary>
        private void MainLoop()
        {
            // Each new loop starts optimistic; failures below set it false again.
            IsAlive = true;
            while (!stopThread && mainThread == Thread.CurrentThread)
            {
                if (pauseThread)
                {
                    Thread.Sleep(500);
                    continue;
                }
                if (!IsAlive)
                {
                    // While the link is down the loop only wakes blocked DMP readers and reports
                    // the error about every 200 ms. It recovers only when ReOpenConnector sets
                    // IsAlive.
                    Thread.Sleep(200);
                    newDmpPacketEvent.Set();
                    OnIOError(IOErrorEventArgs.Empty);
                    continue;
                }
                DNPPacket dnp = null;
                // At most one packet is taken per pass, so transmission is interleaved with
                // draining the receive side.
                lock (((System.Collections.ICollection)txBuffer).SyncRoot)
                {
                    if (txBuffer.Count > 0)
                    {
                        dnp = (DNPPacket)txBuffer.Dequeue();
                    }
                }
                if (!(dnp == null))
                {
                    if (CommonLogger.IsDebugEnabled)
                    {
                        CommonLogger.Debug(CLASS_NAME, "MainLoop", "Send    -> {0}", dnp);
                    }
                    try
                    {
                        busConnector.Write(dnp.GetBytes());
                    }
                    catch (System.Exception ex)
                    {
                        Pridero.Common.Log.CommonLogger.Error(ex, CLASS_NAME, "MainLoop.Write", "Errore nel write di un pacchetto");
                        // The packet just dequeued is lost, not requeued.
                        IsAlive = false;
                        continue;
                    }
                }
                byte[] buf = null;
                try
                {
                    // All bytes available now are drained before the next transmit, so a burst of
                    // replies is not delayed by one pass per packet.
                    for (; busConnector.BytesToRead > 0; )
                    {
                        buf = busConnector.Read();
                        if (buf == null)
                        {
                            // A null read means no complete packet yet. The loop checks
                            // BytesToRead again right away.
                            continue;
                        }
                        dnp = new DNPPacket(buf);
                        if (dnp.SrcAddress.Equals(address.GetClientAddress()) && (!dnp.SrcAddress.Equals(address.GetClientAddress()) || !dnp.DestAddress.Equals(address)))
                        {
                            continue;
                        }
                        if (CommonLogger.IsDebugEnabled)
                        {
                            CommonLogger.Debug(CLASS_NAME, "MailLoop", "Receive <- {0}", dnp);
                        }
                        // Packets for the DMP client address are consumed here whatever the
                        // protocol; only DMP ones are queued, the rest are dropped.
                        if (dnp.DestAddress.Equals(address.GetClientAddress()))
                        {
                            switch (dnp.Protocol)
                            {
                                case TransportProtocolTypeEnum.DMP:
                                    lock (((System.Collections.ICollection)dmpClientRxBuffer).SyncRoot)
                                    {
                                        // Queue bounded at 32: once full, the oldest reply is
                                        // discarded so a reader that has stopped cannot grow
                                        // memory without limit.
                                        if (dmpClientRxBuffer.Count == DMP_RX_BUFFER_SIZE)
                                        {
                                            dmpClientRxBuffer.Dequeue();
                                        }
                                        if (CommonLogger.IsDebugEnabled)
                                        {
                                            CommonLogger.Debug(CLASS_NAME, "MainLoop", "Enqueue dmpClientRx -> {0}", dnp);
                                        }
                                        dmpClientRxBuffer.Enqueue(dnp);
                                        // Set inside the lock so DMPClient.Read, which dequeues
                                        // under the same lock, sees the packet when it wakes.
                                        newDmpPacketEvent.Set();
                                    }
                                    break;
                            }
                            continue;
                        }
                        // depListener is set to null by Close, so this line can throw while the
                        // loop is stopping; the catch below then marks the link dead.
                        if (dnp.DestAddress.IsForMe(depListener.Device.Address))
                        {
                            if ((TransportProtocolTypeEnum)dnp.Protocol == TransportProtocolTypeEnum.DEP)
                            {
                                // A DEP packet is queued only if its source also matches the
                                // listener address, which is broadcast here.
                                if (!dnp.SrcAddress.IsForMe(depListener.Device.Address))
                                {
                                    continue;
                                }
                                lock (((System.Collections.ICollection)depListenerRxBuffer).SyncRoot)
                                {
                                    // Same 32-entry bound as the DMP queue; when full, the oldest
                                    // event is dropped.
                                    if (depListenerRxBuffer.Count == DEP_RX_BUFFER_SIZE)
                                    {
                                        depListenerRxBuffer.Dequeue();
                                    }
                                    if (CommonLogger.IsDebugEnabled)
                                    {
                                        CommonLogger.Debug(CLASS_NAME, "MainLoop", "Enqueue depServerRx -> {0}", dnp);
                                    }
                                    depListenerRxBuffer.Enqueue(dnp);
                                }
                                continue;
                            }
                            // Requests addressed to this side are only logged; no reply is
                            // produced.
                            switch (dnp.Protocol)
                            {
                                case TransportProtocolTypeEnum.DMP:
                                    if (CommonLogger.IsDebugEnabled)
                                    {
                                        CommonLogger.Debug(CLASS_NAME, "MainLoop", "RECEIVE DMP REQUEST : {0}", dnp);
                                    }
                                    break;
                                default:
                                    if (CommonLogger.IsDebugEnabled)
                                    {
                                        CommonLogger.Debug(CLASS_NAME, "MainLoop", "RECEIVE UNKNOWN REQUEST : {0}", dnp);
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    if (Pridero.Common.Log.CommonLogger.IsDebugEnabled)
                    {
                        Pridero.Common.Log.CommonLogger.Debug(ex, CLASS_NAME, "MainLoop", "RECEIVE ERROR");
                    }
                    // Any parse or read failure, including a malformed packet, takes the link down
                    // until ReOpenConnector is called.
                    IsAlive = false;
                    continue;
                }
                // A short pause keeps the polling loop from spinning a core while still giving
                // about 7 ms latency.
                Thread.Sleep(7);
            }
        }

        public bool IsAlive
        {
            get
            {
                bool ret;
                object lock_obj;
                Monitor.Enter(lock_obj = async);
                try
                {
                    ret = isAlive;
                }
                finally
                {
                    Monitor.Exit(lock_obj);
                }
                return ret;
            }
            // Only this class changes liveness. Outside callers use Invalidate or ReOpenConnector.
            private set
            {
                object lock_obj;                
                Monitor.Enter(lock_obj = async);
                try
                {
                    isAlive = value;
                }
                finally
                {
                    Monitor.Exit(lock_obj);
                }               
            }
        }
    }
}
