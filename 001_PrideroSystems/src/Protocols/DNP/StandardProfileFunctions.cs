/*
 * Lists the byte codes of the F00 functions: container-profile codes from 0x01 to 0x14, with 0x06,
 * 0x0D to 0x0F and 0x11 unnamed, then display-only codes from 0xF0.
 */
namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// F00 functions
	/// </summary>
	public static class StandardProfileFunctions
	{
		//Container profile
		public const byte F00_ADRS	= 0x01;	//4 bytes
		/// <summary>
		/// F00_PORT, F00_MCAST and F00_DESCR share codes 0x02, 0x03 and 0x0C with
		/// StandardFunctionEnum EndPoint, Multicast and Description.
		/// </summary>
		public const byte F00_PORT	= 0x02;	//2 bytes
		public const byte F00_MCAST	= 0x03;	//4 bytes
		public const byte F00_PROF	= 0x04;	//2 bytes
		public const byte F00_BUFF	= 0x05;	//2 bytes
		public const byte F00_MAC	= 0x07;
		public const byte F00_MKR	= 0x08;
		public const byte F00_PROD	= 0x09;
		public const byte F00_HW		= 0x0A;
		public const byte F00_SW		= 0x0B;
		public const byte F00_DESCR	= 0x0C;	//16 bytes
		public const byte F00_MENU	= 0x10;	
		public const byte F00_AUT	= 0x12;
		public const byte F00_PWDI	= 0x13;
		public const byte F00_PWDU	= 0x14;

		//Display profile only
		public const byte F00_BOOT	= 0xF0;	//6 bytes
		public const byte S00_PDW	= 0xF1;
		public const byte S00__OVIEW_PWD	= 0xF2;
	}
}
