/*
 * Wraps a single format byte and names its known codes. DataFormat holds the shared codes below
 * 0xE0, and the control unit, radio and display subclasses hold unit-specific codes from 0xE0 up.
 * Those higher codes overlap between subclasses, so 0xE0 means BlueBus, Certificate or GSMCommand
 * depending on which kind of unit the value belongs to.
 */
using System;

namespace Pridero.Systems.Protocols.DNP
{
	public class DataFormat
	{
		/// <summary>
		/// The subclass codes sit at or above these two values.
		/// </summary>
		public const byte PROFILE_RANGE_MIN				= 0xE0;
		public const byte PROFILE_TABLE_RANGE_MIN	= 0xF0;

		/* CONSTANTS. */
		public const byte None = 0x00;
		public const byte OnOff = 0x01;
		public const byte Bits = 0x02;
		public const byte Hex = 0x03;
		public const byte UInt = 0x04;
		public const byte Int = 0x05;
		public const byte Char = 0x06;
		public const byte String = 0x07;
		public const byte StringList = 0x08;

		public const byte Pct = 0x0A;
		public const byte PctValue = 0x0B;
		public const byte Minutes = 0x10;
		public const byte Seconds = 0x11;
		public const byte MilliSec = 0x12;
		public const byte Pulse = 0x13;
		public const byte Meters = 0x14;
		public const byte Centimeters = 0x15;
		public const byte /* Gradi */ Degrees = 0x17;
		public const byte Newton = 0x18;
		public const byte Ampere = 0x19;
		public const byte MilliAmp = 0x1a;
		public const byte Volt = 0x1b;
		public const byte MilliVolt = 0x1c;
		public const byte Watt = 0x1d;
		public const byte MilliWatt = 0x1e;

		/// <summary>
		/// Value has a public setter, so an instance, including the shared Empty one, can be
		/// switched to another code after construction.
		/// </summary>
		private byte _value;

		public DataFormat(byte value)
		{
			_value = value;
		}

		public byte Value
		{
			get { return _value; }
			set { _value = value; }
		}

		// Empty object
		public static DataFormat Empty = new DataFormat(	0 );
	}

	/// <summary>
	/// Adds codes 0xE0 to 0xE3 in the lower block, and 0xF1 to 0xF7 plus 0xFF in the upper one.
	/// Like the other subclasses, it adds no behaviour beyond the constructor.
	/// </summary>
	public class ControlUnitDataFormat : DataFormat
	{
		public const byte BlueBus						= 0xE0;
		public const byte Diagnostic1				= 0xE1;
		public const byte Diagnostic2				= 0xE2;
		public const byte Diagnostic3				= 0xE3;

		public const byte Status						= 0xF1;
		public const byte Command						= 0xF2;
		public const byte CommandMode				= 0xF3;
		public const byte OutFunctions			= 0xF4;
		public const byte FunctionModes			= 0xF5;
		public const byte EventSources			= 0xF6;
		public const byte Clear							= 0xF7;

		public const byte Anomalies					= 0xFF;

		public ControlUnitDataFormat(byte value) : base(value) { }
	}

	public class RadioDataFormat : DataFormat
	{
		public const byte Certificate				= 0xE0;

		public const byte MemoryCodes				= 0xE1;
		public const byte OutputFunction		= 0xE2;
		public const byte Command						= 0xE3;

		public RadioDataFormat(byte value) : base(value) { }
	}

	public class DisplayDataFormat : DataFormat
	{
		/* CONSTANTS. */
		public const byte GSMCommand		= 0xE0;

		/* CONSTANTS. */
		public const byte Type					= 0xF0;
		public const byte Language			= 0xF1;
		public const byte Status						= 0xF2;

		public DisplayDataFormat(byte value) : base(value) { }
	}
}
