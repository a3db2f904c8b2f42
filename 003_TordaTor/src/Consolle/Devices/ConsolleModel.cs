/*
 * Holds a consolle model: a name, a bring-to-front-on-event flag and an ordered list of device
 * groups, with an XML round trip. WriteXml stores the name and flag as attributes and nests each
 * group's own XML under a Groups child. ReadXml reads these back and builds each group with the
 * module controller given to the constructor, so every loaded group shares it. Reading appends to
 * the current list rather than replacing it.
 */
using System.Collections.Generic;
using TordaTor.Devices;

using System.Xml;
using Pridero.Systems.Configurations.IO;
using TordaTor.Common;


namespace TordaTor.Consolle.Devices {
    public class ConsolleModel : IXMLSerializableObject {

        private ConsolleModuleController moduleController;

        private string name;
        public string Name {
            get { return name; }
            set {
                name = value;
            }
        }

        private List<ConsolleDeviceGroup> groups;
        public List<ConsolleDeviceGroup> Groups {
            get { return groups; }
        }

        private bool bringToFrontOnEvent;
        public bool BringToFrontOnEvent {
            get { return bringToFrontOnEvent; }
            set { bringToFrontOnEvent = value; }
        }

        public ConsolleModel(ConsolleModuleController moduleController) {
            this.moduleController = moduleController;
            this.groups = new List<ConsolleDeviceGroup>();
            // Matches the fallback ReadXml uses when the attribute cannot be parsed.
            this.bringToFrontOnEvent = true;
        }

        /// <summary>
        /// No null or duplicate check is made, and the result is true in every case.
        /// </summary>
        public bool Add(ConsolleDeviceGroup group) {
            groups.Add(group);
            return true;
        }

        #region IXMLSerializableObject Members

        public void WriteXml(BaseXMLSerializer serializer, XmlElement node) {
            node.SetAttribute("Name", Name);
            node.SetAttribute("BringToFrontOnEvent", BringToFrontOnEvent.ToString());
            XmlElement list = serializer.AppendChildElement(node, "Groups", null);

            foreach (ConsolleDeviceGroup g in groups) {
                g.WriteXml(serializer, list);
            }
        }

        public void ReadXml(BaseXMLSerializer serializer, XmlElement node) {
            Name = node.GetAttribute("Name");
            // bool.Parse accepts the "True"/"False" text that WriteXml writes. A missing or
            // unparsable attribute throws, and the catch restores the default of true.
            try {
                BringToFrontOnEvent = bool.Parse(node.GetAttribute("BringToFrontOnEvent"));
            } catch {
                BringToFrontOnEvent = true;
            }
            XmlElement list = serializer.GetElementByTagName(node, "Groups");
            // GetElementsByTagName matches all descendants, not only direct children of Groups.
            XmlNodeList xmlGroupsCol = list.GetElementsByTagName("ConsolleDeviceGroup");
            if (xmlGroupsCol != null) {
                ConsolleDeviceGroup group;
                foreach (XmlElement n in xmlGroupsCol) {
                    // Groups are read in document order, so Add keeps the order they were written
                    // in.
                    group = new ConsolleDeviceGroup(moduleController);
                    group.ReadXml(serializer, n);
                    Add(group);
                }
            }
        }
        #endregion
    }
}
