/*
 * Names radio commands as int values; 0x01 to 0x08 and both timers reuse the codes of
 * RadioOutputFunctionsEnum.
 */
namespace Pridero.Systems.Protocols.DNP
{
	public enum RadioCommands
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
		/// Each motor or blind command is its RadioOutputFunctionsEnum code plus 0x10 for open,
		/// 0x20 for stop or 0x40 for close: TubolarMotor1 is 0x09, giving 0x19, 0x29 and 0x49.
		/// </summary>
		TubolarMotor1Open	= 0x19,
		TubolarMotor1Stop	= 0x29,
		TubolarMotor1Close	= 0x49,
		TubolarMotor2Open	= 0x1A,
		TubolarMotor2Stop	= 0x2A,
		TubolarMotor2Close	= 0x4A,

		Timer1				=  0x0B,
		Timer2				=  0x0C,

		VenetianBlind1Open	= 0x1D,
		VenetianBlind1Stop	= 0x2D,
		VenetianBlind1Close	= 0x4D,
		VenetianBlind2Open	= 0x1E,
		VenetianBlind2Stop	= 0x2E,      
		VenetianBlind2Close	= 0x4E
	}
}
