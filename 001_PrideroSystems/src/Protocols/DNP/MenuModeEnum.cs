namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Menu mode for a user
	/// </summary>
	public enum MenuModeEnum : byte
	{
		/// <summary>
		/// Anonymous mode
		/// </summary>
		AnonymousMode	= 0x00,
		
		/// <summary>
		/// Values mirror LoginModeEnum byte for byte.
		/// </summary>
		UserMode		= 0x01,
		
		InstallerMode   = 0x02
    }
}
