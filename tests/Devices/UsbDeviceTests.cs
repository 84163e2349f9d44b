// USB devices: TclComDeviceUsbPc with the USB channel (Ethernet framing), and the adapter
// TclComDeviceA1751 that tunnels CAN objects, serial bytes and TEAM frames, under the CAN and the
// serial channel. The USB layer stand-in (stubs/FENDEVEX) loops each configured adapter back, so
// what is sent is what comes in.
using System;
using MIDERIX;
using Xunit;

namespace Tests.Devices
{
    /// <summary>
    /// Sharing this xUnit collection keeps these tests from running in parallel with the other
    /// TclLog tests, so LoggedWarning drains only warnings this test caused.
    /// </summary>
    [Collection("TclLog")]
    public class UsbDeviceTests
    {
        // Drains the log; true if pObject logged warning nWarning.
        internal static bool LoggedWarning(TclObject pObject, uint nWarning)
        {
            // The loop reads the log to the end even after a match, so the next call sees only
            // items logged after this one.
            bool bFound = false;
            TclLogItem pItem;
            while ((pItem = TclLog.GetOldestLog()) != null)
            {
                // Matches the object by reference and the warning as a bit mask: any shared bit
                // counts, so nWarning 8 also matches a logged value of 8|32.
                if (pItem.GetObject() == pObject && pItem.GetCategory() == TclLogItem.ECategory.Warning
                    && (pItem.GetValue() & nWarning) != 0)
                    bFound = true;
            }
            return bFound;
        }

        /// <summary>
        /// Data length comes from the number of bytes passed, e.g. CanObject(0x123, 0x11, 0x22,
        /// 0x33) prints as "123 [3] 11 22 33".
        /// </summary>
        internal static TclCanObject CanObject(uint nId, params byte[] anData)
        {
            TclCanObject cob = new TclCanObject();
            cob.SetId(nId);
            // The length is set before the copy, so GetData() is filled only up to that length.
            cob.SetDataLen(anData.Length);
            anData.CopyTo(cob.GetData(), 0);
            return cob;
        }

        /// <summary>
        /// Sender address 1, ECHO command and data bytes 0xA0+i, so nDataLen 4 gives A0 A1 A2 A3;
        /// callers choose only the receiver and the data length.
        /// </summary>
        internal static TclTeamFrame TeamFrame(byte nRxAddr, int nDataLen)
        {
            TclTeamFrame tf = new TclTeamFrame();
            tf.SetRxAddr(nRxAddr);
            tf.SetTxAddr(1);
            tf.SetCommand((byte)TclTeamFrame.EDefinedCommand.ECHO);
            for (int i = 0; i < nDataLen; i++)
                tf.SetData(i, (byte)(0xA0 + i));
            return tf;
        }

        internal static void AssertSameFrame(TclTeamFrame tfTx, TclTeamFrame tfRx)
        {
            // Comparing the text forms checks every field ToString shows in one assertion.
            Assert.Equal(tfTx.ToString(), tfRx.ToString());
        }

