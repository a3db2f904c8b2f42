/*
 * Round-trips control units and installations through their file serializers. A unit written with
 * one memory record must come back as the same concrete type, with the same coding, description
 * and record. The OXI converter tests turn SMXI and BM units into OneXI units and check what each
 * record and setting becomes. BM units are accepted only with FLOR coding.
 */
using System;
using System.IO;
using System.Linq;
using Pridero.Systems;
using Pridero.Systems.Configurations.ControlUnits.Converters;
using Pridero.Systems.Configurations.ControlUnits.IO;
using Pridero.Systems.Configurations.Installations;
using Pridero.Systems.Configurations.Installations.IO;
using Pridero.Systems.ControlUnits;
using Pridero.Systems.Remotes;
using Xunit;

namespace Tests.Systems
{
    public class SerializerTests
    {
        /// <summary>
        /// Each row pairs a control unit type with a coding it is given before saving, so every
        /// type is written with a record it can hold.
        /// </summary>
        [Theory]
        [InlineData(typeof(OneXIControlUnit), CodingTypeEnum.HCS)]
        [InlineData(typeof(SMXIControlUnit), CodingTypeEnum.HCS)]
        [InlineData(typeof(BMControlUnit), CodingTypeEnum.FLOR)]
        [InlineData(typeof(MoonControlUnit), CodingTypeEnum.MOT)]
        public void ControlUnitRoundTripsAFile(Type type, CodingTypeEnum coding)
        {
            // Each listed type is built through its parameterless constructor, so each must have
            // one.
            ControlUnit unit = (ControlUnit)Activator.CreateInstance(type);
            unit.Id = "U1";
            unit.Family = "F";
            unit.FirmwareVersion = "H1";
            unit.CodingType = coding;
            unit.Description = "Gate";
            // The record is made for this unit's own memory, so it has the record type that memory
            // expects, with code 0x321.
            MemoryRecord record = MemoryTests.NewRecord(unit.InternalMemory, 0x321);
            record.Notes = "North";
            unit.InternalMemory.AddMemoryRecord(record, true);
            string file = Path.GetTempFileName();

            CUSerializer serializer = new CUSerializer();
            serializer.WriteToFile(file, unit);
            ControlUnit read = serializer.ReadFromFile(file);
            File.Delete(file);

            // The reader must rebuild the exact subclass that was written, not just a ControlUnit.
            Assert.IsType(type, read);
            Assert.Equal(coding, read.CodingType);
            Assert.Equal("Gate", read.Description);
            // Single fails unless exactly one record was read back, so a duplicated or dropped
            // record shows up here.
            MemoryRecord readRecord = read.InternalMemory.RecordList.Single();
            Assert.Equal(record.Code, readRecord.Code);
            Assert.Equal("North", readRecord.Notes);
        }

        [Fact]
        public void InstallationRoundTripsAFile()
        {
            BaseInstallation installation = new BaseInstallation();
            installation.Id = 3;
            installation.DeviceId = "A1";
            installation.Description = "Rossi";
            installation.Date = new DateTime(2024, 3, 1, 10, 20, 30);
            installation.City = "Roma";
            string file = Path.GetTempFileName();

            BaseInstallationSerializer serializer = new BaseInstallationSerializer();
            serializer.WriteToFile(file, installation);
            BaseInstallation read = serializer.ReadFromFile(file);
            File.Delete(file);

            Assert.IsType<BaseInstallation>(read);
            Assert.Equal(installation, read);
            Assert.Equal("Rossi", read.Description);
            Assert.Equal(installation.Date, read.Date);
            Assert.Equal("Roma", read.City);
            BaseInstallation other = new BaseInstallation();
            other.Id = 4;
            other.DeviceId = "A1";
            Assert.NotEqual(other, read);
        }

        [Fact]
        public void OXIConverterCarriesSMXIRecords()
        {
            SMXIControlUnit smxi = new SMXIControlUnit();
            smxi.CodingType = CodingTypeEnum.HCS;
            // Under HCS coding the SMXI memory gives an SMXIMemoryRecord whose Remote is a
            // RollingCodeRemote, which lets Rnd be set on it.
            SMXIMemoryRecord record = (SMXIMemoryRecord)MemoryTests.NewRecord(smxi.InternalMemory, 0x42);
            ((RollingCodeRemote)record.Remote).Rnd = 9;
            record.Buttons = new bool[] { false, true, false, false };
            record.Function = 2;
            smxi.InternalMemory.AddMemoryRecord(record, true);

            // The converted unit must keep the coding, the code, Rnd, the buttons and the function
            // of the SMXI record.
            OneXIControlUnit oxi = OXIConverter.Convert(smxi);

            Assert.Equal(CodingTypeEnum.HCS, oxi.CodingType);
            OneXIMemoryRecord converted = (OneXIMemoryRecord)oxi.InternalMemory.RecordList.Single();
            Assert.Equal(0x42u, converted.Code);
            Assert.Equal(9, converted.Rnd);
            Assert.True(converted.Buttons[1]);
            Assert.Equal(2, converted.Function);
        }

        [Fact]
        public void OXIConverterTakesOnlyFlorBMUnits()
        {
            BMControlUnit bm = new BMControlUnit();
            bm.CodingType = CodingTypeEnum.FLOR;
            FlorMemory memory = (FlorMemory)bm.InternalMemory;
            memory.New();
            memory.RollingCodeEnabled = false;
            memory.AddMemoryRecord(MemoryTests.NewRecord(memory, 0x77), true);

            OneXIControlUnit oxi = OXIConverter.Convert(bm);

            // A FLOR BM unit becomes a FLOR_CERT OneXI unit while its record keeps code 0x77.
            Assert.Equal(CodingTypeEnum.FLOR_CERT, oxi.CodingType);
            Assert.Equal(0x77u, oxi.InternalMemory.RecordList.Single().Code);
            Assert.True(oxi.DisableRnd);
            // With any coding other than FLOR, the converter must refuse the unit with
            // MemoryFormatException instead of converting it.
            bm.CodingType = CodingTypeEnum.BIO;
            Assert.Throws<MemoryFormatException>(() => OXIConverter.Convert(bm));
        }
    }
}
