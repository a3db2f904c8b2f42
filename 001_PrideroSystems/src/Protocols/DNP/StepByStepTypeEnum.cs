namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Step by step types available
	/// </summary>
	public enum StepByStepTypeEnum : byte
	{
		/// <summary>
		/// Values 0 to 7 are contiguous, one per step by step mode.
		/// </summary>
		ASCS		= 0x00,
		ASCA		= 0x01,
		ACAC		= 0x02,
		COND1		= 0x03,
		COND2		= 0x04,
		PP2			= 0x05,
		UP1			= 0x06,
		UP2			= 0x07
    }
}
