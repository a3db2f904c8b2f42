namespace Pridero.Systems.Protocols.DNP.T4SpecificProfile
{
    /// <summary>
    /// Radio profile commands used by the DMP test form.
    /// </summary>
    public enum T4VisionikClientCommandEnum : byte
    {
        GetCode = 0x25,
        EnableRadio = 0x26
    }
}