        [Theory]
        [InlineData("201=loop", 201)]        // bulk adapter
        [InlineData("202=hid:loop", 202)]    // HID adapter: bulk open fails, HID is taken
        public void UsbChannelCarriesCanObjectsAndTeamFramesAndDropsBadFrames(string strAdapters, byte nAddr)
        {
            Environment.SetEnvironmentVariable("FENDEVEX_USB", strAdapters);
            // Clears earlier tests' entries so they cannot satisfy LoggedWarning.
            TclLog.Clear();
            TclComDeviceUsbPc dev = new TclComDeviceUsbPc();
            TclComChannelUsb ch = new TclComChannelUsb();
            try
            {
                ch.ComDevice = dev;
                Assert.True(dev.Open(nAddr, true));
                ch.Address = nAddr;
                // Frames addressed to nAddr are accepted; the frame for nAddr + 1 below is dropped
                // without a warning.
                ch.TeamFrameRxAddr = nAddr;

                TclCanObject cobTx = CanObject(0x123, 0x11, 0x22, 0x33);
                TclCanObject cobRx = new TclCanObject();
                Assert.True(ch.Tx(cobTx));
                Assert.True(ch.Rx(cobRx));
                Assert.Equal("123 [3] 11 22 33", cobRx.ToString());

                TclTeamFrame tfTx = TeamFrame(nAddr, 4);
                TclTeamFrame tfRx = new TclTeamFrame();
                Assert.True(ch.Tx(tfTx));
                Assert.True(ch.Rx(tfRx));
                AssertSameFrame(tfTx, tfRx);

                // A wrong checksum drops the frame with warning 8; a frame for another address is
                // dropped silently; the next good frame comes through.
                int nLen = tfTx.GetFrameLen();
                // Works on a copy so tfTx stays intact for the good resend that follows.
                byte[] anBad = (byte[])tfTx.GetFrame().Clone();
                // A byte of 255 wraps to 0 and still differs, so the frame always stops matching
                // its checksum.
                anBad[nLen - 1]++;
                Assert.True(ch.Tx(anBad, nLen));
                Assert.False(ch.Rx(tfRx));
                Assert.True(LoggedWarning(ch, 8));
                // Both frames carry 4 data bytes, so sending nLen bytes of tfOther sends all of
                // it.
                TclTeamFrame tfOther = TeamFrame((byte)(nAddr + 1), 4);
                Assert.True(ch.Tx(tfOther.GetFrame(), nLen));
                Assert.False(ch.Rx(tfRx));
                Assert.True(ch.Tx(tfTx));
                Assert.True(ch.Rx(tfRx));
                AssertSameFrame(tfTx, tfRx);

                // A CAN header with more than 8 data bytes drops the object with warning 32.
                byte[] anBadCob = new byte[2 + 9];
                // The two header bytes as given, followed by nine zero bytes.
                anBadCob[0] = 0x69;
                anBadCob[1] = 0x24;
                Assert.True(ch.Tx(anBadCob, anBadCob.Length));
                Assert.False(ch.Rx(cobRx));
                Assert.True(LoggedWarning(ch, 32));
                // A good object right after the bad one shows the channel still reads correctly.
                Assert.True(ch.Tx(CanObject(0x7FF, 0x01)));
                Assert.True(ch.Rx(cobRx));
                Assert.Equal("7FF [1] 01", cobRx.ToString());
            }
            finally
            {
                dev.Dispose();
            }
        }

        // Sends a TEAM frame's bytes as the CAN channel splits it: start, 6 bytes a piece, end.
        internal static void SendPieces(TclComChannel ch, byte nRxAddr, byte[] anFrame, int nLen)
        {
            // The start object has two data bytes: the receiver address and the start marker.
            TclCanObject cob = CanObject(256, nRxAddr, 254);
            Assert.True(ch.Tx(cob));
            // The same object is reused for the pieces: eight data bytes, marker 253 in byte 1,
            // frame bytes in bytes 2 to 7.
            cob.SetDataLen(8);
            cob.GetData()[1] = 253;
            for (int j = 0; j < nLen; j += 6)
            {
                for (int i = 0; i < 6; i++)
                    cob.GetData()[2 + i] = j + i < nLen ? anFrame[j + i] : (byte)0;
                Assert.True(ch.Tx(cob));
            }
            // The end object goes back to two data bytes with marker 255; the channel checks the
            // checksum at this point.
            cob.SetDataLen(2);
            cob.GetData()[1] = 255;
            Assert.True(ch.Tx(cob));
        }

        internal static bool RxTeamFrame(TclComChannel ch, TclTeamFrame tfRx)
        {
            // Calls Rx up to 100 times without waiting and stops at the first success; it is used
            // where the frame travels as several CAN objects.
            for (int i = 0; i < 100; i++)
                if (ch.Rx(tfRx))
                    return true;
            return false;
        }

