using MIDERIX;
using Xunit;

namespace Tests.Miderix
{
    public class CrcTests
    {
        [Fact]
        public void BlockWithItsOwnCrcChecksToZeroAndCorruptionIsSeen()
        {
            // Laid out as TclNvRam does: 126 bytes of data, CRC low byte at 126, high byte at 127.
            byte[] anBlock = new byte[128];
            for (int i = 0; i < 126; i++)
                anBlock[i] = (byte)(i * 7);
            ushort usCrc = TclTools.GetCrc16(anBlock, 0, 126);
            anBlock[126] = (byte)usCrc;
            anBlock[127] = (byte)(usCrc >> 8);

            Assert.Equal(0, TclTools.GetCrc16(anBlock, 0, 128));
            anBlock[40] ^= 0x10;
            Assert.NotEqual(0, TclTools.GetCrc16(anBlock, 0, 128));
            // A blank (all zero) block is not taken as valid.
            Assert.NotEqual(0, TclTools.GetCrc16(new byte[128], 0, 128));
        }
    }
}
