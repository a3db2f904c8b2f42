using System.Threading;

namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Shared base for bus links; subclasses must call WaitOpenDelay after opening so the device
	/// has time to settle.
	/// </summary>
	public abstract class BaseDNPBusConnectorManager : IDNPBusConnectorManager
	{
		public abstract void Open();
		public abstract void Close();

		public abstract bool Write(byte[] command);
		public abstract byte[] WriteAndRead(byte[] command);
		public abstract int BytesToRead { get; }
		public abstract byte[] Read();

		public abstract int Timeout { get; set; }

		protected int openDelay;
		/// <summary>
		/// Sync byte written before every outgoing packet and searched for when reading replies.
		/// </summary>
		private byte headerByte = 0x55;

		// Costructors
		public BaseDNPBusConnectorManager(int openDelay)
		{
			this.openDelay = openDelay;
		}

		// Properties
		public byte HeaderByte
		{
			get { return headerByte; }
			set { headerByte = value; }
		}

		/// <summary>
		/// Rimuove dal buffer di input tutti i byte che vi vengono trovati eventualmente presenti.
		/// </summary>
		public virtual void DiscardInBuffer()
		{ }

		/// <summary>
		/// Rimuove dal buffer di output tutti i byte che vi vengono trovati eventualmente presenti.
		/// </summary>
		public virtual void DiscardOutBuffer()
		{ }

		protected void WaitOpenDelay()
		{
			// Zero or negative delay skips the wait entirely.
			if (openDelay > 0)
			{
				Thread.Sleep(openDelay);
			}
		}
	}
}
