/*
 * Decodes a remote frame whose byte 0, if 1 to 4, marks which of four buttons is pressed, and any
 * other value marks none. Bytes 1 and 2 form a big-endian code, so 2,0x12,0x34 gives button index
 * 1 and Code 4660.
 */
namespace Pridero.Systems.Remotes
{
	/// <summary>
	/// Summary description for FloRemote.
	/// </summary>
	public class FloRemote: Remote
	{
		public FloRemote()
		{
			this.CodingType = CodingTypeEnum.FLO;
		}

		public override void Decode(byte[] frame)
		{
			if(frame[0] == 1)
			{
				Code = (uint)(frame[1]*256 + frame[2]);
				buttons = new bool[4];
				buttons[0] = true;
			}
			else if(frame[0] == 2)
			{
				Code = (uint)(frame[1]*256 + frame[2]);
				buttons = new bool[4];
				buttons[1] = true;
			}
			else if(frame[0] == 3)
			{
				Code = (uint)(frame[1]*256 + frame[2]);
				buttons = new bool[4];
				buttons[2] = true;
			}
			else if(frame[0] == 4)
			{
				Code = (uint)(frame[1]*256 + frame[2]);
				buttons = new bool[4];
				buttons[3] = true;
			}
			else
			{ 
				buttons = new bool[] {false, false, false, false};
				Code = (uint)(frame[1]*256 + frame[2]);
			}
		}
	}
}
