namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Data formats that DMPFunctionInfo and the function panels treat in a special way; the
    /// values are the DataFormat codes of the same meaning.
    /// </summary>
    public enum DataFormatEnum : byte
    {
        /// <summary>
        /// Unsigned value whose range is read as unsigned (DataFormat.UInt).
        /// </summary>
        UnsignedScaled = DataFormat.UInt,

        /// <summary>
        /// Fixed-size character items (DataFormat.Char).
        /// </summary>
        CharArray = DataFormat.Char,

        /// <summary>
        /// Zero-terminated string items (DataFormat.StringList).
        /// </summary>
        ZeroDelimitedString = DataFormat.StringList,

        /// <summary>
        /// Positions shown as a percentage of the span between the closure and aperture depths,
        /// which must be loaded first (DataFormat.Pct, the format the position controls test).
        /// </summary>
        ENCODER_VALUE_STEPS = DataFormat.Pct
    }
}
