/*
 * Holds the username, password and telephone strings for the "JalsaVan" connection type.
 * RemoteConnectionConfig.XmlSerializer stores each of these values as an XML attribute.
 */
namespace TordaTor.Installations {
	public class JalsaVanConnectionConfig : RemoteConnectionConfig {
		private string username;
		private string password;
		private string telephone;
		public string Username {
			get {
				return this.username;
			}
			set {
				this.username = value;
			}
		}
		public string Password {
			get {
				return this.password;
			}
			set {
				this.password = value;
			}
		}
		public string Telephone {
			get {
				return this.telephone;
			}
			set {
				this.telephone = value;
			}
		}
		public override string ConnectionType {
			get {
				return "JalsaVan";
			}
		}
	}
}
