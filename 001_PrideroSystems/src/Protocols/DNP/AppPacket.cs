using Pridero.Common.IO;

namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Estendo il BasePacket per aggiungere il parent (packet DNP)
	/// </summary>
	public class AppPacket : BasePacket
	{
		/// <summary>
		/// The DNP packet carrying this payload. The constructor does not set it.
		/// </summary>
		private DNPPacket parent;

		public DNPPacket Parent {
			get {
				return parent;
			}
			set {
				parent = value;
			}
		}
		
		public AppPacket(int packtSize) : base(packtSize) {
		}
	}
}
