/*
 * Function modes of a unit, grouped by high nibble: 0x0_ for general modes, 0x1_ for opening, 0x2_
 * for closing and 0x3_ for stand-by states.
 */
namespace Pridero.Systems.Protocols.DNP
{
    public enum FuncModesEnum : byte
    {
        Off         = 0x00,
        On          = 0x01,
        Manual      = 0x04,
        Automaic    = 0x05,
        Semiautomatic=0x06,
        Semiautomatic2=0x07,
        Moves       = 0x08,

        OpenAll         = 0x10,
        OpenDisengagement=0x11,
        Stop            = 0x12,

        CloseAll        =0x20,
        CloseSave       =0x21,

        StandByBlueBus  =0x30,
        StandBySecurity =0x31,
        StandByHardware =0x32,

    }
}
