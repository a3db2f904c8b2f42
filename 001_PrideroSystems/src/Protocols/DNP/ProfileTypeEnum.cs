/*
 * Names device profiles as byte codes; most members are aliases sharing a primary value, so they
 * compare equal, for example GSM == Radio is true. Because several names share one value, ToString
 * may return any of them, and a switch cannot list two aliases as separate cases.
 */
namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Types of Profiles
	/// </summary>
	public enum ProfileTypeEnum : byte 
	{	
		Standard		= 0x00,
		Display			= 0x01,
		PC				= 0x02,
		ControlUnit		= 0x04,
		Screen			= 0x06,
		TTBusGateway	= 0x07,
		Radio			= 0x0A,
		Unknown         = 0xFF,
		/// <summary>
		/// Profiles that only the permission editor names.
		/// </summary>
		DMP				= 0x03,
		/// <summary>
		/// CDP_SCX50 and SET_REQ_OBJECTS fill codes 0x05 and 0x08, leaving 0x09 the only code up to
		/// 0x0A with no name.
		/// </summary>
		CDP_SCX50		= 0x05,
		SET_REQ_OBJECTS	= 0x08,
		/// <summary>
		/// Other names of the profiles above.
		/// </summary>
		STANDARD		= Standard,
		/// <summary>
		/// Standard is zero, so a default ProfileTypeEnum equals Standard and each of its aliases,
		/// such as None and Dealers.
		/// </summary>
		Profile0		= Standard,
		Dealers			= Standard,
		None			= Standard,
		DISPLAY			= Display,
		C1T4Display		= Display,
		Driver_Motore	= Display,
		DisplayProfile	= Display,
		DisplayUnit		= Display,
		DNP_DISPLAY		= Display,
		BASIC_FUNCTIONS	= Display,
		DisplayProfileType = Display,
		Video			= Display,
		Encoder			= Display,
		Audio			= Display,
		LanguageResources = Display,
		StandardDevice	= PC,
		CONTROL_UNIT	= ControlUnit,
		C2T4ControlUnit	= ControlUnit,
		Control_Unit	= ControlUnit,
		DNP_CONTROL_UNIT = ControlUnit,
		Diagnostic		= ControlUnit,
		RCU_PROFILE		= ControlUnit,
		Backup			= ControlUnit,
		SwingProfileType = ControlUnit,
		ProfileRow		= ControlUnit,
		UTILITY			= ControlUnit,
		IO_CONTROLS		= ControlUnit,
		Master			= ControlUnit,
		DeviceUsers		= ControlUnit,
		VIRTUAL_DISPLAY	= Screen,
		IDAS			= Screen,
		E2PBusDevices	= Screen,
		DNSClient		= TTBusGateway,
		RADIO			= Radio,
		C4T5Radio		= Radio,
		IO_Board_M		= Radio,
		RadioDevice		= Radio,
		Receiver		= Radio,
		DEP_PROFILE_RADIO = Radio,
		GSM				= Radio,
		DNP_APP_RADIO	= Radio,
		PROFILE_RADIO	= Radio,
		RADIO_WIRE		= Radio,
		ReceiverProfileType = Radio,
		T4Visonik		= Radio,
		Control			= Radio,
		Alarm			= Radio,
		UNKNOWN			= Unknown,
		/// <summary>
		/// All and Any equal Unknown at 0xFF, so a test for All also matches Unknown.
		/// </summary>
		All				= Unknown,
		Any				= Unknown,
		UnknownDeviceProfileType = Unknown
    }
}
