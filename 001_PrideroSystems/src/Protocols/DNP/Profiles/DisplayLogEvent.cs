/*
 * Holds one display log record and converts it to and from a fixed byte layout. The layout is a
 * big-endian index of arrayIndexSize bytes, then a year offset from 2000, month, day, hour,
 * minute, second, address, endpoint, profile, event type and a data payload. Decode fills the
 * fields from a buffer, and Encode writes them back in the same order.
 */
namespace Pridero.Systems.Protocols.DNP.Profiles
{
	using System;

	/// <summary>
	/// Summary description for DisplayLogEvent.
	/// </summary>
	public class DisplayLogEvent
	{
		private int index;
		private DateTime dateTime;
		private DNPAddress address = new DNPAddress(0,0);
		private ProfileTypeEnum profile;
		private DeviceEventTypeEnum eventType;
		private byte[] data = new byte[0];

		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		public DateTime DateTime
		{
			get
			{
				return dateTime;
			}
			set
			{
				dateTime = value;
			}
		}

		public DNPAddress Address
		{
			get
			{
				return address;
			}
			set
			{
				address = value;
			}
		}

		public ProfileTypeEnum Profile
		{
			get
			{
				return profile;
			}
			set
			{
				profile = value;
			}
		}

		public DeviceEventTypeEnum EventType
		{
			get
			{
				return eventType;
			}
			set
			{
				eventType = value;
			}
		}

		public byte[] Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public DisplayLogEvent()
		{}

		/// <summary>
		/// Decodifica dell'evento del display
		/// </summary>
		/// <param name="buf">Buffer dell'evento</param>
		internal void Decode(byte[] buf, int arrayIndexSize)
		{
			// Seven bytes after the index all 0xFF or all 0x00 mark an unused record.
			if(buf[0+arrayIndexSize] == 255 && buf[1+arrayIndexSize] == 255 && buf[2+arrayIndexSize] == 255 && buf[3+arrayIndexSize] == 255 && buf[4+arrayIndexSize] == 255 && buf[5+arrayIndexSize] == 255 && buf[6+arrayIndexSize] == 255)
			{
				// An empty record surfaces as an exception, and the fields keep their previous
				// values.
				throw new Exception("Empty Record");
			}

			if(buf[0+arrayIndexSize] == 0 && buf[1+arrayIndexSize] == 0 && buf[2+arrayIndexSize] == 0 && buf[3+arrayIndexSize] == 0 && buf[4+arrayIndexSize] == 0 && buf[5+arrayIndexSize] == 0 && buf[6+arrayIndexSize] == 0)
			{
				throw new Exception("Empty Record");
			}

			int i;
			index = 0;
			for(i=0; i < arrayIndexSize; i++)
			{
				// For example, arrayIndexSize 2 with bytes 0x01,0x2C gives index 300. After the
				// loop i equals arrayIndexSize, so the fields below are read relative to it.
				index = index * 256 + buf[i];
			}

			Byte yy,MM,dd,hh,mm,ss;

			yy = buf[i];

			MM = buf[i+1];

			dd = buf[i+2];

			hh = buf[i+3];

			mm = buf[i+4];

			ss = buf[i+5];

			// The year byte is added to 2000. Out-of-range values, such as month 0, make the
			// DateTime constructor throw.
			dateTime = new DateTime(2000+yy,MM,dd,hh,mm,ss);

			address = new DNPAddress(buf[i+6],buf[i+7]);	

			profile = (ProfileTypeEnum)buf[i+8];

			eventType = (DeviceEventTypeEnum)buf[i+9];

			// Decode always takes exactly six payload bytes, so buf needs at least
			// arrayIndexSize+16 bytes.
			data = new byte[6];

			Array.Copy(buf, i+10, data, 0, data.Length);
		}
		
		/// <summary>
		/// Codifica dell'evento del display
		/// </summary>
		/// <returns>Buffer dell'evento</returns>
		internal byte[] Encode(int arrayIndexSize)
		{
			// The length follows the current data, so a record filled by Decode encodes to
			// arrayIndexSize+16 bytes.
			byte[] retValue = new byte[arrayIndexSize+10+data.Length];

			int remaining = index;

			for (int i = arrayIndexSize; i > 0; i--)
			{
				// Fills the index from the last byte backward, so the low byte comes last: 300 in
				// two bytes gives 0x01,0x2C. An index too large for arrayIndexSize bytes loses its
				// high bytes.
				retValue[i-1] = (byte)(remaining%256);
				remaining = remaining / 256;
			}

			retValue[arrayIndexSize+0] = (byte)(dateTime.Year-2000);
			retValue[arrayIndexSize+1] = (byte)dateTime.Month;
			retValue[arrayIndexSize+2] = (byte)dateTime.Day;
			retValue[arrayIndexSize+3] = (byte)dateTime.Hour;
			retValue[arrayIndexSize+4] = (byte)dateTime.Minute;
			retValue[arrayIndexSize+5] = (byte)dateTime.Second;
			retValue[arrayIndexSize+6] = address.Address;
			retValue[arrayIndexSize+7] = address.Endpoint;
			retValue[arrayIndexSize+8] = (byte)profile;
			retValue[arrayIndexSize+9] = (byte)eventType; 

			Array.Copy(data, 0, retValue, arrayIndexSize+10, data.Length);

			return retValue;
		}
	}
}
