namespace Pridero.Systems.Remotes
{
	/// <summary>
	/// Remote on the MOT coding type, with a 30-bit code (the MOT memory record keeps the two top
	/// bits for its own id).
	/// </summary>
	public class MOTRemote : Remote
	{
		public MOTRemote()
		{
			CodingType = CodingTypeEnum.MOT;
		}

		/// <summary>
		/// The low nibble of byte 0 holds the four buttons, bit 0 as button 1; bytes 1 to 4 are the
		/// code, big endian, with the two top bits dropped: 01 12 34 56 78 gives button 1 and
		/// 0x12345678.
		/// </summary>
		public override void Decode(byte[] frame)
		{
			buttons = new bool[4];
			buttons[0] = (frame[0] & 0x01) > 0;
			buttons[1] = (frame[0] & 0x02) > 0;
			buttons[2] = (frame[0] & 0x04) > 0;
			buttons[3] = (frame[0] & 0x08) > 0;

			Code = (uint)((frame[1] & 0x3F) * 256 * 256 * 256 + frame[2] * 256 * 256 + frame[3] * 256 + frame[4]);
		}
	}
}
