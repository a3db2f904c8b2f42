namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Types of PC menu functions
	/// </summary>
	public enum PCMenuFunctionEnum : byte
	{
		/// <summary>
		/// Values start at 1; no PC menu function uses 0.
		/// </summary>
		LogEvents					= 0x01,
		UpdateFirmware				= 0x02,
		UserPermissions				= 0x03,
		Login						= 0x04,
        DisplayScheduledCommands    = 0x05,
		FirmwareFileLoader			= 0x06,
		LanguageResourcesFileLoader	= 0x07,
		UpdateDisplayModuleFirmware = 0x08,

		/// <summary>
		/// Other names of the functions above.
		/// </summary>
		DeviceNotes					= LogEvents,
		Permissions					= UserPermissions
    }
}
