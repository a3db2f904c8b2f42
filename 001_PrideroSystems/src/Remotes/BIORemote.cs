namespace Pridero.Systems.Remotes
{
	public class BIORemote : Remote
	{
		/// <summary>
		/// Value 0x08 matches bit 19 of PRIDERO_CLIENT_MASK, which is 0x08 shifted left by 16.
		/// </summary>
		public const int PRIDERO_CLIENT_CODE = 0x08;
		private const int PRIDERO_CLIENT_MASK = 0x00080000;

        public BIORemote()
		{
			CodingType = CodingTypeEnum.BIO;
		}

		#region Interface Properties

		public override uint Code
		{
			get
			{
				// The client bit is always ORed in on read, so a stored 0x001234 reads back as
				// 0x081234.
				return base.Code | PRIDERO_CLIENT_MASK;
			}

			set
			{
				//mask the virtual bit from the real code: the virtual bit is not sent by the remote control
				base.Code = (uint)(value & (0xffffffffffffffff - PRIDERO_CLIENT_MASK));
            }
		}

		public override uint VirtualCode

		{
			get
			{
				// A zero code stays zero rather than becoming the bare mask, so an unset remote is
				// not mistaken for a real one.
				return code != 0 ? code | PRIDERO_CLIENT_MASK : 0;
			}

			set
			{
				Code = value;
			}
		}

		#endregion

		/// <summary>
		/// Codice binario valido
		/// </summary>
		/// <returns></returns>
		public virtual bool IsCodeValid()
		{
			// This reads the Code property, which always holds the client bit, so a code with
			// nothing else set will compare as not greater.
			return Code > PRIDERO_CLIENT_MASK;
		}

		public override void Decode(byte[] frame)
		{
			buttons = new bool[4];

			// The low nibble of the first byte holds the four buttons, with bit 0 as button 1.
			buttons[0] = (frame[0] & 0x01) > 0;
			buttons[1] = (frame[0] & 0x02) > 0;
			buttons[2] = (frame[0] & 0x04) > 0;
			buttons[3] = (frame[0] & 0x08) > 0;

			// Bytes 1 to 3 form a 24-bit big-endian code, so 0x01 0x02 0x03 gives 0x010203; the
			// Code setter then strips the client bit.
			Code = (uint)(frame[1] * (256 * 256) + frame[2] * (256) + frame[3]);
		}

	}
}
