/*
 * Converts between byte arrays and numbers or strings for a DMPMenuFunction, taking the field size
 * and data format from the function's Info. It also builds lists of key/description pairs from the
 * function's list or range definition. Numbers are stored big-endian, and signed longs use the top
 * bit of the first byte as a sign flag over an unsigned magnitude. KeyDescrPair is the pair type
 * those lists hold, and pairs are compared by key alone.
 */
using Pridero.Common.Utils;
using System;

namespace Pridero.Systems.Protocols.DNP
{
	public static class DMPValuesConvert
	{
		/// <summary>
		/// Restituisce un intero da un array di byte.
		/// </summary>
		/// <param name="data">dati</param>
		/// <param name="size">dimensione del dato</param>
		/// <param name="index">indice iniziale</param>
		/// <returns></returns>
		public static int GetInt(byte[] data, int size, int index)
		{
			int i = index;
			int val = 0;
			for (int j = 0; j < size; ++j)
			{
				// Big-endian: bytes {0x01, 0x02} with size 2 give 1 * 256 + 2 = 258.
				val = val * 256 + data[i];
				i++;
			}
			return val;
		}

		/// <summary>
		/// Restituisce un long da un array di byte.
		/// </summary>
		/// <param name="data">dati</param>
		/// <param name="size">dimensione del dato</param>
		/// <param name="index">indice iniziale</param>
		/// <param name="signedValue">indica se il dato è con o senza segno</param>
		/// <returns></returns>
		public static long GetLong(byte[] data, int size, int index, bool signedValue)
		{
			long signum = 1;
			long val = 0;
			// A size of 0 or less returns 0 without reading data.
			if (size > 0)
			{
				if (signedValue)
				{
					// This is sign and magnitude, not two's complement. {0x80, 0x05} read as
					// signed gives -5, and read as unsigned gives 32773.
					if ((data[index] & 0x080) != 0)
						signum = -1;

					val = (data[index] & 0x07F);
				}
				else
				{
					val = data[index];
				}
				++index;

				for (int j = 1; j < size; ++j)
				{
					val = val * 256 + data[index];
					++index;
				}
			}
			return val * signum;
		}

		/// <summary>
		/// Genera un array di byte dal valore.
		/// </summary>
		/// <param name="data">dati</param>
		/// <param name="size">dimensione del dato in byte</param>
		/// <returns></returns>
		public static byte[] GetByteArray(uint data, int size)
		{
			byte[] ba = new byte[size];
			for (int i = size - 1; i >= 0; --i)
			{
				// Fills from the last byte backwards and drops any bytes above size, so 0x1234
				// with size 1 gives {0x34}.
				ba[i] = (byte)(data % 256);
				data /= 256;
			}
			return ba;
		}

		public static byte[] GetByteArray(long data, int size, bool signedValue)
		{
			int signum = data >= 0 ? 1 : -1;

			byte[] ba = new byte[size];
			if (size > 0)
			{
				// The magnitude is encoded first and the sign bit is set afterwards, so -5 with
				// size 2, signed, gives {0x80, 0x05}. Unsigned, the minus sign is lost and only
				// {0x00, 0x05} remains.
				data *= signum;

				for (int i = size - 1; i >= 0; --i)
				{
					ba[i] = (byte)(data % 256);
					data /= 256;
				}
				if (signedValue && signum == -1)
				{
					ba[0] |= 0x80;
				}
			}
			return ba;
		}

		public static byte ToByte(DMPMenuFunction f, byte[] value)
		{
			return value[0];
		}

		public static int ToInt(DMPMenuFunction f, byte[] value)
		{
			return GetInt(value, f.Info.Size, 0);
		}

		public static uint ToUInt(DMPMenuFunction f, byte[] value)
		{
			return (uint)GetInt(value, f.Info.Size, 0);
		}

		public static string ToString(DMPMenuFunction f, byte[] value)
		{
			// Hex-format fields become a hex string; every other format is read through
			// GetZeroString.
			if (f.Info.DataFormat.Value == DataFormat.Hex)
				return HexEncoding.ToString(value);
			else
				return StringUtils.GetZeroString(value);
		}

		public static long ToLong(DMPMenuFunction f, byte[] value, bool signedValue)
		{
			return GetLong(value, f.Info.Size, 0, signedValue);
		}

		public static byte[] ToByteArray(DMPMenuFunction f, int value)
		{
			return GetByteArray((uint)value, f.Info.Size);
		}

		public static byte[] ToByteArray(byte size, int value)
		{
			return GetByteArray((uint)value, size);
		}

		public static byte[] ToByteArray(DMPMenuFunction f, uint value)
		{
			return GetByteArray(value, f.Info.Size);
		}

		public static byte[] ToByteArray(DMPMenuFunction f, long value, bool signed)
		{
			return GetByteArray(value, f.Info.Size, signed);
		}

		public static byte[] ToByteArray(DMPMenuFunction f, string value)
		{
			int size = 0;
			if (f.Info.DataFormat.Value == DataFormat.Hex)
				return HexEncoding.GetBytes(value, out size);
			else
				return StringUtils.GetZeroString(value);
		}

		public static KeyDescrPair[] GetValues(DMPMenuFunction f)
		{
			if (f.Info.IsList)
			{
				KeyDescrPair[] values = new KeyDescrPair[f.Info.ListValues.Length];

				// For key lists the pair's key is the list value itself, and for index lists it is
				// the position in the list. A list that is neither key nor index comes back with
				// every entry null.
				if (f.Info.IsKey)
				{
					for (int i = 0; i < values.Length; i++)
					{
						int value = (int)f.Info.ListValues[i];
						values[i] = new KeyDescrPair(value, "" + DMPStringUtils.GetValueString(f.Profile, f.Info.DataFormat, value));
					}
				}
				else if (f.Info.IsIndex)
				{
					for (int i = 0; i < values.Length; i++)
					{
						switch (f.Info.DataFormat.Value)
						{
							// Char and StringList entries are already strings, so they are used
							// directly as the description.
							case DataFormat.Char:
							case DataFormat.StringList:
							{
								string val = (string)f.Info.ListValues[i];
								values[i] = new KeyDescrPair(i, val);
							}
							break;

							default:
							{
								int val = (int)f.Info.ListValues[i];
								values[i] = new KeyDescrPair(i, "" + DMPStringUtils.GetValueString(f.Profile, f.Info.DataFormat, val));
							}
							break;
						}
					}
				}
				return values;
			}
			else if (f.Info.IsRange)
			{
				RangeValues r = f.Info.RangeValues;

				// The count includes both ends: Min 0, Max 10 and Step 2 give 5 + 1 = 6 pairs,
				// keyed 0 to 5, with values 0, 2, ..., 10.
				int num = (int)((r.Max - r.Min) / r.Step) + 1;
				long v = r.Min;

				KeyDescrPair[] values = new KeyDescrPair[num];

				for (int i = 0; i < num; i++)
				{
					values[i] = new KeyDescrPair(i, "" + DMPStringUtils.GetValueString(f.Profile, f.Info.DataFormat, (int)v));
					v += r.Step;
				}

				return values;
			}
			// A function that is neither a list nor a range has no value set, so null is returned.
			return null;
		}
	}

	public class KeyDescrPair
	{
		private int key;
		private string description;

		public int Key
		{
			get { return key; }
			set { key = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public KeyDescrPair(int key, string description)
		{
			this.key = key;
			this.description = description;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			KeyDescrPair p = obj as KeyDescrPair;
			if (p == null)
				return false;

			// Descriptions are ignored, so two pairs with the same key are equal.
			return Key.Equals(p.Key);
		}
	}
}
