// Data transfer over Ethernet: a PC node and a controller node exchange EST1275 transfer objects
// as CAN objects through TclComChannelEth/TclComDeviceEthPc and the gateway stand-in
// (stubs/CanGateway, started here on a free port).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EST1275;
using MIDERIX;
using Xunit;

namespace Tests.DataTransfer
{
    [Collection("Gateway port")]
    public class DataTransferTests
    {
        /// <summary>
        /// Base CAN ids of the two directions. A node's TxId is the other node's RxId, which is why
        /// the exchange test builds its nodes with the pair swapped. A frame id adds the sender's
        /// address and flag bits to the base: the ignored-frame test sends 0x100 + 1 + 0x20 + 0x40
        /// = 0x161.
        /// </summary>
        private const ushort ID_PC_TO_CTRL = 0x100;
        private const ushort ID_CTRL_TO_PC = 0x180;
        /// <summary>
        /// Each address is both the Ethernet address a node's device opens with and an address
        /// inside transfer objects. Objects take the receiver before the sender: an H2CX built with
        /// (ADDR_CTRL, ADDR_PC) is taken only from a frame whose first data byte is ADDR_CTRL.
        /// </summary>
        private const byte ADDR_PC = 1;
        private const byte ADDR_CTRL = 2;

        // One node as a program sets it up: device and channel to the gateway, transfer ids,
        // heartbeat; Cycle is one pass of its main loop.
        private sealed class Node
        {
            public readonly TclComDeviceEthPc m_pDevice = new TclComDeviceEthPc();
            public readonly TclComChannelEth m_pChannel = new TclComChannelEth();
            public readonly TclDataTransfer m_pTransfer = new TclDataTransfer();
            /// <summary>
            /// Ids of the frames this node sent with at least one data byte. Frames without data
            /// are left out, so the delta check counts only frames carrying object bytes.
            /// </summary>
            public readonly List<uint> m_listSentIds = new List<uint>();
            /// <summary>
            /// One buffer reused for every frame received and sent in Cycle.
            /// </summary>
            private readonly TclCanObject m_cob = new TclCanObject();

            public Node(byte nEthAddr, ushort nTxId, ushort nRxId)
            {
                m_pChannel.ComDevice = m_pDevice;
                // Open connects to the gateway at TclTcpIp.TEAM_DEVICE_PORT, so the port must be
                // set before a Node is made; the reconnect test sees this connection arrive on its
                // listener.
                Assert.True(m_pDevice.Open(nEthAddr, true, "127.0.0.1"));
                // Changing this address later makes the device connect anew, as the reconnect test
                // shows; tests set it to 0 when they are done with a node.
                m_pChannel.Address = nEthAddr;
                m_pTransfer.TxId = nTxId;
                m_pTransfer.RxId = nRxId;
                m_pTransfer.HeartbeatTime = 200;
                m_pTransfer.TxTime = 0;
                // The exchange test expects error bit 256 once the controller falls silent, with
                // timeout errors turned on here.
                m_pTransfer.GenerateTimeoutError = true;
            }

            /// <summary>
            /// Every frame waiting on the channel goes into the transfer before Rx, so Rx sees
            /// everything that has arrived so far. Tx then hands over pTx, and each CAN object
            /// ready is sent at once. This returns true only on the pass where Rx delivered, so
            /// callers OR the result over passes.
            /// </summary>
            public bool Cycle(TclDataTransferObject pTx, TclDataTransferObject pRx)
            {
                while (m_pChannel.Rx(m_cob))
                    m_pTransfer.ProcessCanRxObject(m_cob);
                bool bRx = m_pTransfer.Rx(pRx);
                m_pTransfer.Tx(pTx);
                while (m_pTransfer.GetCanTxObject(m_cob))
                {
                    Assert.True(m_pChannel.Tx(m_cob));
                    if (m_cob.GetDataLen() > 0)
                        m_listSentIds.Add(m_cob.GetId());
                }
                return bRx;
            }
        }

        // The gateway stand-in on a free port; nPort is the port it prints.
        internal static Process StartGateway(out int nPort)
        {
            Process pGateway = StartStandIn("CanGateway.exe", "0");
            string strLine = ReadLine(pGateway);
            // The port is whatever follows the last colon of the first output line: a line ending
            // in ":40123" gives 40123.
            nPort = int.Parse(strLine.Substring(strLine.LastIndexOf(':') + 1));
            return pGateway;
        }

