// CANopen: a TclCanOpenNet with a bus coupler node (TclCanOpenNodeIoBeckhoff) and a drive node
// (TclCanOpenNodeDriveLinMot), driven as a caller does, against the node stand-ins
// (stubs/CanOpenNodes) on the gateway stand-in (stubs/CanGateway), both started here on a free
// port and reached through TclComChannelEth/TclComDeviceEthPc.
using System;
using System.Diagnostics;
using System.Threading;
using MIDERIX;
using Xunit;

namespace Tests.CanOpen
{
    /// <summary>
    /// xUnit never runs tests of one named collection in parallel, which matters here because each
    /// Bus writes its gateway port into the static TclTcpIp.TEAM_DEVICE_PORT.
    /// </summary>
    [Collection("Gateway port")]
    public class CanOpenNetTests
    {
        private const byte ADDR_IO = 2;
        private const byte ADDR_DRIVE = 3;

        // The bus as a program sets it up: gateway, nodes, the Ethernet device and channel, the net;
        // Cycle is one pass of its main loop.
        private sealed class Bus : IDisposable
        {
            private readonly Process m_pGateway;
            private readonly Process m_pNodes;
            private readonly TclComDeviceEthPc m_pDevice = new TclComDeviceEthPc();
            private readonly TclComChannelEth m_pChannel = new TclComChannelEth();
            private readonly TclCanObject m_cob = new TclCanObject();
            public readonly TclCanOpenNet m_pNet = new TclCanOpenNet();

            public Bus(string strNodes)
            {
                m_pGateway = Tests.DataTransfer.DataTransferTests.StartGateway(out int nPort);
                m_pNodes = Tests.DataTransfer.DataTransferTests.StartStandIn("CanOpenNodes.exe", nPort + " " + strNodes);
                Assert.Equal("connected", Tests.DataTransfer.DataTransferTests.ReadLine(m_pNodes));
                TclTcpIp.TEAM_DEVICE_PORT = nPort;
                m_pChannel.ComDevice = m_pDevice;
                Assert.True(m_pDevice.Open(1, true, "127.0.0.1"));
                m_pChannel.Address = 1;
            }

            // Stops a node answering, as one that lost its power or its bus.
            public void Mute(int nAddr)
            {
                // Flush sends the "mute" line at once, so the node goes quiet while the test keeps
                // cycling.
                m_pNodes.StandardInput.WriteLine("mute " + nAddr);
                m_pNodes.StandardInput.Flush();
            }

            /// <summary>
            /// Each pass first drains received objects into the net, so Run and the nodes act on
            /// the latest replies. Outputs are written before the transmit queue is drained, so
            /// they leave in this same pass.
            /// </summary>
            public void Cycle()
            {
                while (m_pChannel.Rx(m_cob))
                    m_pNet.ProcessCanRxObject(m_cob);
                m_pNet.Run(true);
                for (int i = 0; i < m_pNet.Nodes.Count; i++)
                {
                    m_pNet.Nodes[i].RdInputs();
                    m_pNet.Nodes[i].WrOutputs();
                }
                while (m_pNet.GetCanTxObject(m_cob))
                    Assert.True(m_pChannel.Tx(m_cob));
            }

            /// <summary>
            /// The condition is checked after each Cycle, with a 2 ms pause between passes, and
            /// false means the time ran out. With a 5000 ms timeout, that is at most about 2500
            /// passes, fewer when a pass itself takes time.
            /// </summary>
            public bool RunUntil(Func<bool> fnDone, int nTimeoutMs)
            {
                Stopwatch sw = Stopwatch.StartNew();
                while (sw.ElapsedMilliseconds < nTimeoutMs)
                {
                    Cycle();
                    if (fnDone())
                        return true;
                    Thread.Sleep(2);
                }
                return false;
            }

            public void Dispose()
            {
                m_pDevice.Close();
                foreach (Process p in new[] { m_pNodes, m_pGateway })
                {
                    try { p.Kill(); } catch (InvalidOperationException) { }
                    p.WaitForExit(5000);
                    p.Dispose();
                }
            }
        }

        private static TclCanOpenNodeIoBeckhoff AddIoNode(Bus bus)
        {
            TclCanOpenNodeIoBeckhoff pIo = new TclCanOpenNodeIoBeckhoff();
            pIo.Address = ADDR_IO;
            // This timeout is set to 1500, well below the 5000 the guarding test allows for the
            // timeout to be reported.
            pIo.Timeout = 1500;
            bus.m_pNet.Nodes.Add(pIo);
            return pIo;
        }

