namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Types of Profiles
	/// </summary>
	public enum ProfileTypeEnum : byte 
	{	
		/// <summary>
		/// ProfileTypeEnum.Standard and FunctionTypeEnum.Standard both use 0x00.
		/// </summary>
		Standard		= 0x00,
		Display			= 0x01,
		PC				= 0x02,
		ControlUnit		= 0x04,
		Screen			= 0x06,
		TTBusGateway	= 0x07,
		Radio			= 0x0A,
		/// <summary>
		/// 0xFF is the largest byte and names an unrecognised profile.
		/// </summary>
		Unknown         = 0xFF
    }
}
