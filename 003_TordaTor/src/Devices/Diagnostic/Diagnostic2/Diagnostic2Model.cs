/*
 * Decodes two raw diagnostic byte buffers into typed values that are read back through read-only
 * properties. LoadInfo parses a configuration buffer of 2-byte words at even offsets 0 to 26. It
 * sets an enable flag for each channel and, for analog channels, a full-scale divisor. LoadData
 * parses a measurement buffer laid out at the same offsets and divides each analog reading by the
 * matching divisor, so LoadInfo must run first. All state lives in private fields that each call
 * overwrites.
 */
using System;
using Pridero.Systems.Protocols.DNP;
namespace TordaTor.Devices.Diagnostic.Diagnostic2
{
	public class Diagnostic2Model
	{
		/// <summary>
		/// Leaves every field at its default, so every divisor is 0 until LoadInfo runs.
		/// </summary>
		public Diagnostic2Model()
		{
		}
		/// <summary>
		/// Holds the value cast from byte 11 of the data buffer. A byte above 3 is cast without
		/// error and gives an unnamed enum value.
		/// </summary>
		public enum StatoLimitatoreManovraEnum : byte
		{
			Ok = 0,
			Soglia1 = 1,
			Soglia2 = 2,
			AllarmeMotore = 3,
		}

		/// <summary>
		/// Expects at least 28 bytes, since the last word is read at offset 26 with length 2. Each
		/// word is read through DMPValuesConvert.GetInt.
		/// </summary>
		public void LoadInfo(byte[] diagnostic1Info)
		{
			int d = 0;
			
			// Plain flag words: any nonzero value enables the channel.
			this.isTempoLavoro = ((DMPValuesConvert.GetInt(diagnostic1Info,2,0) == 0) ? false : true);

			this.isTempoPausa = ((DMPValuesConvert.GetInt(diagnostic1Info,2,2) == 0) ? false : true);

			this.isLuceCortesia = ((DMPValuesConvert.GetInt(diagnostic1Info,2,4) == 0) ? false : true);
			
			// Channel words pack an enable flag in bit 15 and a 15-bit full-scale value below it.
			// For example, 0x83E8 (33768) gives enabled with full scale 1000.
			d = DMPValuesConvert.GetInt(diagnostic1Info,2,6);
			this.isCorrenteMediaBus = (((d & 32768) == 0) ? false : true);
			this.correnteMediaBusFS = (d & 32767);
			// A zero full scale is replaced by 1, so the division in LoadData never divides by
			// zero. The reading is then reported as its raw value times 100.
			this.correnteMediaBusFS = (this.correnteMediaBusFS != 0 ? this.correnteMediaBusFS : 1);

			this.isTensioneServizi = ((DMPValuesConvert.GetInt(diagnostic1Info,2,8) == 0) ? false : true);
			
			d = DMPValuesConvert.GetInt(diagnostic1Info,2,10);
			this.isCoppiaApplicataMotore1 = (((d & 32768) == 0) ? false : true);
			this.coppiaApplicataMotore1FS = (d & 32767);
			this.coppiaApplicataMotore1FS = (this.coppiaApplicataMotore1FS != 0 ? this.coppiaApplicataMotore1FS : 1);
			
			d = DMPValuesConvert.GetInt(diagnostic1Info,2,12);
			this.isCoppiaApplicataMotore2 = (((d & 32768) == 0) ? false : true);
			this.coppiaApplicataMotore2FS = (d & 32767);
			this.coppiaApplicataMotore2FS = (this.coppiaApplicataMotore2FS != 0 ? this.coppiaApplicataMotore2FS : 1);

			// Temperature has only a flag word and no full scale, because LoadData decodes it as a
			// signed integer rather than a percentage.
			this.isTemperatura = ((DMPValuesConvert.GetInt(diagnostic1Info,2,14) == 0) ? false : true);

			d = DMPValuesConvert.GetInt(diagnostic1Info,2,16);
			this.isTensioneApplicataMotore1 = (((d & 32768) == 0) ? false : true);
			this.tensioneApplicataMotore1FS = (d & 32767);
			this.tensioneApplicataMotore1FS = (this.tensioneApplicataMotore1FS != 0 ? this.tensioneApplicataMotore1FS : 1);

			d = DMPValuesConvert.GetInt(diagnostic1Info,2,18);
			this.isTensioneApplicataMotore2 = (((d & 32768) == 0) ? false : true);
			this.tensioneApplicataMotore2FS = (d & 32767);
			this.tensioneApplicataMotore2FS = (this.tensioneApplicataMotore2FS != 0 ? this.tensioneApplicataMotore2FS : 1);
			
			d = DMPValuesConvert.GetInt(diagnostic1Info,2,20);
			this.isVelocitaMotore1 = (((d & 32768) == 0) ? false : true);
			this.velocitaMotore1FS = (d & 32767);
			this.velocitaMotore1FS = (this.velocitaMotore1FS != 0 ? this.velocitaMotore1FS : 1);

			d = DMPValuesConvert.GetInt(diagnostic1Info,2,22);
			this.isVelocitaMotore2 = (((d & 32768) == 0) ? false : true);
			this.velocitaMotore2FS = (d & 32767);
			this.velocitaMotore2FS = (this.velocitaMotore2FS != 0 ? this.velocitaMotore2FS : 1);
			
			d = DMPValuesConvert.GetInt(diagnostic1Info,2,24);
			this.isPosizioneMotore1 = (((d & 32768) == 0) ? false : true);
			this.posizioneMotore1FS = (d & 32767);
			// The masked value is overwritten with 1, so LoadData reports positions as raw words
			// whatever full scale is encoded.
			this.posizioneMotore1FS = 1;

			d = DMPValuesConvert.GetInt(diagnostic1Info,2,26);
			this.isPosizioneMotore2 = (((d & 32768) == 0) ? false : true);
			this.posizioneMotore2FS = (d & 32767);
			this.posizioneMotore2FS = 1;
	
			// Reads the single byte at index 11 rather than a 2-byte word, matching how LoadData
			// reads the limiter state.
			this.isStatoLimitatoreManovra = ((diagnostic1Info[11] == 0) ? false : true);
		}

