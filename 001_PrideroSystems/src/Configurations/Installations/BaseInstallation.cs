/*
 * Holds one installation's identity, description, date and address, and maps them to and from the
 * attributes of a single XML element through WriteXml and ReadXml, which use the same attribute
 * names. Equals and GetHashCode look only at Id and DeviceId, so installations that differ only in
 * address or description compare equal. A read fills every written property from those attributes.
 */
using System;
using System.Globalization;
using System.Xml;

using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.Configurations.Installations
{
    /// <summary>
    /// An installation of a customer, stored in its own file. Id is -1 until the installation is
    /// stored; two installations are the same when DeviceId and Id match.
    /// </summary>
    public class BaseInstallation : IXMLSerializableObject
    {
        /// <summary>
        /// Fourteen digits, year first down to seconds, with no separators and the invariant
        /// culture; milliseconds are dropped on write, so a Date read back can differ from the one
        /// written by under a second.
        /// </summary>
        private const string DATE_FORMAT = "yyyyMMddHHmmss";

        private int id = -1;
        private string deviceId;
        private string description;
        private DateTime date;
        private Customer customer;
        private string address;
        private string city;
        private string zipCode;
        private string country;
        private string state;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Not written to the file: the callers attach it again from the customer database.
        /// </summary>
        public Customer Customer
        {
            get { return customer; }
            set { customer = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string City
        {
            get { return city; }
            set { city = value; }
        }

        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; }
        }

        public string Country
        {
            get { return country; }
            set { country = value; }
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        public override bool Equals(object obj)
        {
            BaseInstallation installation = obj as BaseInstallation;
            if (installation == null)
                return false;

            // String equality by value; two installations whose DeviceId is null both match when
            // their Ids match.
            return this.Id == installation.Id && this.DeviceId == installation.DeviceId;
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal installations hash alike; a null
            // DeviceId adds 0.
            return Id.GetHashCode() ^ (DeviceId == null ? 0 : DeviceId.GetHashCode());
        }

        #region IXMLSerializableObject Members

        /// <summary>
        /// Writes attributes of the root element; the serializer owns Version, Date, Creator and
        /// Type, so the installation date goes in CreateDate.
        /// </summary>
        public virtual void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            node.SetAttribute("Id", Id.ToString());
            node.SetAttribute("DeviceId", DeviceId);
            node.SetAttribute("Description", Description);
            node.SetAttribute("CreateDate", Date.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
            node.SetAttribute("Address", Address);
            node.SetAttribute("City", City);
            node.SetAttribute("ZipCode", ZipCode);
            node.SetAttribute("Country", Country);
            node.SetAttribute("State", State);
        }

        public virtual void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            // GetAttribute returns an empty string for a missing attribute, so int.Parse here and
            // ParseExact below throw on a missing Id or CreateDate.
            Id = int.Parse(node.GetAttribute("Id"));
            // A DeviceId written as null comes back as an empty string, which no longer equals the
            // null, so Equals and GetHashCode can differ after a round trip.
            DeviceId = node.GetAttribute("DeviceId");
            Description = node.GetAttribute("Description");
            Date = DateTime.ParseExact(node.GetAttribute("CreateDate"), DATE_FORMAT, CultureInfo.InvariantCulture);
            Address = node.GetAttribute("Address");
            City = node.GetAttribute("City");
            ZipCode = node.GetAttribute("ZipCode");
            Country = node.GetAttribute("Country");
            State = node.GetAttribute("State");
        }

        #endregion
    }
}
