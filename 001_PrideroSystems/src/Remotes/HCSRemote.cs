/*
 * Turns an HCS frame into button states, a code and an Rnd value.
 */
namespace Pridero.Systems.Remotes
{
	/// <summary>
	/// Description of HCSRemote.
	/// </summary>
	public class HCSRemote : RollingCodeRemote
	{
		public override void Decode(byte[] frame)
		{   
			
			// The value of frame[0] sets at most one of the four buttons. Code takes 28 bits from
			// the low nibble of frame[1] plus frames 2-4, and Rnd is bytes 5-6 big-endian.
			buttons = new bool[4];
			buttons[0] = (frame[0] == 0x02);
			buttons[1] = (frame[0] == 0x04);
			buttons[2] = (frame[0] == 0x09);
			buttons[3] = (frame[0] == 0x0D);
		
			this.Code = (uint)(frame[1] & 0x0F) * 0x1000000 + (uint)frame[2] * 0x10000 + (uint)frame[3] * 0x100 + (uint)frame[4];
			this.Rnd = (frame[5] * 256 + frame[6]);
		}

		public HCSRemote()
		{
			codingType = CodingTypeEnum.HCS;
		}
	}
}
