namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Enum describing the transport protocol type used
	/// </summary>
	public enum TransportProtocolTypeEnum : byte
	{
		/// <summary>
		/// DEP transport type defined in DNP code
		/// </summary>
		DEP = 0x01,
        
		/// <summary>
		/// DMP transport type bus defined in DNP code
		/// </summary>
		DMP = 0x08
	}
}
