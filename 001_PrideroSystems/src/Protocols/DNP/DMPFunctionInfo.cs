/*
 * Decodes the description of one device function from its info bytes. The first four bytes give
 * physical size, function type, data format and a flag byte. The rest holds an optional array
 * length, then either a min/max/step range or a list of allowed values. The constructor stores the
 * bytes and calls ParseValues, which walks them with a running index using the big-endian helpers
 * GetInt, GetUInt, GetString and GetZeroString. The flag byte valueType backs the boolean
 * properties and ArrayIndexSize.
 */
namespace Pridero.Systems.Protocols.DNP
{
	using System;
	using System.Collections;
	using Pridero.Common.Utils;
	using Pridero.Common.Log;

	/// <summary>
	/// Summary description for DMPFunctionInfo.
	/// </summary>
	public class DMPFunctionInfo
	{
		#region Private fields
		private byte size = 0;
		private Pridero.Systems.Protocols.DNP.FunctionTypeEnum type;
		private Pridero.Systems.Protocols.DNP.DataFormat format = Pridero.Systems.Protocols.DNP.DataFormat.Empty;
		
		/// <summary>
		/// Bit layout: 0x80 array, 0x40 list (clear means range), 0x20 key (clear means index, and
		/// also read by Multiply), 0x10 divide, and the low four bits hold the byte count of the
		/// array index.
		/// </summary>
		private byte valueType = 0;
		private int arraySize = 0;
		private RangeValues rangeValues;
		private object[] listValues;
		#endregion
		#region Public methods
		public byte PhysicalSize
		{
			get
			{
				return size;
			}
		}

		public byte Size
		{
			get
			{
				// A list addressed by index reports one byte whatever the physical size; for
				// example, flags 0x40 with size 4 give Size 1 while PhysicalSize stays 4.
				byte ret = 0;
				if (IsList && IsIndex)
				{
					ret = 1;
				}
				else
				{
					ret = size;
				}

				return (ret);
			}
			set
			{
				size = value;
			}
		}

		public Pridero.Systems.Protocols.DNP.FunctionTypeEnum FunctionType
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		public Pridero.Systems.Protocols.DNP.DataFormat DataFormat
		{
			get
			{
				return format;
			}
			set
			{
				format = value;
			}
		}

		private void resetFlag(byte value)
		{
			this.valueType = (byte)(this.valueType &~ value);
		}
		private void setFlag(byte value)
		{
			this.valueType = (byte)(this.valueType | value);
		}


		public bool IsArray
		{
			get
			{
				return ((valueType & 0x80) != 0);
			}

			set
			{
				if (value)
					setFlag(0x80);
				else
					resetFlag(0x80);
			}
		}

		public byte ArrayIndexSize
		{
			get
			{
				return (byte)(valueType & 0x0F);
			}
			set
			{
				valueType = (byte)((byte)valueType  | (value & 0x0F));
			}
		}

		public int ArraySize
		{
			get
			{
				return arraySize;
			}
			set
			{
				arraySize = value;
			}
		}


		public byte BlockSize
		{
			get
			{
				return ArrayIndexSize;
			}
			set
			{
				ArrayIndexSize = value;
			}
		}

		public bool IsList
		{
			get
			{
				return ((valueType & 0x40) != 0);
			}

			set
			{
				if (value)
					setFlag(0x40);
				else
					resetFlag(0x40);
			}
		}

		public bool IsRange
		{
			get
			{
				return !IsList;
			}

			set
			{
				if (!value)
					setFlag(0x40);
				else
					resetFlag(0x40);
			}
		}


		public bool IsKey
		{
			get
			{
				return ((valueType & 0x20) != 0);
			}

			set
			{
				if (value)
					setFlag(0x20);
				else
					resetFlag(0x20);
			}
		}

		public bool IsIndex
		{
			get
			{
				return (!IsKey);
			}
		}

		public bool Multiply
		{
			get
			{
				return ((valueType & 0x20) != 0);
			}

			set
			{
				if (value)
					setFlag(0x20);
				else
					resetFlag(0x20);
			}
		}

		public bool Divide
		{
			get
			{
				return ((valueType & 0x10) != 0);
			}

			set
			{
				if (value)
					setFlag(0x10);
				else
					resetFlag(0x10);
			}
		}

		public RangeValues RangeValues
		{
			get
			{
				return rangeValues;
			}
			set
			{
				rangeValues = value;
			}
		}

		public object[] ListValues
		{
			get
			{
				return listValues;
			}
			set
			{
				listValues = value;
			}
		}

		private byte[] data = null;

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

		private bool isBigEndian = true;

