using System.IO;
using System.Xml;

namespace Pridero.Systems.Configurations.IO
{
    /// <summary>
    /// Base of the XML file serializers: element helpers for the IXMLSerializableObject
    /// implementations and the file streams of one read or one write at a time.
    /// </summary>
    public class BaseXMLSerializer
    {
        private bool indent;
        private Stream readerStream;
        private XmlWriter writer;

        public BaseXMLSerializer() : this(false)
        {
        }

        /// <summary>
        /// With indent true the written files are indented one element per line.
        /// </summary>
        public BaseXMLSerializer(bool indent)
        {
            this.indent = indent;
        }

        public XmlElement AppendChildElement(XmlElement parent, string name)
        {
            return AppendChildElement(parent, name, null);
        }

        /// <summary>
        /// Appends a new element to parent; a null text leaves the element empty.
        /// </summary>
        public XmlElement AppendChildElement(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            if (text != null)
            {
                element.InnerText = text;
            }
            parent.AppendChild(element);
            return element;
        }

        /// <summary>
        /// The first direct child element with the given name, or null when there is none.
        /// </summary>
        public XmlElement GetElementByTagName(XmlElement parent, string name)
        {
            foreach (XmlNode child in parent.ChildNodes)
            {
                if (child is XmlElement && child.Name == name)
                {
                    return (XmlElement)child;
                }
            }
            return null;
        }

        /// <summary>
        /// The direct child elements with the given name.
        /// </summary>
        public XmlNodeList GetElementsByTagName(XmlElement parent, string name)
        {
            return parent.SelectNodes(name);
        }

        protected Stream OpenXMLReader(string fileName)
        {
            readerStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            return readerStream;
        }

        protected void CloseXMLReader()
        {
            if (readerStream != null)
            {
                readerStream.Close();
                readerStream = null;
            }
        }

        protected XmlWriter OpenXMLWriter(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = indent;
            writer = XmlWriter.Create(fileName, settings);
            return writer;
        }

        protected void CloseXMLWriter()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }
    }
}
