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
		Close2			= 0x12,

		OpenLock		= 0x03,
		CloseLock		= 0x04,

		/// <summary>
		/// Other names of the commands above.
		/// </summary>
		None			= Stop,
		M1_RELEASE		= Stop,
		M1_OPEN			= Open1,
		M1_CLOSE		= Close1,
		M2_RELEASE		= Stop2,
		M2_OPEN			= Open2,
		M2_CLOSE		= Close2
	}
}
