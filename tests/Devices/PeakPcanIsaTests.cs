// The PEAK ISA CAN card (TclComDevicePeakPcanIsa) under the CAN channel. Its driver stand-in
// (stubs/PcanIsa) puts the card on a CAN bus that is the gateway stand-in (stubs/CanGateway,
// started here on a free port); the other node on it is a USB adapter whose far end is the
// gateway too (stubs/FENDEVEX, TCP peer), read through the USB channel.
using System;
using System.Diagnostics;
using System.Threading;
using MIDERIX;
using Xunit;

namespace Tests.Devices
{
    [Collection("TclLog")]
    public class PeakPcanIsaTests
    {
        private static bool Poll(Func<bool> fnDone, int nTimeoutMs = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < nTimeoutMs)
            {
                if (fnDone())
                    return true;
                Thread.Sleep(2);
            }
            return false;
        }

        [Fact]
        public void CardCarriesCanObjectsAndTeamFramesOverTheBus()
        {
            Process pGateway = Tests.DataTransfer.DataTransferTests.StartGateway(out int nPort);
            TclComDevicePeakPcanIsa card = new TclComDevicePeakPcanIsa();
            TclComDeviceUsbPc usb = new TclComDeviceUsbPc();
            try
            {
                // No card answers while the bus is not set: Open fails with error 8.
                Environment.SetEnvironmentVariable("PCAN_ISA_BUS", null);
                Assert.False(card.Open());
                Assert.Equal(8u, card.GetError() & 8u);

                Environment.SetEnvironmentVariable("PCAN_ISA_BUS", "127.0.0.1:" + nPort);
                Environment.SetEnvironmentVariable("FENDEVEX_USB", "205=127.0.0.1:" + nPort);
                Assert.True(card.Open());
                Assert.Equal(0u, card.GetError() & 8u);
                TclComChannelCan chCan = new TclComChannelCan();
                chCan.ComDevice = card;
                TclComChannelUsb chUsb = new TclComChannelUsb();
                chUsb.ComDevice = usb;
                Assert.True(usb.Open(205, true));
                chUsb.Address = 205;

                // Until the gateway has taken both on, objects may be lost: the card repeats one.
                TclCanObject cobRx = new TclCanObject();
                TclCanObject cobTx = UsbDeviceTests.CanObject(0x1A0, 0x10, 0x20, 0x30, 0x40);
                Assert.True(Poll(() => chCan.Tx(cobTx) && Poll(() => chUsb.Rx(cobRx), 200)));
                Assert.Equal("1A0 [4] 10 20 30 40", cobRx.ToString());
                while (chUsb.Rx(cobRx)) { }

                Assert.True(chUsb.Tx(UsbDeviceTests.CanObject(0x0C1, 0xFF)));
                Assert.True(Poll(() => chCan.Rx(cobRx)));
                Assert.Equal("0C1 [1] FF", cobRx.ToString());

                // A TEAM frame leaves the card in pieces; the USB node sends each piece back and the
                // card's channel puts the frame together and checks its checksum.
                TclTeamFrame tfTx = UsbDeviceTests.TeamFrame(3, 8);
                TclTeamFrame tfRx = new TclTeamFrame();
                chCan.TeamFrameRxAddr = 3;
                Assert.True(chCan.Tx(tfTx));
                Assert.True(Poll(() =>
                {
                    TclCanObject cob = new TclCanObject();
                    while (chUsb.Rx(cob))
                        chUsb.Tx(cob);
                    return chCan.Rx(tfRx);
                }));
                UsbDeviceTests.AssertSameFrame(tfTx, tfRx);
            }
            finally
            {
                card.Dispose();
                usb.Dispose();
                Environment.SetEnvironmentVariable("PCAN_ISA_BUS", null);
                pGateway.Kill();
                pGateway.WaitForExit(5000);
            }
        }
    }
}