		/// <summary>
		/// Converts measurements with the divisors from the last LoadInfo call. If LoadInfo was
		/// never called the divisors are 0, and double division then yields Infinity, or NaN for a
		/// zero reading, instead of throwing.
		/// </summary>
		public void LoadData(byte[] diagnostic1Data)
		{
			this.tempoLavoro = DMPValuesConvert.GetInt(diagnostic1Data,2,0);

			this.tempoPausa = DMPValuesConvert.GetInt(diagnostic1Data,2,2);

			this.luceCortesia = DMPValuesConvert.GetInt(diagnostic1Data,2,4);

			// Scaled to a percentage of full scale: a raw 250 with a full scale of 1000 gives
			// 25.0.
			this.correnteMediaBus = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,6)/(double)this.correnteMediaBusFS)*100;

			this.tensioneServizi = DMPValuesConvert.GetInt(diagnostic1Data,2,8);

			this.coppiaApplicataMotore1 = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,10)/(double)this.coppiaApplicataMotore1FS)*100;
			
			this.coppiaApplicataMotore2 = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,12)/(double)this.coppiaApplicataMotore2FS)*100;

			// Temperature is sign-magnitude: bit 7 of byte 14 is the sign, and the remaining bits
			// of bytes 14 and 15 hold the magnitude.
			bool isNegative = (((diagnostic1Data[14] & 128) == 0) ? false : true);
			byte app1 = Convert.ToByte(diagnostic1Data[14] & 127);
			
			// The magnitude is rebuilt in a scratch array with the sign bit cleared, so GetInt
			// sees only the magnitude. A set sign bit with magnitude 25 gives -25.
			byte[] val = new byte[2];
			val[0] = app1;
			val[1] = diagnostic1Data[15];
			
			this.temperatura = (isNegative ? DMPValuesConvert.GetInt(val,2,0)*-1 : DMPValuesConvert.GetInt(val,2,0));

			this.tensioneApplicataMotore1 = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,16)/(double)this.tensioneApplicataMotore1FS)*100;

			this.tensioneApplicataMotore2 = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,18)/(double)this.tensioneApplicataMotore2FS)*100;
			
			// Speeds use the same percentage-of-full-scale scaling as current, torque and voltage.
			this.velocitaMotore1 = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,20)/(double)this.velocitaMotore1FS)*100;
			this.velocitaMotore2 = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,22)/(double)this.velocitaMotore2FS)*100;

			// Divisor 1 and multiplier 1 leave the position as the raw word converted to double.
			this.posizioneMotore1 = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,24)/(double)this.posizioneMotore1FS)*1;
			this.posizioneMotore2 = ((double)DMPValuesConvert.GetInt(diagnostic1Data,2,26)/(double)this.posizioneMotore2FS)*1;
		
			// Direct cast with no range check; values above 3 pass through unchanged.
			this.statoLimitatoreManovra = (StatoLimitatoreManovraEnum)diagnostic1Data[11];
		}

		public bool IsTempoLavoro
		{
			get
			{
				return isTempoLavoro;
			}
		}
		public int TempoLavoro
		{
			get
			{
				return this.tempoLavoro;
			}
		}
		public bool IsTempoPausa
		{
			get
			{
				return isTempoPausa;
			}
		}
		public int TempoPausa
		{
			get
			{
				return this.tempoPausa;
			}
		}
		public bool IsLuceCortesia
		{
			get
			{
				return isLuceCortesia;
			}
		}
		public int LuceCortesia
		{
			get
			{
				return this.luceCortesia;
			}
		}
		public bool IsCorrenteMediaBus
		{
			get
			{
				return isCorrenteMediaBus;
			}
		}

		/// <summary>
		/// Percent of full scale as computed by LoadData. It is NaN or Infinity if LoadData ran
		/// before LoadInfo.
		/// </summary>
		public double CorrenteMediaBus
		{
			get
			{
				return this.correnteMediaBus;
			}
		}

		public bool IsTensioneServizi
		{
			get
			{
				return isTensioneServizi;
			}
		}
		public int TensioneServizi
		{
			get
			{
				return this.tensioneServizi;
			}
		}

		public bool IsCoppiaApplicataMotore1
		{
			get
			{
				return isCoppiaApplicataMotore1;
			}
		}
		public double CoppiaApplicataMotore1
		{
			get
			{
				return this.coppiaApplicataMotore1;
			}
		}
		public bool IsCoppiaApplicataMotore2
		{
			get
			{
				return isCoppiaApplicataMotore2;
			}
		}
		public double CoppiaApplicataMotore2
		{
			get
			{
				return this.coppiaApplicataMotore2;
			}
		}

		public bool IsTemperatura
		{
			get
			{
				return isTemperatura;
			}
		}
		/// <summary>
		/// Signed value from the sign-magnitude pair, not a percentage.
		/// </summary>
		public int Temperatura
		{
			get
			{
				return this.temperatura;
			}
		}

		public bool IsTensioneApplicataMotore1
		{
			get
			{
				return isTensioneApplicataMotore1;
			}
		}
		public double TensioneApplicataMotore1
		{
			get
			{
				return this.tensioneApplicataMotore1;
			}
		}
		public bool IsTensioneApplicataMotore2
		{
			get
			{
				return isTensioneApplicataMotore2;
			}
		}
		public double TensioneApplicataMotore2
		{
			get
			{
				return this.tensioneApplicataMotore2;
			}
		}

		public bool IsVelocitaMotore1
		{
			get
			{
				return isVelocitaMotore1;
			}
		}
		public double VelocitaMotore1
		{
			get
			{
				return this.velocitaMotore1;
			}
		}
		public bool IsVelocitaMotore2
		{
			get
			{
				return isVelocitaMotore2;
			}
		}
		public double VelocitaMotore2
		{
			get
			{
				return this.velocitaMotore2;
			}
		}
		
		public bool IsPosizioneMotore1
		{
			get
			{
				return isPosizioneMotore1;
			}
		}
		/// <summary>
		/// Raw word, because its divisor is fixed at 1.
		/// </summary>
		public double PosizioneMotore1
		{
			get
			{
				return this.posizioneMotore1;
			}
		}
		public bool IsPosizioneMotore2
		{
			get
			{
				return isPosizioneMotore2;
			}
		}
		public double PosizioneMotore2
		{
			get
			{
				return this.posizioneMotore2;
			}
		}

		public bool IsStatoLimitatoreManovra
		{
			get
			{
				return isStatoLimitatoreManovra;
			}
		}

		public StatoLimitatoreManovraEnum StatoLimitatoreManovra
		{
			get
			{
				return this.statoLimitatoreManovra;
			}
		}
		#region local var

		private bool isTempoLavoro;
		private int tempoLavoro;

		private bool isTempoPausa;
		private int tempoPausa;

		private bool isLuceCortesia;
		private int luceCortesia;
		
		private bool isCorrenteMediaBus;
		private double correnteMediaBus;
		/// <summary>
		/// Divisor for correnteMediaBus. Once LoadInfo has run it is at least 1, taken from the low
		/// 15 bits of the info word at offset 6.
		/// </summary>
		private int correnteMediaBusFS;

		private bool isTensioneServizi;
		private int tensioneServizi;

		private bool isCoppiaApplicataMotore1;
		private double coppiaApplicataMotore1;
		private int coppiaApplicataMotore1FS;
		
		private bool isCoppiaApplicataMotore2;
		private double coppiaApplicataMotore2;
		private int coppiaApplicataMotore2FS;

		private bool isTemperatura;
		/// <summary>
		/// The only decoded reading that can be negative.
		/// </summary>
		private int temperatura;

		private bool isTensioneApplicataMotore1;
		private double tensioneApplicataMotore1;
		private int tensioneApplicataMotore1FS;
	
		private bool isTensioneApplicataMotore2;
		private double tensioneApplicataMotore2; 
		private int tensioneApplicataMotore2FS;

		private bool isVelocitaMotore1;
		private double velocitaMotore1;
		private int velocitaMotore1FS;
	
		private bool isVelocitaMotore2;
		private double velocitaMotore2;
		private int velocitaMotore2FS;

		private bool isPosizioneMotore1;
		private double posizioneMotore1;
		/// <summary>
		/// Set to 1 by every LoadInfo call.
		/// </summary>
		private int posizioneMotore1FS;

		private bool isPosizioneMotore2;
		private double posizioneMotore2;
		private int posizioneMotore2FS;

		private bool isStatoLimitatoreManovra;
		/// <summary>
		/// Set only by LoadData, while its matching flag comes from LoadInfo.
		/// </summary>
		private StatoLimitatoreManovraEnum statoLimitatoreManovra;

		#endregion
	}
}
