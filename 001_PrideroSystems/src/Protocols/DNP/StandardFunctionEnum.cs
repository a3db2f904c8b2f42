namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Types of standard functions available for remote control
	/// </summary>
	public enum StandardFunctionEnum : byte
	{
		Address			= 0x01,
		EndPoint		= 0x02,
		Description		= 0x0C,
		/// <summary>
		/// Multicast is 0x03 even though it is listed last; order in the source does not follow the
		/// codes.
		/// </summary>
		Multicast		= 0x03,

		/// <summary>
		/// Other names of the functions above.
		/// </summary>
		NODE_ADDRESS	= Address,
		ENDPOINT_ADDRESS = EndPoint,
		DEVICE_IDENTIFICATION = Description
    }
}
