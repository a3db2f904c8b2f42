/*
 * Byte-backed device kinds: values 1 to 8 are defined kinds, and 255 marks Unknown.
 */
namespace TordaTor.Consolle
{
    public enum ConsolleDeviceTypeEnum : byte
    {
        Sliding = 1,
        Sectional = 2,
        Swing = 3,
        Barrier = 4,
        UpAndOver = 5,
        Receiver = 6,
        Lamp = 7,
        Clock = 8,
        Unknown = 255
    }
}
