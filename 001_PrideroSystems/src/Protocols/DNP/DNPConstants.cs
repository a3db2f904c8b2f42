namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Constants of the standard profile (profile 0) and of the DMP requests built on it. The
    /// function ids are those of StandardProfileFunctions.
    /// </summary>
    public static class DNPConstants
    {
        public const byte BROADCAST_DEVICE_ADDRESS = 0xFF;
        public const byte BROADCAST_DEVICE_ENDPOINT = 0xFF;

        /// <summary>
        /// Number of node addresses on the bus (0..63).
        /// </summary>
        public const byte DEVICE_MAX_ADDRESS = 64;
        /// <summary>
        /// Elements of the multicast array (standard function 3).
        /// </summary>
        public const byte DEVICE_MAX_MULTICAST_ADDRESS_COUNT = 4;

        public const byte MENUFUN_STANDARD_ADDRESS = StandardProfileFunctions.F00_ADRS;
        public const byte MENUFUN_STANDARD_ENDPOINT = StandardProfileFunctions.F00_PORT;
        public const byte MENUFUN_STANDARD_MULTICAST = StandardProfileFunctions.F00_MCAST;
        public const byte MENUFUN_STANDARD_LOADED_PROFILES = StandardProfileFunctions.F00_PROF;
        public const byte MENUFUN_STANDARD_MAC = StandardProfileFunctions.F00_MAC;
        public const byte MENUFUN_STANDARD_MANF_INFO = StandardProfileFunctions.F00_MKR;
        public const byte MENUFUN_STANDARD_PRODUCT_INFO = StandardProfileFunctions.F00_PROD;
        public const byte MENUFUN_STANDARD_HWR_VERSION = StandardProfileFunctions.F00_HW;
        public const byte MENUFUN_STANDARD_FWR_VERSION = StandardProfileFunctions.F00_SW;
        public const byte MENUFUN_STANDARD_DESCRIPTION = StandardProfileFunctions.F00_DESCR;
        public const byte MENUFUN_STANDARD_FUNCPERMSET = StandardProfileFunctions.F00_AUT;
        public const byte MENUFUN_STANDARD_INSTPASSWORD = StandardProfileFunctions.F00_PWDI;
        public const byte MENUFUN_STANDARD_USERPASSWORD = StandardProfileFunctions.F00_PWDU;

        /// <summary>
        /// System command function; its data byte MENUFUN_STANDARD_SYSTEMCONTROL_REBOOT restarts
        /// the device into its boot loader.
        /// </summary>
        public const byte DMPBIG_ISSUECMD_FUNID = StandardProfileFunctions.F00_BOOT;
        public const byte MENUFUN_STANDARD_SYSTEMCONTROL_REBOOT = 0x01;

        /// <summary>
        /// Sequence byte of the identify request.
        /// </summary>
        public const byte DMPBIG_IDENTIFY_FUNID = 0x00;

        /// <summary>
        /// The Fin, Dat, Err and Ack bits of DMPFlagsEnum; FUNACK_REQ_FIN is Req|Ack|Fin.
        /// </summary>
        public const byte FUNACK_MASK = 0x0F;
        public const byte FUNACK_REQ_FIN = 0x89;

        /// <summary>
        /// Data formats (DataFormat codes) of the standard functions.
        /// </summary>
        public const byte DMPBIG_UBINARY = DataFormat.UInt;
        public const byte DMPBIG_UINTEGER = DataFormat.UInt;
        public const byte DMPBIG_ASCII = DataFormat.String;
    }
}
