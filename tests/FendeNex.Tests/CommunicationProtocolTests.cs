/*
 * Checks the frame codec in both directions. CreateMessage builds a frame, and Feed pushes it one
 * byte at a time through ProcessInput of a fresh protocol. HasReadyMessage and the accessors must
 * then give back the same code and data. Frames damaged near their end must yield no message. The
 * CRC helper must give one value whether it is fed a whole buffer or one byte at a time.
 */
using EvvoVik;
using Xunit;

namespace FendeNex.Tests
{
    public class CommunicationProtocolTests
    {
        /// <summary>
        /// A new protocol on each call, so no half-parsed state from an earlier frame can carry
        /// over into the next check.
        /// </summary>
        private static CommunicationProtocol Feed(byte[] frame)
        {
            CommunicationProtocol protocol = new CommunicationProtocol();
            foreach (byte value in frame)
            {
                protocol.ProcessInput(value);
            }
            return protocol;
        }

        [Fact]
        public void FrameFedByteByByteComesOutWhole()
        {
            // The data holds 0x00 and 0xFF, and the code 0xFFFE fills both of its bytes, so
            // dropping or truncating either would show in the asserts.
            byte[] data = { 0x42, 0x00, 0x71, 0xFF };
            byte[] frame = new CommunicationProtocol().CreateMessage(0xFFFE, data);

            CommunicationProtocol protocol = Feed(frame);

            Assert.True(protocol.HasReadyMessage(out int index));
            Assert.Equal(0xFFFE, protocol.GetCodeOfOperation(index));
            Assert.Equal(data, protocol.GetData(index));

            // A frame with no data still carries its code; its length is zero.
            protocol = Feed(new CommunicationProtocol().CreateMessage(CodesOfOperation.SET_SETTINGS, null));

            Assert.True(protocol.HasReadyMessage(out index));
            Assert.Equal(CodesOfOperation.SET_SETTINGS, protocol.GetCodeOfOperation(index));
            Assert.Equal(0, protocol.GetDataLength(index));
            Assert.Empty(protocol.GetData(index));
        }

        [Fact]
        public void FrameWithWrongCrcOrEndByteGivesNoMessage()
        {
            // A one-byte GET_SETTING frame is the base that both damaged copies start from.
            byte[] frame = new CommunicationProtocol().CreateMessage(CodesOfOperation.GET_SETTING, new byte[] { 3 });

            byte[] wrongCrc = (byte[])frame.Clone();
            // Flipping the lowest bit of the byte before the last must make the frame fail its
            // check.
            wrongCrc[frame.Length - 2] ^= 0x01;
            Assert.False(Feed(wrongCrc).HasReadyMessage(out _));

            byte[] wrongEnd = (byte[])frame.Clone();
            // Only the last byte changes, so this copy tests the end byte on its own.
            wrongEnd[frame.Length - 1] = 0x70;
            Assert.False(Feed(wrongEnd).HasReadyMessage(out _));
        }

        [Fact]
        public void Crc16AccumulateKeepsTheRunningRemainder()
        {
            byte[] check = System.Text.Encoding.ASCII.GetBytes("123456789");
            Crc16 crc = new Crc16();
            ushort last = 0;
            foreach (byte value in check)
            {
                last = crc.Accumulate(value);
            }

            // The whole-buffer constructor and the value Accumulate returned after the last byte
            // must agree, so Accumulate returns the running remainder, not a per-byte value.
            Assert.Equal(0xBB3D, new Crc16(check, check.Length).Value);
            Assert.Equal(0xBB3D, last);
        }
    }
}
