/*
 * Handles a FLOR-coded memory image whose header stores the password, the Altera value, a version
 * signature and the resynchronization and rolling-code settings as byte pairs at fixed offsets.
 * Most setters edit the in-memory bytes, mark the header dirty and notify listeners, while each
 * Write method sends only the word holding those bytes, so changing a field and writing it are
 * separate steps. Copy, ExecuteCopySettings, ReadXml and WriteXml move the same fields between
 * images and XML, and IsValid checks the signature and the first byte of each record.
 */
using System;
using System.Xml;
using Pridero.Systems.Remotes;
using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits
{
	public class FlorMemory : BMMemory
	{
		#region Proprietà

		public override int Password
		{
			get
			{
				// The password is stored big-endian in bytes 14 and 15, and the setter turns 0
				// into 65535.
				return data[14] * 256 + data[15];
			}
			set
			{
				if (value == 0)
				{
					value = 65535;
				}
				// Example: 1234 stores 210 in byte 15 and 4 in byte 14. Any value other than 65535
				// also goes to the base setter, while 65535 only resets Password_HH to 255.
				int password = value;

				data[15] = (byte)(password % 256);
				password /= 256;
				data[14] = (byte)(password % 256);
				password /= 256;

				if (value != 65535)
				{
					base.Password = value;
				}
				else
				{
					//Se la password 8 bit è 255 significa che non è stata impostata e la centrale è aperta
					Password_HH = 255;
				}

				IsHeaderDirty = true;
				NotifyPropertyChanged("Password");
			}
		}
		public bool WritePassword()
		{
			// The word index 7 is half of byte offset 14, where the password pair starts. Because
			// of the short-circuit, Password_HH is written only if the word write succeeds.
			bool success = WriteWord(7);
			return success && WritePassword_HH();
		}

		public override bool CheckPassword(int password)
		{
			int passValue = this.Password;

			// An open image (pair 65535 with Password_HH 255 or 0) accepts 65535. Otherwise the
			// low 16 bits of the candidate must equal the stored pair, and the base single-byte
			// check must also pass.
			if (passValue == 65535 && password == 65535)
			{
				if (Password_HH == 255 || Password_HH == 0)
				{
					return true;
				}
			}
			return (password & 65535) == passValue && CheckPassword_HH(password);
		}

		//dal byte 22 a 23
		public int Altera
		{
			get
			{
				return data[22] * 256 + data[23];
			}
			set
			{
				// Example: 0x1234 stores 0x34 in byte 23 and 0xF2 in byte 22, so reading back
				// gives 0xF234. An input of 0 becomes 65535 first.
				if (value == 0)
				{
					value = 65535;
				}
				//i 4 bit piu' significativi vengono messi a 1 (0xF0)
				data[23] = (byte)(value % 256);
				value /= 256;
				data[22] = (byte)((value % 256) | 0xF0);
				IsHeaderDirty = true;
				NotifyPropertyChanged("Altera");
			}
		}
		public bool WriteAltera()
		{
			return WriteWord(11);
		}

		//dal byte 30 a 31
		public int FlorVersion
		{
			get
			{
				return data[30] * 256 + data[31];
			}
			set
			{
				data[31] = (byte)(value % 256);
				value /= 256;
				data[30] = (byte)(value % 256);
				IsHeaderDirty = true;
			}
		}
		public bool WriteFlorVersion()
		{
			return WriteWord(15);
		}

		//dal byte 38 a 39
		public byte RisincronizeEnabledValue
		{
			get
			{
				return data[38];
			}
			set
			{
				data[38] = value;
			}
		}
		public bool RisincronizeEnabled
		{
			get
			{
				// An erased byte (0xFF) also counts as enabled.
				return data[38] == VALUE_ON || data[38] == 0xFF;
			}
			set
			{
				byte v = value ? VALUE_ON : VALUE_OFF;
				if (v != data[38])
				{
					data[38] = v;
					IsHeaderDirty = true;
					NotifyPropertyChanged("RisincronizeEnabled");
				}
			}
		}
		public bool WriteRisincronizeEnabled()
		{
			return WriteWord(19);
		}

		public byte RNDWindow
		{
			get
			{
				return data[39];
			}
			set
			{
				// The change test compares the raw value before clamping it to 5..250. A change
				// also sets RisincronizeEnabled, and bytes 38 and 39 share word 19, which either
				// Write method sends.
				if (value != data[39])
				{
					if (value < 5)
					{
						value = 5;
					}
					if (value > 250)
					{
						value = 250;
					}
					data[39] = value;
					RisincronizeEnabled = true;
					IsHeaderDirty = true;
					NotifyPropertyChanged("RNDWindow");
				}
			}
		}
		public bool WriteRNDWindow()
		{
			return WriteWord(19);
		}

		//dal Byte 46 a 47
		public byte RollingCodeEnabledValue
		{
			get
			{
				return data[46];
			}
			set
			{
				data[46] = value;
			}
		}
		public bool RollingCodeEnabled
		{
			get
			{
				return data[46] == VALUE_ON || data[46] == 0xFF;
			}
			set
			{
				byte v = value ? VALUE_ON : VALUE_OFF;
				if (v != data[46])
				{
					data[46] = v;
					IsHeaderDirty = true;
					NotifyPropertyChanged("RollingCodeEnabled");
				}
			}
		}
		public bool WriteRollingCodeEnabled()
		{
			return WriteWord(23);
		}

		public byte OnlyOriginalCodesEnabledValue
		{
			get
			{
				return data[47];
			}
			set
			{
				data[47] = value;
			}
		}
		public bool OnlyOriginalCodesEnabled
		{
			get
			{
				// This flag is inverted: VALUE_OFF in byte 47 means only original codes are
				// accepted, and the setter stores VALUE_OFF for true.
				return data[47] == VALUE_OFF;
			}
			set
			{
				byte v = value ? VALUE_OFF : VALUE_ON;
				if (v != data[47])
				{
					data[47] = v;
					IsHeaderDirty = true;
					NotifyPropertyChanged("OnlyOriginalCodesEnabled");
				}
			}
		}
		public bool WriteOnlyOriginalCodesEnabled()
		{
			// Bytes 46 and 47 share word 23, so this method and WriteRollingCodeEnabled send the
			// same word.
			return WriteWord(23);
		}
		
		#endregion

		#region Costruttori

		public FlorMemory(int banksNumber, int size) : base(banksNumber, size)
		{
			this.headerSize = 8;
			this.recordSize = 8;
			// At two bytes per word, 24 words cover bytes 0 to 47, which reaches the last header
			// byte this class uses.
			this.minWordsToRead = 24;
			this.codingType = CodingTypeEnum.FLOR;
		}
 
		#endregion

		public override void ResetHeader()
		{
			base.ResetHeader();
			// 0x464C puts 0x46 in byte 30 and 0x4C in byte 31, the character codes of 'F' and 'L'
			// that IsValid requires. Setting Password to 65535 also resets Password_HH to 255.
			this.FlorVersion = 0x464C;
			this.Password = 65535;
			this.Altera = 65535;
			this.RisincronizeEnabled = true;
			this.RNDWindow = 100;
			this.RollingCodeEnabled = true;
			this.OnlyOriginalCodesEnabled = false;
		}
		public override bool IsValid()
		{
			if (IsVirgin)
			{
				return false;
			}
			// A BIO signature in bytes 0-1 rejects the image even when the FLOR signature is
			// present.
			if (data[0] == 'B' && data[1] == 'I')
			{
				return false;
			}

			if ((data[30] != 'F' || data[31] != 'L'))
			{
				return false;
			}
			for (int i = 0; i <= this.LastCodeIndex; i++)
			{	
				// Record i starts at headerSize + recordSize * i, and indices run through
				// LastCodeIndex inclusive. The first byte of each record must be 0xFF or have a
				// zero upper nibble.
				byte firstByte = this.data[this.headerSize + (this.recordSize * i)];
				if (firstByte != 0xFF)
				{
					if ((firstByte & 0xF0) != 0)
					{
						return false;
					}  
				}
			}
			return true;
		}

		protected override MemoryRecord CreateEmptyMemoryRecord()
		{
			FlorMemoryRecord record = new FlorMemoryRecord(this);
			record.Remote = RemotesFactory.getRemote(CodingTypeEnum.FLOR);
			return record;
		}


		public override void Copy(Device device)
		{
			if (device is FlorMemory)
			{
				// Raw bytes, including Password_HH, are copied so that the Password setter's rules
				// are not rerun. The Value properties below likewise copy the settings without
				// change notification.
				FlorMemory b = (FlorMemory)device;

				//Password
				this.Data[3] = b.Data[3];		//Password HH
				this.Data[14] = b.Data[14];		//Password HIGH
				this.Data[15] = b.Data[15];		//Password LOW
				
				this.Altera = b.Altera;

				this.FlorVersion = b.FlorVersion;

				this.RNDWindow = b.RNDWindow;
				this.RisincronizeEnabledValue = b.RisincronizeEnabledValue;

				this.RollingCodeEnabledValue = b.RollingCodeEnabledValue;
				this.OnlyOriginalCodesEnabledValue = b.OnlyOriginalCodesEnabledValue;
			}
			base.Copy(device);
		}

		public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.ReadXml(serializer, node);

			XmlElement parameters = serializer.GetElementByTagName(node, "Parameters");
			// Password is set before Password_HH because its setter rewrites Password_HH, so the
			// explicit attribute wins. GetAttribute returns an empty string for a missing
			// attribute, which makes Parse throw, except for RNDWindow, which is optional and
			// otherwise keeps its current value.
			this.Password = int.Parse(parameters.GetAttribute("Password"));
			this.Password_HH = byte.Parse(parameters.GetAttribute("Password_HH"));
			this.Altera = int.Parse(parameters.GetAttribute("Altera"));
			this.FlorVersion = int.Parse(parameters.GetAttribute("FlorVersion"));
			if (!String.IsNullOrEmpty(parameters.GetAttribute("RNDWindow")))
			{
				this.RNDWindow = byte.Parse(parameters.GetAttribute("RNDWindow"));
			}
			this.RisincronizeEnabled = bool.Parse(parameters.GetAttribute("RisincronizeEnabled"));
			this.RollingCodeEnabled = bool.Parse(parameters.GetAttribute("RollingCodeEnabled"));
			this.OnlyOriginalCodesEnabled = bool.Parse(parameters.GetAttribute("OnlyOriginalCodesEnabled"));
		}

		public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
		{
			base.WriteXml(serializer, node);

			XmlElement parameters = serializer.GetElementByTagName(node, "Parameters");
			parameters.SetAttribute("Password", this.Password.ToString());
			parameters.SetAttribute("Altera", this.Altera.ToString());
			parameters.SetAttribute("FlorVersion", this.FlorVersion.ToString());
			
			parameters.SetAttribute("RNDWindow", this.RNDWindow.ToString());
			parameters.SetAttribute("RisincronizeEnabled", this.RisincronizeEnabled.ToString());
			parameters.SetAttribute("RollingCodeEnabled", this.RollingCodeEnabled.ToString());
			parameters.SetAttribute("OnlyOriginalCodesEnabled", this.OnlyOriginalCodesEnabled.ToString());
		}

		protected override void ExecuteCopySettings(byte[] fromData)
		{
			base.ExecuteCopySettings(fromData);

			//Password
			data[14] = fromData[14];		//Password HIGH
			data[15] = fromData[15];		//Password LOW

			//Altera
			data[22] = fromData[22];
			data[23] = fromData[23];

			data[30] = fromData[30];
			data[31] = fromData[31];

			//Risincronizzazione abilitata
			data[38] = fromData[38];
			//Finestra di ricodifica 
			data[39] = fromData[39];

			//Rolling Code abilitato
			data[46] = fromData[46];
			//Abilita codici originali
			data[47] = fromData[47];
		}


	}
}
