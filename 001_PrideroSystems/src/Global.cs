/*
 * Shared definitions: the progress event delegate, memory size and coding type enumerations, and
 * string codes for remote and control unit families. Several CodingTypeEnum names are aliases with
 * the same byte, so FLOR1 equals FLOR and ToString may return either name for such a value; 0xFF
 * marks an unknown coding.
 */
namespace Pridero.Systems
{
	public delegate void ProgressEventHandler ( object sender,ProgressEventArgs e );

	public enum BMMemoryType
	{
		BM60 = 0,
		BM250 = 1,
		BM1000 = 2,
	}

    public enum CodingTypeEnum : byte
    {
        UNKNOWN =   0xFF,
        BIO =   0,
        HCS =   1,
        FLOR =  2,
        FLOR_INFO = 3,
        FLOR_CERT =     4,
        FLOR_CERT_INFO =    5,
        FLO =   6,
        MHS =   8,
        MOT =   9,
        MOM =   10,
        SML =   11,
        /// <summary>
        /// Other names of the coding types above.
        /// </summary>
        PrideroHCS =    HCS,
        Flor =  FLOR,
        FLOR1 = FLOR,
        FLOR2 = FLOR_INFO,
        FLOR3 = FLOR_CERT,
        FLOR4 = FLOR_CERT_INFO,
        Flo =   FLO,
        MHOUSE =    MHS,
    }

	/// <summary>
	/// Family codes are compile-time string constants, so their values are copied into every
	/// assembly that uses them.
	/// </summary>
	public static class RemotesFamilyCodes
	{
		public const string BIO = "BIO";
		public const string ERGO = "ERGO";
		public const string FLO = "FLO";
		public const string FLOR = "FLOR";
        public const string MOON = "MOON";
        public const string OBVIVAN = "OBVIVAN";
		public const string OPERA = "OPERA";
		public const string OPERA868 = "OPERA_868";
		public const string PLANO = "PLANO";
		public const string SMILO = "SMILO";
        public const string VERY = "VERY";
	}

	public static class ControlUnitsFamilyCodes
	{
		public const string BM = "BM";
        public const string MOON = "MOON";
		public const string OPERA = "OPERA";
		public const string OPERA868 = "OPERA_868";
		public const string SMX = "SMX";
	}
}
