/*
 * Tests the Memory classes against FakeReceiver, an in-memory IMemoryManager, by saving records
 * into its byte image and loading them into a fresh Memory of the same kind. NewMemory and
 * NewRecord build a matching memory and record for each coding type, so one theory covers six
 * kinds. Other tests check where AddMemoryRecord puts records around a deleted slot, what Format
 * keeps, and how the record calls behave when the device answers or refuses.
 */
using System;
using System.Linq;
using Pridero.Systems;
using Pridero.Systems.ControlUnits;
using Pridero.Systems.Remotes;
using Xunit;

namespace Tests.Systems
{
    /// <summary>
    /// A receiver memory of 8 KB addressed in words; the record calls work on 8-byte slots, and a
    /// find answers the request echo followed by the slot and its record.
    /// </summary>
    internal class FakeReceiver : IMemoryManager
    {
        /// <summary>
        /// Every byte of a fresh image is 0xFF; InsertCode treats a slot starting with 0xFF as
        /// free.
        /// </summary>
        public byte[] Image = Enumerable.Repeat((byte)0xFF, 8 * 1024).ToArray();
        public bool Refuse;

        public bool FormatMemory()
        {
            Image = Enumerable.Repeat((byte)0xFF, Image.Length).ToArray();
            return true;
        }

        public byte[] ReadMemoryBlock(ushort address, byte length)
        {
            // Word address 3 with length 2 reads bytes 6 to 9; near the end Skip and Take return
            // fewer bytes instead of throwing.
            return Image.Skip(address * 2).Take(length * 2).ToArray();
        }

        public bool WriteMemoryBlock(ushort address, byte[] buffer)
        {
            buffer.CopyTo(Image, address * 2);
            return true;
        }

        public byte[] SetMemoryCode(int address, byte[] buf)
        {
            if (Refuse)
                return null;
            // The buffer is copied as is, so one longer than 8 bytes runs into the next slot.
            buf.CopyTo(Image, address * 8);
            return Slot(address);
        }

        public byte[] InsertCode(byte[] buf)
        {
            int i = 0;
            // The first slot whose first byte is 0xFF is taken; a full image runs i past the end
            // and throws IndexOutOfRangeException.
            while (Image[i * 8] != 0xFF)
                i++;
            return SetMemoryCode(i, buf);
        }

        public byte[] FindCode(byte[] buf)
        {
            for (int i = 0; i < Image.Length / 8; i++)
            {
                // Only the first four bytes are compared and the first match wins. For a 4-byte
                // request found at slot 1, the reply is 2 + 4 + 2 + 8 = 16 bytes.
                if (Image.Skip(i * 8).Take(4).SequenceEqual(buf.Take(4)))
                    return new byte[] { 0xFF, 0xFF }.Concat(buf).Concat(Slot(i)).ToArray();
            }
            return null;
        }

        private byte[] Slot(int i)
        {
            // Slot 258 yields the index bytes 01 02, high byte first.
            return new byte[] { (byte)(i >> 8), (byte)i }.Concat(Image.Skip(i * 8).Take(8)).ToArray();
        }
    }

    public class MemoryTests
    {
        internal static Memory NewMemory(string kind)
        {
            switch (kind)
            {
                // The same 4 and 2048 go to both factories; MOT and Transponder also differ in the
                // last flag. Any unknown kind, such as OneXI, falls to the default.
                case "Flor": return ControlUnitsFactory.getBMMemory(CodingTypeEnum.FLOR, 4, 2048);
                case "BIO": return ControlUnitsFactory.getBMMemory(CodingTypeEnum.BIO, 4, 2048);
                case "MOT": return ControlUnitsFactory.getMoonMemory(CodingTypeEnum.MOT, 4, 2048, false);
                case "Transponder": return ControlUnitsFactory.getMoonMemory(CodingTypeEnum.MOM, 4, 2048, true);
                case "SMXI": return ControlUnitsFactory.getSMXIMemory(CodingTypeEnum.HCS);
                default: return ControlUnitsFactory.getOneXIMemory(CodingTypeEnum.FLOR_CERT);
            }
        }

        internal static MemoryRecord NewRecord(Memory memory, uint code)
        {
            MemoryRecord record;
            // The record type follows the memory's runtime type, and anything not matched earlier
            // gets a TransponderMemoryRecord.
            if (memory is OneXIMemory) record = new OneXIMemoryRecord(memory);
            else if (memory is SMXIMemory) record = new SMXIMemoryRecord(memory);
            else if (memory is FlorMemory) record = new FlorMemoryRecord(memory);
            else if (memory is BIOMemory) record = new BIOMemoryRecord(memory);
            else if (memory is MOTMemory) record = new MOTMemoryRecord(memory);
            else record = new TransponderMemoryRecord(memory);
            // The remote is chosen by the memory's coding type, so its code can only be set after
            // it exists.
            record.Remote = RemotesFactory.getRemote(memory.CodingType);
            record.Remote.Code = code;
            return record;
        }

