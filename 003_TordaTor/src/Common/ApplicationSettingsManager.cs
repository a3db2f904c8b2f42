using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Pridero.Common.Net.Proxy;
using Pridero.Common.Log;

namespace TordaTor.Common
{
	/// <summary>
	/// Permette di caricare e salvare le impostazioni dell'applicazione
	/// </summary>
	public class ApplicationSettingsManager
	{
		#region MEMBERS
		/// <summary>
		/// Nome del file contenente la configurazione dell'applicazione corrente
		/// </summary>
		string configFile;
		/// <summary>
		/// Oggetto contenente le impostazioni dell'applicazione corrente
		/// </summary>
		ApplicationSettings settings;
		#endregion
		#region CTORS
		/// <summary>
		/// Crea un nuovo ApplicationSettingsManager per la gestione delle impostazioni
		/// dell'applicazione corrente
		/// </summary>
		/// <param name="configFile">
		/// Nome del file contenente le impostazioni dell'applicazione corrente
		/// </param>
		public ApplicationSettingsManager(string configFile)
		{
			this.configFile = configFile;
		}
		#endregion
		#region METHODS
		/// <summary>
		/// Carica le impostazioni dell'applicazione corrente dal file di configurazione
		/// </summary>
		public void Load()
		{
			try
			{
				// Load tries the main file first and the ".bak" copy only if that fails, so
				// settings can still be null after both attempts.
				LoadFile(configFile);
			}
			catch(System.Exception ex)
			{
				OldLogger.Error(this.GetType().FullName, "Load", "Errore nel carimento delle settings da principale", ex);
				settings = null;
			}
			if(settings==null)
				try
				{
					LoadFile(configFile+".bak");
				}
				catch(System.Exception ex)
				{
					OldLogger.Error(this.GetType().FullName, "Load", "Errore nel carimento delle settings da backup", ex);
					settings=null;
				}
			
		}
		
		/// <summary>
		/// Carica un file di configurazione
		/// </summary>
		/// <param name="filename">Nome del file da carimare</param>
		public void LoadFile(string filename)
		{
			if(File.Exists(filename))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSettings));
				XmlTextReader xmlReader = new XmlTextReader(filename);
				// DTD processing and external resolution are turned off, so the file is read only
				// as plain XML.
				xmlReader.DtdProcessing = DtdProcessing.Prohibit;
				xmlReader.XmlResolver = null;
				settings = (ApplicationSettings)serializer.Deserialize(xmlReader);

				// Sections that an older file may lack are filled with defaults here; this assumes
				// Profiles has at least one entry when it is not null.
				if (settings.JalsaVanServer == null)
					settings.JalsaVanServer = new JalsaVanServerSettings();

				// 01/04/2010 - Mev #1255-v2.10 - Aggiunta impostazioni proxy e ntlm 2.0
				if (settings.Profiles != null && settings.Profiles[0] != null && settings.Profiles[0].ProxySettings == null)
					settings.Profiles[0].ProxySettings = new ProxySettings();

				// The reader is not closed if deserialization throws, so the file handle stays
				// open until it is collected.
				xmlReader.Close();
			}
			else
				CreateDefaultSettings();
		}
		
		/// <summary>
		/// Salva le impostazioni dell'applicazione corrente sul file di configurazione
		/// </summary>
		public void Save()
		{
			// The current file is copied to ".bak" before it is overwritten, which gives Load a
			// fallback if this write fails partway.
			if(File.Exists(configFile))
				File.Copy(configFile, configFile+".bak", true);

			XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSettings));
			// The file is written as UTF-16, and the serializer reads it back by detecting that
			// encoding.
			XmlTextWriter xmlWriter = new XmlTextWriter(configFile, System.Text.Encoding.Unicode);
			xmlWriter.Formatting = System.Xml.Formatting.Indented;
			serializer.Serialize(xmlWriter, settings);
			xmlWriter.Close();
		}
		
		/// <summary>
		/// Restituisce un oggetto contenente le impostazioni dell'applicazione corrente
		/// </summary>
		/// <returns></returns>
		public ApplicationSettings GetApplicationSettings()
		{
			return settings;
		}
		
		/// <summary>
		/// Crea la configurazione di default
		/// </summary>
		public void CreateDefaultSettings()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSettings));
			settings = new ApplicationSettings();

			settings.CurrentProfile	= "Default";
			settings.ApplicationName= "OView";
			settings.ApplicationVersion="1.0.0";
			settings.JalsaVanServer = new JalsaVanServerSettings();

			ApplicationProfile[] profiles = new ApplicationProfile[1];
			profiles[0] = new ApplicationProfile();
			profiles[0].Id="Default";
			profiles[0].Username="Operator";
			profiles[0].LogType="file";
			profiles[0].LogLevel="off";
			profiles[0].DeviceLogQueueSize = 500;

			profiles[0].Connectors = new ConnectionsSettings();
			profiles[0].Connectors.Current = "Bluetooth";

			profiles[0].Connectors.Serial = new SerialConnectorSettings();
			profiles[0].Connectors.Serial.Port = "COM1";
			profiles[0].Connectors.Serial.BaudRate = 19200;
			profiles[0].Connectors.Serial.Timeout = 300;
			profiles[0].Connectors.Serial.DMPTimeout = 300;
			profiles[0].Connectors.Serial.DiagnosticRefreshInterval = 800;
			profiles[0].Connectors.Serial.PositionsRefreshInterval = 800;

			profiles[0].Connectors.Bluetooth = new BluetoothConnectorSettings();
			profiles[0].Connectors.Bluetooth.InPort = "COM1";
			profiles[0].Connectors.Bluetooth.BaudRate = 115200;
			profiles[0].Connectors.Bluetooth.DiagnosticRefreshInterval = 800;
			profiles[0].Connectors.Bluetooth.PositionsRefreshInterval = 800;
            profiles[0].Connectors.Bluetooth.PIN = "0000";
            profiles[0].Connectors.Bluetooth.Mode = "Direct";
            profiles[0].Connectors.Bluetooth.Channel = 1;
			profiles[0].Connectors.Bluetooth.Address = "";
            profiles[0].Connectors.Bluetooth.Description = "";
			profiles[0].Connectors.Bluetooth.Timeout = 300;
            profiles[0].Connectors.Bluetooth.DMPTimeout = 300;

            profiles[0].Connectors.Usb = new USBCConnectorSettings();
            profiles[0].Connectors.Usb.VendorId = "";
            profiles[0].Connectors.Usb.ProductId = "";

			profiles[0].Connectors.TcpIp = new TCPIPConnectorSettings();
			profiles[0].Connectors.JalsaVan = new JalsaVanConnectorSettings();

			profiles[0].ProxySettings = new ProxySettings();

			settings.Profiles = profiles;
			// Creating the defaults also saves them, so a missing file is replaced by a default
			// file on disk.
			Save();
		}
		
		#endregion
	}
}
