/*
 * Converts control units to and from XML and to and from files holding that XML. Saving wraps one
 * unit in a ControlUnitsConfig root and, through Write, gives each unit a ControlUnit element
 * tagged with its runtime type name. Loading finds that root and, through Read, turns each tagged
 * element back into a unit via the factory. Each unit writes and reads its own content and is
 * handed this serializer to do so.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Pridero.Systems.ControlUnits;
using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.Configurations.ControlUnits.IO
{
    public class CUSerializer : BaseXMLSerializer
    {
        public void Write(XmlElement parent, ControlUnit[] cu)
        {
            foreach (ControlUnit c in cu)
            {
                XmlElement elm = parent.OwnerDocument.CreateElement("ControlUnit");
                // Type holds the full runtime type name, and Read passes this same string to the
                // factory to rebuild the unit.
                elm.SetAttribute("Type", c.GetType().ToString());
                c.WriteXml(this, elm);
                parent.AppendChild(elm);
            }
        }

        public void WriteToFile(string fileName, ControlUnit cu)
        {
            XmlDocument doc = GetXMLDocument(cu);
            try
            {
                // The close call in finally runs even when saving throws, so the writer opened
                // here is not left open.
                doc.Save(OpenXMLWriter(fileName));
            }            
            finally
            {
                CloseXMLWriter();
            }
        }

        public XmlDocument GetXMLDocument(ControlUnit cu)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("ControlUnitsConfig");
            root.SetAttribute("Version", "1.0");
            // Local date only, as year, month and day digits with no separators.
            root.SetAttribute("Date", DateTime.Now.ToString("yyyyMMdd"));
            root.SetAttribute("Creator", "");
            XmlElement cunits = root;
            Write(cunits, new ControlUnit[] { cu });
            doc.AppendChild(root);
            return doc;
        }

        #region ControlUnitsConfig层次

        public ControlUnit[] Read(XmlElement parent)
        {
            List<ControlUnit> result = new List<ControlUnit>();
            XmlNodeList nodes = GetElementsByTagName(parent, "ControlUnit");
            if (nodes != null)
            {
                foreach (XmlElement elm in nodes)
                {
                    string cuType = elm.GetAttribute("Type");
                    ControlUnit cu = ControlUnitsFactory.getControlUnit(cuType);
                    cu.ReadXml(this, elm);
                    result.Add(cu);
                }
            }
            return result.ToArray();
        }

        #endregion
        public ControlUnit ReadFromFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(OpenXMLReader(fileName));
            }
            finally
            {
                CloseXMLReader();
            }
            return GetControlUnit(doc);
        }

        public ControlUnit GetControlUnit(XmlDocument doc)
        {
            XmlElement root = (XmlElement)doc.GetElementsByTagName("ControlUnitsConfig")[0];
            // Only the first unit is returned; a root holding no ControlUnit elements gives an
            // empty array, and indexing it throws.
            return Read(root)[0];
        }
    }
}
