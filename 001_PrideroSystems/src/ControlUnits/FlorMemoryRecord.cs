/*
 * Decodes and encodes a FLOR rolling-code remote in six bytes: a big-endian 32-bit code with its
 * top four bits cleared on read, then a big-endian 16-bit rnd. Four 0xFF code bytes mark an empty
 * slot and decode to no remote.
 */
using System;

using Pridero.Systems.Remotes;

namespace Pridero.Systems.ControlUnits{
    public class FlorMemoryRecord : RollingCodeMemoryRecord{

        public FlorMemoryRecord(Memory memory)
            : base(memory){
        }

        public override void Decode(byte[] data, int start){
            if (data[start] == 0xFF && data[start + 1] == 0xFF && data[start + 2] == 0xFF && data[start + 3] == 0xFF){
                this.Remote = null;
            } else{
                this.Remote = (FlorRemote)RemotesFactory.getRemote(CodingTypeEnum.FLOR);
            }

            // The code and rnd are computed even for an empty slot but are only stored when a
            // remote was created.
            uint code = 0;
            for (int i = 0; i < 4; i++){
                code = 0x100 * code + data[start + i];
            }

            // Keeps the low 28 bits: bytes 0x12 0x34 0x56 0x78 build 0x12345678, which becomes
            // 0x02345678.
            code &= 0x0FFFFFFF;
            int rnd = 0;
            for (int i = 0; i < 2; i++){
                // Bytes 0x01 then 0x02 give rnd 0x0102, that is 258.
                rnd = 0x100 * rnd + data[start + 4 + i];
            }

            if (this.Remote != null){
                this.Remote.Code = code;
                ((FlorRemote)this.Remote).Rnd = rnd;
            }
        }

        public override void Encode(byte[] data, int start){
            // With no remote, all six bytes are written as zero.
            uint code = 0;
            int rnd = 0;
            if (this.Remote != null){
                code = this.Remote.Code;
                rnd = ((RollingCodeRemote)this.Remote).Rnd;
            }

            // All 32 bits of the code are written most significant byte first; the 28-bit mask
            // applies only when decoding.
            for (int i = 3; i >= 0; i--){
                data[start + i] = (byte)(code % 0x100);
                code /= 0x100;
            }

            // The rnd high byte goes to start + 4 and the low byte to start + 5.
            for (int i = 1; i >= 0; i--){
                data[start + i + 4] = (byte)(rnd % 0x100);
                rnd /= 0x100;
            }
        }
    }
}