        [Fact]
        public void NodesReachReadyOutputComesBackAsInputAndDriveJobMovesDrive()
        {
            // "1004,2004" is the coupler's slot list. The refusal test drops one entry, leaving no
            // analog module.
            using (Bus bus = new Bus("io:2:1004,2004 drive:3"))
            {
                TclCanOpenNodeIoBeckhoff pIo = AddIoNode(bus);
                TclValue<bool> vOut = new TclValue<bool>(TclValueBase.ECategory.DigitalOutput, "Out2", false);
                TclValue<bool> vIn = new TclValue<bool>(TclValueBase.ECategory.DigitalInput, "In2", false);
                pIo.AssignDo(2, vOut);
                pIo.AssignDi(2, vIn);
                TclCanOpenNodeDriveLinMot pDrive = new TclCanOpenNodeDriveLinMot();
                pDrive.Address = ADDR_DRIVE;
                bus.m_pNet.Nodes.Add(pDrive);

                Assert.True(bus.RunUntil(() => pIo.IsReady() && pDrive.IsPrepared(), 15000), "nodes not up");
                Assert.Equal(0u, pIo.GetError());
                Assert.False(vIn.GetValue());

                // The output travels to the coupler, which is wired back to its input.
                vOut.SetValue(true);
                Assert.True(bus.RunUntil(() => vIn.GetValue(), 5000), "input did not follow the output");

                // The drive: switched on it is ready, homing sets its reference, then a motion job
                // takes it to the target.
                pDrive.Enable(true);
                Assert.True(bus.RunUntil(() => pDrive.IsReady(), 10000), "drive not ready");
                TclDriveJob job = new TclDriveJob();
                // The first job uses default values and runs before Mode is set to Motion, and the
                // test expects the reference to be set after it.
                Assert.True(pDrive.Execute(job));
                Assert.True(bus.RunUntil(() => pDrive.IsReferenceSet(), 10000), "drive not homed");
                pDrive.Mode = TclCanOpenNodeDriveLinMot.EMode.Motion;
                Assert.True(bus.RunUntil(() => pDrive.IsReady(), 5000));
                job.Position = 50000;
                job.Velocity = 1000000;
                Assert.True(pDrive.Execute(job));
                // Position is compared exactly with the job's 50000, and the job must also have
                // finished.
                Assert.True(bus.RunUntil(() => pDrive.Position == 50000 && !pDrive.IsJobActive(), 10000), "drive at " + pDrive.Position);
                Assert.True(pIo.IsReady() && pDrive.IsReady());
                Assert.Equal(0u, pDrive.GetError());
            }
        }

        [Fact]
        public void NodeThatStopsAnsweringIsReportedByGuardingTimeout()
        {
            using (Bus bus = new Bus("io:2:1004,2004"))
            {
                TclCanOpenNodeIoBeckhoff pIo = AddIoNode(bus);
                pIo.AssignDi(0, new TclValue<bool>(TclValueBase.ECategory.DigitalInput, "In0", false));
                Assert.True(bus.RunUntil(() => pIo.IsReady(), 15000), "node not up");

                bus.Mute(ADDR_IO);
                // The test takes bit 0x100 of the error word as the timeout report, as its failure
                // message says.
                Assert.True(bus.RunUntil(() => (pIo.GetError() & 0x100) != 0, 5000), "timeout not reported");
                Assert.False(pIo.IsReady());
                // Requests the muted node left unanswered show up in the NG repeat count.
                Assert.True(pIo.GetRepeatCntNg() > 0);
            }
        }

        [Fact]
        public void SdoRefusedByNodeIsReported()
        {
            // No analog module in the slot list: the analog input's configuration is refused.
            using (Bus bus = new Bus("io:2:1004"))
            {
                TclCanOpenNodeIoBeckhoff pIo = AddIoNode(bus);
                pIo.AssignAi(0, new TclValue<int>(TclValueBase.ECategory.AnalogInput, "Ai0", 0), TclCanOpenNodeIoBeckhoff.EAnalogIoMode.PM10V);
                // Here the test waits for bit 0x400 instead, taking it as the node's refusal of
                // the analog input's configuration.
                Assert.True(bus.RunUntil(() => (pIo.GetError() & 0x400) != 0, 15000), "refusal not reported");
                Assert.False(pIo.IsReady());
            }
        }
    }
}
