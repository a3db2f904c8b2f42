using System;
using System.Xml;

using Pridero.Systems.Configurations;
using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems
{
    /// <summary>
    /// The base class for aperture devices.
    /// </summary>
    public class Device : IXMLSerializableObject
    {
        /// <summary>
        /// The device's unique identifier.
        /// </summary>
        protected string id;
        /// <summary>
        /// The encoding type of the device's device plan.
        /// </summary>
        protected CodingTypeEnum codingType;
        /// <summary>
        /// A unique identifier of the aperture device. It describes the device's model.
        /// </summary>
        protected string family;
        /// <summary>
        /// The firmware version.
        /// </summary>
        protected string firmwareVersion;
        /// <summary>
        /// The image name (without file extension).
        /// </summary>
        protected string image;
        /// <summary>
        /// Describes the device.
        /// </summary>
        protected string description = "";

        /// <summary>
        /// The device's unique identifier.
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Describes the device.
        /// </summary>
        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// The encoding type (format) of the presentation plan file.
        /// </summary>
        public virtual CodingTypeEnum CodingType
        {
            get { return codingType; }
            set { codingType = value; }
        }

        /// <summary>
        /// The device' encoding type is represented as a string.
        /// </summary>
        public string CodingTypeAsString
        {
            get
            {
                // "?" is returned for any enum value that has no case below.
                string str = "?";

                // Reads the virtual property rather than the field, so a subclass override of
                // CodingType decides the label.
                switch (CodingType)
                {
                    case CodingTypeEnum.BIO:
                        str = "BIO";
                        break;

                    case CodingTypeEnum.FLO:
                        str = "Flo";
                        break;

                    // The three FLOR variants share the label "FloR", so the label cannot be
                    // turned back into a single enum value.
                    case CodingTypeEnum.FLOR:
                    case CodingTypeEnum.FLOR_INFO:
                    case CodingTypeEnum.FLOR_CERT:
                        str = "FloR";
                        break;

                    case CodingTypeEnum.HCS:
                        str = "Smilo";
                        break;

                    case CodingTypeEnum.MOM:
                        str = "MOM";
                        break;

                    case CodingTypeEnum.MOT:
                        str = "MOT";
                        break;
                }

                return str;
            }
        }

        /// <summary>
        /// A unique identifier of the device. It describes the device's model.
        /// </summary>
        public virtual string Family
        {
            get { return family; }
            set { family = value; }
        }

        /// <summary>
        /// The firmware version.
        /// </summary>
        public virtual string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        /// <summary>
        /// The image name (without file extension).
        /// </summary>
        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// Copies all properties of one device to another.
        /// </summary>
        /// <param name="device">The device to copy from.</param>
        public virtual void Copy(Device device)
        {
            // A null source is ignored and leaves this device unchanged.
            if (device == null)
                return;

            // Assigns through the properties, so subclass overrides of the virtual setters run
            // during the copy.
            Id = device.Id;
            Description = device.Description;
            CodingType = device.CodingType;
            Family = device.Family;
            FirmwareVersion = device.FirmwareVersion;
            Image = device.Image;
        }

        #region IXMLSerializableObject Members

        /// <summary>
        /// Reads the XML formatted string and populates itself.
        /// </summary>
        /// <param name="serializer">The serializer object.</param>
        /// <param name="node">The XML element node.</param>
        public virtual void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            Id = node.GetAttribute("Id");
            Description = node.GetAttribute("Description");
            FirmwareVersion = node.GetAttribute("FirmwareVersion");
            Family = node.GetAttribute("Family");
            // Enum.Parse is case-sensitive and throws when the attribute text is neither a member
            // name nor a number, so ReadXml stops there with Id, Description, FirmwareVersion and
            // Family already set.
            CodingType = (CodingTypeEnum)Enum.Parse(typeof(CodingTypeEnum), node.GetAttribute("CodingType"));
        }

        /// <summary>
        /// Writes itself to the XML file.
        /// </summary>
        /// <param name="serializer">The serializer object.</param>
        /// <param name="node">The XML element node.</param>
        public virtual void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            node.SetAttribute("Id", Id);
            node.SetAttribute("Description", Description);
            node.SetAttribute("FirmwareVersion", FirmwareVersion);
            node.SetAttribute("Family", Family);
            // Writes the member name, which is the form ReadXml parses back with Enum.Parse.
            node.SetAttribute("CodingType", CodingType.ToString());
        }

        #endregion
    }
}
