using System.Collections.Generic;
using Pridero.Common.Log;

namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
    /// Classe base per i client dei profili DNP.
    /// Si occupano di parlare con il deviceManager per le funzionalità di I/O.
	/// </summary>
	public abstract class BaseClient
	{
		/// <summary>
		/// The manager owns the shared queues; a client stays tied to the queues of the Open call
		/// that created it.
		/// </summary>
		protected DNPDeviceManager deviceManager;
		protected DNPAddress srcAddress;
		protected T4Device device;
		protected Queue<DNPPacket> rxBuffer;
		protected Queue<DNPPacket> txBuffer;
        
        /// <summary>
        /// Ritorna il device connesso
        /// </summary>
        public T4Device Device
        {
            get { return device; } 
        }

        /// <summary>
        /// Crea il client associato al deviceManager passato.
        /// </summary>
        /// <param name="deviceManager"></param>
		internal BaseClient(DNPDeviceManager deviceManager, Queue<DNPPacket> rxBuffer, Queue<DNPPacket> txBuffer, DNPAddress address)
		{
			this.deviceManager = deviceManager;
			this.srcAddress = address;
			this.rxBuffer = rxBuffer;
            this.txBuffer = txBuffer;

			device = new T4Device();
			// The default target is the manager's own device address until Open supplies another
			// device.
			device.Address = deviceManager.Address;
        }

        /// <summary>
        /// Apre il client per comunicazione verso il device passato. 
        /// </summary>
        /// <param name="device">device a cui ci si connette</param>
        public virtual void Open(T4Device device)
        {
            this.device = device;
        }

        /// <summary>
        /// Trasmette un pacchetto al deviceManager 
        /// </summary>
        /// <param name="dnp">pacchetto da trasmettere</param>
        internal void Send(DNPPacket dnp)
        {
            // Locks the same SyncRoot the main loop uses when it dequeues, so enqueueing is safe
            // from any thread.
            lock (((System.Collections.ICollection)txBuffer).SyncRoot)
            {
                txBuffer.Enqueue(dnp);
            }
        }
        
        /// <summary>
        /// Legge un pacchetto se disponibile. 
        /// </summary>
        /// <returns>DNPPacket se disponibile, altrimenti null</returns>
        internal DNPPacket Receive()
        {
            DNPPacket rcvDNP = null;
            
            // rxBuffer must be non-null here; DEPClient is built with null and must not call this.
            lock(((System.Collections.ICollection)rxBuffer).SyncRoot)
            {
				if (rxBuffer.Count > 0)
				{
					rcvDNP = rxBuffer.Dequeue();
				}
            }

            return rcvDNP;
        }

        /// <summary>
        /// Ritorna il numero di pacchetti presenti in coda
        /// </summary>
        public int PacketsToRead()
        {
            // The count is read without the lock, so it may already be out of date when used.
            if (rxBuffer != null)
                return rxBuffer.Count;

            return 0;
        }
	}

    /// <summary>
    /// Classe con le funzionalità specifiche del profilo DMP.
    /// </summary>
    public class DMPClient : BaseClient
    {
        private const string CLASS_NAME =
            "Pridero.Systems.Protocols.DNP.DMPClient";

        private System.Threading.AutoResetEvent newPacketEvent;

        /// <summary>
        /// Default of 500 ms; the manager raises it to 5000 ms on the client it creates.
        /// </summary>
        private int readTimeout = 500;
        public int ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }

        public DMPClient(DNPDeviceManager deviceManager, 
                        Queue<DNPPacket> rxBuffer,
                        Queue<DNPPacket> txBuffer, 
                        DNPAddress address,
                        System.Threading.AutoResetEvent newPacketEvent)
            : base(deviceManager, rxBuffer, txBuffer, address)
        {
            this.newPacketEvent = newPacketEvent;
        }

        /// <summary>
        /// Per la DMP oltre a fare la classica ""imposta se e' aperto o no""
        /// pulisce i buffer dei pacchetti in arrivo.
        /// </summary>
        /// <param name="device"></param>
        public override void Open(T4Device device)
        {
            // Clearing the shared DMP queue drops replies still waiting from a previous target, so
            // they are not read as answers for the new one.
            base.Open(device);
            // Pulisco il buffer sul deviceManager		
            deviceManager.ResetDMPBuffers();
        }

        /// <summary>
        /// Scrivo fisicamente un pacchetto DMP all'indirizzo del device selezionato..   
        /// Predispongo il DNP, ci metto dentro il DMP e lo mando al deviceManager 
        /// </summary>
        /// <param name="packet"></param>
        public void Write(DMPPacket packet)
        {
            DMPPacket dmp = (DMPPacket)packet;
            // Mi creo il pacchetto
            DNPPacket dnp = new DNPPacket(device.Address, srcAddress, (TransportProtocolTypeEnum)((byte)TransportProtocolTypeEnum.DMP), ((DMPPacket)dmp).GetBytes());
            // Links the DMP payload to its envelope so callers can read addressing later.
            packet.Parent = dnp;
            // Trasmetto                             
            Send(dnp);
        }
        
        /// <summary>
        /// Leggo fisicamente un pacchetto DMP
        /// Inizialmente cerco di leggere dal mio indirizzo il pacchetto DNP,
        /// una volta ottenuto verifico se e' un pacchetto DMP, nel caso lo e'
        /// allora lo ritorno.
        /// </summary>
        /// <returns>Pacchetto DMP</returns>
        public DMPPacket Read()
        {
            DMPPacket packet = null;
            // The wait ends on a new packet, or early when the loop signals while the link is
            // down. With the link down no packet is present, so that case ends as a timeout too.
            if (newPacketEvent.WaitOne(ReadTimeout, false))
            {
                DNPPacket dnp = base.Receive();
                // The auto-reset event wakes one read per Set. If packets remain, it is set again
                // so the next Read does not block on data already queued.
                if (rxBuffer.Count > 0)
                {
                    newPacketEvent.Set();
                }
                // Controllo se c'e' qualcosa di nostro da leggere
                if ((dnp != null) &&
                    srcAddress.IsForMe(dnp.DestAddress) &&
                     dnp.Protocol == TransportProtocolTypeEnum.DMP)
                {
                    packet = new DMPPacket(dnp.Data);
                    packet.Parent = dnp;
                }

                if (packet != null)
                {
                    return packet;
                }
            }
            // Timeouts are logged at error level and thrown; callers must catch DNPException and
            // should not treat a null return as a miss.
            DNPException excpt = new DNPException("DMP Client", DNPException.ErrorEnum.ReadTimeout);
            Pridero.Common.Log.CommonLogger.Error(excpt, CLASS_NAME, "Read", "Timeout");
            throw excpt;
        }
    }

    /// <summary>
    /// I metodi per leggere connetersi e fare IO con il profilo DEP.
    /// </summary>
    public class DEPClient : BaseClient
    {
        public DEPClient(DNPDeviceManager deviceManager, Queue<DNPPacket> rxBuffer, Queue<DNPPacket> txBuffer, DNPAddress address)
            : base(deviceManager, rxBuffer, txBuffer, address)
        {
        }

        /// <summary>
        /// Scrivo fisicamente un pacchetto DEP a tutti i device
        /// Predispongo il DNP , ci metto dentro il DEP e lo mando al deviceManager 
        /// </summary>
        /// <param name="packet"></param>
        public void Write(DEPPacket packet)
        {
            // Mi creo il pacchetto
            DNPPacket dnp = new DNPPacket(device.Address, srcAddress, (TransportProtocolTypeEnum)((byte)TransportProtocolTypeEnum.DEP), packet.GetBytes());
            // Trasmetto                             
            Send(dnp);
        }
    }

    /// <summary>
    /// Classe BASE per il server DEP. 
    /// Ogni BaseServer punta ad un deviceManager sottostante
    /// </summary>
	public abstract class BaseServer
	{
		protected DNPDeviceManager deviceManager;
		protected DNPAddress srcAddress;
		protected T4Device device;
		protected Queue<DNPPacket> rxBuffer;
		protected Queue<DNPPacket> txBuffer;

        /// <summary>
        /// Ritorna il device connesso
        /// </summary>
        public T4Device Device
        {
            get { return device; }
        }
        
        /// <summary>
        /// Crea il server associato al deviceManager passato.
        /// </summary>
        /// <param name="deviceManager"></param>
		internal BaseServer(DNPDeviceManager deviceManager, Queue<DNPPacket> rxBuffer, Queue<DNPPacket> txBuffer, DNPAddress address)
		{
			this.deviceManager = deviceManager;
			this.srcAddress = address;

            this.rxBuffer = rxBuffer;
            this.txBuffer = txBuffer;
			
			device = new T4Device();
			device.Address = deviceManager.Address;
        }

        /// <summary>
        /// Apre il server. 
        /// </summary>
        /// <param name="device">indirizzo del particolare device a cui ci si connette</param>
        public virtual void Open(T4Device device)
        {
            this.device = device;
            // Opening the server throws away every queued event, including unread broadcasts.
            deviceManager.ResetDEPBuffers();
        }

        /// <summary>
        /// Trasmetto un pacchetto sulla linea al deviceManager che penserà a 
        /// spedirlo oltre. 
        /// </summary>
        /// <param name="dnp">pacchetto da trasmettere</param>
        internal void Send(DNPPacket dnp)
        {
            lock (((System.Collections.ICollection)txBuffer).SyncRoot)
            {
                txBuffer.Enqueue(dnp);
            }
        }
        
        /// <summary>
        /// Legge un pacchetto eventualmente in coda. 
        /// </summary>
        /// <returns>DNPPacket se disponibile, altrimenti null</returns>
        internal DNPPacket Receive()
        {
            DNPPacket rcvDNP = null;

            lock(((System.Collections.ICollection)rxBuffer).SyncRoot)
            {
				if (rxBuffer.Count > 0)
				{
                    rcvDNP = (DNPPacket)rxBuffer.Dequeue();
				}
            }

            return rcvDNP;
        }
    }

    /// <summary>
    /// Implementa il server DEP.
    /// </summary>
	public class DEPServer : BaseServer
	{
        internal DEPServer(  DNPDeviceManager deviceManager,
                            Queue<DNPPacket> rxBuffer,
                            Queue<DNPPacket> txBuffer,
                            DNPAddress address)
			: base(deviceManager, rxBuffer, txBuffer, address)
		{
        }

        /// <summary>
        /// Per la DEP oltre a fare la classica ""imposta se e' aperto o no""
        /// pulisce i buffer dei pacchetti in arrivo.
        /// </summary>
        /// <param name="device">device </param>
        public override void Open(T4Device device)
        {
            base.Open(device);
            // Pulisco il buffer sul deviceManager
            deviceManager.ResetDEPBuffers();
        }

        /// <summary>
        /// Metodo di comodo per vedere se ci sono presenti degli eventi da leggere
        /// </summary>
        /// <returns>true se ci sono eventi in coda, false se non c'e' nulla.</returns>
        public bool HasEvents()
        {
            // The count is read without the lock, so a concurrent Read can empty the queue right
            // after this returns true.
            if (rxBuffer != null)
            {
                if (rxBuffer.Count > 0)
                {
                   return true;
                }
            }
           
            return false;
        }

        /// <summary>
        /// Leggo fisicamente eventuali pacchetti DEP in ingresso.
        /// Inizialmente cerco di leggere dal mio indirizzo il pacchetto DNP,
        /// una volta ottenuto verifico se e' un pacchetto DEP, nel caso lo e'
        /// allora lo ritorno.
        /// </summary>
        /// <returns>Pacchetto DEP</returns>
        public DEPPacket Read()
        {
            DEPPacket packet = null;
            // Never blocks: it returns null as soon as the queue is empty, so callers poll,
            // typically guarded by HasEvents.
            DNPPacket rcv = base.Receive();

            if (rcv != null)
            {
                packet = new DEPPacket(rcv.Data);
                packet.Parent = rcv;
            }
            
            return packet;
        }
	}
}
