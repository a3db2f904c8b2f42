/*
 * Builds a firmware-version request through three nested layers and checks it byte for byte
 * against a known frame. DMP goes inside DNP, which goes inside PHY, and the frame is then parsed
 * back out layer by layer. The second test alters one byte of each layer in turn and expects that
 * layer's checksum error. Each layer takes the previous layer's payload bytes as its input, so the
 * parse must run in the order PHY, DNP, DMP.
 */
using System;
using Pridero.Systems.Protocols.DNP;
using Xunit;

namespace Tests.Systems
{
    public class ProtocolPacketTests
    {
        // The firmware-version request the test form ships: PHY(DNP(DMP 00/0B)).
        private static readonly byte[] Frame = { 0x0D, 0x01, 0x02, 0x01, 0x04, 0x08, 0x06, 0x08, 0x00, 0x0B, 0x99, 0x00, 0x00, 0x92, 0x0D };

        [Fact]
        public void LayersBuildAndParse()
        {
            DMPPacket dmp = new DMPPacket(ProfileTypeEnum.Standard, 0x0B, DMPFlagsEnum.getRequest, 0, new byte[0]);
            // The destination is (1,2) and the source is (1,4); parsing the frame must recover
            // (1,4) as SrcAddress.
            DNPPacket dnp = new DNPPacket(new DNPAddress(1, 2), new DNPAddress(1, 4), TransportProtocolTypeEnum.DMP, dmp.GetBytes());
            Assert.Equal(Frame, PHYPacket.CreatePhysicalPacket(dnp.GetBytes()));

            DNPPacket parsed = new DNPPacket(PHYPacket.ParsePhysicalPacket(Frame));
            Assert.Equal(new DNPAddress(1, 4), parsed.SrcAddress);
            Assert.Equal(TransportProtocolTypeEnum.DMP, parsed.Protocol);
            DMPPacket request = new DMPPacket(parsed.Data);
            Assert.Equal(0x0B, request.Command);
            // getRequest is not returned as its own value; the parsed Flags must equal Req, Get,
            // Ack and Fin combined.
            Assert.Equal(DMPFlagsEnum.Req | DMPFlagsEnum.Get | DMPFlagsEnum.Ack | DMPFlagsEnum.Fin, request.Flags);

            // The DEP packet is built, turned into bytes and parsed from those bytes again, so
            // both directions are checked in one step.
            DEPPacket dep = new DEPPacket(new DEPPacket(ProfileTypeEnum.ControlUnit, 0x02, new byte[] { 0x02, 0x19 }).GetBytes());
            Assert.Equal(new byte[] { 0x04, 0x02, 0x02, 0x19, 0x1D }, dep.GetBytes());
            Assert.Equal(new byte[] { 0x02, 0x19 }, dep.Data);
        }

        [Fact]
        public void BadChecksumsAreRejected()
        {
            byte[] phy = (byte[])Frame.Clone();
            // Changing the last byte of the frame makes ParsePhysicalPacket throw a DNPException
            // whose ErrorCode is ChecksumError.
            phy[14] ^= 1;
            Assert.Equal(DNPException.ErrorEnum.ChecksumError, Assert.Throws<DNPException>(() => PHYPacket.ParsePhysicalPacket(phy)).ErrorCode);

            byte[] dnp = PHYPacket.ParsePhysicalPacket(Frame);
            // A change to byte 3, inside the DNP header, must be caught by the header check before
            // any payload is read.
            dnp[3] ^= 1;
            // Assert.Throws requires the exact type, so DNPPacket must throw a plain Exception
            // here and not a DNPException.
            Assert.Equal("DNP Header Checksum Error", Assert.Throws<Exception>(() => new DNPPacket(dnp)).Message);

            byte[] dmp = new DNPPacket(PHYPacket.ParsePhysicalPacket(Frame)).Data;
            // Overwriting byte 4 of the DMP payload must break its checksum, and the DMPPacket
            // constructor must refuse it.
            dmp[4] = 0xFD;
            Assert.Equal("DMP Checksum Error", Assert.Throws<Exception>(() => new DMPPacket(dmp)).Message);

            Assert.Equal("DEP Checksum Error", Assert.Throws<Exception>(() => new DEPPacket(new byte[] { 0x04, 0x02, 0x02, 0x19, 0x1C })).Message);
        }
    }
}
