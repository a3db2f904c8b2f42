/*
 * Contract for objects that write and read their own state in a given XmlElement.
 */
using System.Xml;

namespace Pridero.Systems.Configurations.IO
{
    public interface IXMLSerializableObject
    {
        void WriteXml(BaseXMLSerializer serializer, XmlElement node);
        void ReadXml(BaseXMLSerializer serializer, XmlElement node);
    }
}
