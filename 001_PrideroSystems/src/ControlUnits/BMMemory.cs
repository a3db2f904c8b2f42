/*
 * Keeps a device memory header in the inherited data buffer and exposes each field as a property
 * that encodes it: the lock byte at 2, the password byte at 3, a 16-bit value at 4–5 and the timer
 * at 6–7. Setters mark the header dirty and raise change notices, and the Write methods send one
 * header word through WriteWord. The timer is also shown as hour, minutes and seconds, cached in
 * fields that GetTimer fills from the stored value and SetTimer folds back into it.
 */
using System;
using System.Xml;
using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits
{
	public abstract class BMMemory: Memory
	{
		public static byte VALUE_OFF = 0x53;
		public static byte VALUE_ON = 0x4d;

		int ONE_HOUR = 27466;		// 1*3600 seconds
		int TEN_MINUTES = 4578;		// 1*600 seconds
		int ONE_MINUTE = 458;		// 1*60 seconds
		int TEN_SECONDS = 76;
		int ONE_SECOND = 7;

		/// <summary>
		/// Cached timer parts, -1 until GetTimer first runs; TimerHour refreshes them on read,
		/// while TimerMinutes and TimerSeconds return them as cached.
		/// </summary>
		int hour = -1, minutes = -1, seconds = -1;

		private BMMemoryType memoryType;

		/// <summary>
		/// Always reads 0 and discards writes, so setting it in ResetHeader and ReadXml has no
		/// effect.
		/// </summary>
		public override byte LastCodeUsed {
			get {
				return 0;
			}
			set {
				//non esiste...
			}
		}
		
		public override int CodesCount {
			get {
				return base.CodesCount;
			}
			set {
				base.CodesCount = value;
			}
		}

		public bool WriteCodesCount() {
			return this.WriteWord(0);
		}

		public byte LockedValue {
			get {
				return data[2];
			}
			set {
				data[2] = value;
			}
		}
		
		public bool Locked {
			get {
				return data[2] == VALUE_OFF;
			}
			set {
				// True stores VALUE_OFF and false stores 0xff, so the getter reports locked only
				// for that exact byte.
				byte tmpValue = (byte)(value ? VALUE_OFF : 0xff);
				if (tmpValue != data[2]) {
					data[2] = tmpValue;
					IsHeaderDirty = true;
					NotifyPropertyChanged("Locked");
				}
			}
		}

		public bool WriteLocked() {
			return this.WriteWord(1);
		}
		
		public byte Password_HH {
			get {
				return data[3];
			}
			set {
				if(value != data[3]) {
					data[3] = value;
					IsHeaderDirty = true;
					NotifyPropertyChanged("Password_HH");
				}
			}
		}
		
		public virtual int Password {
			get {
				return Password_HH;
			}
			set {
				// Reduces the number to one byte as the low byte plus the next byte plus the rest,
				// wrapped to 8 bits: 1234 gives 210 + 4 + 0 = 214, and a result of 0 or 255
				// becomes 1.
				byte p1 = (byte)(value % 256);
				value = value / 256;
				byte p2 = (byte)(value % 256);
				value = value / 256;
				Password_HH = (byte)(p1 + p2 + value);
				if (Password_HH ==0 || Password_HH == 255) {
					Password_HH = 1;
				}
				IsHeaderDirty = true;
				NotifyPropertyChanged("Password");
			}
		}

		/// <summary>
		/// Compares the argument directly with the stored byte, while CheckPassword_HH first
		/// reduces the argument the same way the Password setter does.
		/// </summary>
		public virtual bool CheckPassword(int password) {
			int p = Password;
			return (password == p);
		}
		
		protected bool CheckPassword_HH(int password) {
			byte p1 = (byte)(password % 256);
			password = password / 256;
			byte p2 = (byte)(password % 256);
			password = password / 256;
			byte h = (byte) (p1 + p2 + password);
			if (h == 255 || h == 0) {
				h = 1;
			}
			return h == Password_HH;
		}

		public bool WritePassword_HH() {
			return this.WriteWord(1);
		}
		
		public int ChannelsXXX {
			get {
				return data[4]*256 + data[5];
			}
			set {
				data[5] = (byte)(value % 256);
				value = value /256;
				data[4] = (byte)(value % 256);
				value = value /256;
				IsHeaderDirty = true;
			}
		}
		
		/// <summary>
		/// Stored shifted: the high byte gets one added and a low byte of 0 is written as 1, while
		/// 0xffff stands for the value 3.
		/// </summary>
		public int Timer {	// Time = 3 + (Timer - 1)[500ms]
			get {
				byte t1 = data[6];
				byte t2 = data[7];
				#region "Funzione disattivata"
				if (t1*256 + t2 == 0xffff) return 3;
				#endregion
				// Undoes the setter's shift: 458 is stored as 0x02, 0xCA and read back as 1*256 +
				// 202; a stored low byte of 1 reads as 0, so 256 round-trips through 0x02, 0x01.
				t1--;
				if (t2 == 0x01) t2 = 0x00;
				int tmp = t1 * 256 + t2;
				return tmp;
			}
			set {
				#region "Funzione disattivata"
				if (value == 3) {	// funzione disabilitata
					data[7] = 0xff;
					data[6] = 0xff;
				} else {
				#endregion
					data[7] = (byte)(value % 256);
					value = value /256;
					data[6] = (byte)(value % 256);
					if (data[7] == 0) data[7]++;
					data[6]++;
				}
				GetTimer();
				IsHeaderDirty = true;
				NotifyPropertyChanged("Timer");
			}
		}

		public int TimerHour {
			get {
				GetTimer();
				return hour;
			}
			set {
				GetTimer();
				hour = value;
				SetTimer();
			}
		}

		public int TimerMinutes {
			get {
				return minutes;
			}
			set {
				minutes = value;
				SetTimer();
			}
		}
		
		public int TimerSeconds {
			get {
				return seconds;
			}
			set {
				seconds = value;
				SetTimer();
			}
		}

		private void SetTimer() {
			int tmpInt = 0;
			tmpInt += hour * ONE_HOUR;
			// Converts minutes and seconds one digit at a time: 1 h 2 min 15 s gives 27466 + 2*458
			// + 76 + 5*7 = 28493, which GetTimer splits back into 1, 2 and 15.
			tmpInt += (minutes/10) * TEN_MINUTES + (minutes%10) * ONE_MINUTE;
			tmpInt += (seconds/10) * TEN_SECONDS + (seconds%10) * ONE_SECOND;
			// 65274 is stored as 255 and 250 after the setter's increment, so the high byte stays
			// within a byte.
			if (tmpInt > 65274)
				tmpInt = 65274;
			// Goes through the Timer setter, whose GetTimer call normalises the cached parts and
			// raises their notices.
			Timer = tmpInt;
		}

		private void GetTimer() {
			int tmp = Timer;
			hour = tmp / ONE_HOUR;
			tmp %= ONE_HOUR;
			minutes = (tmp / TEN_MINUTES) * 10;
			tmp %= TEN_MINUTES;
			minutes += tmp / ONE_MINUTE;
			tmp %= ONE_MINUTE;
			seconds = (tmp / TEN_SECONDS) * 10;
			tmp %= TEN_SECONDS;
			seconds += tmp / ONE_SECOND;
			
			NotifyPropertyChanged("TimerHour");
			NotifyPropertyChanged("TimerMinutes");
			NotifyPropertyChanged("TimerSeconds");
		}

		public bool WriteTimer() {
			return WriteWord(3);
		}


		public BMMemoryType MemoryType {
			get {
				return memoryType;
			}
			set {
				memoryType = value;
			}
		}
		
		public string BMTypeDescription {
			get {
				switch(memoryType)
				{
					case BMMemoryType.BM60: return "BM60";
					case BMMemoryType.BM250: return "BM250";
					case BMMemoryType.BM1000: return "BM1000";
					default: return "?";
				}
			}
		}
		

		public BMMemory(int banksNumber, int size)
			: base(banksNumber, size)
		{
			UseSmartUpdate = false;	// X BM Protocol smart update is not applicable
			MemoryType = BMMemoryType.BM1000;
		}
		
		/// <summary>
		/// The base header resets first, then these defaults apply: unlocked, a password byte of
		/// 0xff set directly without the Password setter's change of 255 to 1, and a timer of
		/// 3*ONE_SECOND = 21, which is not the special value 3.
		/// </summary>
		public override void ResetHeader() {
			base.ResetHeader();
			CodesCount = 0;
			LastCodeUsed = 0;
			Locked = false;
			Password_HH = 0xff;
			Timer = 3 * ONE_SECOND;
		}
		
		/// <summary>
		/// Reads the header fields from the argument into this instance, then lets the base copy
		/// the rest; a device that is not a BMMemory is ignored, base part included.
		/// </summary>
		public override void Copy(Device device) {
			if (device is BMMemory) {
				BMMemory dest = (BMMemory)device;
				
				LockedValue = dest.LockedValue;
				Password_HH = dest.Password_HH;
				ChannelsXXX = dest.ChannelsXXX;
				Timer = dest.Timer;
				base.Copy(device);
			}
		}
		
		/// <summary>
		/// Each attribute must be present and parse, because GetAttribute returns an empty string
		/// for a missing one and Parse then throws; Timer is read back as the decoded value
		/// WriteXml saved.
		/// </summary>
		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node) {
			base.ReadXml(serializer, node);
			
			XmlElement nodeDevice = serializer.GetElementByTagName(node, "Parameters");
			LastCodeUsed = byte.Parse(nodeDevice.GetAttribute("LastCodeUsed"));
			CodesCount = int.Parse(nodeDevice.GetAttribute("CodesCount"));
			Locked = bool.Parse(nodeDevice.GetAttribute("Locked"));
			Password_HH = byte.Parse(nodeDevice.GetAttribute("Password_HH"));
			ChannelsXXX = int.Parse(nodeDevice.GetAttribute("ChannelsXXX"));
			Timer = int.Parse(nodeDevice.GetAttribute("Timer"));
		}
		
		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node) {
			base.WriteXml(serializer, node);
			
			XmlElement nodeDevice = serializer.AppendChildElement(node, "Parameters");
			nodeDevice.SetAttribute("LastCodeUsed", LastCodeUsed.ToString());
			nodeDevice.SetAttribute("CodesCount", CodesCount.ToString());
			nodeDevice.SetAttribute("Locked", Locked.ToString());
			nodeDevice.SetAttribute("Password_HH", Password_HH.ToString());
			nodeDevice.SetAttribute("ChannelsXXX", ChannelsXXX.ToString());
			nodeDevice.SetAttribute("Timer", Timer.ToString());
		}
	}
	
}
