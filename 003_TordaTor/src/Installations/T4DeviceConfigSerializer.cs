/*
 * Saves a T4DeviceConfig to an XML file and rebuilds one from such a file. Writing wraps the
 * config in a "Device" root element with version, date and creator attributes, lets the config
 * write its own content, then records the config's runtime type name. Reading loads the file,
 * takes the first "Device" element, creates an instance of the recorded type and lets it fill
 * itself from that element. The base class opens and closes the reader and writer, and each close
 * sits in a finally block.
 */
using System;
using Pridero.Systems.Configurations.IO;
using System.Xml;
using System.Reflection;

namespace TordaTor.Installations
{
    public class T4DeviceConfigSerializer : BaseXMLSerializer
    {
        public void WriteToFile(T4DeviceConfig deviceConfig, string fileName)
        {
            XmlDocument xmlDoc = GetXMLDocument(deviceConfig);            

            try
            {
                xmlDoc.Save(OpenXMLWriter(fileName));
            }
            finally
            {
                CloseXMLWriter();
            }            
        }

        private XmlDocument GetXMLDocument(T4DeviceConfig deviceConfig)
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement device = xmlDoc.CreateElement("Device");
            device.SetAttribute("Version", "1.0");
            // Local date as eight digits: year, month, then day.
            device.SetAttribute("Date", DateTime.Now.ToString("yyyyMMdd"));
            device.SetAttribute("Creator", "");

            Write(device, deviceConfig);
            xmlDoc.AppendChild(device);

            return xmlDoc;
        }

        internal virtual void Write(XmlElement parent, T4DeviceConfig deviceConfig)
        {
            deviceConfig.WriteXml(this, parent);
            // Set after WriteXml, so nothing the config writes can replace it; Read depends on
            // this attribute to choose the class to create.
            parent.SetAttribute("Type", deviceConfig.GetType().FullName);
        }

        public T4DeviceConfig ReadFromFile(string fileName)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {                
                xmlDoc.Load(OpenXMLReader(fileName));
            }
            finally
            {
                CloseXMLReader();
            }

            return GetDeviceConfig(xmlDoc);
        }

        public T4DeviceConfig GetDeviceConfig(XmlDocument doc)
        {
            // Takes the first "Device" element in document order, at any depth.
            XmlElement device = (XmlElement)doc.GetElementsByTagName("Device")[0];
            T4DeviceConfig deviceConfig = Read(device);

            return deviceConfig;
        }

        internal virtual T4DeviceConfig Read(XmlElement node)
        {
            string typeName = node.GetAttribute("Type");
            // A name without a comma carries no assembly part, so the executing assembly's name is
            // appended and Type.GetType looks there instead of only in the calling assembly and
            // the core library.
            if (typeName.IndexOf(",") == -1)
            {
                typeName += ", " + Assembly.GetExecutingAssembly().GetName();
            }

            Type type = Type.GetType(typeName);
            if (type != null && !typeof(T4DeviceConfig).IsAssignableFrom(type))
            {
                throw new InvalidCastException("Type '" + typeName + "' is not a " + typeof(T4DeviceConfig).FullName + ".");
            }

            T4DeviceConfig deviceConfig = (T4DeviceConfig)Activator.CreateInstance(type);
            // The new instance reads from the same element it was written into, including the root
            // attributes.
            deviceConfig.ReadXml(this, node);

            return deviceConfig;
        }
    }
}
