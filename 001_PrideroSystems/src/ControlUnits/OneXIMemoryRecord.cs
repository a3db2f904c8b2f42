/*
 * Encodes one eight-byte OneXI memory slot: a little-endian 28-bit code in bytes 0 to 3 with the
 * button mask in the top nibble of byte 3, a 16-bit little-endian rnd in bytes 4 and 5, function
 * and T4 group nibbles in byte 6, and priority in the top two bits plus a timetable mask in the
 * low nibble of byte 7. The remote type comes from the owning memory's coding type. Buttons and
 * timetable are kept as four booleans and converted to and from four-bit masks. XML adds these
 * fields as attributes next to what the base record writes.
 */
using System;

using Pridero.Systems.Remotes;
using Pridero.Systems.Configurations;
using Pridero.Systems.Configurations.IO;
using System.Xml;

namespace Pridero.Systems.ControlUnits{
    public class OneXIMemoryRecord : FlorMemoryRecord{

        private bool[] buttons = new bool[4];
        public bool[] Buttons{
            get { return buttons; }
            set { buttons = value; }
        }

        /// <summary>
        /// Button i maps to bit i: buttons {true, false, true, false} give 0x05; the setter reads
        /// only the low four bits.
        /// </summary>
        private byte BtnMask{
            get{
                byte buttonsMask = 0;
                for (int i = 0; i < this.buttons.Length; i++){
                    if (this.buttons[i]){
                        buttonsMask |= (byte)(1 << i);
                    }
                }

                return buttonsMask;
            }
            set{
                byte maskCopy = value;
                this.buttons[0] = (maskCopy & 0x01) > 0;
                this.buttons[1] = (maskCopy & 0x02) > 0;
                this.buttons[2] = (maskCopy & 0x04) > 0;
                this.buttons[3] = (maskCopy & 0x08) > 0;
            }
        }

        private byte function;
        public byte Function{
            get { return function; }
            set { function = value; }
        }

        private byte priority;
        public byte Priority{
            get { return priority; }
            set { priority = value; }
        }

        private byte t4group;
        public byte T4Group{
            get { return t4group; }
            set { t4group = value; }
        }

        private bool[] timetable = new bool[4];
        public bool[] Timetable{
            get { return timetable; }
            set { timetable = value; }
        }

        /// <summary>
        /// Timetable entry i maps to bit i, built the same way as the button mask.
        /// </summary>
        private byte TimetableMask{
            get{
                byte tableMask = 0;
                for (int i = 0; i < this.timetable.Length; i++){
                    if (this.timetable[i]){
                        tableMask |= (byte)(1 << i);
                    }
                }

                return tableMask;
            }
            set{
                byte maskCopy = value;
                this.timetable[0] = (maskCopy & 0x01) > 0;
                this.timetable[1] = (maskCopy & 0x02) > 0;
                this.timetable[2] = (maskCopy & 0x04) > 0;
                this.timetable[3] = (maskCopy & 0x08) > 0;
            }
        }



        public OneXIMemoryRecord(Memory memory)
            : base(memory){
            this.function = 0;
            // Buttons are reset to four unset entries; timetable already starts that way from its
            // field initializer.
            this.buttons = new bool[4];
        }

        public override void Decode(byte[] data, int start){
            // An empty slot decodes to no remote and the button, function, group, priority and
            // timetable fields below are then left unchanged.
            if (data[start] == 0xFF && data[start + 1] == 0xFF && data[start + 2] == 0xFF && data[start + 3] == 0xFF){
                this.Remote = null;
            } else{
                this.Remote = RemotesFactory.getRemote(this.memory.CodingType);
            }

            // Only the low nibble of byte 3 joins the code: bytes 0x78 0x56 0x34 0x12 give
            // 0x02345678.
            uint code = (uint)(data[start + 0] + data[start + 1] * 0x100 + data[start + 2] * 0x100 * 0x100 +
                    (data[start + 3] & 0x0F) * 0x100 * 0x100 * 0x100);
            // A FloRemote keeps only the low 10 bits, so 0x02345678 becomes 0x278, that is 632.
            if (this.Remote is FloRemote){
                code &= 1023;
            }

            // Byte 4 is the low byte here, the reverse of FlorMemoryRecord's big-endian layout.
            int rnd = data[start + 4] + data[start + 5] * 0x100;
            if (this.Remote != null){
                this.Remote.Code = code;
                if (this.Remote is RollingCodeRemote){
                    ((RollingCodeRemote)this.Remote).Rnd = rnd;
                }

                // The top nibble of byte 3 carries the button mask: byte 0x52 gives mask 0x5,
                // buttons 0 and 2.
                this.BtnMask = (byte)((data[start + 3] & 0xF0) >> 4);
                this.function = (byte)((data[start + 6] & 0xF0) >> 4);
                this.t4group = (byte)(data[start + 6] & 0x0F);
                // Priority is the top two bits of byte 7, so it ranges 0 to 3; bits 4 and 5 are
                // not read.
                this.priority = (byte)((data[start + 7] & 0xC0) >> 6);
                this.TimetableMask = (byte)(data[start + 7] & 0x0F);
            }
        }

