/*
 * Frames a DMP packet in the byte buffer inherited from AppPacket. Offsets 0 to 4 hold profile,
 * command, flags, sequence and a length or error byte, the payload starts at offset 5, and the
 * last byte is an XOR checksum. One constructor builds and seals a packet from header values; the
 * other parses received bytes and rejects a bad checksum. CheckErrorCode matches a reply against
 * the command it answers.
 */
namespace Pridero.Systems.Protocols.DNP
{
	using System;
	

	/// <summary>
	/// Summary description for DMPPacket.
	/// </summary>
	public class DMPPacket : AppPacket
	{
		#region Private const
		private const int PROFILE_POS = 0;
		private const int COMMAND_POS = 1;
		private const int FLAGS_POS = 2;
		private const int SEQUENCE_POS = 3;
		private const int LENGTH_POS = 4;
		/// <summary>
		/// Offset 4 is read as Length when building a packet and as ErrorCode in a reply; both
		/// properties use the same byte.
		/// </summary>
		private const int ERROR_POS = 4;
		private const int DATA_POS = 5;
		/// <summary>
		/// Counts the five header bytes plus the trailing checksum, so 3 data bytes make a 9-byte
		/// buffer with data at 5..7 and the checksum at 8.
		/// </summary>
		private const int HEADER_LENGTH = 6;
		#endregion
	
		#region Public Fields

		public ProfileTypeEnum Profile
		{
			get
			{
				return (ProfileTypeEnum) getByteParam(PROFILE_POS);
			}
			set
			{
				setByteParam((byte) value, PROFILE_POS);
			}
		}

		public byte Command
		{
			get
			{
				return getByteParam(COMMAND_POS);
			}
			set
			{
				setByteParam(value, COMMAND_POS);
			}
		}

		public DMPFlagsEnum Flags
		{
			get
			{
				return (DMPFlagsEnum) getByteParam(FLAGS_POS);
			}
			set
			{
				setByteParam((byte) value, FLAGS_POS);
			}
		}

		public byte Sequence
		{
			get
			{
				return getByteParam(SEQUENCE_POS);
			}
			set
			{
				setByteParam(value, SEQUENCE_POS);
			}
		}

		public byte Length
		{
			get
			{
				return getByteParam(LENGTH_POS);
			}
			set
			{
				setByteParam(value, LENGTH_POS);
			}
		}

		public DMPErrorCodesEnum ErrorCode
		{
			get
			{
				return (DMPErrorCodesEnum) getByteParam(ERROR_POS);
			}
			set
			{
				setByteParam((byte) value, ERROR_POS);
			}
		}

		public byte[] Data
		{
			get
			{
				return getArrayParam(DATA_POS, buffer.Length - HEADER_LENGTH); //non comprende il checksum
			}
			set
			{
				setArrayParam(value, DATA_POS);
			}
		}

		public byte Checksum
		{
			get
			{
				return getByteParam(buffer.Length - 1);
			}
			set
			{
				setByteParam(value, buffer.Length - 1);
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Costruisce un pacchetto partendo dai dati dell'header
		/// </summary>
		public DMPPacket(ProfileTypeEnum profile, byte command, DMPFlagsEnum flags, byte sequence, byte[] data):base(data.Length+HEADER_LENGTH)
		{
			this.Profile = profile;
			this.Command = command;
			this.Flags = flags;
			this.Sequence = sequence;
			this.Length = (byte)data.Length;
			this.Data = data;
			// Data must be stored before this line because CalcCheckSum reads it back from the
			// buffer.
			this.Checksum = CalcCheckSum();
		}

		private byte CalcCheckSum()
		{
			byte ret = 0;
			// XOR of the five header bytes and every data byte; for example, header 01 02 00 05 01
			// with data 03 gives 0x04.
			ret ^= (byte)Profile;
			ret ^= Command;
			ret ^= (byte)Flags;
			ret ^= Sequence;
			ret ^= Length;
			foreach (byte b in Data)
			{
				ret ^= b;
			}
			return ret;
		}

		
		/// <summary>
		/// Costruisce un pacchetto leggendolo dall'array dei dati
		/// </summary>
		public DMPPacket(byte[] data):base(0)
		{
			SetBytes(data);
		}

		public override void SetBytes(byte[] data)
		{
			// The stored checksum byte is compared with one recomputed from the stored header and
			// data, and a mismatch throws.
			base.SetBytes (data);
			byte chk = CalcCheckSum();
			if(this.Checksum != chk)
			{
				throw new Exception("DMP Checksum Error");
			}
		}
		#endregion

		#region Public methods

		public override string ToString()
		{
			string retVal;
			try
			{
				retVal =     "Source" + Parent.SrcAddress + ", "+
					"Destination" + Parent.DestAddress + ", "+
					"CMD="+ this.Command + ", "+ 
					"Flags ="+ this.Flags + ", "+
					"Data="+Pridero.Common.Utils.StringUtils.getArrayAsString(this.Data);
			}
			catch
			{
				// Any failure while building the text, such as a missing Parent, falls back to the
				// base output.
				retVal = base.ToString ();
			}
			return retVal;
		}

		#endregion

		#region Static methods
	
		public static bool CheckErrorCode(DMPPacket packet, DMPPacket command, bool checkData)
		{
			// Returns true when the reply has no error, comes from the address the command was
			// sent to, carries the same command and, if checkData is set, starts with the
			// command's data. It returns false only on a data mismatch. A null packet or a nonzero
			// error code throws with that code, and a wrong source or command throws Generic.
			if(packet != null && (byte)packet.ErrorCode == (byte)DMPErrorCodesEnum.NoError)
			{
				if(packet.Parent.SrcAddress.IsForMe(command.Parent.DestAddress) && packet.Command == command.Command) //le risposte su cdf hanno un indirizzo di destinazione pari a 0.1
				{
					if(checkData)
					{
						byte[] cmdData = command.Data;
						byte[] pckData = packet.Data;

						// Data is compared only when both arrays are non-null, the command data is
						// non-empty and the reply is at least as long; otherwise the check passes.
						if(cmdData != null && pckData != null && cmdData.Length > 0 && pckData.Length >= cmdData.Length)
						{
							for(int i=0; i < cmdData.Length; i++)
							{
								if (cmdData[i] != pckData[i])
								{
									return false;
								}
							}
							return true;
						}
						else
							return true;
					}
					else
						return true;
				}
				else
				{
					throw new DMPException(Pridero.Systems.Protocols.DNP.DMPErrorCodesEnum.Generic);
				}
			}
			else
			{
				throw new DMPException(packet==null?Pridero.Systems.Protocols.DNP.DMPErrorCodesEnum.Generic:packet.ErrorCode);
			}
		}
		#endregion
	}
}
