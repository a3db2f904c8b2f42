using System;
using System.Net.Sockets;
using System.Threading;
using Pridero.Common.IO;
using Pridero.Common.Net;
using Pridero.Common.Log;

namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// DirectTcpIpConnection implementa l'interfaccia ITcpIpConnection ed espone
	/// un client tcpip per la connessione agli apparati DMP.
	/// </summary>
	public class DirectTcpIpConnection : ITcpIpConnection
	{
		private string ipAddress;
		private int ipPort;
		private int readTimeout;
		private int writeTimeout;
		private TcpClient client;

		public DirectTcpIpConnection(string ipAddress, int ipPort, int readTimeout, int writeTimeout) {
			this.ipAddress = ipAddress;
			this.ipPort = ipPort;
			this.readTimeout = readTimeout;
			this.writeTimeout = writeTimeout;
		}

		public bool Connected {
			get {
				// False when no client or socket exists, so it is safe to ask before Connect or
				// after Disconnect.
				return (client != null && client.Client != null && client.Client.Connected);
			}
		}

		/// <summary>
		/// Returns null on any failure, after logging it. The delay (milliseconds) runs after the
		/// client is created and before it is returned.
		/// </summary>
		public TcpClient Connect(int openDelay, INetworkHelper network) {
			try {
				client = network.CreateTcpClient(ipAddress, ipPort);
				if (openDelay > 0) {
					Thread.Sleep(openDelay);
				}
				return client;
			}
			catch (Exception e) {
				// Se sono qui, il client non era connesso e probabilmente è arrivato un time-out
				OldLogger.Error(GetType().FullName, "Connect", "Errore nella connessione", e);
				return null;
			}
		}

		public void Disconnect() {
			try {
				if (client != null) {
					// Shutdown only while the socket is still connected. Close always runs, and
					// nulling the client makes a second Disconnect do nothing.
					if (client.Client.Connected) {
						client.Client.Shutdown(SocketShutdown.Both);
					}
					client.Close();
					client = null;
				}
			}
			catch (Exception e) {
				OldLogger.Error(GetType().FullName, "Disconnect", "Errore nella disconnessione", e);
				throw e;
			}
		}

	}
}
