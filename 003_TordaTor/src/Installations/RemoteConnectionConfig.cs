/*
 * Defines the common base for remote connection settings and converts them to and from attributes
 * on a single XML element. The ConnectionType string is the key in both directions. WriteXml
 * stores it in the ConnectionType attribute along with the subtype's own fields, and ReadXml reads
 * it back to choose which subclass to build. Only "JalsaVan" and "TcpIp" are handled, and any
 * other type makes both methods throw.
 */
using System;
using System.Xml;

namespace TordaTor.Installations {
	public abstract class RemoteConnectionConfig {
		/// <summary>
		/// Each subclass returns a fixed string that the serializer switches on, so a new subclass
		/// needs a matching case in both ReadXml and WriteXml.
		/// </summary>
		public abstract string ConnectionType {
			get;
		}

		protected RemoteConnectionConfig() {
		}
		
		// Nested Types
		public class XmlSerializer {
			public RemoteConnectionConfig ReadXml(XmlElement node) {
				string attribute = node.GetAttribute("ConnectionType");
				RemoteConnectionConfig remoteConnectionConfig = null;
				// GetAttribute returns an empty string for a missing attribute, so an element
				// without ConnectionType yields null rather than an exception.
				if (string.IsNullOrEmpty(attribute)) {
					return remoteConnectionConfig;
				}
				string text;
				if ((text = attribute) != null) {
					if (text == "JalsaVan") {
						JalsaVanConnectionConfig jalsaVanConnectionConfig = new JalsaVanConnectionConfig();
						jalsaVanConnectionConfig.Username = node.GetAttribute("Username");
						jalsaVanConnectionConfig.Password = node.GetAttribute("Password");
						jalsaVanConnectionConfig.Telephone = node.GetAttribute("Telephone");
						return jalsaVanConnectionConfig;
					}
					if (text == "TcpIp") {
						RemoteServerConnectionConfig remoteServerConnectionConfig = new RemoteServerConnectionConfig();
						remoteServerConnectionConfig.ServerAddress = node.GetAttribute("ServerAddress");
						remoteServerConnectionConfig.ServerPort = node.GetAttribute("ServerPort");
						return remoteServerConnectionConfig;
					}
				}
				throw new NotImplementedException("Remote connection type not implemented");
			}
			public void WriteXml(XmlElement node, RemoteConnectionConfig config) {
				// The branch is chosen by the ConnectionType string, not the runtime type, and
				// config must not be null because it is read before any check.
				string connectionType = config.ConnectionType;
				if (connectionType != null) {
					if (connectionType == "JalsaVan") {
						JalsaVanConnectionConfig jalsaVanConnectionConfig = config as JalsaVanConnectionConfig;
						node.SetAttribute("ConnectionType", "JalsaVan");
						node.SetAttribute("Username", jalsaVanConnectionConfig.Username);
						node.SetAttribute("Password", jalsaVanConnectionConfig.Password);
						node.SetAttribute("Telephone", jalsaVanConnectionConfig.Telephone);
						return;
					}
					if (connectionType == "TcpIp") {
						RemoteServerConnectionConfig remoteServerConnectionConfig = config as RemoteServerConnectionConfig;
						node.SetAttribute("ConnectionType", "TcpIp");
						node.SetAttribute("ServerAddress", remoteServerConnectionConfig.ServerAddress);
						node.SetAttribute("ServerPort", remoteServerConnectionConfig.ServerPort);
						return;
					}
				}
				throw new NotImplementedException("Remote connection type not implemented");
			}
			public XmlSerializer() {
			}
		}
	}
}
