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
		
		InstallerMode   = 0x02,

		/// <summary>
		/// Set while the passwords of a device are read, before CheckLogin grants a level.
		/// </summary>
		Consolle		= 0x03,

		/// <summary>
		/// Other names of the modes above.
		/// </summary>
		None			= AnonymousMode,
		NoMenuMode		= AnonymousMode,
		User			= UserMode,
		UserMenu		= UserMode,
		MODE_USER		= UserMode,
		Installer		= InstallerMode,
		InstallerMenu	= InstallerMode,
		MODE_INSTALLER	= InstallerMode,
		Engineer		= InstallerMode,
		SuperUser		= InstallerMode,
		UserLimitedMode	= InstallerMode
    }
}
