/*
 * Defines the memory format kinds and the contract for block reads, block writes and code lookups
 * on a unit's memory.
 */
using System;
using Pridero.Systems.Configurations.IO;

namespace Pridero.Systems.ControlUnits
{
    public enum FormatTypeEnum:byte
    {
        Codes       = 0x01, 
        CodesAndKeys    =0x02,
        All         = 0xff,
        /// <summary>
        /// SoftFormat and _1 share the value of Codes, and Keys shares the value of CodesAndKeys,
        /// so each alias requests the same format as its target.
        /// </summary>
        SoftFormat  = Codes,
        _1          = Codes,
        Keys        = CodesAndKeys,
    }

    public interface IMemoryManager
    {
        bool FormatMemory();
        byte[] ReadMemoryBlock(UInt16 address, byte length);
        bool WriteMemoryBlock(UInt16 address, byte[] buffer);
        byte[] InsertCode(byte[] buf);
        byte[] FindCode(byte[] buf);
        byte[] SetMemoryCode(Int32 address, byte[] buf);

    }
}
