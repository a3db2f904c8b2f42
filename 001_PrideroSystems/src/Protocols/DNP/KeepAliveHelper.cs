using System;
using System.Threading;
using System.Net.Sockets;

namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Keeps monitored connections alive.
	/// A timer is used to check for connection idle time, and a client
	/// can update last connection activity time (when it is not idle).
	/// </summary>
	public class KeepAliveHelper : IDisposable
	{
		/// <summary>
		/// A non-null timer marks monitoring as running, so Start does nothing again until Stop
		/// clears it.
		/// </summary>
		private System.Threading.Timer timer;
		private IDNPBusConnectorManager connector;
		/// <summary>
		/// Ticks since the last activity reset; guarded by sync because the timer callback runs on
		/// a pool thread.
		/// </summary>
		private int idleCount;
		private bool disposed;
		private object sync = new object();

		public KeepAliveHelper()
		{
		}

		public void ResetIdleCount()
		{
			lock(sync)
			{
				idleCount = 0;
			}
		}

		public void Start(IDNPBusConnectorManager connector, int delay)
		{
			if (timer == null)
			{
				// A TCP/IP connector gets a reference back to this helper; Stop clears it.
				if (connector is TcpIpConnectorManager)
				{
					((TcpIpConnectorManager)connector).KeepAlive = this;
				}

				this.connector = connector;
				// delay is both the first due time and the period, in milliseconds.
				timer = new System.Threading.Timer(new TimerCallback(OnTimerTick), null, delay, delay);
			}
		}
		public void Stop()
		{
			if (timer != null)
			{
				try
				{
					timer.Change(Timeout.Infinite, Timeout.Infinite);
					timer.Dispose();
				}
				catch
				{
				}
			}
			timer = null;

			if (connector is TcpIpConnectorManager)
				((TcpIpConnectorManager)connector).KeepAlive = null;
			
			connector = null;
		}
		private void OnTimerTick(object stateInfo)
		{
			if (connector != null)
			{
				lock(sync)
				{
					idleCount++;
					// Writes only on every second idle tick: with delay 1000 and no resets, ten
					// zero bytes go out about every 2 seconds, and write failures are ignored.
					if (idleCount > 1)
					{
						try
						{
							connector.Write(new byte[10]); // all zeros
						}
						catch
						{}
						idleCount = 0;
					}
				}
			}
		}
		// finalization support
		protected void OnDispose()
		{
			Stop();
		}
		~KeepAliveHelper()
		{
			Dispose(false);
		}
		#region IDisposable Members
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				// Stop runs only on explicit Dispose, not from the finalizer.
				if (disposing)
				{
					OnDispose();
				}

				this.disposed = true;
			}
		}
		#endregion
	}
}
