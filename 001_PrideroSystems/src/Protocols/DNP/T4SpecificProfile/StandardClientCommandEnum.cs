namespace Pridero.Systems.Protocols.DNP.T4SpecificProfile
{
    /// <summary>
    /// Standard profile commands used by the DMP test form.
    /// </summary>
    public enum StandardClientCommandEnum : byte
    {
        GetFirmwareVersion = StandardProfileFunctions.F00_SW
    }
}
