/*
 * Names radio output functions as int codes: output, motor, timer and blind functions run from
 * 0x01 to 0x0E, then console commands from 0x10 to 0x33, with 0x0F unnamed and None as the default
 * zero.
 */
namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Types of Output functions, used to config an output.
	/// </summary>
	public enum RadioOutputFunctionsEnum
	{
		None				= 0,
		ActivateOut1        = 0x01,
		ActivateOut2        = 0x02,
		ActivateOut3        = 0x03,
		ActivateOut4		= 0x04,
						
		ToggleOut1			= 0x05,
		ToggleOut2			= 0x06,
		ToggleOut3			= 0x07,
		ToggleOut4			= 0x08,

		/// <summary>
		/// Each motor and blind is a single code here, while RadioCommands splits it into open,
		/// stop and close.
		/// </summary>
		TubolarMotor1		= 0x09,
		TubolarMotor2		= 0x0A,

		Timer1				=  0x0B,
		Timer2				=  0x0C,

		VenetianBlind1		= 0x0D,
		VenetianBlind2		= 0x0E,

		/// <summary>
		/// Console commands named by the program that the list above lacks.
		/// </summary>
		On						= 0x10,
		Off						= 0x11,
		Toggle					= 0x12,
		Pulsed					= 0x13,
		TimeLimited				= 0x14,
		ProgrammedSettings		= 0x15,
		MotorLock1				= 0x16,
		MotorLock2				= 0x17,
		Single1					= 0x18,
		/// <summary>
		/// Single2 is 0x19, the same number as RadioCommands.TubolarMotor1Open, so casting an int
		/// between the two enums pairs unrelated names.
		/// </summary>
		Single2					= 0x19,
		Single3					= 0x1A,
		Single4					= 0x1B,
		PulseShort1				= 0x1C,
		PulseShort2				= 0x1D,
		PulseShort3				= 0x1E,
		PulseShort4				= 0x1F,
		PulseShort1_2			= 0x20,
		PulseShort3_4			= 0x21,
		Secure1					= 0x22,
		Secure2					= 0x23,
		Secure1_2				= 0x24,
		Secure3_4				= 0x25,
		ASK_LINE_PSTN_STD		= 0x26,
		ASK_LINE_PSTN_DTMF		= 0x27,
		ASK_LINE_PSTN_KEYFLASH	= 0x28,
		ASK_LINE_PSTN_TOT		= 0x29,
		ASK_LINE_PSTN_TERMINATE	= 0x2A,
		ASK_LINE_PSTN_ANSWER	= 0x2B,
		INT_STD					= 0x2C,
		INT_INVERT				= 0x2D,
		INT_TERMINATE			= 0x2E,
		INT_RESERVATION			= 0x2F,
		EXOPEN_PSTN				= 0x30,
		EXOPEN_PAY				= 0x31,
		CLOSE_PSTN				= 0x32,
		CLOSE_PAY				= 0x33,
	}
}
