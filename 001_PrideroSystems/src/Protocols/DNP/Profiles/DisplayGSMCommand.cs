/*
 * Holds one phone-number record and converts it to and from a fixed layout: an index of
 * arrayIndexSize bytes with the high byte first, a status byte, a 17-byte zero-terminated number,
 * then the address and endpoint, arrayIndexSize + 20 bytes in all. Decode reports the end of
 * memory and empty slots by throwing; Encode writes deleted records as zeros, which Decode reads
 * back as empty.
 */
using System;
using Pridero.Common.Utils;
using Pridero.Systems.Protocols.DNP;

namespace Pridero.Systems.Protocols.DNP.Profiles
{
	public class DisplayGSMCommand
	{
		public class EmptyRecordException : Exception {
			public EmptyRecordException() : base() {
			}
		}
		public class EndOfMemoryException : Exception {
			public EndOfMemoryException() : base() {
			}
		}
		
		private int     index;
		private string  phoneNumber;
		private byte    address;
		/// <summary>
		/// Defaults to BROADCAST and changes only through Decode.
		/// </summary>
		private byte endpoint = DNPAddress.BROADCAST;
		private bool    enabled;
		private string description;

		private bool deleted;
		public DisplayGSMCommand() {
			index = -1;
		}

		public int Index {
			get{ return index; }
			set{ index=value; }
		}

		public string PhoneNumber {
			get { return phoneNumber; }
			set { phoneNumber = value; }
		}

		public byte Address {
			get { return address; }
			set { address = value; }
		}

		public byte Endpoint {
			get { return endpoint; }
		}

		public bool Enabled {
			get { return enabled; }
			set { enabled = value; }
		}

		public string Description {
			get { return description; }
			set { description = value; }
		}

		public void SetDeleted() {
			deleted = true;
		}

		internal void Decode(byte[] buf, int arrayIndexSize) {
			index = 0;
			int i;
			for (i = 0; i < arrayIndexSize; i++) {
				index = index*256 + buf[i];
			}
			
			// The index is already decoded when either exception is thrown, so it still names the
			// slot where the scan stopped.
			if (buf[arrayIndexSize] == 0xff) {
				throw new EndOfMemoryException();
			}
			
			if (buf[arrayIndexSize] == 0x00) {
				throw new EmptyRecordException();
			}
			
			// Only a low nibble of 0xf counts as enabled, matching the 0x5f and 0x50 that Encode
			// writes.
			enabled = (buf[arrayIndexSize] & 0x0f) == 0x0f;
		
			byte[] tmpBuffer = new byte[17];
			Array.Copy(buf, arrayIndexSize + 1, tmpBuffer, 0, 17);
			phoneNumber = StringUtils.GetZeroString(tmpBuffer);
				
			address = buf[arrayIndexSize + 18];
			endpoint = buf[arrayIndexSize + 19];

			deleted = false;
		}

		internal byte[] Encode(int arrayIndexSize) {
			byte[] value = new byte[arrayIndexSize + 20];
			
			// Index -1, the constructor default, fills the index bytes with 0xff; otherwise 258 in
			// two bytes is written as 0x01, 0x02.
			if (index == -1) {
				for (int i=0; i<arrayIndexSize; i++) {
					value[i] = 0xff;
				}
			}
			else {
				int tmpInt = index;
				for (int i=arrayIndexSize; i > 0; i--) {
					value[i - 1] = (byte)(tmpInt % 256);
					tmpInt = tmpInt / 256;
				}
			}

			if (deleted) {
				for (int i=arrayIndexSize; i < value.Length; i++) {
					value[i] = 0x00;
				}
			} else {
				value[arrayIndexSize] = (byte)(Enabled ? 0x5f : 0x50);
	
				byte[] telNumBuf = StringUtils.GetZeroString(PhoneNumber);
				Array.Copy(telNumBuf, 0, value, arrayIndexSize + 1, telNumBuf.Length);
				value[arrayIndexSize + 18] = Address;
				value[arrayIndexSize + 19] = Endpoint;
			}
			return value;
		}
	}
}
