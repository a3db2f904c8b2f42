/*
 * Names output functions as byte codes from 0x00 to 0x1C; None is zero, so a default
 * OutputFunctionsEnum equals None.
 */
namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Types of Output functions, used to config an output.
	/// </summary>
	public enum OutputFunctionsEnum : byte
	{
		None				= 0x00,
		Sca					= 0x01,
        MotorOpen			= 0x02,
		MotorClosed			= 0x03,
		Maintenance			= 0x04,
		BlinkLight			= 0x05,
		CourtesyLightc		= 0x06,
		ElectriLock1		= 0x07,
		ElectriLock2		= 0x08,
		ElectriBlock1		= 0x09,
		ElectriBlock2		= 0x0A,
		Vent1				= 0x0B,
		Vent3				= 0x0C,
		RedSemaphore		= 0x0D,
		GreenSemaphore		= 0x0E,
		RadioChannel1		= 0x0F,
		RadioChannel2		= 0x10,
		RadioChannel3		= 0x11,
		RadioChannel4		= 0x12,
		BlinkLight1			= 0x13,
		Sca1				= 0x14,
		Sca2				= 0x15,
		Son					= 0x16,
		BlinkLight24V		= 0x17,
		Loop1				= 0x18,
		Loop2				= 0x19,
		OneWayTrafficLight	= 0x1A,
        /// <summary>
        /// No member has 0x1B, so casting that byte gives an unnamed value that ToString renders as
        /// the number.
        /// </summary>
        AlternateWayTrafficLight = 0x1C,
    }

}