        // A stand-in program of the test folder under Mono, its input and output redirected.
        internal static Process StartStandIn(string strExe, string strArgs)
        {
            string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strExe);
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + strPath + "\" " + strArgs);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardInput = true;
            return Process.Start(psi);
        }

        internal static string ReadLine(Process p)
        {
            var tLine = p.StandardOutput.ReadLineAsync();
            Assert.True(tLine.Wait(30000), "stand-in did not start");
            return tLine.Result;
        }

        /// <summary>
        /// Calls fnCycle at least once, then 5 ms apart until it returns true or nTimeoutMs has
        /// passed. It asserts nothing, so each caller checks its own flags afterwards.
        /// </summary>
        private static void RunUntil(Func<bool> fnCycle, int nTimeoutMs)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!fnCycle() && sw.ElapsedMilliseconds < nTimeoutMs)
                Thread.Sleep(5);
        }

        [Fact]
        public void NodesExchangeObjectsThroughGatewayThenDeltaThenOffline()
        {
            Process pGateway = StartGateway(out int nPort);
            try
            {
                // Both nodes' devices connect to the port the gateway printed, so this is set
                // before either Node exists.
                TclTcpIp.TEAM_DEVICE_PORT = nPort;
                Node pc = new Node(1, ID_PC_TO_CTRL, ID_CTRL_TO_PC);
                Node ctrl = new Node(2, ID_CTRL_TO_PC, ID_PC_TO_CTRL);

                // Each side holds its own copy of both objects, built with the same ids, addresses
                // and bool length, so both copies share one buffer layout. The PC's pcH2cx arrives
                // in ctrlH2cx, and the controller's ctrlC2h arrives in pcC2h.
                EST1275H2CX pcH2cx = new EST1275H2CX(EST1275H2CX.ID, ADDR_CTRL, ADDR_PC, EST1275H2CX.LEN_BOOL);
                EST1275C2H pcC2h = new EST1275C2H(EST1275C2H.ID, ADDR_PC, ADDR_CTRL, EST1275C2H.LEN_BOOL);
                EST1275C2H ctrlC2h = new EST1275C2H(EST1275C2H.ID, ADDR_PC, ADDR_CTRL, EST1275C2H.LEN_BOOL);
                EST1275H2CX ctrlH2cx = new EST1275H2CX(EST1275H2CX.ID, ADDR_CTRL, ADDR_PC, EST1275H2CX.LEN_BOOL);

                // These values test what must survive the trip: negative ints, an int above 16
                // bits, a ushort with its top bit set, and array elements that are neither first
                // nor last.
                pcH2cx.vbCtrlInit.Value = true;
                pcH2cx.avbCtrlAdv1[3].Value = true;
                pcH2cx.vnSrvCtrlCmdParam.Value = -123456;
                pcH2cx.vnScDataX.Value = 70000;
                pcH2cx.vnCtrlRefSelAxis.Value = 0xBEEF;
                pcH2cx.avnToolAbrasion[3].Value = 777;
                pcH2cx.vnMode.Value = 5;
                ctrlC2h.vbStatInitDone.Value = true;
                ctrlC2h.avbErrRef[2].Value = true;
                ctrlC2h.vnToolLen.Value = -4321;
                ctrlC2h.avnPosMsc[4].Value = 123456789;
                ctrlC2h.vnV.Value = 1234;
                ctrlC2h.vnTool.Value = 9;

                bool bPcGot = false, bCtrlGot = false;
                // A flag stays set once a Cycle returns true, since Cycle reports only the pass
                // that received. The loop ends when both sides have received, or after 15 s.
                RunUntil(() =>
                {
                    bPcGot |= pc.Cycle(pcH2cx, pcC2h);
                    bCtrlGot |= ctrl.Cycle(ctrlC2h, ctrlH2cx);
                    return bPcGot && bCtrlGot;
                }, 15000);

                Assert.True(bCtrlGot && bPcGot);
                Assert.True(ctrlH2cx.vbCtrlInit.Value);
                Assert.True(ctrlH2cx.avbCtrlAdv1[3].Value);
                // The element next to the set one stays false, so each bool lands on its own bit.
                Assert.False(ctrlH2cx.avbCtrlAdv1[2].Value);
                Assert.Equal(-123456, ctrlH2cx.vnSrvCtrlCmdParam.Value);
                Assert.Equal(70000, ctrlH2cx.vnScDataX.Value);
                Assert.Equal((ushort)0xBEEF, ctrlH2cx.vnCtrlRefSelAxis.Value);
                Assert.Equal((ushort)777, ctrlH2cx.avnToolAbrasion[3].Value);
                Assert.Equal((byte)5, ctrlH2cx.vnMode.Value);
                Assert.True(pcC2h.vbStatInitDone.Value);
                Assert.True(pcC2h.avbErrRef[2].Value);
                Assert.Equal(-4321, pcC2h.vnToolLen.Value);
                Assert.Equal(123456789, pcC2h.avnPosMsc[4].Value);
                Assert.Equal((ushort)1234, pcC2h.vnV.Value);
                Assert.Equal((byte)9, pcC2h.vnTool.Value);
                Assert.True(pc.m_pTransfer.IsOnline(ADDR_CTRL) && ctrl.m_pTransfer.IsOnline(ADDR_PC));

                // A second change goes out as a delta: only the changed bytes, without the total bit.
                pc.m_listSentIds.Clear();
                pcH2cx.vnSrvCtrlCmdParam.Value = 99;
                bCtrlGot = false;
                RunUntil(() =>
                {
                    // The PC's own reception is ignored here.
                    pc.Cycle(pcH2cx, pcC2h);
                    bCtrlGot |= ctrl.Cycle(ctrlC2h, ctrlH2cx);
                    return bCtrlGot;
                }, 5000);

                Assert.True(bCtrlGot);
                Assert.Equal(99, ctrlH2cx.vnSrvCtrlCmdParam.Value);
                // A field left out of the delta keeps its value from the first exchange.
                Assert.Equal(70000, ctrlH2cx.vnScDataX.Value);
                Assert.Single(pc.m_listSentIds);
                // In the id of that single frame, bit 0x40 is set and bit 0x20 is clear.
                Assert.Equal(0x40u, pc.m_listSentIds[0] & 0x60u);

                // The controller stops: the PC reports it offline and an Rx timeout.
                pc.m_pTransfer.ClearError();
                // From here on only the PC is cycled, so nothing more arrives from the controller.
                ctrl.m_pChannel.Address = 0;
                RunUntil(() =>
                {
                    pc.Cycle(pcH2cx, pcC2h);
                    return !pc.m_pTransfer.IsOnline(ADDR_CTRL);
                }, 3000);

                Assert.False(pc.m_pTransfer.IsOnline(ADDR_CTRL));
                // ClearError ran before the loop, so bit 256 was set during this silence.
                Assert.Equal(256u, pc.m_pTransfer.GetError() & 256u);
                Assert.False(pc.m_pTransfer.IsValid());
                pc.m_pChannel.Address = 0;
            }
            finally
            {
                // This runs even when an assert fails, so the gateway does not outlive the test.
                pGateway.Kill();
                pGateway.Dispose();
            }
        }

        [Fact]
        public void ChannelPointedAtAnotherAddressReconnectsItsDevice()
        {
            // Port 0 lets the system pick a free port. The listener plays the gateway, so the test
            // sees each connection the device makes.
            TcpListener pListener = new TcpListener(IPAddress.Loopback, 0);
            pListener.Start();
            try
            {
                TclTcpIp.TEAM_DEVICE_PORT = ((IPEndPoint)pListener.LocalEndpoint).Port;
                Node pc = new Node(ADDR_PC, ID_PC_TO_CTRL, ID_CTRL_TO_PC);
                // Blocks until the device opened in the Node constructor connects.
                Socket pFirst = pListener.AcceptSocket();

                pc.m_pChannel.Address = ADDR_CTRL;

                Assert.True(pListener.AcceptSocketAsync().Wait(5000), "no new connection");
                pFirst.ReceiveTimeout = 5000;
                // Receive returns 0 only after the other end has closed, so the first connection
                // was dropped. A connection still open would make the 5 s receive timeout throw
                // instead.
                Assert.Equal(0, pFirst.Receive(new byte[1]));
                pc.m_pChannel.Address = 0;
            }
            finally
            {
                pListener.Stop();
            }
        }

        [Fact]
        public void BufferLayoutPacksBoolsFirstAndIsTheSameOnBothEnds()
        {
            // Two identical objects, each holding bool, int, bool and ushort in that order. The
            // first bool has no variable and stays false; the last constructor argument is the
            // bool length.
            TclValue<bool>[] avb = new TclValue<bool>[2];
            TclValue<int>[] avn = new TclValue<int>[2];
            TclValue<ushort>[] avu = new TclValue<ushort>[2];
            TclDataTransferObject[] aDto = new TclDataTransferObject[2];
            for (int i = 0; i < 2; i++)
            {
                aDto[i] = new TclDataTransferObject(9, ADDR_CTRL, ADDR_PC, 1);
                aDto[i].AddValue(new TclValue<bool>());
                aDto[i].AddValue(avn[i] = new TclValue<int>());
                aDto[i].AddValue(avb[i] = new TclValue<bool>());
                aDto[i].AddValue(avu[i] = new TclValue<ushort>());
            }
            avb[0].Value = true;
            avn[0].Value = 0x11223344;
            avu[0].Value = 0xBEEF;

            byte[] anData = aDto[0].GetData().GetByteArray();
            // One bool byte, then 4 int bytes, then 2 ushort bytes. Bools come first whatever
            // order the values were added in.
            Assert.Equal(1 + 4 + 2, aDto[0].GetData().GetLen());
            // The first bool is bit 0 and false, the second is bit 1 and true, giving 0x02. Then
            // come the int and the ushort, little-endian: 0x11223344 as 44 33 22 11, 0xBEEF as EF
            // BE.
            Assert.Equal(new byte[] { 0x02, 0x44, 0x33, 0x22, 0x11, 0xEF, 0xBE }, new ArraySegment<byte>(anData, 0, 7));

            // GetByteArray is the object's own buffer: copying raw bytes into it is enough for the
            // second object's values to read back.
            Array.Copy(anData, aDto[1].GetData().GetByteArray(), aDto[0].GetData().GetLen());
            Assert.True(avb[1].Value);
            Assert.Equal(0x11223344, avn[1].Value);
            Assert.Equal((ushort)0xBEEF, avu[1].Value);

            // The bool bytes hold eight bools; one more does not fit.
            for (int i = 0; i < 6; i++)
                aDto[0].AddValue(new TclValue<bool>());
            // Two bools plus six make eight; the ninth throws.
            Assert.Throws<TclException>(() => aDto[0].AddValue(new TclValue<bool>()));
        }

        [Fact]
        public void FrameForAnotherAddressOrChannelIsIgnored()
        {
            TclDataTransfer pTransfer = new TclDataTransfer();
            pTransfer.RxId = ID_PC_TO_CTRL;
            pTransfer.HeartbeatTime = 100;
            EST1275H2CX h2cx = new EST1275H2CX(EST1275H2CX.ID, ADDR_CTRL, ADDR_PC, EST1275H2CX.LEN_BOOL);
            Assert.False(pTransfer.Rx(h2cx));

            // One total frame with the ready bit: offset 0, the first four bytes set.
            Func<uint, byte, TclCanObject> fnFrame = (nId, nRxAddr) =>
            {
                TclCanObject cob = new TclCanObject();
                cob.SetId(nId + ADDR_PC + 0x20 + 0x40);
                cob.SetDataLen(8);
                // Byte 0 is the receiver address and byte 1 the object id. The two zero bytes are
                // the offset, followed by four bytes of 0xFF.
                byte[] an = { nRxAddr, EST1275H2CX.ID, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF };
                Array.Copy(an, cob.GetData(), 8);
                return cob;
            };

            // The id matches RxId, so the frame is taken. Receiver 3 is neither side, though, so
            // Rx delivers nothing.
            Assert.True(pTransfer.ProcessCanRxObject(fnFrame(ID_PC_TO_CTRL, 3)));
            Assert.False(pTransfer.Rx(h2cx));
            // An id on the other base does not match RxId and is refused.
            Assert.False(pTransfer.ProcessCanRxObject(fnFrame(ID_CTRL_TO_PC, ADDR_CTRL)));
            Assert.False(pTransfer.Rx(h2cx));
            Assert.False(h2cx.vbStatActiveSrvCtrl.Value);

            // With the right id and receiver, Rx delivers, and the 0xFF bytes set
            // vbStatActiveSrvCtrl.
            Assert.True(pTransfer.ProcessCanRxObject(fnFrame(ID_PC_TO_CTRL, ADDR_CTRL)));
            Assert.True(pTransfer.Rx(h2cx));
            Assert.True(h2cx.vbStatActiveSrvCtrl.Value);
        }
    }
}
