namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Login mode for a user
	/// </summary>
	public enum LoginModeEnum : byte
	{
		/// <summary>
		/// A user can login in anonymous mode
		/// </summary>
		AnonymousMode	= 0x00,
		
		/// <summary>
		/// Values match MenuModeEnum, so a login mode maps one to one onto a menu mode.
		/// </summary>
		UserMode		= 0x01,
		
		InstallerMode   = 0x02,
		Multiple		= 0x03
    }
}