		public bool IsBigEndian
		{
			get
			{
				return isBigEndian;
			}
			set
			{
				isBigEndian = value;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Default constructor for DMPFunctionInfo.
		/// </summary>
		public DMPFunctionInfo()
		{
			
		}
		/// <summary>
		/// Constructs a DMPFunction from the variable info in the MOT device.
		/// </summary>
		/// <param name="data">Byte array from the MOT device received after &lt;get_info&gt;</param>
		public DMPFunctionInfo(byte[] data)
		{
			// Null or empty input leaves every field at its default and Data null.
			if (data == null || data.Length == 0)
			{
				return;
			}

			this.data = data;

			try
			{
				this.size = data[0]; 

				this.type = (Pridero.Systems.Protocols.DNP.FunctionTypeEnum)data[1]; 
				
				this.format = new Pridero.Systems.Protocols.DNP.DataFormat(data[2]); 

				this.valueType	= data[3];

				// Any exception from a too-short array is logged rather than thrown, so the fields
				// parsed before the failure keep their values.
				ParseValues();
			}
			catch (Exception e)
			{
				OldLogger.Warning(GetType().FullName, "ParseValues", "Errore nella decodifica delle Info", e);
			}
		}

		#endregion
		#region Private methods
		private int GetInt(byte[] data, int size, int index)
		{
			int cIndex = index;
			int value = 0;

			/* Convert the big endian representation of the blockSize size into a 
			 * local Integer and put the value in the invert variable.
			 */
			for (int i = 0; i < size; i++) 
			{
				// Big-endian: each step shifts the total one byte left, so bytes 0x01,0x2C with
				// size 2 give 1*256+44 = 300; size 0 returns 0.
				value = (value * 0x100) + data[cIndex];
				cIndex++;
			}
			
			return value;
		}

		private string GetString(byte[] data, int size, int index)
		{
			int cIndex = index;
			byte[] buffer = new byte[size];

			for (int i = 0; i < size; i++) 
			{
				buffer[i] = data[cIndex];
				cIndex++;
			}
			
			return Pridero.Common.Utils.StringUtils.GetZeroString(buffer);
		}

		private string GetZeroString(byte[] data, int fromIndex, out int size)
		{
			int cIndex = fromIndex;
			ArrayList buffer = new ArrayList();

			for ( ; cIndex < data.Length; cIndex++) 
			{
				if (data[cIndex] == 0)
				{
					break;
				}
				buffer.Add(data[cIndex]);
			}

			buffer.Add((byte)0);
			// The count includes the terminator: 'A','B',0 starting at fromIndex gives size 3.
			// With no terminator before the end, size is one more than the bytes left.
			size = cIndex - fromIndex + 1;
			return Pridero.Common.Utils.StringUtils.GetZeroString((byte[])buffer.ToArray(typeof(byte)));
		}

		private uint GetUInt(byte[] data, int size, int index)
		{
			int cIndex = index;
			uint value = 0;

			/* Convert the big endian representation of the blockSize size into a 
			 * local Integer and put the value in the invert variable.
			 */
			for (int i = 0; i < size; i++) 
			{
				value = (value * (uint)0x100) + data[cIndex];
				cIndex++;
			}
			
			return value;
		}

		private void ParseValues()
		{
			// Offset 4 skips the size, type, format and flag bytes. The defaults set below are
			// what remains when the payload ends early.
			int index = 4;

			//valori di default
			rangeValues.Min = 0;
			rangeValues.Max = 0;
			rangeValues.Step = 0;
			listValues = new object[0];

			if (this.IsArray)
			{
				// When the array flag is set, the element count comes first and takes
				// ArrayIndexSize bytes.
				this.ArraySize = GetInt(data, this.ArrayIndexSize, index);
				index+=this.ArrayIndexSize;
			}

			if (IsRange)
			{
				rangeValues.Min = 0;
				rangeValues.Max = 0;
				rangeValues.Step = 0;
				rangeValues.Scale = 1;


				// With no bytes left after the header, the range stays at 0/0/0 with scale 1.
				if (index < data.Length)
				{
					// Min, Max and Step each take size bytes; for example, size 2 with bytes 00 00
					// 00 64 00 01 gives 0, 100 and 1. UnsignedScaled reads them as uint, and every
					// other format reads them as int.
					if (this.DataFormat.Value == (byte)DataFormatEnum.UnsignedScaled)
					{
						rangeValues.Min = GetUInt(data, size, index);
						index += size;
						rangeValues.Max = GetUInt(data, size, index);
						index += size;
						rangeValues.Step = GetUInt(data, size, index);
						index += size;
						// The scale takes two more bytes and is read only when the multiply or
						// divide flag is set; otherwise it stays 1.
						if (Multiply || Divide)
						{
							rangeValues.Scale = GetUInt(data, 2, index);
						}
					}
					else
					{
						rangeValues.Min = GetInt(data, size, index);
						index += size;
						rangeValues.Max = GetInt(data, size, index);
						index += size;
						rangeValues.Step = GetInt(data, size, index);
						index += size;
						if (Multiply || Divide)
						{
							rangeValues.Scale = GetInt(data, 2, index);
						}
					}
				}
			}
			else if (IsList)
			{
				// provo a leggere una stringa di array: se la stringa
				// non ha il "terminatore" virtuale (0) non è detto
				// che la macchina supporti questa funzione 
				//(o che abbia senso modellarla come una stringa)
				listValues = new object[GetInt(data, 1, index)];
				// The list length is a single byte, so there are at most 255 entries. Entries the
				// payload doesn't reach stay null because the loop breaks at the end of the data.
				index += 1;

				for (int i=0; i<listValues.Length; ++i)
				{
					if (index >= data.Length)
					{
						break;
					}

					int itemSize = this.size;

					switch (format.Value)
					{
						case (int)DataFormatEnum.CharArray:
							listValues[i] = GetString(data, itemSize, index);
							break;

						case (int)DataFormatEnum.ZeroDelimitedString:
							// GetZeroString overwrites itemSize with the bytes it actually
							// consumed, so index moves past the terminator instead of by the
							// physical size.
							listValues[i] = GetZeroString(data, index, out itemSize);
							break;

						default:
							// Every other format reads each entry as a big-endian int of
							// physical-size bytes.
							listValues[i] = GetInt(data, itemSize, index);
							break;
					}

					index += itemSize;
				}
			}
		}
		#endregion
	}
}