        public override void Encode(byte[] data, int start){
            uint code = 0;
            int rnd = 0;
            if (this.Remote != null){
                // With no remote, code and rnd stay 0.
                code = this.Remote.Code;
                if (this.Remote is RollingCodeRemote){
                    rnd = ((RollingCodeRemote)this.Remote).Rnd;
                }
            }

            // All 32 bits of the code are written low byte first; byte 3's upper nibble then also
            // receives the button mask by OR, sharing bits with code bits 28 to 31.
            for (int i = 0; i < 4; i++){
                data[start + i] = (byte)(code % 0x100);
                code /= 0x100;
            }

            // A FloRemote sets bit 0x80 of byte 1, which is code bit 15; the 10-bit mask in Decode
            // drops it again.
            if (this.Remote is FloRemote){
                data[start + 1] |= 0x80;
            }

            data[start + 3] = (byte)(data[start + 3] | (this.BtnMask << 4));
            // Bytes 4 and 5 are written only for rolling-code remotes; otherwise they keep
            // whatever the buffer already held.
            if (this.Remote is RollingCodeRemote){
                for (int i = 0; i < 2; i++){
                    data[start + i + 4] = (byte)(rnd % 0x100);
                    rnd /= 0x100;
                }
            }

            // Function goes in the high nibble and T4 group in the low nibble, so each fits only
            // in 0 to 15.
            data[start + 6] = (byte)((this.function << 4) + this.t4group);
            // Priority shifted by six fits only in 0 to 3; the timetable mask is ORed into the low
            // nibble.
            data[start + 7] = (byte)(this.priority << 6);
            data[start + 7] = (byte)(data[start + 7] | this.TimetableMask);
        }

        public override bool Equals(MemoryRecord rec){
            // Adds the button mask to the base comparison; the cast throws InvalidCastException if
            // rec is not a OneXIMemoryRecord.
            return base.Equals(rec) && ((OneXIMemoryRecord)rec).BtnMask == this.BtnMask;
        }

        public override void WriteXml(BaseXMLSerializer serializer, XmlElement node){
            base.WriteXml(serializer, node);
            // Relies on the base WriteXml having appended the remote element as node's last child.
            XmlElement remoteNode = (XmlElement)node.LastChild;
            remoteNode.SetAttribute("Buttons", this.BtnMask.ToString());
            remoteNode.SetAttribute("Function", this.Function.ToString());
            remoteNode.SetAttribute("Priority", this.Priority.ToString());
            remoteNode.SetAttribute("T4Group", this.T4Group.ToString());
            remoteNode.SetAttribute("Timetable", this.TimetableMask.ToString());
        }

        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node){
            base.ReadXml(serializer, node);
            // byte.Parse throws if an attribute is missing or not a decimal 0 to 255; the mask
            // setters keep only the low four bits.
            this.BtnMask = byte.Parse(node.GetAttribute("Buttons"));
            this.Function = byte.Parse(node.GetAttribute("Function"));
            this.Priority = byte.Parse(node.GetAttribute("Priority"));
            this.T4Group = byte.Parse(node.GetAttribute("T4Group"));
            this.TimetableMask = byte.Parse(node.GetAttribute("Timetable"));
        }

    }
}
