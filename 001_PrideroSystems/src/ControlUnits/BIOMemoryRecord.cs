/*
 * Reads and writes a BIO remote stored as a two-byte big-endian code. A slot whose two bytes are
 * both 0xFF decodes to no remote.
 */
using System;

using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits{
    public class BIOMemoryRecord : MemoryRecord{

        public BIOMemoryRecord(Memory memory)
            : base(memory){
        }

        public override void Decode(byte[] data, int start){
            if (data[start] == 0xFF && data[start + 1] == 0xFF){
                this.Remote = null;
            } else{
                this.Remote = (BIORemote)RemotesFactory.getRemote(CodingTypeEnum.BIO);
            }

            if (this.Remote != null){
                // For example, bytes 0x12 then 0x34 give code 0x1234.
                this.Remote.Code = data[start + 1] + data[start] * 256u;
            }
        }

        public override void Encode(byte[] data, int start){
            // With no remote the code stays 0, so both bytes are written as 0x00.
            uint code = 0;
            if (this.Remote != null){
                code = this.Remote.Code;
            }

            // The low byte goes to start + 1 and the next byte to start; code bits above 16 are
            // not written.
            data[start + 1] = (byte)(code % 256);
            code /= 256;
            data[start] = (byte)(code % 256);
        }
    }
}
