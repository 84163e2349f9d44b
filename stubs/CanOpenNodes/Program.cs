// Stand-in for CANopen nodes on the CAN bus behind the CAN/Ethernet gateway: a bus coupler with
// I/O modules (as TclCanOpenNodeIoBeckhoff drives it) and a linear drive (as
// TclCanOpenNodeDriveLinMot drives it). It connects as a client to the gateway stand-in
// (stubs/CanGateway) on 127.0.0.1 and exchanges whole CAN objects in the gateway's framing
// (2-byte little-endian header id<<5 | rtr<<4 | len, then the data).
//
// Each node answers as a node does: a boot-up message after an NMT reset, each SDO request in
// turn (download/upload answer or abort 0x80), NMT start/stop, node guarding (state with toggle
// bit) and, while operational, PDOs with its inputs.
// - io:<addr>:<codes>  bus coupler; <codes> is the slot list, one module code per slot (comma
//   separated, decimal: thousands digit the type 1 DI, 2 DO, 3 AI, 4 AO; units digit the channel
//   count). Object 0x4500 selects a slot (written (slot|0x900)<<16) and reads back its code (0
//   past the last slot); 0x4501.<slot> is refused for a slot that is no analog module, 0x6426.<n>
//   for n past the analog inputs. Its outputs are wired back to its inputs: the digital outputs
//   received in PDO 1 come back as the digital inputs of PDO 1, the analog outputs of PDO 2/3 as
//   the analog inputs of PDO 2/3; inputs are sent on change, on entering operational and on a
//   remote request.
// - drive:<addr>  linear drive; control word in PDO 1 (switch on 0x01 and enable operation 0x08
//   enable it, a rising edge of 0x800 homes it to 0), motion command in PDO 2 (counter, 9,
//   position/100, velocity/1000, acc); every 20 ms it sends PDO 1 (status, state, error,
//   warning) and PDO 2 (bytes 2-3 position/100) and moves its position toward the target at the
//   commanded velocity. Status: 0x0002 enabled, 0x0800 homed, 0x2000 moving, 0x0400 at target.
//
// Usage: mono CanOpenNodes.exe <gateway port> <node>...   e.g. 10000 io:2:1004,2004,3002 drive:3
// Prints "connected" once connected. Lines on stdin: "mute <addr>" makes that node stop
// answering and sending, "unmute <addr>" brings it back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace CanOpenNodes
{
    public static class Program
    {
        private static NetworkStream s_pStream;
        private static readonly object s_lock = new object();
        private static readonly Dictionary<int, Node> s_mapNodes = new Dictionary<int, Node>();

        public static int Main(string[] astrArgs)
        {
            for (int i = 1; i < astrArgs.Length; i++)
            {
                string[] astrPart = astrArgs[i].Split(':');
                int nAddr = int.Parse(astrPart[1]);
                if (astrPart[0] == "io")
                    s_mapNodes[nAddr] = new IoNode(nAddr, astrPart.Length > 2 ? astrPart[2] : "");
                else if (astrPart[0] == "drive")
                    s_mapNodes[nAddr] = new DriveNode(nAddr);
                else
                    throw new ArgumentException("unknown node kind " + astrPart[0]);
            }
            TcpClient pClient = new TcpClient("127.0.0.1", int.Parse(astrArgs[0]));
            pClient.NoDelay = true;
            s_pStream = pClient.GetStream();
            Console.WriteLine("connected");
            Console.Out.Flush();

            // Power-on: every node sends its boot-up message.
            lock (s_lock)
                foreach (Node pNode in s_mapNodes.Values)
                    pNode.Boot();

            Thread pTick = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(20);
                    lock (s_lock)
                        foreach (Node pNode in s_mapNodes.Values)
                            if (!pNode.m_bMuted)
                                pNode.Tick();
                }
            });
            pTick.IsBackground = true;
            pTick.Start();

            Thread pInput = new Thread(() =>
            {
                string strLine;
                while ((strLine = Console.ReadLine()) != null)
                {
                    string[] astr = strLine.Split(' ');
                    if (astr.Length == 2 && s_mapNodes.TryGetValue(int.Parse(astr[1]), out Node pNode))
                        lock (s_lock)
                            pNode.m_bMuted = astr[0] == "mute";
                }
            });
            pInput.IsBackground = true;
            pInput.Start();

            byte[] anFrame = new byte[2 + 15];
            try
            {
                while (ReadAll(anFrame, 0, 2))
                {
                    int nHeader = anFrame[0] | (anFrame[1] << 8);
                    int nLen = nHeader & 0x0F;
                    if (!ReadAll(anFrame, 2, nLen))
                        break;
                    byte[] anData = new byte[8];
                    Array.Copy(anFrame, 2, anData, 0, Math.Min(nLen, 8));
                    lock (s_lock)
                        Dispatch(nHeader >> 5, (nHeader & 0x10) != 0, anData, nLen);
                }
            }
            catch (IOException)
            {
            }
            return 0;
        }

        private static void Dispatch(int nId, bool bRtr, byte[] anData, int nLen)
        {
            if (nId == 0)
            {
                // NMT: command, node address (0 = all nodes).
                foreach (Node pNode in s_mapNodes.Values)
                    if ((anData[1] == 0 || anData[1] == pNode.m_nAddr) && !pNode.m_bMuted)
                        pNode.Nmt(anData[0]);
                return;
            }
            if (s_mapNodes.TryGetValue(nId & 0x7F, out Node pTarget) && !pTarget.m_bMuted)
                pTarget.Receive(nId & 0x780, bRtr, anData, nLen);
        }

        public static void Send(int nId, bool bRtr, byte[] anData, int nLen)
        {
            byte[] anFrame = new byte[2 + nLen];
            int nHeader = (nId << 5) | (bRtr ? 0x10 : 0) | nLen;
            anFrame[0] = (byte)nHeader;
            anFrame[1] = (byte)(nHeader >> 8);
            Array.Copy(anData, 0, anFrame, 2, nLen);
            s_pStream.Write(anFrame, 0, anFrame.Length);
        }

        private static bool ReadAll(byte[] anData, int nOffset, int nCount)
        {
            while (nCount > 0)
            {
                int nRead = s_pStream.Read(anData, nOffset, nCount);
                if (nRead <= 0)
                    return false;
                nOffset += nRead;
                nCount -= nRead;
            }
            return true;
        }
    }

    // A CANopen node: NMT state, guarding, SDO server; the kinds add their objects and PDOs.
    public abstract class Node
    {
        protected const uint ABORT_NO_OBJECT = 0x06020000;
        protected const uint ABORT_NO_SUBINDEX = 0x06090011;
        protected const byte STATE_STOPPED = 0x04, STATE_OPERATIONAL = 0x05, STATE_PREOPERATIONAL = 0x7F;

        public readonly int m_nAddr;
        public bool m_bMuted;
        protected byte m_nState;
        private byte m_nToggle;
        private readonly Dictionary<int, uint> m_mapComObjects = new Dictionary<int, uint>();

        protected Node(int nAddr)
        {
            m_nAddr = nAddr;
        }

        public void Boot()
        {
            m_mapComObjects.Clear();
            m_nToggle = 0;
            ResetApplication();
            m_nState = STATE_PREOPERATIONAL;
            Program.Send(0x700 + m_nAddr, false, new byte[1], 1);
        }

        public void Nmt(byte nCmd)
        {
            switch (nCmd)
            {
                case 0x01:
                    m_nState = STATE_OPERATIONAL;
                    SendInputs();
                    break;
                case 0x02: m_nState = STATE_STOPPED; break;
                case 0x80: m_nState = STATE_PREOPERATIONAL; break;
                case 0x81:
                case 0x82: Boot(); break;
            }
        }

        public void Receive(int nFct, bool bRtr, byte[] anData, int nLen)
        {
            if (nFct == 0x700 && bRtr)
            {
                Program.Send(0x700 + m_nAddr, false, new byte[] { (byte)(m_nToggle | m_nState) }, 1);
                m_nToggle ^= 0x80;
            }
            else if (nFct == 0x600 && nLen == 8 && m_nState != STATE_STOPPED)
                Sdo(anData);
            else if (m_nState == STATE_OPERATIONAL && nFct >= 0x200 && nFct <= 0x500 && (nFct & 0x80) == 0 && !bRtr)
                PdoReceived((nFct - 0x100) / 0x100, anData, nLen);
            else if (m_nState == STATE_OPERATIONAL && nFct >= 0x180 && nFct <= 0x480 && (nFct & 0x80) != 0 && bRtr)
                PdoRequested((nFct - 0x80) / 0x100);
        }

        private void Sdo(byte[] anRq)
        {
            int nIdx = anRq[1] | (anRq[2] << 8);
            int nSub = anRq[3];
            byte[] anAnswer = new byte[8];
            Array.Copy(anRq, 1, anAnswer, 1, 3);
            uint nAbort;
            if ((anRq[0] & 0xE0) == 0x20)
            {
                // Download: with the size bit, bits 2-3 count the unused bytes.
                int nSize = (anRq[0] & 0x01) != 0 ? 4 - ((anRq[0] >> 2) & 3) : 4;
                uint nValue = 0;
                for (int i = 0; i < nSize; i++)
                    nValue |= (uint)anRq[4 + i] << (8 * i);
                nAbort = nIdx >= 0x1000 && nIdx < 0x2000 ? WriteComObject(nIdx, nSub, nValue) : Write(nIdx, nSub, nValue);
                anAnswer[0] = 0x60;
            }
            else if ((anRq[0] & 0xE0) == 0x40)
            {
                uint nValue = 0;
                nAbort = nIdx >= 0x1000 && nIdx < 0x2000 ? ReadComObject(nIdx, nSub, out nValue) : Read(nIdx, nSub, out nValue);
                anAnswer[0] = 0x43;
                for (int i = 0; i < 4; i++)
                    anAnswer[4 + i] = (byte)(nValue >> (8 * i));
            }
            else
                nAbort = 0x05040001;
            if (nAbort != 0)
            {
                anAnswer[0] = 0x80;
                for (int i = 0; i < 4; i++)
                    anAnswer[4 + i] = (byte)(nAbort >> (8 * i));
            }
            Program.Send(0x580 + m_nAddr, false, anAnswer, 8);
        }

        // Communication objects (0x1000-0x1FFF: guarding, PDO parameters and mapping) are kept as
        // written; one never written reads as missing.
        private uint WriteComObject(int nIdx, int nSub, uint nValue)
        {
            m_mapComObjects[(nIdx << 8) | nSub] = nValue;
            return 0;
        }

        private uint ReadComObject(int nIdx, int nSub, out uint nValue)
        {
            return m_mapComObjects.TryGetValue((nIdx << 8) | nSub, out nValue) ? 0 : ABORT_NO_OBJECT;
        }

        protected void SendPdo(int nPdo, byte[] anData, int nLen)
        {
            Program.Send(0x80 + 0x100 * nPdo + m_nAddr, false, anData, nLen);
        }

        protected abstract void ResetApplication();
        protected abstract uint Write(int nIdx, int nSub, uint nValue);
        protected abstract uint Read(int nIdx, int nSub, out uint nValue);
        protected abstract void PdoReceived(int nPdo, byte[] anData, int nLen);
        protected abstract void PdoRequested(int nPdo);
        protected abstract void SendInputs();
        public abstract void Tick();
    }

    public sealed class IoNode : Node
    {
        private readonly int[] m_anCodes;
        private readonly int m_nCountDi, m_nCountAi;
        private int m_nSlotSelected;
        private readonly byte[] m_anDo = new byte[8];
        private readonly byte[] m_anAo = new byte[16];
        private byte[] m_anDiSent, m_anAiSent;

        public IoNode(int nAddr, string strCodes) : base(nAddr)
        {
            List<int> listCodes = new List<int>();
            foreach (string str in strCodes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                listCodes.Add(int.Parse(str));
            m_anCodes = listCodes.ToArray();
            foreach (int nCode in m_anCodes)
            {
                if (nCode / 1000 == 1)
                    m_nCountDi += nCode % 10;
                if (nCode / 1000 == 3)
                    m_nCountAi += nCode % 10;
            }
        }

        protected override void ResetApplication()
        {
            Array.Clear(m_anDo, 0, m_anDo.Length);
            Array.Clear(m_anAo, 0, m_anAo.Length);
            m_anDiSent = null;
            m_anAiSent = null;
            m_nSlotSelected = 0;
        }

        private bool IsAnalogSlot(int nSlot)
        {
            return nSlot >= 1 && nSlot <= m_anCodes.Length && (m_anCodes[nSlot - 1] / 1000 == 3 || m_anCodes[nSlot - 1] / 1000 == 4);
        }

        protected override uint Write(int nIdx, int nSub, uint nValue)
        {
            switch (nIdx)
            {
                case 0x4500:
                    m_nSlotSelected = (int)((nValue >> 16) & 0xFF);
                    return 0;
                case 0x4501:
                    return IsAnalogSlot(nSub) ? 0 : ABORT_NO_SUBINDEX;
                case 0x6423:
                    return m_nCountAi > 0 ? 0 : ABORT_NO_OBJECT;
                case 0x6426:
                    return nSub >= 1 && nSub <= m_nCountAi ? 0 : ABORT_NO_SUBINDEX;
            }
            return ABORT_NO_OBJECT;
        }

        protected override uint Read(int nIdx, int nSub, out uint nValue)
        {
            nValue = 0;
            if (nIdx != 0x4500)
                return ABORT_NO_OBJECT;
            if (m_nSlotSelected >= 1 && m_nSlotSelected <= m_anCodes.Length)
                nValue = (uint)m_anCodes[m_nSlotSelected - 1];
            return 0;
        }

        protected override void PdoReceived(int nPdo, byte[] anData, int nLen)
        {
            if (nPdo == 1)
                Array.Copy(anData, m_anDo, nLen);
            else if (nPdo == 2 || nPdo == 3)
                Array.Copy(anData, 0, m_anAo, (nPdo - 2) * 8, nLen);
            SendChangedInputs(false);
        }

        protected override void PdoRequested(int nPdo)
        {
            if (nPdo == 1 && m_nCountDi > 0)
                SendPdo(1, Di(), Di().Length);
            else if ((nPdo == 2 || nPdo == 3) && m_nCountAi > (nPdo - 2) * 4)
                SendPdo(nPdo, Ai(nPdo), 8);
        }

        protected override void SendInputs()
        {
            SendChangedInputs(true);
        }

        public override void Tick()
        {
        }

        // Digital inputs wired to the outputs: as many bytes as the inputs need.
        private byte[] Di()
        {
            byte[] anDi = new byte[(m_nCountDi + 7) / 8];
            Array.Copy(m_anDo, anDi, anDi.Length);
            return anDi;
        }

        private byte[] Ai(int nPdo)
        {
            byte[] anAi = new byte[8];
            Array.Copy(m_anAo, (nPdo - 2) * 8, anAi, 0, 8);
            return anAi;
        }

        private void SendChangedInputs(bool bAll)
        {
            if (m_nState != STATE_OPERATIONAL)
                return;
            if (m_nCountDi > 0 && (bAll || !Same(Di(), m_anDiSent)))
            {
                m_anDiSent = Di();
                SendPdo(1, m_anDiSent, m_anDiSent.Length);
            }
            byte[] anAi = new byte[16];
            Array.Copy(m_anAo, anAi, 16);
            if (m_nCountAi > 0 && (bAll || !Same(anAi, m_anAiSent)))
            {
                m_anAiSent = anAi;
                SendPdo(2, Ai(2), 8);
                if (m_nCountAi > 4)
                    SendPdo(3, Ai(3), 8);
            }
        }

        private static bool Same(byte[] an1, byte[] an2)
        {
            if (an2 == null || an1.Length != an2.Length)
                return false;
            for (int i = 0; i < an1.Length; i++)
                if (an1[i] != an2[i])
                    return false;
            return true;
        }
    }

    public sealed class DriveNode : Node
    {
        private ushort m_nControl;
        private bool m_bHomed;
        private int m_nPosition, m_nTarget, m_nVelocity;
        private byte m_nCmdCnt;

        public DriveNode(int nAddr) : base(nAddr)
        {
        }

        protected override void ResetApplication()
        {
            m_nControl = 0;
            m_nTarget = m_nPosition;
        }

        private bool Enabled => (m_nControl & 0x09) == 0x09;

        protected override uint Write(int nIdx, int nSub, uint nValue)
        {
            return ABORT_NO_OBJECT;
        }

        protected override uint Read(int nIdx, int nSub, out uint nValue)
        {
            nValue = 0;
            return ABORT_NO_OBJECT;
        }

        protected override void PdoReceived(int nPdo, byte[] anData, int nLen)
        {
            if (nPdo == 1 && nLen >= 2)
            {
                ushort nControl = (ushort)(anData[0] | (anData[1] << 8));
                // Homing starts on the rising edge of 0x800 and sets the position to 0 here.
                if (Enabled && (nControl & 0x0800) != 0 && (m_nControl & 0x0800) == 0)
                {
                    m_bHomed = true;
                    m_nPosition = 0;
                    m_nTarget = 0;
                }
                m_nControl = nControl;
                if (!Enabled)
                    m_nTarget = m_nPosition;
            }
            else if (nPdo == 2 && nLen == 8 && anData[1] == 9 && Enabled && m_bHomed)
            {
                m_nCmdCnt = anData[0];
                m_nTarget = (short)(anData[2] | (anData[3] << 8));
                m_nVelocity = anData[4] | (anData[5] << 8);
            }
        }

        protected override void PdoRequested(int nPdo)
        {
            if (nPdo == 1 || nPdo == 2)
                SendStatus();
        }

        protected override void SendInputs()
        {
            SendStatus();
        }

        public override void Tick()
        {
            if (m_nState != STATE_OPERATIONAL)
                return;
            // Halt (0x20) and quick stop (0x04) are active low: motion only while both are set.
            if (Enabled && (m_nControl & 0x24) == 0x24 && m_nPosition != m_nTarget)
            {
                int nStep = Math.Max(1, m_nVelocity / 50);
                if (Math.Abs(m_nTarget - m_nPosition) <= nStep)
                    m_nPosition = m_nTarget;
                else
                    m_nPosition += m_nTarget > m_nPosition ? nStep : -nStep;
            }
            SendStatus();
        }

        private void SendStatus()
        {
            ushort nStatus = 0;
            if (Enabled)
                nStatus |= 0x0002;
            if (m_bHomed)
                nStatus |= 0x0800;
            if (m_nPosition != m_nTarget)
                nStatus |= 0x2000;
            else if (Enabled)
                nStatus |= 0x0400;
            ushort nState = (ushort)(Enabled ? 8 : 0);
            SendPdo(1, new byte[] { (byte)nStatus, (byte)(nStatus >> 8), (byte)nState, (byte)(nState >> 8), 0, 0, 0, 0 }, 8);
            SendPdo(2, new byte[] { m_nCmdCnt, 0, (byte)m_nPosition, (byte)(m_nPosition >> 8), 0, 0, 0, 0 }, 8);
        }
    }
}
