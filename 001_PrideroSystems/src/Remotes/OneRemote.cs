/*
 * Extends the FlorRemote decoding with certificate fields read from longer frames, plus brand,
 * model and an 868 flag tied to Family. Decode lets the base class set Code first. It then either
 * reads certificate, message, priorities, frame type and repeater flag from fixed offsets, or
 * clears them all when Code is zero or the frame is short.
 */
namespace Pridero.Systems.Remotes
{
	/// <summary>
	/// Summary description for OneRemote.
	/// </summary>
	public class OneRemote : FlorRemote
	{
		#region Fields 
		private int certificate;
		private string certificateAsString;
		private int frameType;

		private int message; 
		private byte priority;
		private byte certificatePriority;
		private bool repeaterEnabled;

		private string messageAsString;
		private bool locked;
		private bool is868;

		#endregion
		#region Public Fields
		public int Certificate
		{
			get
			{
				return certificate;
			}
			set
			{
				this.certificate = value;
			}
		}

		public string CertificateAsString
		{
			get
			{
				return certificateAsString;
			}
			set
			{
				this.certificateAsString = value;
			}
		}

		public int FrameType
		{
			get
			{
				return frameType;
			}
			set
			{
				this.frameType = value;
			}
		}

		/// <summary>
		/// Getter del campo del messaggio codificato nel telecomando
		/// </summary>
		public int Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
			}
		}

		/// <summary>
		/// Getter del campo del certificato codificato nel telecomando
		/// </summary>
		public int CertificateType
		{
			get
			{
				// Bit 1 of the message, so the result is 0 or 1; a message of 0x06 gives 1.
				return (byte)((message & 0x02) >> 1);
			}
		}
		
		
		public byte Priority
		{
			get
			{
				return priority;
			}
			set
			{
				this.priority = value;
			}
		}

		public byte CertificatePriority
		{
			get
			{
				return certificatePriority;
			}
			set
			{
				this.certificatePriority = value;
			}
		}

		public bool RepeaterEnabled
		{
			get
			{
				return repeaterEnabled;
			}
			set
			{
				this.repeaterEnabled = value;
			}
		}

		public string MessageAsString
		{
			get
			{
				return messageAsString;
			}
			set
			{
				this.messageAsString = value;
			}
		}

		public bool Locked
		{
			get
			{
				return locked;
			}

			set
			{
				this.locked = value;
			}
		}

		public bool Is868
		{
			get
			{
				return is868;
			}
		}

		public enum RemoteBrandEnum:byte
		{
			UNKNOWN = 0xFF,
			PRIDERO = 0x08,
		}

		public enum RemoteModelEnum:ushort
		{
			UNKNOWN = 0xFFFF,
			PRIDERO_HSTX8 = 0x0802,
		}

		private RemoteBrandEnum brand = RemoteBrandEnum.UNKNOWN;
		private RemoteModelEnum model = RemoteModelEnum.UNKNOWN;

		//the Family is overrided in order to keep the is868 flag right
		public override string Family
		{
			get
			{
				return base.Family;
			}
			set
			{
				base.Family = value;
				// Only the family OPERA clears the flag and any other family value sets it; the
				// constructor sets it false directly without going through Family.
				if (Family == "OPERA")
				{
					is868 = false;
				}
				else
				{
					is868 = true;
				}
			}
		}
		#endregion
		#region Public Methods
		public OneRemote()
		{
			CodingType = CodingTypeEnum.FLOR_CERT;
			is868 = false;
		}

		public override void Decode(byte[] frame)
		{
			base.Decode (frame);

			if (Code != 0 && frame.Length > 8)
			{
				// Only the low nibble of frame[7] counts, so bytes F1 02 03 04 give 0x01020304 =
				// 16909060, while CertificateAsString keeps all four raw bytes.
				Certificate  = (frame[7] & 0x0f) * 256*256*256 + frame[8]*256*256 + frame[9]*256 + frame[10];
				CertificateAsString = getArrayAsString(new byte[]{frame[7], frame[8], frame[9], frame[10]});
				// The message keeps the low six bits of frame[11], and repeaterEnabled is true
				// when frame[15] is zero.
				message = (frame[11] & 0x3F);
				MessageAsString = getArrayAsString(new byte[]{(byte)(frame[11] & 0x3F)});
				priority= frame[12];
				frameType= frame[13];
				certificatePriority = frame[14];
				repeaterEnabled = frame[15] == 0;
			}
			else
			{
				// A zero Code or a frame of eight bytes or fewer resets every certificate field,
				// so no values from an earlier decode remain.
				Certificate = 0;
				CertificateAsString = "";
				message = 0;
				MessageAsString = "";
				priority = 0;
				frameType = 0;
				certificatePriority = 0;
				repeaterEnabled = false;
			}
		}

		public static string getArrayAsString(byte[] arr)
		{
			string result="";

			for (int i=0; i< arr.Length; i++)
			{
				// Each byte becomes a space and two uppercase hex digits, so {0x0A, 0xFF} gives "
				// 0A FF" with a leading space, and an empty array gives "".
				result += " "+arr[i].ToString("X2");
			}
			return result;
		}

		public RemoteBrandEnum Brand
		{
			get
			{
				return brand;
			}
		}

		public RemoteModelEnum Model
		{
			get
			{
				return model;
			}
		}

		/// <summary>
		/// Brand and Model start as UNKNOWN and change only here.
		/// </summary>
		public void SetModel(RemoteBrandEnum brand, RemoteModelEnum model)
		{
			this.brand = brand;
			this.model = model;
		}


		#endregion
	}
}
