/*
 * Adds a 32-bit programming password, disabled-code flags and an inferred programming mode on top
 * of the MoonMemory header, each kept in fixed bytes of the shared data array. Setters write
 * straight into data and raise IsHeaderDirty. The same bytes travel through Copy,
 * ExecuteCopySettings and the XML attributes. Mode ties things together: choosing Easy writes
 * EASY_PASSWORD, and an Unknown mode on a non-virgin memory is worked out from the stored password
 * and Functions. Format marks Functions unset with 255, and Save fills in default channel
 * functions before saving if it is still 255.
 */
using System;
using System.Xml;

using Pridero.Systems.Configurations.IO;
using Pridero.Systems.Remotes;
namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// Id Memory
	/// </summary>
	public class MOTMemory : MoonMemory
	{
		#region Property LastCodeUsed
		/// <summary>
		/// Always reads 0 and ignores writes.
		/// </summary>
		public override byte LastCodeUsed {
			get { return 0; }
			set {  }
		}
		#endregion
		#region ProgrammingPassword
		/// <summary>
		/// Return high bits of Password
		/// </summary>
		public uint ProgrammingPasswordH {
			get {
				// High half of the password from bytes 38 and 39, big-endian, e.g. 0x1234 for a
				// password of 0x12345678.
				uint value = (uint)(data[38] * 0x100 + data[39]);
				return value;
			}
		}
		/// <summary>
		/// Return low bit of Password
		/// </summary>
		public uint ProgrammingPasswordL {
			get {
				// Low half from bytes 46 and 47, e.g. 0x5678 for 0x12345678.
				uint value = (uint)(data[46] * 0x100 + data[47]);
				return value;
			}
		}
		/// <summary>
		/// Return the password with EASY 0
		/// </summary>
		public uint ProgrammingPasswordValue {
			get {
				// Easy mode reports 0 whatever the password bytes hold.
				if (Mode == ProgrammingModeEnum.Easy)
					return 0;
				else
					return ProgrammingPassword;
			}
			set {
				// Zero selects Easy, whose Mode setter writes EASY_PASSWORD; any other value
				// selects Professional and is stored as given.
				if (value == 0) {
					Mode = ProgrammingModeEnum.Easy;
				} else {
					Mode = ProgrammingModeEnum.Professional;
					ProgrammingPassword = value;
				}
			}
		}
		public uint ProgrammingPassword {
			get {
				// The four bytes are not contiguous: 38, 39, 46 and 47, from most to least
				// significant.
				uint value = (uint)(data[38]*0x1000000 + data[39]*0x10000 +
				                    data[46]*0x100 + data[47]);
				
				// An erased all-0xFF password reads as PROFESSIONAL_DEFAULT_PASSWORD, and the
				// setter maps it back, so 333333 round-trips as four 0xFF bytes.
				if (value == uint.MaxValue)
					value = PROFESSIONAL_DEFAULT_PASSWORD;
				
				return value;
			}
			set {
				if (value == PROFESSIONAL_DEFAULT_PASSWORD)
					value = uint.MaxValue;

				// Low byte first: 0x12345678 writes 0x78 to 47, 0x56 to 46, 0x34 to 39 and 0x12 to
				// 38.
				data[47] = (byte) (value % 256);
				value = value / 256;
				data[46] = (byte) (value % 256);
				value = value / 256;
				data[39] = (byte) (value % 256);
				value = value / 256;
				data[38] = (byte) (value % 256);
				IsHeaderDirty = true;
				
			}
		}
		#endregion
		#region DisabledCodes
		public ushort DisabledCodes {
			get { return (ushort)(data[54]*256 + data[55]); }
			set {
				data[55] = (byte) (value % 256);
				// Only the high byte remains; unless it is 0xFF, bit 7 is cleared, so 0x8003 is
				// stored as 0x0003 while 0xFFFF stays 0xFFFF.
				value = (byte)(value / 256);
				data[54] = (byte) (value % 256);
				if (data[54] != 0xFF)
					data[54] = (byte)((byte)data[54] & 0x7F);
				
				IsHeaderDirty = true;
			}
		}
		private void SetBit(ushort bit, bool value)
		{
			// A clear bit is the enabled state: true clears the bit, false sets it.
			if (value) // Abilitato
				DisabledCodes = (ushort) (DisabledCodes & ~bit);
			else
				DisabledCodes |= bit;
			
			// Once all 15 low bits are set the word is stored as 0xFFFF, e.g. 0x7FFE after setting
			// bit 0x0001.
			if (DisabledCodes == 0x7FFF)
				DisabledCodes = 0xFFFF;
		}
		private bool GetBit(ushort bit)
		{
			// True when the bit is clear.
			return ((DisabledCodes & bit) == 0); // Bit = 0 => Abilitato
		}
		
		/// <summary>
		/// Each DisableN property works on bit N of DisabledCodes through GetBit and SetBit, so its
		/// getter is true when that bit is clear.
		/// </summary>
		public bool Disable0
		{
			get
			{ return GetBit(0x0001); }
			set
			{ SetBit(0x0001, value); }
		}
		public bool Disable1
		{
			get
			{ return GetBit(0x0002); }
			set
			{ SetBit(0x0002, value); }
		}
		public bool Disable2
		{
			get
			{ return GetBit(0x0004); }
			set
			{ SetBit(0x0004, value); }
		}
		public bool Disable3
		{
			get
			{ return GetBit(0x0008); }
			set
			{ SetBit(0x0008, value); }
		}
		public bool Disable4
		{
			get
			{ return GetBit(0x0010); }
			set
			{ SetBit(0x0010, value); }
		}
		public bool Disable5
		{
			get
			{ return GetBit(0x0020); }
			set
			{ SetBit(0x0020, value); }
		}
		public bool Disable6
		{
			get
			{ return GetBit(0x0040); }
			set
			{ SetBit(0x0040, value); }
		}
		public bool Disable7
		{
			get
			{ return GetBit(0x0080); }
			set
			{ SetBit(0x0080, value); }
		}
		public bool Disable8
		{
			get
			{ return GetBit(0x0100); }
			set
			{ SetBit(0x0100, value); }
		}
		public bool Disable9
		{
			get
			{ return GetBit(0x0200); }
			set
			{ SetBit(0x0200, value); }
		}

		#endregion
		#region Property Mode
		/// <summary>
		/// Return the programming mode
		/// Se la modalità di programmazione è sconosciuta, allora la modalità è EASY SOLO
		/// se la password è quella di EASY
		/// </summary>
		/// 
		public override ProgrammingModeEnum Mode { 
			get {
				// Only an Unknown mode on a non-virgin memory is inferred: EASY_PASSWORD gives
				// Easy, otherwise a Functions word other than 0xFF gives Professional, else it
				// stays Unknown.
				if (base.Mode == ProgrammingModeEnum.Unknown && !IsVirgin) {
					if (ProgrammingPassword == EASY_PASSWORD)
						return ProgrammingModeEnum.Easy;
					else if (Functions != 0xFF) // Default password
						return ProgrammingModeEnum.Professional;
					else
						return ProgrammingModeEnum.Unknown;
				} else
					return base.Mode;
			}
			set {
				base.Mode = value;
				// Easy is recognised by EASY_PASSWORD in the password bytes, so choosing it writes
				// that password.
				if (value == ProgrammingModeEnum.Easy)
					ProgrammingPassword = EASY_PASSWORD;
			}
		}
		#endregion
		
		private static uint EASY_PASSWORD = 0x55FFFFFF;
		private static uint PROFESSIONAL_DEFAULT_PASSWORD = 333333;

		#region Constructor
		public MOTMemory(int banksNumber, int size) : base(banksNumber, size)
		{
			headerSize = 8;									// size of header
			recordSize = 8;
			minWordsToRead = 32;
			codingType = CodingTypeEnum.MOT;
			// uint.MaxValue is not PROFESSIONAL_DEFAULT_PASSWORD, so this fills bytes 38, 39, 46
			// and 47 with 0xFF.
			ProgrammingPassword = uint.MaxValue;
			Mode = ProgrammingModeEnum.Unknown;
		}
		public override void Copy (Device device)
		{
			// When the source is not a MOTMemory nothing is copied, not even by the base.
			if (device is MOTMemory) {
				MOTMemory src = (MOTMemory) device;
				this.ProgrammingPassword = src.ProgrammingPassword;
				this.DisabledCodes = src.DisabledCodes;
				base.Copy(device);
			}
		}
		#endregion
		public override void ResetHeader ()
		{
			base.ResetHeader ();
			// Bank n above 0 gets 0x5400 + n + 1, the value IsVersionValid expects for that bank.
			this.Version = 0x5441;	// 21569
			if (BanksNumber > 1)
				VersionBlock2 = 0x5402; // 21506
			if (BanksNumber > 2)
				VersionBlock3 = 0x5403; // 21507
			if (BanksNumber > 3)
				VersionBlock4 = 0x5404; // 21508
		}
		public override bool Format(bool writeHeader)
		{
			bool ret = base.Format(writeHeader);
			// 255 marks the channel functions as unset; Save replaces it with defaults.
			if (ret)
				this.Functions = 255;
			return ret;
		}
		protected virtual void SetDefaultFunctions()
		{
			// Each Monostable setter clears its timer and rewrites its nibble, taking Functions
			// from 255 to 0xF3 and then to 0x33.
			Channel1Function = ChannelFunction.Monostable;
			Channel2Function = ChannelFunction.Monostable;
		}
		/// <summary>
		/// Save the memory
		/// </summary>
		/// <returns>
		/// True if succesfull</returns>
		public override bool Save()
		{
			// Still unset since Format, so defaults are written before saving.
			if (Functions == 255)
				this.SetDefaultFunctions();
			return base.Save ();
		}
		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			MOTMemoryRecord record = new MOTMemoryRecord(this);
			record.Remote = RemotesFactory.getRemote(CodingTypeEnum.MOT);
			return record;
		}
		public override bool IsVersionValid(int bankNumber)
		{
			// Bank 0 expects 21569 (0x5441); bank n expects 21504 + n + 1, e.g. 21506 for bank 1,
			// and the value is compared with Version.
			if (bankNumber == 0)
				return Version == 21569;
			else
				return Version == 21504 + bankNumber + 1;
		}
		public override bool IsValid()
		{
			return Version == 21569;
		}

		#region XML
		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			// The base call creates the Parameters element, which is looked up here to add the MOT
			// attributes.
			base.WriteXml(serializer, node);
			XmlElement paramsNode = serializer.GetElementByTagName(node, "Parameters");
			paramsNode.SetAttribute("ProgrammingPassword", this.ProgrammingPassword.ToString());
			paramsNode.SetAttribute("DisabledCodes", this.DisabledCodes.ToString());
		}
		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			XmlElement paramsNode = serializer.GetElementByTagName(node, "Parameters");
			// The attribute holds the decoded value, so a stored all-0xFF password is written as
			// 333333 and turned back into 0xFF bytes here.
			this.ProgrammingPassword = uint.Parse(paramsNode.GetAttribute("ProgrammingPassword"));
			this.DisabledCodes = ushort.Parse(paramsNode.GetAttribute("DisabledCodes"));
		}
		#endregion
		
		protected override void ExecuteCopySettings(byte[] fromData)
		{
			// Copies the raw password and disabled-code bytes over the base settings, with no
			// mapping or checks.
			base.ExecuteCopySettings(fromData);
			
			// Programming password
			data[38] = fromData[38];
			data[39] = fromData[39];
			data[46] = fromData[46];
			data[47] = fromData[47];
			
			// Disabled codes
			data[54] = fromData[54];
			data[55] = fromData[55];
		}
	}
}
