/*
 * Turns one 8-byte memory slot into a remote code, rnd, button set and function, and back. It also
 * adds the buttons and function as attributes of the record element the base class writes. A slot
 * whose four code bytes are all 0xFF decodes to a null Remote, and Encode writes zeros for code
 * and rnd when Remote is null. The remote comes from the factory for the memory's coding type and
 * is cast to RollingCodeRemote, so that type must derive from it.
 */
using System.Xml;

using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits
{
    /// <summary>
    /// SMXI record, 8 bytes in little-endian order as on the OneXI that follows it: bytes 0-3 hold a
    /// 28-bit code plus the button mask in the high nibble of byte 3, bytes 4-5 the rnd, the high
    /// nibble of byte 6 the function; byte 7 is unused. The remote follows the memory's coding
    /// type (FLOR or HCS).
    /// </summary>
    public class SMXIMemoryRecord : FlorMemoryRecord
    {
        /// <summary>
        /// Element i is bit i of the mask written to the high nibble of byte 3.
        /// </summary>
        private bool[] buttons = new bool[4];
        public bool[] Buttons
        {
            get { return buttons; }
            set { buttons = value; }
        }

        private byte function;
        public byte Function
        {
            get { return function; }
            set { function = value; }
        }

        /// <summary>
        /// Buttons 0 and 2 set give mask 0x05. The setter reads only the low four bits and replaces
        /// the array, so an array assigned through Buttons is not kept.
        /// </summary>
        private byte BtnMask
        {
            get
            {
                byte mask = 0;
                for (int i = 0; i < 4; i++)
                {
                    if (buttons[i])
                    {
                        mask |= (byte)(1 << i);
                    }
                }
                return mask;
            }
            set
            {
                buttons = new bool[4];
                for (int i = 0; i < 4; i++)
                {
                    buttons[i] = (value & (1 << i)) > 0;
                }
            }
        }

        public SMXIMemoryRecord(Memory memory)
            : base(memory)
        {
        }

        public override void Decode(byte[] data, int start)
        {
            // Only the code bytes decide emptiness; bytes 4 to 7 are not looked at.
            if (data[start] == 0xFF && data[start + 1] == 0xFF && data[start + 2] == 0xFF && data[start + 3] == 0xFF)
            {
                this.Remote = null;
                return;
            }

            this.Remote = RemotesFactory.getRemote(this.memory.CodingType);
            // Bytes 0x78 0x56 0x34 0x92 give code 0x2345678 and, below, mask 0x9, buttons 0 and 3.
            this.Remote.Code = (uint)(data[start] + data[start + 1] * 0x100 + data[start + 2] * 0x10000 +
                (data[start + 3] & 0x0F) * 0x1000000);
            ((RollingCodeRemote)this.Remote).Rnd = data[start + 4] + data[start + 5] * 0x100;
            this.BtnMask = (byte)(data[start + 3] >> 4);
            // The low nibble of byte 6 is discarded.
            this.function = (byte)(data[start + 6] >> 4);
        }

        public override void Encode(byte[] data, int start)
        {
            uint code = 0;
            int rnd = 0;
            if (this.Remote != null)
            {
                code = this.Remote.Code;
                rnd = ((RollingCodeRemote)this.Remote).Rnd;
            }

            for (int i = 0; i < 4; i++)
            {
                data[start + i] = (byte)(code % 0x100);
                code /= 0x100;
            }
            // Keeps the code's low nibble in byte 3; any code bits above 28 are replaced by the
            // mask.
            data[start + 3] = (byte)((data[start + 3] & 0x0F) | (this.BtnMask << 4));
            data[start + 4] = (byte)(rnd % 0x100);
            data[start + 5] = (byte)(rnd / 0x100);
            // Only the low four bits of Function survive the shift, and the low nibble of byte 6
            // becomes 0.
            data[start + 6] = (byte)(this.function << 4);
            data[start + 7] = 0xFF;
        }

        public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);
            // Relies on the base WriteXml having appended this record's element as the last child
            // of node.
            XmlElement recordNode = (XmlElement)node.LastChild;
            recordNode.SetAttribute("Buttons", this.BtnMask.ToString());
            recordNode.SetAttribute("Function", this.Function.ToString());
        }

        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);
            // byte.Parse throws when the Buttons or Function attribute is missing.
            this.BtnMask = byte.Parse(node.GetAttribute("Buttons"));
            this.Function = byte.Parse(node.GetAttribute("Function"));
        }
    }
}
