/*
 * Memory image of a OneXI unit made of fixed-size records, each created with a remote for the
 * current coding type. Formatting goes to the memory manager through IOneXIControlUnitManager and
 * is optionally followed by saving the header. Only full success clears IsDirty.
 */
using System;
using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits
{
    public class OneXIMemory : Memory
    {
        private byte lastCodeUsed;

        public OneXIMemory():base(1,8*1024)
        {
            minWordsToRead = 8;
            headerSize = 0;
            recordSize = 8;
            ReadWriteBlockSize = 4;
            CodingType = CodingTypeEnum.FLOR_CERT;
            UseSmartUpdate = true;
        }



        public override byte LastCodeUsed
        {
            get { return this.lastCodeUsed; }
            set { this.lastCodeUsed = value; }
        }

        protected override MemoryRecord CreateEmptyMemoryRecord()
        {
            // The factory is asked at creation time, so records made after a coding type change
            // get a remote of the new kind.
            OneXIMemoryRecord memoryRecord=new OneXIMemoryRecord(this);
            memoryRecord.Remote = RemotesFactory.getRemote(this.codingType);
            return memoryRecord;
        }

      
        public bool Format(bool writeHeader,FormatTypeEnum formatType)
        {
            try
            {
                if ( !((IOneXIControlUnitManager)MemoryManager).FormatMemory(formatType) )
                {
                    return false;
                }
                else
                {
                    if ( writeHeader == false )
                    {
                        IsDirty = false;
                        return true;
                    }
                    else
                    {
                        // With writeHeader set, the format counts as done only once SaveHeader
                        // succeeds; otherwise IsDirty stays as it was.
                        if ( SaveHeader() )
                        {
                            IsDirty = false;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch ( Exception exc )
            {
                // Any exception, including a failed cast when the manager lacks the OneXI
                // interface, becomes false with its message stored in ErrorDetail.
                ErrorDetail = exc.Message;
                return false;
            }
        }

        public override bool IsValid()
        {
            return !this.IsVirgin;
        }
    }
}
