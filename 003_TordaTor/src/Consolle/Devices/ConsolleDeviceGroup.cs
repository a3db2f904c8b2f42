/*
 * Holds a named list of console devices and stores it as XML. WriteXml writes a
 * ConsolleDeviceGroup element with a Name attribute and a Devices child, then lets each device
 * append its own element. ReadXml picks the device class from each element's Type attribute. It
 * matches that attribute against the full type names of ConsolleControlUnit and ConsolleRadio and
 * silently skips any other value. Each device it reads gets the group's module controller and a
 * new T4Device before it reads its own XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pridero.Systems.Configurations.IO;
using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Consolle.Devices.ControlUnit;
using TordaTor.Consolle.Devices.Radio;

namespace TordaTor.Consolle.Devices
{
	public class ConsolleDeviceGroup : IXMLSerializableObject
	{
		#region Fields
		private string name;
		private List<ConsolleDevice> devices;
		private ConsolleModuleController moduleController; 
		#endregion
		
		#region Properties
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public List<ConsolleDevice> Devices
		{
			get { return devices; }
		}
		#endregion

		#region Constructor
		public ConsolleDeviceGroup(ConsolleModuleController moduleController)
		{
			this.moduleController = moduleController;
			devices = new List<ConsolleDevice>();
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Always returns true; it accepts duplicates and performs no checks.
		/// </summary>
		public bool Add(ConsolleDevice device)
		{
			devices.Add(device);
			return true;
		}
		#endregion

		#region IXMLSerializableObject Members

		public void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			XmlElement xmlGroup = serializer.AppendChildElement(node, "ConsolleDeviceGroup", null);
			xmlGroup.SetAttribute("Name", Name);
			XmlElement xmlDevices = serializer.AppendChildElement(xmlGroup, "Devices", null);

			foreach (ConsolleDevice dev in this.devices)
			{
				dev.WriteXml(serializer, xmlDevices);
			}
		}

		public void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			this.Name = node.GetAttribute("Name");
			XmlElement xmlDevices = serializer.GetElementByTagName(node, "Devices");
			// GetElementsByTagName matches ConsolleDevice elements at any depth under Devices, not
			// only direct children.
			XmlNodeList xmlDevicesCol = xmlDevices.GetElementsByTagName("ConsolleDevice");
			if (xmlDevicesCol != null)
			{
				ConsolleDevice device;
				string typeName;
				// Devices are appended to the existing list without clearing it, so reading into a
				// group that already has devices adds to them.
				foreach (XmlElement xmlDev in xmlDevicesCol)
				{
					device = null;
					typeName = xmlDev.GetAttribute("Type");
					T4Device baseDevice = new T4Device();

					if (typeName.Equals(typeof(ConsolleControlUnit).FullName))
					{
						device = new ConsolleControlUnit(moduleController, baseDevice);
					}
					else if (typeName.Equals(typeof(ConsolleRadio).FullName))
					{
						device = new ConsolleRadio(moduleController, baseDevice);
					}

					if (device != null)
					{
						device.ReadXml(serializer, xmlDev);
						Add(device);
					}
				}
			}
		}

		#endregion
	}
}