        [Theory]
        [InlineData("Flor")]
        [InlineData("BIO")]
        [InlineData("MOT")]
        [InlineData("Transponder")]
        [InlineData("SMXI")]
        [InlineData("OneXI")]
        public void RecordsGoToTheDeviceAndBack(string kind)
        {
            FakeReceiver device = new FakeReceiver();
            Memory memory = NewMemory(kind);
            memory.MemoryManager = device;
            memory.New();
            MemoryRecord first = NewRecord(memory, 0x123);
            MemoryRecord second = NewRecord(memory, 0x456);
            Assert.True(memory.AddMemoryRecord(first, true));
            Assert.True(memory.AddMemoryRecord(second, true));
            Assert.True(memory.Save());

            // A second memory on the same fake sees only what Save wrote into the image.
            Memory loaded = NewMemory(kind);
            loaded.MemoryManager = device;
            Assert.True(loaded.Load());
            Assert.True(loaded.IsValid());
            Assert.Equal(new[] { first.Code, second.Code }, loaded.RecordList.Select(r => r.Code));
            Assert.Equal(new[] { 0, 1 }, loaded.RecordList.Select(r => r.Address));
        }

        [Fact]
        public void AddFillsHolesOnlyWhenAsked()
        {
            Memory memory = NewMemory("Flor");
            memory.New();
            MemoryRecord[] records = Enumerable.Range(1, 3).Select(i => NewRecord(memory, (uint)i)).ToArray();
            foreach (MemoryRecord record in records)
                memory.AddMemoryRecord(record, true);
            // Deleting the middle record leaves a hole at address 1 among addresses 0 to 2.
            memory.DeleteRecord(records[1]);

            MemoryRecord appended = NewRecord(memory, 4);
            // With false the record goes after the last one, at address 3; with true it takes the
            // hole at 1.
            memory.AddMemoryRecord(appended, false);
            MemoryRecord filled = NewRecord(memory, 5);
            memory.AddMemoryRecord(filled, true);

            Assert.Equal(3, appended.Address);
            Assert.Equal(1, filled.Address);
            Assert.Equal(new uint[] { 1, 5, 3, 4 }, memory.RecordList.Select(r => r.Code));
        }

        [Fact]
        public void FormatErasesCodesButKeepsSettings()
        {
            FakeReceiver device = new FakeReceiver();
            FlorMemory memory = (FlorMemory)NewMemory("Flor");
            memory.MemoryManager = device;
            memory.New();
            memory.Password = 4660;
            memory.AddMemoryRecord(NewRecord(memory, 0x77), true);
            memory.Save();

            // The memory was saved first, so both the in-memory list and a reload from the image
            // must lose the record and keep Password 4660.
            Assert.True(memory.Format(true));
            Assert.Empty(memory.RecordList);
            Assert.Equal(4660, memory.Password);

            FlorMemory loaded = (FlorMemory)NewMemory("Flor");
            loaded.MemoryManager = device;
            loaded.Load();
            Assert.Empty(loaded.RecordList);
            Assert.Equal(4660, loaded.Password);

            // a copy keeps the source's resynchronisation off beside its own window
            memory.RNDWindow = 50;
            memory.RisincronizeEnabled = false;
            loaded.Copy(memory);
            Assert.Equal(50, loaded.RNDWindow);
            Assert.False(loaded.RisincronizeEnabled);
        }

        [Fact]
        public void SmartMemoryAsksTheDevice()
        {
            FakeReceiver device = new FakeReceiver();
            Memory memory = NewMemory("OneXI");
            memory.MemoryManager = device;
            OneXIMemoryRecord record = (OneXIMemoryRecord)NewRecord(memory, 0x1234);
            ((RollingCodeRemote)record.Remote).Rnd = 7;
            record.Buttons = new bool[] { true, false, false, false };
            // The image is still erased, so the record lands in slot 0.
            memory.InsertRecord(record);

            OneXIMemoryRecord match = (OneXIMemoryRecord)NewRecord(memory, 0x1234);
            match.Buttons = new bool[] { true, false, false, false };
            OneXIMemoryRecord found = (OneXIMemoryRecord)memory.FindRecord(match);
            Assert.Equal(0, found.Address);
            Assert.Equal(7, found.Rnd);
            match.Buttons = new bool[] { false, true, false, false };
            Assert.Null(memory.FindRecord(match));

            // Refuse makes every SetMemoryCode return null, so the device rejects the writes.
            device.Refuse = true;
            Assert.Null(memory.DeleteRecord(found));
            Assert.Throws<ApplicationException>(() => memory.UpdateRecord(found));
            device.Refuse = false;
            // Once accepted, DeleteRecord returns the very record it was given, and a later find
            // no longer matches its slot.
            Assert.Same(found, memory.DeleteRecord(found));
            Assert.Null(memory.FindRecord(record));
        }
    }
}
