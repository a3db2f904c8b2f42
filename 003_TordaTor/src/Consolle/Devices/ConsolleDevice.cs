/*
 * Wraps a T4Device as a console entry with a display name, icons, connection and lock flags, and a
 * list of commands, and round-trips it to XML. WriteXml appends a ConsolleDevice element holding
 * the name, icon, DNP address, endpoint and profile list, plus one child per command. ReadXml
 * reads those attributes back from that element, rebuilds the device's address and profiles, and
 * recreates commands from their Type attribute. Commands enter only through the virtual
 * AddCommand, so subclasses can filter what is kept, including commands read from XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Protocols.DNP;
using System.Drawing;

namespace TordaTor.Consolle.Devices
{
    public class ConsolleDevice: IXMLSerializableObject
    {
        protected ConsolleModuleController moduleController;
        protected T4Device device;
        private string name;
        private string iconName;        
        private bool connected;

        protected Image icon;
        protected Image iconDisabled;
        private bool locked;

        #region Constructor & properties

        private List<ConsolleDeviceCommand> commands;

        public ConsolleModuleController ModuleController
        {
            get { return moduleController; } 
        }

        public T4Device T4Device
        {
            get { return device; }
            set
            {
                device = value;                
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string IconName
        {
            get { return iconName; }
            set
            {
                iconName = value;
                // Setting IconName loads both images at once through the module controller, so the
                // controller set in the constructor must be present. The "Off" image becomes the
                // normal icon and "Unknown" the disabled one.
                icon = moduleController.LoadDeviceImage(IconName, "Off");
                iconDisabled = moduleController.LoadDeviceImage(IconName, "Unknown");
            }
        }

        public bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }

        public Image DeviceIcon
        {
            get { return icon; }
        }

        public Image DeviceIconDisabled
        {
            get { return iconDisabled; }
        }

        public virtual string CurrentStatusAsString
        {
            get { return ""; }
        }        

        public bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }

        public List<ConsolleDeviceCommand> Commands
        {
            get { return commands; }
        }

        public ConsolleDevice(ConsolleModuleController moduleController, T4Device device)
        {
            this.moduleController = moduleController;
            this.device = device;
            this.commands = new List<ConsolleDeviceCommand>();

            // The display name starts as the device description, and ReadXml later overwrites it
            // with the stored Name.
            this.Name = device.Description;
            this.connected = false;
        }

        #endregion

        public virtual void AddCommand(ConsolleDeviceCommand cmd)
        {
            commands.Add(cmd);
        }

        public ConsolleDeviceCommand GetDefaultCommand()
        {
            // Returns the first command flagged as default, in insertion order, or null when none
            // is.
            foreach (ConsolleDeviceCommand cmd in commands)
            {
                if (cmd.IsDefault)
                    return cmd;
            }            
            return null;
        }

        #region Serialization methods

        public virtual void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            XmlElement etmp = serializer.AppendChildElement(node, "ConsolleDevice", null);

            etmp.SetAttribute("Type", this.GetType().ToString());

            etmp.SetAttribute("Name", this.Name);
            etmp.SetAttribute("IconName", this.IconName);
            
            etmp.SetAttribute("Device_Address", device.Address.Address.ToString());
            etmp.SetAttribute("Device_EndPoint", device.Address.Endpoint.ToString());

            string tmp = "";
            // Profiles are joined with a trailing comma, so two profiles A and B give "A,B,".
            // ReadXml drops the empty last piece.
            foreach (Pridero.Systems.Protocols.DNP.ProfileTypeEnum profile in device.Profiles)            
                tmp = tmp + profile.ToString() + ",";            
            
            etmp.SetAttribute("Device_Profiles", tmp);

            XmlElement eCommands = serializer.AppendChildElement(etmp, "Commands", null);
            XmlElement eCommand;

            foreach (ConsolleDeviceCommand cmd in commands)
            {
                eCommand = serializer.AppendChildElement(eCommands, "ConsolleDeviceCommand", null);                 
                cmd.WriteXml(serializer, eCommand);
            }
        }

        public virtual void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            // Attributes are read from node itself, so node must be the ConsolleDevice element
            // that WriteXml created, not the parent that WriteXml was given.
            this.Name = node.GetAttribute("Name");
            this.IconName = node.GetAttribute("IconName");
            // byte.Parse throws on missing text or on values outside 0–255, so a stored address
            // and endpoint must each fit in a byte.
            device.Address = new DNPAddress(byte.Parse(node.GetAttribute("Device_Address")), byte.Parse(node.GetAttribute("Device_EndPoint")));
            string tmp = node.GetAttribute("Device_Profiles");
            string[] profiles = tmp.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            Pridero.Systems.Protocols.DNP.ProfileTypeEnum[] enProfiles = new Pridero.Systems.Protocols.DNP.ProfileTypeEnum[profiles.Length];
            for (int i = 0; i < profiles.Length; i++)            
                enProfiles[i] = (ProfileTypeEnum)Enum.Parse(typeof(Pridero.Systems.Protocols.DNP.ProfileTypeEnum), profiles[i]);
            
            this.device.Profiles = enProfiles;

            XmlElement eCommands = serializer.GetElementByTagName(node, "Commands");           
            // GetElementsByTagName searches all descendants of Commands, not only its direct
            // children.
            XmlNodeList nodeCommands = eCommands.GetElementsByTagName("ConsolleDeviceCommand");

            if (nodeCommands != null)
            {
                foreach (XmlElement nodeCommand in nodeCommands)
                {
                    ConsolleDeviceCommand command = null;
                    string type = nodeCommand.GetAttribute("Type");

                    // The command type is matched by full type name. A ControlUnitCommand needs
                    // this object to be a ConsolleControlUnit, and a RadioCommand needs a
                    // ConsolleRadio; otherwise the cast throws. Any other type name is skipped.
                    if (type.Equals(typeof(Devices.ControlUnit.ControlUnitCommand).FullName))
                        command = new Devices.ControlUnit.ControlUnitCommand((Devices.ControlUnit.ConsolleControlUnit)this, CommandsEnum.Unknown); 
                    else if (type.Equals(typeof(Devices.Radio.RadioCommand).FullName))
                        command = new Devices.Radio.RadioCommand((Devices.Radio.ConsolleRadio)this, RadioOutputFunctionsEnum.None);

                    if (command != null)
                    {
                        command.ReadXml(serializer, nodeCommand);
                        // Goes through the virtual AddCommand, so a subclass may drop the command
                        // it has just read.
                        AddCommand(command);
                    }
                }
                
            }

            
        }
        #endregion
   }
}
