using System;
using System.Xml.Serialization;

namespace TordaTor.Common
{
	/// <summary>
	/// Holds information about type and settings of connectors manage with the ConnectionManager.
	/// </summary>
	public class ConnectionsSettings
	{
		public const string	SERIAL		= "Serial";
		public const string	USB			= "Usb";
		public const string	BLUETOOTH	= "Bluetooth";
		public const string	TCPIP		= "TcpIp";
		public const string	JALSAVAN = "JalsaVan";
		
		/// <summary>
		/// Stored as an XML attribute, so the saved file selects the connector by its type name.
		/// </summary>
		[XmlAttribute]
		public string Current;

		private ConnectorSettings currentConnector = null;

		public SerialConnectorSettings		Serial;
		public BluetoothConnectorSettings	Bluetooth;
		public USBCConnectorSettings		Usb;
		public TCPIPConnectorSettings		TcpIp;
		public JalsaVanConnectorSettings	JalsaVan;

		/// <summary>
		/// Set the current connector, to override the connector that is in the settings
		/// </summary>
		/// <param name="connector"></param>
		public void SetCurrentConnector(ConnectorSettings connector)
		{
			currentConnector = connector;
		}

		/// <summary>
		/// Return the connector specified by the CurrentConnector property.
		/// </summary>
		public ConnectorSettings GetCurrentConnectorSettings()
		{
			// An override set through SetCurrentConnector takes precedence over Current, even when
			// Current names a different connector.
			if (currentConnector != null)
			{
				return currentConnector;
			}

			// The match is exact and case-sensitive against the constants above. A null or unknown
			// value falls through, and the method returns null.
			switch (Current)
			{
				case BLUETOOTH:
					return Bluetooth;
				case SERIAL:
					return Serial;
				case TCPIP:
					return TcpIp;
				case JALSAVAN:
					return JalsaVan;
				case USB:
					return Usb;
			}

			return null;
		}
	}

	/// <summary>
	/// Abstract base class for settings for the different connectors
	/// </summary>
	public abstract class ConnectorSettings
	{
		private int timeout;

		public int OpenDelay;
		/// <summary>
		/// Response time for the DMP protocol. Only used if connector has its own DMP connection 
		/// and used when scanning for devices.
		/// </summary>
		public int DMPTimeout = 300;

		public virtual int Timeout 
		{
			get { return timeout; }
			set { timeout = value; }
		}
		
		/// <summary>
		/// Pause time before ConnectionManager finds the first device when connected. 
		/// Only used if connector has its own DMP connection
		/// </summary>
		public int FindDeviceDelay = 100;
		
		/// <summary>
		/// Time between call to device diagnostic.
		/// Some connectors like BT run slower and need a pause between calls
		/// </summary>
		public int DiagnosticRefreshInterval = 800;
		
		public int PositionsRefreshInterval = 800;

		/// <summary>
		/// Time between firmware update restart and reconnect
		/// </summary>
		public int FirmwareUpdateDelayTimeout = 7000;

		/// <summary>
		/// Excluded from XML because it is computed from the subclass and has no setter.
		/// </summary>
		[XmlIgnore]
		public abstract string ConnectorType
		{ get; }

		protected ConnectorSettings()
		{
		}
	}

	/// <summary>
	/// Settings for the Serial Connector.
	/// </summary>
	public class SerialConnectorSettings : ConnectorSettings
	{
		public string Port;
		public int	BaudRate;

		public override string ConnectorType
		{ get { return ConnectionsSettings.SERIAL; }}

	}

	/// <summary>
	/// Settings for the BluetoothConnectorSettings.
	/// </summary>
	public class BluetoothConnectorSettings : ConnectorSettings
	{
		public const string MODE_DIRECT	= "Direct";
		public const string MODE_SERIAL	= "Serial";

		public string Mode = "";

		// When the mode is serial
		public string	InPort;			// The bluetooth in port
		public string	OutPort;		// The bluetooth out port
		public int		BaudRate;		// Baudrate for the serial port

		// When the mode is direct
		public string	Address;		// Address for the bluetooth device to connect to
		public int		Channel;		// The channel to conenct to if it is predefined.
		public string	PIN;			// The pin to use for bluetooth connection
		public string	Description;	// Name of device
		
		public override string ConnectorType
		{ get { return ConnectionsSettings.BLUETOOTH; }}

		public BluetoothConnectorSettings()
		{
			// Repeats the base default of 800, so this connector keeps that interval even if the
			// base value changes.
			DiagnosticRefreshInterval = 800;
			OpenDelay = 1000;
		}

		public bool DirectModeEnabled
		{
			// Only the exact string "Direct" enables direct mode. The default empty Mode, and any
			// other value, means the serial port fields apply.
			get { return MODE_DIRECT.Equals(Mode); }
		}
	}

	/// <summary>
	/// Settings for the USB Connector.
	/// </summary>
	public class USBCConnectorSettings : ConnectorSettings
	{
		public string VendorId;
		public string ProductId;

		public override string ConnectorType
		{ get { return ConnectionsSettings.USB; }}
	}

	/// <summary>
	/// Settings for the TCPIP Connector
	/// </summary>
	public class TCPIPConnectorSettings : ConnectorSettings
	{
		public string Address;
		public int Port;

		public override string ConnectorType
		{ get { return ConnectionsSettings.TCPIP; }}

		public TCPIPConnectorSettings() : base()
		{
			// The Timeout override turns 0 into 5000, so a deserialized value of 0 still gives a
			// usable timeout.
			Timeout	= 5000;
			DMPTimeout = 5000;
			FindDeviceDelay = 2000;
			// Zero refresh intervals replace the base pauses of 800 for this connector.
			DiagnosticRefreshInterval = 0;
			PositionsRefreshInterval = 0;
			Port = 80;
			OpenDelay = 1000;
		}

		/// <summary>
		/// Calls this() first so the defaults are set before the address and port are assigned.
		/// </summary>
		public TCPIPConnectorSettings(string address, int port) : this()
		{
			Address	= address;
			Port	= port;		
		}
	
		public override int Timeout
		{
			get
			{
				return base.Timeout;
			}
			set
			{
				// The base Timeout default is 0, so a 0 here is read as unset and becomes 5000.
				if(value == 0)
				{
					value = 5000;
				}
				base.Timeout = value;
			}
		}
	}

	/// <summary>
	/// Settings for the JalsaVan Connector
	/// </summary>
	public class JalsaVanConnectorSettings : ConnectorSettings
	{
		public string Username;
		/// <summary>
		/// The password is never written to the serialized settings, so it must be supplied again
		/// after loading.
		/// </summary>
		[XmlIgnore]
		public string Password;
		public string Telephone;

		public override string ConnectorType
		{ get { return ConnectionsSettings.JALSAVAN; }}

		public JalsaVanConnectorSettings() : base()
		{
			Timeout	= 5000;
			DMPTimeout = 5000;
			FindDeviceDelay = 2000;
			DiagnosticRefreshInterval = 0;
			PositionsRefreshInterval = 0;
			// The open delay here is five times the 1000 used by TCP/IP and Bluetooth.
			OpenDelay = 5000;
		}

		public JalsaVanConnectorSettings(string username, string password, string telephone) : this()
		{
			Username	= username;
			Password	= password;
			Telephone   = telephone;
		}
	
		public override int Timeout
		{
			get
			{
				return base.Timeout;
			}
			set
			{
				// As with TCP/IP, a 0 is read as unset and becomes 5000.
				if(value == 0)
				{
					value = 5000;
				}
				base.Timeout = value;
			}
		}
	}
}
