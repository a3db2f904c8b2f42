/*
 * Holds a server address and a port, both as plain strings, for the "TcpIp" connection type,
 * stored as the ServerAddress and ServerPort attributes.
 */
namespace TordaTor.Installations {
	public class RemoteServerConnectionConfig : RemoteConnectionConfig {
		private string serverAddress;
		private string serverPort;
		public string ServerAddress {
			get {
				return this.serverAddress;
			}
			set {
				this.serverAddress = value;
			}
		}
		public string ServerPort {
			get {
				return this.serverPort;
			}
			set {
				this.serverPort = value;
			}
		}
		public override string ConnectionType {
			get {
				return "TcpIp";
			}
		}
	}
}
