/*
 * Checks the remotes that RemotesFactory builds for each coding type. Each coding must decode its
 * own frame format into a numeric Code and keep its CodingType. Two remotes must compare equal
 * only when both the coding and the code match.
 */
using System;
using Pridero.Systems;
using Pridero.Systems.Remotes;
using Xunit;

namespace Tests.Systems
{
    public class RemoteTests
    {
        /// <summary>
        /// Each row gives a frame as space-separated hex and the code it must yield. In the FLOR
        /// row, for example, the high nibble of 0x1F is dropped, giving 0x0F234567, while FLOR_CERT
        /// keeps 0x01234567 as it stands.
        /// </summary>
        [Theory]
        [InlineData(CodingTypeEnum.BIO, "01 01 02 03", 0x090203u)]
        [InlineData(CodingTypeEnum.FLO, "02 12 34", 0x1234u)]
        [InlineData(CodingTypeEnum.FLOR, "01 1F 23 45 67 00 10", 0x0F234567u)]
        [InlineData(CodingTypeEnum.FLOR_CERT, "01 01 23 45 67 00 10", 0x01234567u)]
        [InlineData(CodingTypeEnum.HCS, "02 01 23 45 67 00 05", 0x01234567u)]
        [InlineData(CodingTypeEnum.MOM, "01 00 00 01 02 03 04 05 06 07 08", 0x12345678u)]
        [InlineData(CodingTypeEnum.MOT, "01 D2 34 56 78", 0x12345678u)]
        public void EachCodingDecodesAFrame(CodingTypeEnum coding, string frame, uint code)
        {
            Remote remote = RemotesFactory.getRemote(coding);
            // Each two-digit token is parsed as base 16, so the frame strings must use single
            // spaces and no prefixes.
            remote.Decode(Array.ConvertAll(frame.Split(' '), s => Convert.ToByte(s, 16)));

            Assert.Equal(coding, remote.CodingType);
            Assert.Equal(code, remote.Code);
        }

        [Fact]
        public void RemotesAreEqualByCodingAndCode()
        {
            Remote flor = RemotesFactory.getRemote(CodingTypeEnum.FLOR);
            flor.Code = 5;
            Remote other = RemotesFactory.getRemote(CodingTypeEnum.FLOR);
            other.Code = 5;
            Remote hcs = RemotesFactory.getRemote(CodingTypeEnum.HCS);
            hcs.Code = 5;

            // Two FLOR remotes with Code 5 are equal, but an HCS remote with the same code is not,
            // so the coding type takes part in the comparison.
            Assert.Equal(flor, other);
            Assert.NotEqual(flor, hcs);
        }
    }
}
