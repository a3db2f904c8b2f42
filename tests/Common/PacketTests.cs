/*
 * Exposes byte 1 and bytes 2 to the end of the BasePacket buffer through its parameter helpers.
 * The test checks that values set this way appear in GetBytes and ToString, and that SetBytes
 * replaces the buffer so both properties then read from the new bytes.
 */
using System;
using Pridero.Common.IO;
using Xunit;

namespace Tests.Common
{
    public class PacketTests
    {
        private class Packet : BasePacket
        {
            public Packet(int size) : base(size)
            {
            }

            public byte Second
            {
                get { return getByteParam(1); }
                set { setByteParam(value, 1); }
            }

            public byte[] Tail
            {
                get { return getArrayParam(2, buffer.Length - 2); }
                set { setArrayParam(value, 2); }
            }
        }

        [Fact]
        public void ParametersLiveInTheBuffer()
        {
            Packet packet = new Packet(4);
            Assert.InRange(new DateTime(packet.Timestamp), DateTime.Now.AddMinutes(-1), DateTime.Now);
            packet.Second = 0x55;
            packet.Tail = new byte[] { 1, 2 };
            // Tail's getter hands back a separate array, so writing 9 here leaves buffer byte 2 at
            // 1, as the next assertion shows.
            packet.Tail[0] = 9;
            Assert.Equal(new byte[] { 0, 0x55, 1, 2 }, packet.GetBytes());
            Assert.Equal("00 55 01 02", packet.ToString());

            // The new buffer is three bytes long, so Tail spans 3 - 2 = 1 byte, giving { 9 }.
            packet.SetBytes(new byte[] { 7, 8, 9 });
            Assert.Equal(8, packet.Second);
            Assert.Equal(new byte[] { 9 }, packet.Tail);
        }
    }
}
