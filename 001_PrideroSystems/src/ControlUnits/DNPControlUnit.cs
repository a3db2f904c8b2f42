/*
 * Adds a DNP bus address, a MAC address and a product info string to a ControlUnit. Copy carries
 * all three over from another DNPControlUnit. Equality needs the base comparison plus a matching
 * MAC; address and product info are not compared. XML reads and writes only ProductInfo among the
 * three.
 */
using System.Xml;
using Pridero.Systems.Configurations;
using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Protocols.DNP;

namespace Pridero.Systems.ControlUnits{
    public class DNPControlUnit : ControlUnit{

        private DNPAddress address;
        public DNPAddress Address{
            get { return address; }
            set { address = value; }
        }

        private uint macAddress;
        public uint MACAddress{
            get { return macAddress; }
            set { macAddress = value; }
        }

        private string productInfo;
        public string ProductInfo{
            get { return productInfo; }
            set { productInfo = value; }
        }

        public DNPControlUnit()
            : base(){
            // New units start at address (0, 0) and MAC 0; ProductInfo stays null until set.
            this.Address = new DNPAddress(0, 0);
            this.MACAddress = 0;
        }

        public override void Copy(Device device){
            // The base state is copied first; the casts below throw InvalidCastException if device
            // is not a DNPControlUnit.
            base.Copy(device);
            // Casts to DNPControlUnit, so any DNPControlUnit subtype can be copied from.
            this.Address = ((DNPControlUnit)device).Address;
            this.MACAddress = ((DNPControlUnit)device).MACAddress;
            this.ProductInfo = ((DNPControlUnit)device).ProductInfo;
        }

        public override bool Equals(object obj){
            DNPControlUnit device = obj as DNPControlUnit;
            // Null or any object that is not a DNPControlUnit gives false before the base
            // comparison runs.
            if (device == null){
                return false;
            }
            return base.Equals(obj) && this.MACAddress == device.MACAddress;
        }

        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node){
            base.ReadXml(serializer, node);
            try{
                // XmlElement.GetAttribute returns an empty string for a missing attribute, so the
                // "OXIT" fallback is used only if the call throws.
                this.ProductInfo = node.GetAttribute("ProductInfo");
            } catch{
                this.ProductInfo = "OXIT";
            }
        }

        public override void WriteXml(BaseXMLSerializer serializer, XmlElement node){
            base.WriteXml(serializer, node);
            node.SetAttribute("ProductInfo", this.ProductInfo);
        }
    }
}
