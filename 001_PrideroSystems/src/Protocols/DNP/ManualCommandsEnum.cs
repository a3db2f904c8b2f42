namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Types of command to control SCA and SCS
	/// </summary>
	public enum ManualCommandsEnum : byte
	{
		Stop			= 0x00, 
		/// <summary>
		/// Motor 1 commands use the low nibble and motor 2 commands the 0x10 block.
		/// </summary>
		Open1			= 0x01, //Cmd STEP-STEP A
		Close1			= 0x02,
		
		/// <summary>
		/// Stop2 is 0x10, the motor 2 counterpart of Stop at 0x00.
		/// </summary>
		Stop2			= 0x10, //Stop motor 2
		Open2			= 0x11,	//Cmd STEP-STEP B
		Close2			= 0x12
	}
}
