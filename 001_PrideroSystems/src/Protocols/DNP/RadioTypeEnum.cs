/*
 * Names radio models as byte codes 0x01 to 0x0A, with Unknown as zero and the default.
 */
namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Types of Radios
	/// </summary>
	public enum RadioTypeEnum : byte
	{
		Unknown = 0,

		OXI		= 0x01,
		OXIT	= 0x02,
		OX2		= 0x03,
		OX2T	= 0x04,
		OX4		= 0x05,
		OX4T	= 0x06,
		OXIFM	= 0x07,
		OXITFM	= 0x08,
		OX2FM	= 0x09,
		OX2TFM	= 0x0A,
	}
}
