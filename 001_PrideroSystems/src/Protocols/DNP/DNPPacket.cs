/*
 * Maps a DNP frame onto a byte buffer. Bytes 0-1 hold the destination, 2-3 the source, byte 4 the
 * protocol in its low nibble plus an extended flag, byte 5 the data length, byte 6 an XOR checksum
 * of bytes 0-5, and the data starts at byte 7. Building a packet from fields computes the
 * checksum, while building it from raw bytes verifies the checksum and throws on a mismatch.
 */
using Pridero.Common.IO;
using Pridero.Common.Utils;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// DNPPacket Class.
    /// </summary>
	public class DNPPacket : BasePacket
	{
        public DNPAddress DestAddress
        {
            get
            {
                return new DNPAddress(getByteParam(0), getByteParam(1));
            }
            set
            {
                setByteParam(value.Address, 0);
                setByteParam(value.Endpoint, 1);
            }
        }

        public DNPAddress SrcAddress
        {
            get
            {
                return new DNPAddress(getByteParam(2), getByteParam(3));
            }
            set
            {
                setByteParam(value.Address, 2);
                setByteParam(value.Endpoint, 3);
            }
        }

        public TransportProtocolTypeEnum Protocol
        {
            get
            {
                return (TransportProtocolTypeEnum)(getByteParam(4) & 0x0F);
            }
            set
            {
                // The high nibble, including the Extended bit, is kept. Example: a byte 4 of 0x13
                // reads as protocol 3 with Extended true.
                byte val = (byte)(getByteParam(4) & 0xF0);
                val |= (byte)value;
                setByteParam(val, 4);
            }
        }

        public bool Extended
        {
            get
            {
                return ((getByteParam(4) & 0x10) == 0) ? false : true;
            }
            set
            {
                byte val = getByteParam(4);
                if (value)
                {
                    val |= 0x10;
                }
                else
                {
                    val &= (byte)0xEF;
                }
                setByteParam(val, 4);
            }
        }

        public byte MsgType
		{
			get
			{
                // Returns all of byte 4, so the protocol and the Extended bit together.
                return getByteParam(4);
			}
		}

        public byte Length
		{
			get
			{
                return getByteParam(5);
			}
			set
			{
                setByteParam(value, 5);
			}
		}

        public byte Checksum
		{
			get
			{
                return getByteParam(6);
			}
			set
			{
                setByteParam(value, 6);
			}
		}

        public byte[] Data
		{
			get
			{
                return getArrayParam(7, buffer.Length - 7);
			}
			set
			{
                setArrayParam(value, 7);
			}
		}

        /// <summary>
        /// Length must be set before Checksum because the checksum includes it, and Data can follow
        /// because the checksum does not cover the data.
        /// </summary>
        public DNPPacket(DNPAddress destAddr, DNPAddress srcAddr, TransportProtocolTypeEnum protocol, byte[] data) : base(7 + data.Length)
        {
            DestAddress = destAddr;
            SrcAddress = srcAddr;
            Protocol = protocol;
            Length = (byte)(data.Length);
            Checksum = CalcCheckSum();
            Data = data;
        }

        private byte CalcCheckSum()
        {
            // Example: addresses 1,2 and 3,4, byte 4 equal to 1 and length 5 give 1^2^3^4^1^5 = 0.
            byte cksum = 0x00;
            cksum ^= DestAddress.Address;
            cksum ^= DestAddress.Endpoint;
            cksum ^= SrcAddress.Address;
            cksum ^= SrcAddress.Endpoint;
            cksum ^= MsgType;
            cksum ^= Length;
            return cksum;
        }
        
        public DNPPacket(byte[] data)
        {
            this.SetBytes(data);
        }

		public override void SetBytes(byte[] data)
		{
            base.SetBytes(data);

            //verifico che il chksum sia valido
            byte calcCksum = CalcCheckSum();
            // Only the seven header bytes take part in this check.
            if (Checksum != calcCksum)
            {
                throw new System.Exception("DNP Header Checksum Error");
            }
		}

		public override string ToString()
		{
			return "Source" + SrcAddress + ", Destination" + DestAddress + ", Protocol=" +
				Protocol + ", Data=" + StringUtils.getArrayAsString(Data);
		}
	}
}
