/*
 * Builds a new OneXIControlUnit from an SMXI or a BM control unit by copying each source memory
 * record into a freshly made OneXIMemoryRecord. Each record gets a remote from RemotesFactory for
 * the target coding type. The coding type must be set on the new unit before the loop, because the
 * OneXIControlUnit CodingType setter replaces InternalMemory, which would drop records added
 * earlier. The BM path also carries over the FLOR memory's Altera key and rolling-code flags.
 */
using System;
using Pridero.Systems.Remotes;
using Pridero.Systems.ControlUnits;

namespace Pridero.Systems.Configurations.ControlUnits.Converters{
    public class OXIConverter{

        public static OneXIControlUnit Convert(SMXIControlUnit smxi){
            OneXIControlUnit oxi = new OneXIControlUnit();


            // HCS is kept as is; every other SMXI coding type is mapped to FLOR_CERT.
            if (smxi.CodingType == CodingTypeEnum.HCS){
                oxi.CodingType = smxi.CodingType;
            } else{
                oxi.CodingType = CodingTypeEnum.FLOR_CERT;
            }

            OneXIMemoryRecord oxiRecord;
            foreach (SMXIMemoryRecord record in smxi.InternalMemory.RecordList){
                oxiRecord = new OneXIMemoryRecord(oxi.InternalMemory);
                oxiRecord.Remote = RemotesFactory.getRemote(oxi.CodingType);
                // The next line casts the remote to RollingCodeRemote, so it throws
                // InvalidCastException if the factory's remote for this coding type is not one.
                oxiRecord.Remote.Code = record.Code;
                ((RollingCodeRemote)oxiRecord.Remote).Rnd = record.Rnd;
                oxiRecord.Remote.Description = record.Description;
                oxiRecord.Notes = record.Notes;

                // Only the SMXI path copies buttons and function; BM records keep the constructor
                // defaults of four unset buttons and function 0.
                oxiRecord.Buttons = record.Buttons;
                oxiRecord.Function = record.Function;

                oxi.InternalMemory.AddMemoryRecord(oxiRecord, true);
            }
            return oxi;
        }

        public static OneXIControlUnit Convert(BMControlUnit bm){
            OneXIControlUnit oxi = new OneXIControlUnit();

            // Only FLOR BM units can be converted; any other coding type throws
            // MemoryFormatException before any record is copied.
            if (bm.CodingType == CodingTypeEnum.FLOR){
                oxi.CodingType = CodingTypeEnum.FLOR_CERT;
            } else{
                throw new MemoryFormatException("Invalid Coding Type:" + bm.CodingType);
            }

            // Throws InvalidCastException if the BM memory is not a FlorMemory.
            FlorMemory fm = (FlorMemory)bm.InternalMemory;

            OneXIMemoryRecord oxiRecord;
            foreach (FlorMemoryRecord record in bm.InternalMemory.RecordList){
                oxiRecord = new OneXIMemoryRecord(oxi.InternalMemory);
                oxiRecord.Remote = RemotesFactory.getRemote(oxi.CodingType);
                oxiRecord.Remote.Code = record.Code;
                ((RollingCodeRemote)oxiRecord.Remote).Rnd = record.Rnd;
                oxiRecord.Remote.Description = record.Description;
                oxiRecord.Notes = record.Notes;

                oxi.InternalMemory.AddMemoryRecord(oxiRecord, true);
            }

            // The AlteraKey setter rewrites the value, so 0 becomes 0xFFFF and 0x0123 becomes
            // 0xF123.
            oxi.AlteraKey = (ushort)fm.Altera;
            // The flag is inverted: rolling code enabled on the source means DisableRnd is false.
            oxi.DisableRnd = !fm.RollingCodeEnabled;
            oxi.OnlyOriginals = fm.OnlyOriginalCodesEnabled;

            return oxi;
        }
    }
}
