/*
 * Base for commands attached to a console device. Each command keeps its owning device, a name and
 * a default flag, and round-trips them through XML attributes. Subclasses must supply Copy and may
 * override Execute, CommandAsString and the XML methods. An XML override that skips the base call
 * loses these shared attributes.
 */
using System.Xml;
using Pridero.Systems.Configurations.IO;

namespace TordaTor.Consolle.Devices
{
    public abstract class ConsolleDeviceCommand : IXMLSerializableObject
    {
        #region Fields
        protected ConsolleDevice parentDevice;
        public ConsolleDevice ParentDevice
        {
            get
            {
                return parentDevice;
            }
        }

        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Defaults to the plain name; subclasses can return a different text.
        /// </summary>
        public virtual string CommandAsString
        {
            get
            {
                return name;
            }
        }

        private bool isDefault;
        public bool IsDefault
        {
            get
            {
                return isDefault;
            }
            set
            {
                isDefault = value;
            }
        }
        #endregion
        #region Constructors
        public ConsolleDeviceCommand(ConsolleDevice parentDevice)
        {
            this.parentDevice = parentDevice;
        }
        #endregion

        #region Public methods
        public abstract ConsolleDeviceCommand Copy();

        /// <summary>
        /// The base command does nothing and reports success.
        /// </summary>
        public virtual bool Execute()
        {
            return true;
        }

        public virtual void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            // Type holds the runtime type's full name, so a derived command records its own class,
            // not this base.
            node.SetAttribute("Type", GetType().ToString());
            node.SetAttribute("Name", Name);
            node.SetAttribute("IsDefault", IsDefault.ToString());
        }

        /// <summary>
        /// Reads back Name and IsDefault only; a missing Name attribute yields an empty string.
        /// </summary>
        public virtual void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            Name = node.GetAttribute("Name");
            
            try
            {
                // bool.Parse accepts True or False in any letter case; a missing or malformed
                // attribute throws, and the catch falls back to false.
                IsDefault = bool.Parse(node.GetAttribute("IsDefault"));
            }
            catch
            {
                IsDefault = false;
            }
        }
        #endregion
    }    
}
