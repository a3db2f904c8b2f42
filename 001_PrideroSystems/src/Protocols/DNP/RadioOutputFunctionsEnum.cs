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
		/// One code per motor; RadioCommands adds 0x10, 0x20 or 0x40 to it for open, stop or close.
		/// </summary>
		TubolarMotor1		= 0x09,
		TubolarMotor2		= 0x0A,

		Timer1				=  0x0B,
		Timer2				=  0x0C,

		VenetianBlind1		= 0x0D,
		VenetianBlind2		= 0x0E,

	}
}
