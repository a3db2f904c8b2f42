/*
 * Orders T4Device objects by a numeric key combining device address and endpoint, for use in
 * sorting.
 */
using System.Collections;
using Pridero.Systems.Protocols.DNP;
	
namespace TordaTor.Common
{
	internal class T4DeviceComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			T4Device t4x = (T4Device)x;
			T4Device t4y = (T4Device)y;

			// Address 2, endpoint 5 gives key 2005; the sign of the key difference decides the
			// order.
			return (t4x.Address.Address*1000 + t4x.Address.Endpoint) - (t4y.Address.Address*1000 + t4y.Address.Endpoint);
		}
	}
}
