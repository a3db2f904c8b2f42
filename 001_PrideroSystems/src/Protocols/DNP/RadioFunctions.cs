/*
 * Lists the byte codes of the F10 functions, grouped under the read and write comments; every code
 * is distinct, from 0x00 to 0x50, so a code alone picks one function.
 */
namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// F10 functions
	/// </summary>
	public static class RadioFunctions
	{
		//R/W
		public const byte F10_TYPE			= 0x00;	
		public const byte F10_OUT_STATUS    = 0x08;
		public const byte F10_OUT_CMD       = 0x09;
		public const byte F10_PIN			= 0x10;	//4 bytes
		public const byte F10_MEM_CODE      = 0x25;
		public const byte F10_RADIO         = 0x26;

		//W
		public const byte F10_FORMAT        = 0x20;	
		/// <summary>
		/// F10_MEM_DATA through F10_KEY3 take consecutive codes 0x30 to 0x35.
		/// </summary>
		public const byte F10_MEM_DATA		= 0x30;
		public const byte F10_CERTIFICATE	= 0x31;	//5 bytes
		public const byte F10_ALTERA		= 0x32;	//5 bytes
		public const byte F10_KEY1			= 0x33;	//3 bytes
		public const byte F10_KEY2			= 0x34;	//3 bytes
		public const byte F10_KEY3			= 0x35;	//3 bytes

		//R
		public const byte F10_CONFIG		= 0x40;	//10 bytes
		/// <summary>
		/// This read block spans 0x40 to 0x49, with 0x42 to 0x47 unnamed.
		/// </summary>
		public const byte F10_CODING_TYPE		= 0x41;
		public const byte F10_TIMER_1		= 0x48;
		public const byte F10_TIMER_2		= 0x49;

		//W
		public const byte F10_SEND_CODE		= 0x50;
	}
}
