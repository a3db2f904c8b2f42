/*
 * Pairs a one-byte node address with a one-byte endpoint, with reserved values for loopback and
 * broadcasts, and provides equality on both bytes plus a receive test.
 */
using System;

namespace Pridero.Systems.Protocols.DNP
{
	public class DNPAddress
	{
		public static byte LOOPBACK = 0;
		public static byte INTERNAL_BROADCAST = 0x3f;
		public static byte BROADCAST = 0xff;
		public static byte CLIENT_EP_OFFSET = 0x80;

		private byte address;
		private byte endpoint;

		public byte Address {
			get {
				return address;
			}
			set {
				this.address = value;
			}
		}
		
		public bool IsLookback() {
			return address == LOOPBACK;
		}
		
		public bool IsBroadcast() {
			return address == BROADCAST;
		}
		
		public bool IsInternalBroadcast() {
			return address == INTERNAL_BROADCAST;
		}
		
		public byte Endpoint {
			get {
				return endpoint;
			}
			set {
				this.endpoint = value;
			}
		}
		
		public DNPAddress(byte address, byte endpoint) {
			this.address = address;
			this.endpoint = endpoint;
		}
		
		/// <summary>
		/// Accepts addr when its address equals this one or is BROADCAST, and its endpoint equals
		/// this one or is BROADCAST or INTERNAL_BROADCAST, so [255,63] reaches [5,2].
		/// </summary>
		public bool IsForMe(DNPAddress addr) {
			return (address == addr.Address || addr.Address == BROADCAST) && (endpoint == addr.endpoint || addr.Endpoint == BROADCAST || addr.Endpoint == INTERNAL_BROADCAST);
		}
		
		public DNPAddress GetClientAddress() {
			// Endpoint 3 becomes 131, and the byte sum wraps above 255.
			return new DNPAddress(address, (byte)(Endpoint + CLIENT_EP_OFFSET));
		}
		
		public override bool Equals(Object obj) {
			// An argument of another type makes the cast throw, so the catch returns false.
			try {
				return this.Equals((DNPAddress)obj);
			}
			catch {
				return false;
			}
		}
		
		public bool Equals(DNPAddress addr) {
			if (addr == null)
				return false;
			return address == addr.Address && Endpoint == addr.Endpoint;
		}
		
		public override int GetHashCode() {
			return address ^ endpoint;
		}
		
		public override string ToString() {
			return "[" + address + "," + endpoint + "]";
		}
	}
}
