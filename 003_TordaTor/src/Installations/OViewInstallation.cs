using System;
using System.Collections.Generic;
using System.Xml;

using Pridero.Systems.Configurations.Installations;
using Pridero.Systems.Configurations.IO;

namespace TordaTor.Installations
{
    public class OViewInstallation : BaseInstallation
    {
        private Dictionary<string, T4DeviceConfig> devices = new Dictionary<string, T4DeviceConfig>();
        private RemoteConnectionConfig remoteAccessConfig = null;

        /// <summary>
        /// Get the array of T4 devices to collect within this installation
        /// </summary>
        public T4DeviceConfig[] DevicesConfig
        {
            get
            {
                // Returns a new array on each call, so changing the array does not add or remove
                // devices; the configs inside are the same objects the installation holds.
                T4DeviceConfig[] configsArray = new T4DeviceConfig[devices.Count];
                devices.Values.CopyTo(configsArray, 0);
                return configsArray;
            }
        }
        public RemoteConnectionConfig RemoteAccessConfig
        {
            get
            {
                return this.remoteAccessConfig;
            }
            set
            {
                this.remoteAccessConfig = value;
            }
        }
        /// <summary>
        /// Add T4 device to the installation
        /// </summary>
        /// <param name="deviceConfig">device to add</param>
        public void AddDevice(T4DeviceConfig deviceConfig)
        {
            // Devices are keyed by DeviceKey, so adding a device whose key is already present
            // replaces the stored entry instead of adding a second one; a null key makes the
            // dictionary throw.
            string key = deviceConfig.DeviceKey;
            if (devices.ContainsKey(key))
            {
                devices[key] = deviceConfig;
            }
            else
            {
                devices.Add(key, deviceConfig);
            }
        }

        /// <summary>
        /// Get a T4 device by its device key
        /// </summary>
        /// <param name="key">the device key</param>
        /// <returns>the T4 device with the given key</returns>
        public T4DeviceConfig GetDeviceByKey(string key)
        {
            // Returns null rather than throwing when no device has this key.
            if (devices.ContainsKey(key))
            {
                return devices[key];
            }
            return null;
        }
        
        /// <summary>
        /// Remove a T4 device from the installation
        /// </summary>
        /// <param name="deviceToRemove">the device to remove</param>
        public void RemoveDevice(T4DeviceConfig deviceToRemove)
        {
            // Removal matches by DeviceKey only, so any config carrying the same key removes the
            // stored entry, even if it is a different object; an unknown key is ignored.
            string key = deviceToRemove.DeviceKey;
            if (devices.ContainsKey(key))
            {
                devices.Remove(key);
            }
        }

        #region IXMLSerializable Members

        /// <summary>
        /// Writes the XML representation of the object to the given node.
        /// </summary>
        /// <param name="node">the node to write the xml data to</param>
        public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);

            // write devices
            if (devices.Count > 0)
            {
                XmlElement devicesNode = serializer.AppendChildElement(node, "Devices");
                T4DeviceConfigSerializer serializerT4 = new T4DeviceConfigSerializer();
                foreach (T4DeviceConfig device in devices.Values)
                {
                    serializerT4.Write(serializer.AppendChildElement(devicesNode, "Device"), device);
                }
            }

            // RemoteAccess is written only when settings exist, and reading leaves the current
            // value unchanged when the element is absent.
            if (remoteAccessConfig != null)
            {
                XmlElement RATcpNode = serializer.AppendChildElement(node, "RemoteAccess");
                RemoteConnectionConfig.XmlSerializer serializerRT = new RemoteConnectionConfig.XmlSerializer();
                serializerRT.WriteXml(RATcpNode, this.remoteAccessConfig);
            }
        }

        /// <summary>
        /// Reads the object from the given xml node.
        /// </summary>
        /// <param name="node">the xml node containing the object</param>
        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);

            // read Devices Configuration
            XmlElement deviceNode = (XmlElement)node.SelectSingleNode("Devices");
            if (deviceNode != null)
            {
                T4DeviceConfig config;
                T4DeviceConfigSerializer serializerT4 = new T4DeviceConfigSerializer();
                foreach (XmlElement element in deviceNode.SelectNodes("Device"))
                {
                    config = serializerT4.Read(element);
                    // Unlike AddDevice, this throws if two Device elements share a key or if the
                    // installation already holds that key; reading into a populated installation
                    // adds to its devices and does not clear them first.
                    devices.Add(config.DeviceKey, config);
                }
            }

            XmlElement RANode = (XmlElement)node.SelectSingleNode("RemoteAccess");
            if (RANode != null)
            {
                RemoteConnectionConfig.XmlSerializer serializerRT = new RemoteConnectionConfig.XmlSerializer();
                this.remoteAccessConfig = serializerRT.ReadXml(RANode);
            }
        }

        #endregion
    }
}
