/*
 * Lays out a DEP packet as a profile byte, a type byte, the data bytes and a final checksum that
 * XORs all the bytes before it. Building from fields sets the checksum, and building from raw
 * bytes checks it and throws on a mismatch.
 */
using Pridero.Common.IO;
using Pridero.Common.Utils;

namespace Pridero.Systems.Protocols.DNP
{
	public class DEPPacket : AppPacket
	{
		public ProfileTypeEnum Profile {
			get {
				return (ProfileTypeEnum) getByteParam(0);
			} set{
				setByteParam((byte)value, 0);
			}
		}
		
		public byte Type {
			get {
				return getByteParam(1);
			} set {
				setByteParam(value, 1);
			}
		}
		
		public byte[] Data {
			get {
				// Data runs from byte 2 up to the byte before the checksum, which is the length
				// minus 3 bytes.
				return getArrayParam(2, buffer.Length - 3);
			}
			set {
				setArrayParam(value, 2);
			}
		}

		public string DataAsString {
			get {
				return StringUtils.getArrayAsString(Data);
			}
		}

		public byte Checksum {
			get {
				return getByteParam(buffer.Length - 1);
			} set {
				setByteParam(value, buffer.Length - 1);
			}
		}

		public DEPPacket(ProfileTypeEnum profile, byte type, byte[] data)
			: base(3 + data.Length)
		{
			Profile = profile;
			Type = type;
			Data = data;
			Checksum = CalcCheckSum();
		}
		
		public DEPPacket(byte[] data) : base(0) {
			this.SetBytes(data);
		}
	
		/// <summary>
		/// Profile 4, type 1 and data {0x10} give 0x04 ^ 0x01 ^ 0x10 = 0x15.
		/// </summary>
		private byte CalcCheckSum() {
			byte chk = 0;
			chk ^= (byte)Profile;
			chk ^= Type;
			foreach (byte b in Data)
				chk ^= b;
			return chk;
		}
		
		public override void SetBytes(byte[] data) {
			base.SetBytes(data);
			byte calcChk = CalcCheckSum();
			if (Checksum != calcChk)
				throw new System.Exception("DEP Checksum Error");
		}
			
		public override string ToString() {
			string rtn = "";
			rtn += " DEP Packet(Profile=" + Profile + ", Type=" + Type + ", Data=" + StringUtils.getArrayAsString(Data) + ", Checksum=" + Checksum + ")";
			return rtn;
		}
	}
}
