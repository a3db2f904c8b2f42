/*
 * Models a Moon-family control-unit header as typed properties over fixed byte offsets of the
 * inherited data array: a lock flag, a 16-bit password with a one-byte checksum, two channel
 * timers, bank version words and a Functions word packing each channel's mode into a nibble.
 * Setters encode values into bytes, set IsHeaderDirty and mostly raise NotifyPropertyChanged,
 * while the Write* methods pass a word index to WriteWord. Hour, minute and second properties go
 * through cached arrays that GetTimer fills from Timer1 or Timer2 and SetTimer folds back. Copy,
 * ExecuteCopySettings and the XML methods move raw bytes or decoded values between memories.
 */
using System;
using System.Xml;

using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits
{
	/// <summary>
	/// Description of MoonMemory.
	/// </summary>
	public abstract class MoonMemory : Memory
	{
		#region Constants
		/// <summary>
		/// The value data[2] holds when Locked is true; unlocked is stored as 0xFF.
		/// </summary>
		public static byte VALUE_OFF = 0x53;  // 'S'
		public static byte VALUE_ON = 0x4D;   // 'M'
		
		// The operation mode
		public enum ChannelFunction : byte
		{
			Timer = 0,
			Monostable = 1,
			Bistable = 2,
			AntiTheft = 3
		}
		public enum ChannelFunctionBlueBus : byte
		{
			PP = 1,
			Open = 2,
			Close = 3,
			PartialOpen = 4,
			Stop = 5,
			PPLight = 6
		}
		
		/// <summary>
		/// By these ratios timer values count tenths of a second: 10 per second, 600 per minute,
		/// 36000 per hour.
		/// </summary>
		private int ONE_HOUR = 36000;
		private int ONE_MINUTE = 600;
		private int ONE_SECOND = 10;

		/// <summary>
		/// Nibble codes inside Functions; AntiTheft fills both nibbles, giving 0xAA.
		/// </summary>
		private const byte MONOSTABLE = 0x03;
		private const byte BISTABLE = 0x0C;
		private const byte ANTITHEFT = 0x0A;
		#endregion
		
		/// <summary>
		/// Per-channel caches of the split timer, index 0 for channel 1; they hold -1 until
		/// GetTimer loads them.
		/// </summary>
		private int[] hour = new int[] {-1, -1};
		private int[] minutes = new int[] {-1, -1};
		private int[] seconds = new int[] {-1, -1};
		
		private BMMemoryType memoryType;
		#region Property Locked
		public byte LockedValue {
			get
			{
				return data[2];
			}
			set { data[2] = value; }
		}
		/// <summary>
		/// Return true if the Pentos is locked (disabled)
		/// </summary>
		public bool Locked
		{
			get
			{
				return data[2] == VALUE_OFF;
			}
			set
			{
				// Only a real change is written, marked dirty and announced.
				byte newValue = (value ? VALUE_OFF : (byte) 0xFF);
				if (newValue != data[2]) {
					data[2] = (byte) newValue;
					IsHeaderDirty = true;
					NotifyPropertyChanged("Locked");
				}
			}
		}
		public bool WriteLocked()
		{
			// Same word index as WritePassword_HH; each Write method in this class passes half the
			// byte offset of its field, e.g. 7 for bytes 14 and 15.
			return WriteWord(1);
		}
		#endregion
		#region Property Password_HH
		public byte Password_HH
		{
			get
			{
				return data[3];
			}
			set
			{
				if (value != data[3]) {
					data[3] = (byte) value;
					IsHeaderDirty = true;
					NotifyPropertyChanged("Password_HH");
				}
			}
		}
		#endregion
		#region Property ChannelsXXX
		public int ChannelsXXX
		{
			get
			{
				// Bytes 4 and 5, big-endian; the setter keeps only the low 16 bits.
				return data[4]*256 + data[5];
			}
			set
			{
				data[5] = (byte) (value % 256);
				value = value / 256;
				data[4] = (byte) (value % 256);
				value = value / 256;
				IsHeaderDirty = true;
			}
		}
		#endregion
		#region Property Password
		/// <summary>
		/// Decode the value if passowrd is 65535
		/// </summary>
		public virtual int VirtualPassword {
			get {
				// A stored 65535 means no password and is shown as 0; setting 0 stores 65535 again
				// through Password.
				if (Password == 65535)
					return 0;
				else
					return Password;
			}
			set {
				Password = value;
			}
		}
		
		public int Password
		{
			get
			{
				int value =  data[14]*256 + data[15];
				return value;
			}
			set
			{	
				// Codifica passwordo
				if (value == 0) // Password non valida
					value = 65535;
				
				// Bytes 14 and 15 keep the low 16 bits; whatever remains in temp only enters the
				// checksum.
				int temp = value;
				data[15] = (byte) (temp % 256);
				temp = temp / 256;
				data[14] = (byte) (temp % 256);
				temp = temp / 256;
				
				// Password_HH is the byte sum of low, high and remaining bits, with 0 and 0xFF
				// moved to 1 so they stay distinct from the no-password state: 1234 (0x04D2) gives
				// 0xD2 + 0x04 = 0xD6.
				if (value != 65535) {
					Password_HH = (byte) (data[15] + data[14] + temp);
					if (Password_HH == 0 || Password_HH == 0xFF)
						Password_HH = 0x01;
				} else {
					Password_HH = (byte) 0xFF;
				}
				IsHeaderDirty = true;
				NotifyPropertyChanged("Password");
			}
		}
		
		public bool WritePassword()
		{
			// The checksum word is written only if writing the password word returned true.
			return WriteWord(7) && WritePassword_HH();
		}
		
		#endregion
		
		public virtual bool CheckPassword(int password)
		{
			int storedPassword = Password;
				
			// With no password stored, 65535 matches only while the checksum byte is still 0xFF or
			// 0x00.
			if (storedPassword == 65535 && password == 65535) {
				if (Password_HH == 0xFF || Password_HH == 0x00)
					return true;
			}
			// Otherwise the low 16 bits must match and the checksum of the whole value must equal
			// Password_HH, so bits above 16 count too.
			return ((password & 0xFFFF) == storedPassword &&
			        CheckPassword_HH(password));
		}
		protected bool CheckPassword_HH(int password)
		{
			// Same checksum as the Password setter: 1234 gives 0xD2 + 0x04 + 0 = 0xD6.
			byte d1 = (byte) (password % 256);
			password = password / 256;
			byte d2 = (byte) (password % 256);
			password = password / 256;
			
			byte tempPassword = (byte) (d1 + d2 + password);
			if (tempPassword == 0x00 || tempPassword == 0xFF)
				tempPassword = 0x01;			
			return (tempPassword == Password_HH);
		}
		
		public bool WritePassword_HH()
		{
			return WriteWord(1);
		}

		#region Property Timer1
		public int Timer1
		{
			get
			{
				byte d1, d2;
				d1 = data[6];
				d2 = data[7];
				// All-0xFF reads as 0.
				int storedValue = d1*256 + d2;
				if (storedValue == 65535)
					return 0;
				// Undoes the setter's encoding (high byte + 1, a zero low byte stored as 1):
				// 0x0358 reads as 600 and 0x0101 as 0.
				d1--;
				if (d2 == 1)
					d2 = 0x00;
				int res = ((d1)*256 + d2);
				return res;
			}
			set
			{
				// 3 is stored as 0xFFFF.
				if (value == 3) {
					data[7] = 255;
					data[6] = 255;
				} else {
					// Neither byte is left 0: 600 stores 0x58 in byte 7 and 2 + 1 = 3 in byte 6,
					// while 0 becomes 0x0101.
					data[7] = (byte)(value % 256);
					value = value / 256;
					data[6] = (byte)(value % 256);
					if (data[7] == 0)
						data[7]++;
					data[6]++;
				}
				IsHeaderDirty = true;
				NotifyPropertyChanged("Timer1");
			}
		}
		#endregion
		#region Property Timer2
		public int Timer2
		{
			get
			{
				byte d1, d2;
				// Same encoding as Timer1, in bytes 22 and 23.
				d1 = data[22];
				d2 = data[23];
				int storedValue = d1*256 + d2;
				if (storedValue == 65535)
					return 0;
				d1--;
				if (d2 == 1)
					d2 = 0x00;
				int res = ((d1)*256 + d2);
				return res;
			}
			set
			{
				if (value == 3) {
					data[23] = 255;
					data[22] = 255;
				} else {
					data[23] = (byte)(value % 256 );
					value = value / 256;
					data[22] = (byte)(value % 256);
					if (data[23] == 0)
						data[23]++;
					data[22]++;
				}
				IsHeaderDirty = true;
				NotifyPropertyChanged("Timer2");
			}
		}
		#endregion
		#region Property TimerHour
		public int TimerHour1
		{
			get
			{
				GetTimer(0);
				return hour[0];
			}
			set
			{
				// Reloads the cache so minutes and seconds come from the stored timer; the minute
				// and second setters do not reload, so a getter must fill their cache first.
				GetTimer(0);
				hour[0] = value;
				SetTimer(0);
			}
		}
		public int TimerHour2
		{
			get
			{
				GetTimer(1);
				return hour[1];
			}
			set
			{
				GetTimer(1);
				hour[1] = value;
				SetTimer(1);
			}
		}
		#endregion
		#region Property TimerMinutes
		public int TimerMinutes1
		{
			get
			{
				GetTimer(0);
				return minutes[0];
			}
			set
			{
				minutes[0] = value;
				SetTimer(0);
			}
		}
		public int TimerMinutes2
		{
			get
			{
				GetTimer(1);
				return minutes[1];
			}
			set
			{
				minutes[1] = value;
				SetTimer(1);
			}
		}
		#endregion
		#region Property TimerSeconds
		public int TimerSeconds1
		{
			get
			{
				GetTimer(0);
				return seconds[0];
			}
			set
			{
				seconds[0] = value;
				SetTimer(0);
			}
		}
		public int TimerSeconds2
		{
			get
			{
				GetTimer(1);
				return seconds[1];
			}
			set
			{
				seconds[1] = value;
				SetTimer(1);
			}
		}
		#endregion
		/// <summary>
		/// Folds the cached fields into one value, e.g. 1 h 2 min 1 s gives 36000 + 1200 + 10 =
		/// 37210; totals above 65020 are capped, as with 1 h 50 min = 66000.
		/// </summary>
		private void SetTimer(int idx)
		{
			int timer = 0;
			
			timer += hour[idx] * ONE_HOUR;
			timer += minutes[idx] * ONE_MINUTE;
			timer += seconds[idx] * ONE_SECOND;
			if (timer > 65020)
				timer = 65020; // 65535 - 515
			if (idx == 0)
				Timer1 = timer;
			else
				Timer2 = timer;
		}
		private void GetTimer(int idx)
		{
			int timer = 0;
			if (idx == 0)
				timer = Timer1;
			else
				timer = Timer2;
			// Splits the stored value, e.g. 37210 gives 1 h, 2 min, 1 s; leftover tenths are
			// dropped.
			hour[idx] = timer/ONE_HOUR;
			timer = timer % ONE_HOUR;
			minutes[idx] = timer/ONE_MINUTE;
			timer = timer % ONE_MINUTE;
			seconds[idx] = timer/ONE_SECOND;
		}
		public bool WriteTimer1()
		{
			return WriteWord(3);
		}
		public bool WriteTimer2()
		{
			return WriteWord(11);
		}
		#region Property MemoryType
		public BMMemoryType MemoryType {
			get { return memoryType; }
			set { memoryType = value; }
		}
		
		#endregion
		#region Property BMTypeDescription
		public string BMTypeDescription {
			get {
				// Any type other than the three listed gives "?".
				switch (memoryType) {
					case BMMemoryType.BM60:
						return "BM60";
					case BMMemoryType.BM250:
						return "BM250";
					case BMMemoryType.BM1000:
						return "BM1000";
					default:
						return "?";
				}
			}
		}
		#endregion
		#region Property Version
		public int Version
		{
			get
			{
				return data[30]*256 + data[31];
			}
			set
			{
				data[31] = (byte)(value % 256);
				value = value / 256;
				data[30] = (byte)(value % 256);
				IsHeaderDirty = true;
			}
		}
		public int VersionBlock2
		{
			get
			{
				// Bank k keeps its version at BankSize*k + 30 and + 31, the offsets Version uses
				// in bank 0.
				return data[BankSize+30]*256 + data[BankSize+31];
			}
			set
			{
				data[BankSize+31] = (byte)(value % 256);
				value = value / 256;
				data[BankSize+30] = (byte)(value % 256);
				IsHeaderDirty = true;
			}
		}
		public int VersionBlock3
		{
			get
			{
				return data[BankSize*2+30]*256 + data[BankSize*2+31];
			}
			set
			{
				data[BankSize*2+31] = (byte)(value % 256);
				value = value / 256;
				data[BankSize*2+30] = (byte)(value % 256);
				IsHeaderDirty = true;
			}
		}
		public int VersionBlock4
		{
			get
			{
				return data[BankSize*3+30]*256 + data[BankSize*3+31];
			}
			set
			{
				data[BankSize*3+31] = (byte)(value % 256);
				value = value / 256;
				data[BankSize*3+30] = (byte)(value % 256);
				IsHeaderDirty = true;
			}
		}
		public bool WriteFlorVersion()
		{
			return WriteWord(15);
		}
		#endregion
		
		#region Property Functions
		public int Functions
		{
			get
			{
				// The low byte packs channel 1 in bits 0–3 and channel 2 in bits 4–7; 0xFF means
				// unset.
				return data[62]*256 + data[63];
			}
			set
			{
				data[63] = (byte)(value % 256);
				value = value / 256;
				data[62] = (byte)(value % 256);
				IsHeaderDirty = true;
			}
		}
		public bool WriteFunctions()
		{
			return WriteWord(31);
		}
		public int Channel1FunctionAsInt
		{
			get
			{
				return (int) Channel1Function;
			}
			set
			{
				Channel1Function = (ChannelFunction) (byte) value;
			}
		}
		public ChannelFunction Channel1Function
		{
			get
			{
				// Unset Functions reads as Monostable.
				if (Functions == 0xFF)
					return ChannelFunction.Monostable;
				byte d1 = (byte)(Functions & 0x0F);
				switch (d1) {
					case MONOSTABLE:
						// Timer shares the Monostable code and is told apart only by a nonzero
						// Timer1.
						if (this.Timer1 == 0)
							return ChannelFunction.Monostable;
						else
							return ChannelFunction.Timer;
					case BISTABLE:
						return ChannelFunction.Bistable;
					case ANTITHEFT:
						return ChannelFunction.AntiTheft;
					default:
						return ChannelFunction.Monostable;
				}
			}
			set
			{
				switch (value) {
					case ChannelFunction.Timer:
						// A zero timer would read back as Monostable, so a timer is set through
						// TimerSeconds1 first.
						if (Timer1 == 0)
							TimerSeconds1 = 3;
						Functions = (Functions & 0xF0) | MONOSTABLE;
						if (Channel2Function == ChannelFunction.AntiTheft)
							Channel2Function = value;
						break;
					case ChannelFunction.Monostable:
							// Clearing the timer makes the Monostable code read as Monostable
							// rather than Timer.
							Timer1 = 0;
						Functions = (Functions & 0xF0) | MONOSTABLE;
						if (Channel2Function == ChannelFunction.AntiTheft)
							Channel2Function = value;
						break;
					case ChannelFunction.Bistable:
						// AntiTheft spans both channels, so the other one follows: from 0xAA,
						// Bistable gives 0xAC and then 0xCC; the nested call stops because channel
						// 1 no longer reads AntiTheft.
						Functions = (Functions & 0xF0) | BISTABLE;
						if (Channel2Function == ChannelFunction.AntiTheft)
							Channel2Function = value;
						break;
					case ChannelFunction.AntiTheft:
						Functions = 0xAA;
						break;
					default: // Monostable
						Functions = (Functions & 0xF0) | MONOSTABLE;
						if (Channel2Function == ChannelFunction.AntiTheft)
							Channel2Function = value;
						break;
				}
				NotifyPropertyChanged("Channel1Function");
				NotifyPropertyChanged("Channel2Function");
				// A cast of 0 is Timer, so the timer parts are announced for Timer and Monostable.
				if ((byte) value == 0 || value ==  ChannelFunction.Monostable) {
					NotifyPropertyChanged("TimerHour1");
					NotifyPropertyChanged("TimerMinutes1");
					NotifyPropertyChanged("TimerSeconds1");
				}
			}
		}
		
		public int Channel2FunctionAsInt
		{
			get
			{
				return (int) Channel2Function;
			}
			set
			{
				Channel2Function = (ChannelFunction) (byte) value;
			}
		}
		public ChannelFunction Channel2Function
		{
			get
			{
				if (Functions == 0xFF)
					return ChannelFunction.Monostable;
				// Channel 2 mirrors channel 1 on the high nibble and Timer2.
				int d1 = (Functions & 0xF0) >> 4;

				switch (d1) {
					case MONOSTABLE:
						if (this.Timer2 == 0)
							return ChannelFunction.Monostable;
						else
							return ChannelFunction.Timer;
					case BISTABLE:
						return ChannelFunction.Bistable;
					case ANTITHEFT:
						return ChannelFunction.AntiTheft;
					default:
						return ChannelFunction.Monostable;
				}
			}
			set
			{
				switch (value) {
					case ChannelFunction.Timer:
						if (Timer2 == 0)
							TimerSeconds2 = 3;
						Functions = (Functions & 0x0F) | (MONOSTABLE << 4);
						if (Channel1Function == ChannelFunction.AntiTheft)
							Channel1Function = value;
						break;
					case ChannelFunction.Monostable:
							Timer2 = 0;
						Functions = (Functions & 0x0F) | (MONOSTABLE << 4);
						if (Channel1Function == ChannelFunction.AntiTheft)
							Channel1Function = value;
						break;
					case ChannelFunction.Bistable:
						Functions = (Functions & 0x0F) | (BISTABLE << 4);
						if (Channel1Function == ChannelFunction.AntiTheft)
							Channel1Function = value;
						break;
					case ChannelFunction.AntiTheft:
						Functions = 0xAA;
						break;
					default: // Monostable
						Functions = (Functions & 0x0F) | (MONOSTABLE << 4);
						if (Channel1Function == ChannelFunction.AntiTheft)
							Channel1Function = value;
						break;
				}
				NotifyPropertyChanged("Channel2Function");
				NotifyPropertyChanged("Channel1Function");
				if ((byte) value == 0 || value ==  ChannelFunction.Monostable) {
					NotifyPropertyChanged("TimerHour2");
					NotifyPropertyChanged("TimerMinutes2");
					NotifyPropertyChanged("TimerSeconds2");
				}
			}
		}
		
		public ChannelFunctionBlueBus Channel1FunctionBB
		{
			get
			{
				// BlueBus codes are the raw nibble values 1 to 6; unset Functions gives PP here
				// and PartialOpen on channel 2.
				if (Functions == 0xFF)
					return ChannelFunctionBlueBus.PP;
				ChannelFunctionBlueBus bbValue = (ChannelFunctionBlueBus) (byte) (Functions & 0x0F);
				return bbValue;
			}
			set
			{
				Functions = (Functions & 0xF0) | (byte) value;
			}
		}
		
		public int Channel1FunctionBBAsInt
		{
			get
			{
				// Zero-based view: PP is 0, PPLight is 5.
				return (int) Channel1FunctionBB - 1;
			}
			set
			{
				Channel1FunctionBB = (ChannelFunctionBlueBus) (byte) (value + 1);
			}
		}
		
		
		public ChannelFunctionBlueBus Channel2FunctionBB
		{
			get
			{
				if (Functions == 0xFF)
					return ChannelFunctionBlueBus.PartialOpen;
				ChannelFunctionBlueBus bbValue = (ChannelFunctionBlueBus) (byte) ((Functions & 0xF0) >> 4);
				return bbValue;
			}
			set
			{
				Functions = (Functions & 0x0F) | ((byte)value << 4);
			}
		}
		
		public int Channel2FunctionBBAsInt
		{
			get
			{
				return (int) Channel2FunctionBB - 1;
			}
			set
			{
				Channel2FunctionBB = (ChannelFunctionBlueBus) (byte) (value + 1);
			}
		}
		#endregion
		#region propert IsBluebusVersion
		public bool IsBluebusVersion
		{
			get
			{
				// The BlueBus marker reuses the timer bytes: the two words must be bitwise
				// complements, like the 0xFFFF and 0x0000 the setter writes.
				int w1 = data[6] * 256 + data[7];
				int w2 = data[22] * 256 + data[23];
				if ((w1 ^ 0xFFFF) == w2)
					return true;
				else
					return false;
			}
			set
			{
				if (value) {
					data[6] = data[7] = 0xff;
					data[22] = data[23] = 0x00;
				} else {
					// 0x0101 in both words encodes two zero timers and fails the complement test.
					data[6] = data[7] = 0x01;
					data[22] = data[23] = 0x01;
				}
			}
		}
		#endregion
		#region Property IsBlueBusUpgradable
			
		public bool IsBlueBusUpgradable
		{
			get
			{
				byte b67, b7;
				// b67 is the AND of all four timer bytes: 0xFF only when every byte is 0xFF, 0x00
				// whenever no bit is set in all four.
				b67 = (byte) (data[6] & data[7]);
				b67 &= (byte) (data[22] & data[23]);
				if (b67 == 0xFF) // OK, legacy big pentos
					     return true;
				if (b67 == 0x00) // OK, legacy mini pentos
					     return true;
				if ((data[6] & data[7]) == 0xFF && (data[22] & data[23]) == 0x00) // Ok, common bluebus
					return true;
				return false;
			}
		}
		#endregion

		#region Property Mode
		public enum ProgrammingModeEnum : int { Easy = 0, Professional = 1, Unknown = 2 };
		
		private ProgrammingModeEnum mode = ProgrammingModeEnum.Unknown;
		
		public virtual ProgrammingModeEnum Mode {
			get { return mode; }
			set { mode = value; }
		}
		#endregion

		public MoonMemory(int banksNumber, int size) : base(banksNumber, size)
		{
			UseSmartUpdate = false;
			MemoryType = BMMemoryType.BM1000;
		}
		public override void ResetHeader()
		{
			base.ResetHeader();
			// Zero timers are stored as 0x0101, the password as 65535 with checksum 0xFF, and
			// Functions as 0xFF, meaning unset.
			CodesCount = 0x0;
			LastCodeUsed = 0x0;
			Password_HH = 0xFF;
			Password = 65535;
			Timer1 = 0x00;
			Timer2 = 0x00;
			Functions = 0xFF;
		}
		
		public virtual bool IsVersionValid(int bankNumber)
		{
			return true;
		}
		
		public override void Copy(Device device)
		{
			// Nothing is copied, not even by the base, unless the source is a MoonMemory.
			if (device is MoonMemory) {
				MoonMemory src = (MoonMemory) device;
				// Save the settings for Elmo radio programming
				Locked = src.Locked;
				// Raw bytes keep the source's checksum and timer bytes, including a BlueBus
				// marker; the Password and Timer setters would re-encode them.
				Data[3] = src.Data[3]; // Password_HH
				Data[14] = src.Data[14];
				Data[15] = src.Data[15];
				Data[6] = src.Data[6];
				Data[7] = src.Data[7];
				Data[22] = src.Data[22];
				Data[23] = src.Data[23];
				Functions = src.Functions;
				base.Copy(device);
			}
		}
		/// <summary>
		/// Raw access to bytes 14 and 15 with no 0/65535 mapping, checksum update, dirty flag or
		/// notification.
		/// </summary>
		private int PasswordValue
		{
			get
			{
				return data[14]*256 + data[15];
			}
			set
			{
				data[15] = (byte) (value % 256);
				value = value / 256;
				data[14] = (byte) (value % 256);
			}
		}
		#region XML
		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);
			XmlElement paramsNode = serializer.GetElementByTagName(node, "Parameters");
			this.LastCodeUsed = Byte.Parse(paramsNode.GetAttribute("LastCodeUsed"));
			this.CodesCount = int.Parse(paramsNode.GetAttribute("CodesCount"));
			this.Locked = Boolean.Parse(paramsNode.GetAttribute("Locked"));
			// The checksum is read as stored and the password goes in raw through PasswordValue,
			// so it is not recomputed; the PasswordValue attribute may be absent.
			this.Password_HH = byte.Parse(paramsNode.GetAttribute("Password_HH"));
			if (!string.IsNullOrEmpty(paramsNode.GetAttribute("PasswordValue")))
				PasswordValue = int.Parse(paramsNode.GetAttribute("PasswordValue"));
			// Timer attributes hold decoded values, which the setters encode again.
			this.Timer1 = int.Parse(paramsNode.GetAttribute("Timer1"));
			this.Timer2 = int.Parse(paramsNode.GetAttribute("Timer2"));
			this.Version = int.Parse(paramsNode.GetAttribute("Version"));
			this.Functions = int.Parse(paramsNode.GetAttribute("Functions"));
		}
		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);
			// Creates the Parameters element that derived classes look up after calling this to
			// add their attributes.
			XmlElement paramsNode = serializer.AppendChildElement(node, "Parameters", null);
			paramsNode.SetAttribute("LastCodeUsed", this.LastCodeUsed.ToString());
			paramsNode.SetAttribute("CodesCount", this.CodesCount.ToString());
			paramsNode.SetAttribute("Locked", this.Locked.ToString());
			paramsNode.SetAttribute("Password_HH", this.Password_HH.ToString());
			paramsNode.SetAttribute("PasswordValue", this.PasswordValue.ToString());
			paramsNode.SetAttribute("Timer1", this.Timer1.ToString());
			paramsNode.SetAttribute("Timer2", this.Timer2.ToString());
			paramsNode.SetAttribute("Version", this.Version.ToString());
			paramsNode.SetAttribute("Functions", this.Functions.ToString());
		}
		
		#endregion
		
		protected override void ExecuteCopySettings (byte[] fromData)
		{
			// Copies the password, Timer2, version and Functions bytes raw over the base settings.
			base.ExecuteCopySettings (fromData);
			
			// Password
			data[14] = fromData[14];
			data[15] = fromData[15];

			// Timer2
			data[22] = fromData[22];
			data[23] = fromData[23];
			
			// Versions
			data[30] = fromData[30];
			data[31] = fromData[31];
			
			// Channel functions
			data[62] = fromData[62];
			data[63] = fromData[63];
		}
		
		protected override void ExecuteReplaceCodes(Memory fromMemory)
		{
			// The mode is taken before the base call; the cast throws InvalidCastException if the
			// source is not a MoonMemory.
			this.Mode = ((MoonMemory)fromMemory).Mode;
			base.ExecuteReplaceCodes(fromMemory);
		}
	}
}