        [Fact]
        public void A1751CanChannelCarriesCanObjectsAndTeamFramesInPieces()
        {
            // Each test uses its own adapter address, so configurations from other tests do not
            // get in the way.
            Environment.SetEnvironmentVariable("FENDEVEX_USB", "203=loop");
            TclLog.Clear();
            TclComDeviceA1751 dev = new TclComDeviceA1751();
            TclComChannelCan ch = new TclComChannelCan();
            try
            {
                Assert.True(dev.Open(203));
                ch.ComDevice = dev;       // sends the bit timing of 250 kbit/s to the adapter

                TclCanObject cobRx = new TclCanObject();
                Assert.True(ch.Tx(CanObject(0x2A5, 1, 2, 3, 4, 5, 6, 7, 8)));
                Assert.True(ch.Rx(cobRx));
                Assert.Equal("2A5 [8] 01 02 03 04 05 06 07 08", cobRx.ToString());

                TclTeamFrame tfTx = TeamFrame(7, 10);
                TclTeamFrame tfRx = new TclTeamFrame();
                // Set before sending, so the frame is accepted when it comes back.
                ch.TeamFrameRxAddr = 7;
                Assert.True(ch.Tx(tfTx));
                Assert.True(RxTeamFrame(ch, tfRx));
                AssertSameFrame(tfTx, tfRx);

                // Pieces of a frame with a wrong checksum: dropped at the end piece, warning 8.
                byte[] anBad = (byte[])tfTx.GetFrame().Clone();
                // Flips one bit inside the frame, leaving its length and addresses as they were.
                anBad[5] ^= 0x40;
                SendPieces(ch, 7, anBad, tfTx.GetFrameLen());
                Assert.False(RxTeamFrame(ch, tfRx));
                Assert.True(LoggedWarning(ch, 8));
            }
            finally
            {
                dev.Dispose();
            }
        }

        [Fact]
        public void A1751SerialChannelCarriesCanObjectsWithCrcAndTeamFrames()
        {
            Environment.SetEnvironmentVariable("FENDEVEX_USB", "204=loop");
            TclLog.Clear();
            TclComDeviceA1751 dev = new TclComDeviceA1751();
            TclComChannelSerial ch = new TclComChannelSerial();
            try
            {
                Assert.True(dev.Open(204));
                ch.ComDevice = dev;       // sends the baudrate to the adapter

                TclCanObject cobTx = CanObject(0x345, 0xDE, 0xAD);
                TclCanObject cobRx = new TclCanObject();
                Assert.True(ch.Tx(cobTx));
                Assert.True(ch.Rx(cobRx));
                Assert.Equal("345 [2] DE AD", cobRx.ToString());

                // CAN header, data, CRC-16: one byte changed fails the CRC, warning 8.
                byte[] anBad = new byte[16];
                // nLen is the object's length as bytes; the CRC covers exactly these bytes.
                int nLen = cobTx.ToByteArray(anBad);
                ushort nCrc = TclTools.GetCrc16(anBad, 0, nLen);
                // The CRC is appended low byte first.
                anBad[nLen] = (byte)nCrc;
                anBad[nLen + 1] = (byte)(nCrc >> 8);
                // The change is made after the CRC was taken, so the CRC no longer matches the
                // bytes.
                anBad[2] ^= 0x01;
                // nLen + 2 sends the object together with its CRC.
                Assert.True(ch.Tx(anBad, nLen + 2));
                Assert.False(ch.Rx(cobRx));
                Assert.True(LoggedWarning(ch, 8));
                // A good object right after the bad one shows the channel still reads correctly.
                Assert.True(ch.Tx(cobTx));
                Assert.True(ch.Rx(cobRx));
                Assert.Equal("345 [2] DE AD", cobRx.ToString());

                TclTeamFrame tfTx = TeamFrame(9, 5);
                TclTeamFrame tfRx = new TclTeamFrame();
                Assert.True(ch.Tx(tfTx));
                Assert.True(ch.Rx(tfRx));
                AssertSameFrame(tfTx, tfRx);
            }
            finally
            {
                dev.Dispose();
            }
        }
    }
}
