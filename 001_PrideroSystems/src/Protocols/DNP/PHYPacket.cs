using Pridero.Common.IO;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// PHYPacket Class.
    /// </summary>
	public class PHYPacket : BasePacket
	{
		/// <summary>
		/// Sets PHY packet data.
		/// </summary>
		/// <exception cref="DNPException">On data convert error.</exception>
		private byte[] Data
		{
			get
			{
				return base.getArrayParam(1,  buffer.Length - 2);
			}
			set
			{
				base.setArrayParam(value, 1);
			}
		}

		/// <summary>
		/// Parses physical packet.
		/// </summary>
		/// <param name="data">Packet data.</param>
		/// <returns>Physiacal packet data.</returns>
		public static byte[] ParsePhysicalPacket(byte[] data)
		{
            PHYPacket pkt = new PHYPacket(false, data);
			return pkt.Data;
		}

		/// <summary>
		/// Creates physical packet from data.
		/// </summary>
		/// <param name="data">Packet data.</param>
		/// <returns>Created physical packet.</returns>
		public static byte[] CreatePhysicalPacket(byte[] data)
		{
            PHYPacket pkt = new PHYPacket(true, data);
			return pkt.GetBytes();
		}

        /// <summary>
        /// Creates PHY packet.
        /// </summary>
        private PHYPacket(bool writeMode, byte[] data) : base(data.Length + 2)
        {
            if (writeMode)
            {
                setByteParam((byte)(data.Length), 0);
                setArrayParam(data, 1);
                byte checksum = 0x00;
                checksum ^=(byte)(data.Length);
                for (int i = 0 ; i < data.Length ; i++)
                {
                    checksum ^= data[i];
                }
                setByteParam(checksum, buffer.Length - 1);
            }
            else
            {
                // On read the xor of all bytes except the last must equal the last byte, otherwise
                // DNPException is thrown.
                SetBytes(data);
				byte calcStatus = 0x00;
				for (int i = 0 ; i < (data.Length - 1) ; i++)
				{
					calcStatus ^= data[i];
				}
                if (data[data.Length - 1] != calcStatus)
                {
					throw new DNPException("Physical Checksum Error", DNPException.ErrorEnum.ChecksumError);
                }
				setByteParam(calcStatus, buffer.Length - 1);
            }
        }
    }
}
