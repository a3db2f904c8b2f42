using System;
using System.IO;
using Pridero.Common.Utils;
using Xunit;

namespace Tests.Common
{
    public class UtilsTests
    {
        [Fact]
        public void FilePathIsUnderProgramFolder()
        {
            // CodeBase: where the program is, even when the runner shadow-copies it
            string folder = Path.GetDirectoryName(new Uri(typeof(UtilsTests).Assembly.CodeBase).LocalPath);
            Assert.Equal(Path.GetFullPath(Path.Combine(folder, "data/inst/1.2.ovi")), Path.GetFullPath(FileUtils.getFilePath("data/inst/1.2.ovi")));
        }

        [Fact]
        public void HexEncodingRoundTripSkipsNonHex()
        {
            byte[] data = { 0x12, 0xAB, 0x00 };
            Assert.Equal("12AB00", HexEncoding.ToString(data));
            int discarded;
            Assert.Equal(data, HexEncoding.GetBytes("12ab00", out discarded));
            Assert.Equal(0, discarded);
            Assert.Equal(new byte[] { 0x12, 0xAB }, HexEncoding.GetBytes("12 x-AB3", out discarded));
            Assert.Equal(4, discarded);
        }

        [Fact]
        public void ZeroStringEndsAtFirstZero()
        {
            byte[] data = StringUtils.GetZeroString("Caffè");
            Assert.Equal(new byte[] { 0x43, 0x61, 0x66, 0x66, 0xE8, 0x00 }, data);
            Assert.Equal("Caffè", StringUtils.GetZeroString(new byte[] { 0x43, 0x61, 0x66, 0x66, 0xE8, 0x00, 0x41 }));
            Assert.Equal("AB", StringUtils.GetZeroString(new byte[] { 0x41, 0x42 }));
            Assert.Equal("01 AB", StringUtils.getArrayAsString(new byte[] { 0x01, 0xAB }));
        }
    }
}
