/*
 * Writes a small hex firmware file to a temp path and checks what PrideroHexFile reads from it.
 * The FW and HW lines become FirmwareVersion and HardwareVersion, and the colon records come back
 * one per ReadLine as raw bytes. The file is closed and deleted in finally, so the temp file is
 * removed even when an assertion fails.
 */
using System.IO;
using Pridero.Systems.Protocols.DNP;
using Xunit;

namespace Tests.Systems
{
    public class ProtocolHexFileTests
    {
        [Fact]
        public void ReadsRecordsAndMetadata()
        {
            string path = Path.GetTempFileName();
            // The text mixes CRLF and LF line ends, has a blank line between records and repeats
            // HW, so the reader must skip empty lines and collect every HW value in order.
            File.WriteAllText(path, "FW=2.01\r\nHW=A1\r\nHW=B2\r\n:020000001234B8\r\n\r\n:02000200FF01FC\n:00000001FF\n");
            PrideroHexFile file = new PrideroHexFile(path);
            try
            {
                Assert.Equal("2.01", file.FirmwareVersion);
                Assert.Equal(new string[] { "A1", "B2" }, file.HardwareVersion);
                // Only the data bytes count: 0x12 + 0x34 from the first record and 0xFF + 0x01
                // from the second give 0x146; the length, address, type and check bytes are left
                // out.
                Assert.Equal(0x12u + 0x34u + 0xFFu + 0x01u, file.CheckSum);
                Assert.Equal(new byte[] { 0x02, 0x00, 0x00, 0x00, 0x12, 0x34, 0xB8 }, file.ReadLine());
                // The second record has type byte 00, so it is not the end record; the third, with
                // type 01, is.
                Assert.False(file.IsEOF(file.ReadLine()));
                byte[] end = file.ReadLine();
                Assert.Equal(new byte[] { 0x00, 0x00, 0x00, 0x01, 0xFF }, end);
                Assert.True(file.IsEOF(end));
                // Once the end record has been read, the next ReadLine returns null rather than
                // throwing.
                Assert.Null(file.ReadLine());
                // The three records hold 7 + 7 + 5 bytes and two hex digits make one byte, so half
                // of FileSize must reach 19.
                Assert.True(file.FileSize / 2 >= 7 + 7 + 5);
            }
            finally
            {
                file.Close();
                File.Delete(path);
            }
        }
    }
}
