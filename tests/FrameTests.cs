/*
 * Builds a receive buffer holding noise, a false start, a frame with a bad checksum, a good frame
 * and half a frame. It then checks that Unpack returns only the good frame until the rest arrives.
 */
using System.Collections.Generic;
using Xunit;

namespace PRINOLIA.Tests
{
    public class FrameTests
    {
        [Fact]
        public void UnpackSkipsNoiseAndBadChecksumsAndWaitsForWholeFrames()
        {
            byte[] good = CmdProcess.Pack((byte)Command.READ_VERSION, new byte[] { 0x00, 0x41 });
            byte[] bad = CmdProcess.Pack((byte)Command.CONNECT, new byte[] { 0x00 });
            bad[bad.Length - 1]++;
            // The extra 0xAA reads LEN 0x01 and expects SUM 0xAC, but it finds 0x00, so it is
            // dropped as well.
            List<byte> rxBuf = new List<byte> { 0x13, 0xAA };
            rxBuf.AddRange(bad);
            rxBuf.AddRange(good);
            rxBuf.AddRange(new byte[] { 0xAA, (byte)Command.RESET, 0x01 });

            byte cmd;
            Assert.Equal(new byte[] { 0x00, 0x41 }, CmdProcess.Unpack(rxBuf, out cmd));
            Assert.Equal((byte)Command.READ_VERSION, cmd);
            // The rest of the RESET frame has not come yet.
            Assert.Null(CmdProcess.Unpack(rxBuf, out cmd));
            // 0x05+0x01+0x01 = 0x07 completes the RESET frame's checksum.
            rxBuf.AddRange(new byte[] { 0x01, 0x07 });
            Assert.Equal(new byte[] { 0x01 }, CmdProcess.Unpack(rxBuf, out cmd));
            Assert.Equal((byte)Command.RESET, cmd);
            Assert.Empty(rxBuf);
        }
    }
}
