/*
 * Opens a TCP connection to the server named in the application's JalsaVanServer settings, sends a
 * connect request and waits for a three-character reply code. Connect builds the request on the
 * calling UI thread and queues ExecuteConnect on a thread-pool thread. It then blocks in a modal
 * WaitForm until the worker sets the form's dialog result. The worker shows progress and countdown
 * messages in that form and makes up to RETRY_COUNT attempts. The shared working flag lets the
 * worker stop as soon as the dialog has ended. On an OK result the open TcpClient goes back to the
 * caller; otherwise the client is closed and null is returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using Pridero.Common.Log;
using Pridero.Common.Net;
using Pridero.Systems.Protocols.DNP;
using System.Threading;
using System.Windows.Forms;
using TordaTor.Properties;

namespace TordaTor.Common
{
	public class OperaGatewayTcpIpConnection : ITcpIpConnection
	{
		#region Constants
		private const string CLASS_NAME = "TordaTor.Common.OperaGatewayTcpIpConnection";

		private const int COMMAND_LENGTH = 3;
		private const string COMMAND_LISTEN = "LIS";
		private const string COMMAND_CONNECT = "CON";

		public const string RESULT_CONNECTED = "CON";
		public const string RESULT_BUSY = "BUS";
		public const string RESULT_REDIRECT = "RED";
		public const string RESULT_KEYNOTFOUND = "KNF";
		public const string RESULT_KEYINUSE = "KIU";
		public const string RESULT_INVALIDSERVICEACCOUNT = "ISA";
		public const string RESULT_ERROR = "ERR";
		#endregion
		
		#region Fields
		private JalsaVanConnectorSettings settings;

		private NetworkHelper networkHelper;
		private TcpClient client;

		private WaitForm wform;
		private bool working;

		/// <summary>
		/// With RETRY_COUNT 5 and RETRY_DELAY 5, the waits after attempts 1 to 4 are 5, 10, 15 and
		/// 20 seconds; there is no wait after the fifth attempt.
		/// </summary>
		private int RETRY_COUNT = 5;
		private int RETRY_DELAY = 5;
		private int openDelay = 1500;
		#endregion

		#region Constructor
		public OperaGatewayTcpIpConnection(JalsaVanConnectorSettings settings, NetworkHelper networkHelper)
		{
			this.settings = settings;
			this.networkHelper = networkHelper;
		}
		#endregion

		#region Properties
		public bool Connected
		{
			// CloseClient sets client to null, so this reports whether a client object is held,
			// not whether the peer still has the socket open.
			get { return client != null; }
		}
		#endregion

		#region Methods
		public TcpClient Connect(int openDelay, INetworkHelper network)
		{
			this.openDelay = openDelay;

			// An existing client is reused and the request is sent on it again. The server
			// settings are read only when a new client must be created.
			if (client == null)
			{
				JalsaVanServerSettings nssSettings = ApplicationData.GetInstance().Settings.JalsaVanServer;
				
				try
				{
					// Any failure of this web request is swallowed, so the TCP connection is
					// attempted regardless.
					network.MakeWebRequest(string.Format("http://{0}/", nssSettings.RegistrationUrl));
				}
				catch { }
				
				client = network.CreateTcpClient(nssSettings.ServerName, nssSettings.ServerPort);
			}

			// Compone la stringa di connessione
			byte[] commandBytes = Encoding.ASCII.GetBytes(COMMAND_CONNECT);
			byte[] telephoneBytes = Encoding.ASCII.GetBytes(settings.Telephone);
			byte[] usernameBytes = Encoding.ASCII.GetBytes(settings.Username);
			byte[] passwordBytes = Encoding.ASCII.GetBytes(settings.Password);

			List<byte> testBytes = new List<byte>();
			testBytes.AddRange(commandBytes);
			testBytes.Add((byte)telephoneBytes.Length);
			testBytes.AddRange(telephoneBytes);
			testBytes.Add((byte)usernameBytes.Length);
			testBytes.AddRange(usernameBytes);
			testBytes.Add((byte)passwordBytes.Length);
			testBytes.AddRange(passwordBytes);
			
			// Set before the worker is queued so its first working check passes. It is cleared
			// after the dialog ends so that a late worker does not touch the form.
			working = true;
	
			wform = new WaitForm();
			ThreadPool.QueueUserWorkItem(new WaitCallback(ExecuteConnect), testBytes.ToArray());
			
			// Blocks until ExecuteConnect calls SetDialogResult, or until the form is closed some
			// other way.
			DialogResult result = wform.ShowDialog();
			try
			{
				Thread.Sleep(200);
				wform.Close();
				wform.Dispose();
			}
			catch { }
			wform = null;
			
			working = false;

			if (result == DialogResult.OK)
			{
				return client;
			}
			else
			{
				// Any non-OK result closes the socket, so a failed Connect never leaves a
				// half-open client behind.
				Disconnect();
				return null;
			}
		}

		public void Disconnect()
		{
			if (wform != null)
			{
				try
				{
					wform.Close();
					wform.Dispose();
				}
				catch { }
				wform = null;
			}

			CloseClient();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Runs on a pool thread. Any exception is logged and, while still working, the dialog result is set to Cancel.
		/// </summary>
		private void ExecuteConnect(object stateInfo)
		{
			try
			{
				byte[] request = (byte[])stateInfo;
				byte[] buffer;
				string result = null;
				int numberOfBytesRead;

				// Taken once: after CloseClient nulls the field, this local still refers to the
				// closed socket. That is why each closing case also forces the retry counter to
				// its limit.
				Socket socket = client.Client;

				int retries = 0;
				do
				{
					if (!working) break;

					wform.SetMessage(Resources.REMOTECON_JALSAVAN);
					// Dorme per dare modo alla GUI di visualizzare il primo testo nella WaitForm
					Thread.Sleep(1000);

					if (!working) break;
					
					socket.Send(request, SocketFlags.None);

					// Legge la prima parte della risposta
					buffer = new byte[COMMAND_LENGTH];
					// Receive can return fewer than three bytes; for example, two bytes give a
					// two-character string that matches no case and falls to default, which counts
					// as a failed attempt.
					numberOfBytesRead = socket.Receive(buffer, COMMAND_LENGTH, SocketFlags.None);

					if (numberOfBytesRead == 0)
					{
						// Il socket è stato chiuso dalla JalsaVan
						CloseClient();
						result = null;
						// Together with the retries++ below, this makes retries 6, so the loop
						// condition fails and no countdown runs.
						retries = RETRY_COUNT;
					}
					else
					{
						if (!working) break;

						result = Encoding.ASCII.GetString(buffer, 0, numberOfBytesRead);
						switch (result)
						{
							case RESULT_CONNECTED:
								wform.SetMessage(Resources.REMOTECON_CONNECTED);
					
								// Dorme per dare modo al client di eseguire altre operazioni dopo l'apertura delle connessione
								// (ad esempio verificare se l'apertura è stata fatta con GPRS o meno per decidere cosa fare)
								Thread.Sleep(openDelay);
								break;

							case RESULT_ERROR:
								CloseClient();
								result = null;
								retries = RETRY_COUNT;

								wform.SetMessage(Resources.REMOTECON_REFUSED);
								Thread.Sleep(1500);
								break;

							// A redirect is treated as a refusal: the socket is closed and no
							// retry follows.
							case RESULT_REDIRECT:
								CloseClient();
								result = null;
								retries = RETRY_COUNT;

								wform.SetMessage(Resources.REMOTECON_REFUSED);
								Thread.Sleep(1500);
								break;

							// The socket stays open, so the next attempt resends the same request
							// on the same connection.
							case RESULT_BUSY:
								result = null;

								wform.SetMessage(Resources.REMOTECON_BUSY);
								Thread.Sleep(1500);
								break;

							case RESULT_KEYNOTFOUND:
								result = null;

								wform.SetMessage(Resources.REMOTECON_OVIEWNOTFOUND);
								Thread.Sleep(1500);
								break;

							case RESULT_KEYINUSE:
								result = null;

								wform.SetMessage(Resources.REMOTECON_OVIEWBUSY);
								Thread.Sleep(1500);
								break;

							case RESULT_INVALIDSERVICEACCOUNT:
								result = null;

								wform.SetMessage(Resources.REMOTECON_INVALIDSERVICEACCOUNT);
								Thread.Sleep(3000);
								// Forza il retry count al massimo valore per uscire dal while
								retries = RETRY_COUNT;
								break;

							default:
								result = null;
								break;
						}
					}

					retries++;
					// The countdown runs only when another attempt will follow. It checks working
					// every second so a closed dialog ends the wait within about one second.
					if (working && result == null && retries < RETRY_COUNT)
					{
						for (int i = RETRY_DELAY * retries; i > 0; i--)
						{
							if (!working) break;

							wform.SetMessage(string.Format(Resources.REMOTECON_WAITRETRY, i));
							Thread.Sleep(1000);
						}
					}
				}
				while (working && result == null && retries < RETRY_COUNT);

				// If working is false, the dialog has already ended, so no result is set.
				if (working)
				{
					if (result == null)
					{
						// Non conettato
						wform.SetDialogResult(DialogResult.Cancel);
					}
					else
					{
						// Result == "CON"
						wform.SetDialogResult(DialogResult.OK);
					}
				}
			}
			catch (Exception ex)
			{
				CommonLogger.Error(ex, CLASS_NAME, "ExecuteConnect", "Errore nella connessione al gateway JalsaVan");

				// Copied to a local so that Connect or Disconnect setting the field to null on the
				// UI thread cannot happen between the check and the call.
				WaitForm form = wform;
				if (working && form != null)
				{
					try
					{
						form.SetDialogResult(DialogResult.Cancel);
					}
					catch { }
				}
			}
		}

		/// <summary>
		/// Closes only the TCP client; the WaitForm is left to the UI thread.
		/// </summary>
		private void CloseClient()
		{
			if (client != null)
			{
				try
				{
					// Shutdown is attempted only on a connected socket; Close runs either way and
					// the field is cleared even if either call throws.
					if (client.Client.Connected)
					{
						client.Client.Shutdown(SocketShutdown.Both);
					}
					client.Close();
				}
				catch { }
				client = null;
			}
		}
		#endregion
	}
}
