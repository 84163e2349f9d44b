// Stand-in for the native USB layer that 003_MIDERIX's TclComDeviceUsbPc drives: the bulk
// (TclUsbIo) and HID (TclUsbHid) adapter objects, created through Module1.new_TclUsbIo/new_TclUsbHid
// and used through static calls taking the object's pointer. Plain: no USB bus is read. An adapter
// is attached when the environment variable FENDEVEX_USB names its address, entries separated by
// ';', each "address=peer": peer "loop" hands the bytes written back to be read (the adapter's
// far end looped back), peer "host:port" is a TCP peer (a device or a gateway stand-in; bytes
// written are sent to it, bytes it sends are read). "hid:" before the peer makes a HID adapter,
// else it answers on bulk. Example: FENDEVEX_USB="5=loop;6=hid:loop;7=127.0.0.1:10000".
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace FENDEVEX
{
    /// <summary>USB bulk adapter object (native memory).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct TclUsbIo
    {
        public const int TX_BUFFER_SIZE = 4096;

        private int m_nAddr;      // open address, 0 = closed
        private IntPtr m_hPort;   // the open adapter's link (UsbPort), IntPtr.Zero = closed
        private int m_nTestVarRx;
        private int m_nTestVarTx;

        public static void delete_TclUsbIo(TclUsbIo* p)
        {
            Close(p);
            Marshal.FreeHGlobal((System.IntPtr)p);
        }
        /// <summary>True if FENDEVEX_USB names a bulk adapter at this address.</summary>
        public static bool DeviceIsAvailable(TclUsbIo* p, int nAddr)
        {
            return UsbPort.Find(nAddr, false) != null;
        }
        public static bool Open(TclUsbIo* p, int nAddr)
        {
            Close(p);
            p->m_hPort = UsbPort.Open(nAddr, false);
            if (p->m_hPort == IntPtr.Zero)
            {
                return false;
            }
            p->m_nAddr = nAddr;
            return true;
        }
        public static void Close(TclUsbIo* p)
        {
            UsbPort.Close(p->m_hPort);
            p->m_hPort = IntPtr.Zero;
            p->m_nAddr = 0;
        }
        /// <summary>Bytes are handed on as they are written, so nothing waits.</summary>
        public static bool IsTxBufferEmpty(TclUsbIo* p)
        {
            return true;
        }
        public static int GetRxCntAvailable(TclUsbIo* p)
        {
            return UsbPort.GetRxCnt(p->m_hPort);
        }
        public static int GetTxCntRemaining(TclUsbIo* p)
        {
            return p->m_nAddr == 0 ? 0 : TX_BUFFER_SIZE;
        }
        /// <summary>Read up to nDataLenMax received bytes; returns how many.</summary>
        public static int Rx(TclUsbIo* p, byte* pData, int nDataLenMax)
        {
            int nLen = UsbPort.Rx(p->m_hPort, pData, nDataLenMax);
            p->m_nTestVarRx += nLen;
            return nLen;
        }
        /// <summary>Write nDataLen bytes; false if closed or the peer is gone.</summary>
        public static bool Tx(TclUsbIo* p, byte* pData, int nDataLen)
        {
            if (!UsbPort.Tx(p->m_hPort, pData, nDataLen))
            {
                return false;
            }
            p->m_nTestVarTx += nDataLen;
            return true;
        }
        /// <summary>Test variables: 0 bytes received, 1 bytes sent.</summary>
        public static int GetTestVar(TclUsbIo* p, int nNbr)
        {
            return nNbr == 0 ? p->m_nTestVarRx : nNbr == 1 ? p->m_nTestVarTx : 0;
        }
        public static int GetTestVarRx(TclUsbIo* p)
        {
            return p->m_nTestVarRx;
        }
        public static int GetTestVarTx(TclUsbIo* p)
        {
            return p->m_nTestVarTx;
        }
    }

    /// <summary>USB HID adapter object (native memory).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct TclUsbHid
    {
        public const int TX_BUFFER_SIZE = 4096;

        private int m_nAddr;      // open address, 0 = closed
        private IntPtr m_hPort;   // the open adapter's link (UsbPort), IntPtr.Zero = closed
        private int m_nTestVarRx;
        private int m_nTestVarTx;

        public static void delete_TclUsbHid(TclUsbHid* p)
        {
            Close(p);
            Marshal.FreeHGlobal((System.IntPtr)p);
        }
        /// <summary>True if FENDEVEX_USB names a HID adapter at this address.</summary>
        public static bool DeviceIsAvailable(TclUsbHid* p, int nAddr)
        {
            return UsbPort.Find(nAddr, true) != null;
        }
        public static bool Open(TclUsbHid* p, int nAddr, bool bExclusive)
        {
            Close(p);
            p->m_hPort = UsbPort.Open(nAddr, true);
            if (p->m_hPort == IntPtr.Zero)
            {
                return false;
            }
            p->m_nAddr = nAddr;
            return true;
        }
        public static void Close(TclUsbHid* p)
        {
            UsbPort.Close(p->m_hPort);
            p->m_hPort = IntPtr.Zero;
            p->m_nAddr = 0;
        }
        public static bool IsTxBufferEmpty(TclUsbHid* p)
        {
            return true;
        }
        public static int GetRxCntAvailable(TclUsbHid* p)
        {
            return UsbPort.GetRxCnt(p->m_hPort);
        }
        public static int GetTxCntRemaining(TclUsbHid* p)
        {
            return p->m_nAddr == 0 ? 0 : TX_BUFFER_SIZE;
        }
        public static int Rx(TclUsbHid* p, byte* pData, int nDataLenMax)
        {
            int nLen = UsbPort.Rx(p->m_hPort, pData, nDataLenMax);
            p->m_nTestVarRx += nLen;
            return nLen;
        }
        public static bool Tx(TclUsbHid* p, byte* pData, int nDataLen)
        {
            if (!UsbPort.Tx(p->m_hPort, pData, nDataLen))
            {
                return false;
            }
            p->m_nTestVarTx += nDataLen;
            return true;
        }
        public static int GetTestVar(TclUsbHid* p, int nNbr)
        {
            return nNbr == 0 ? p->m_nTestVarRx : nNbr == 1 ? p->m_nTestVarTx : 0;
        }
    }

    /// <summary>
    /// The link of an open adapter: received bytes wait in a queue; "loop" fills it with the bytes
    /// written, a TCP peer with the bytes it sends. The native objects hold it through a GCHandle.
    /// </summary>
    internal sealed unsafe class UsbPort
    {
        private const int CONNECT_TIMEOUT = 1000;   // ms

        private readonly Queue<byte> m_qRx = new Queue<byte>();
        private readonly Socket m_pSocket;          // null for "loop"
        private readonly byte[] m_anBuf = new byte[4096];

        private UsbPort(Socket pSocket)
        {
            m_pSocket = pSocket;
        }

        /// <summary>The peer FENDEVEX_USB gives for this address and kind, or null.</summary>
        public static string Find(int nAddr, bool bHid)
        {
            string strCfg = Environment.GetEnvironmentVariable("FENDEVEX_USB") ?? "";
            foreach (string strEntry in strCfg.Split(';'))
            {
                int nEq = strEntry.IndexOf('=');
                int nEntryAddr;
                if (nEq < 0 || !int.TryParse(strEntry.Substring(0, nEq).Trim(), out nEntryAddr) || nEntryAddr != nAddr)
                {
                    continue;
                }
                string strPeer = strEntry.Substring(nEq + 1).Trim();
                bool bEntryHid = strPeer.StartsWith("hid:");
                if (bEntryHid)
                {
                    strPeer = strPeer.Substring(4);
                }
                return bEntryHid == bHid ? strPeer : null;
            }
            return null;
        }

        public static IntPtr Open(int nAddr, bool bHid)
        {
            string strPeer = Find(nAddr, bHid);
            if (strPeer == null)
            {
                return IntPtr.Zero;
            }
            Socket pSocket = null;
            if (strPeer != "loop")
            {
                int nColon = strPeer.LastIndexOf(':');
                int nPort;
                if (nColon < 0 || !int.TryParse(strPeer.Substring(nColon + 1), out nPort))
                {
                    return IntPtr.Zero;
                }
                pSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                pSocket.NoDelay = true;
                try
                {
                    IAsyncResult pAr = pSocket.BeginConnect(strPeer.Substring(0, nColon), nPort, null, null);
                    if (!pAr.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT))
                    {
                        pSocket.Close();
                        return IntPtr.Zero;
                    }
                    pSocket.EndConnect(pAr);
                }
                catch (SocketException)
                {
                    pSocket.Close();
                    return IntPtr.Zero;
                }
            }
            return GCHandle.ToIntPtr(GCHandle.Alloc(new UsbPort(pSocket)));
        }

        private static UsbPort Get(IntPtr hPort)
        {
            return hPort == IntPtr.Zero ? null : (UsbPort)GCHandle.FromIntPtr(hPort).Target;
        }

        public static void Close(IntPtr hPort)
        {
            UsbPort pPort = Get(hPort);
            if (pPort == null)
            {
                return;
            }
            if (pPort.m_pSocket != null)
            {
                pPort.m_pSocket.Close();
            }
            GCHandle.FromIntPtr(hPort).Free();
        }

        public static int GetRxCnt(IntPtr hPort)
        {
            UsbPort pPort = Get(hPort);
            if (pPort == null)
            {
                return 0;
            }
            pPort.Receive();
            return pPort.m_qRx.Count;
        }

        public static int Rx(IntPtr hPort, byte* pData, int nDataLenMax)
        {
            UsbPort pPort = Get(hPort);
            if (pPort == null)
            {
                return 0;
            }
            pPort.Receive();
            int nLen = 0;
            while (nLen < nDataLenMax && pPort.m_qRx.Count > 0)
            {
                pData[nLen++] = pPort.m_qRx.Dequeue();
            }
            return nLen;
        }

        public static bool Tx(IntPtr hPort, byte* pData, int nDataLen)
        {
            UsbPort pPort = Get(hPort);
            if (pPort == null)
            {
                return false;
            }
            byte[] anData = new byte[nDataLen];
            Marshal.Copy((IntPtr)pData, anData, 0, nDataLen);
            if (pPort.m_pSocket == null)
            {
                foreach (byte nByte in anData)
                {
                    pPort.m_qRx.Enqueue(nByte);
                }
                return true;
            }
            try
            {
                pPort.m_pSocket.Send(anData);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }

        // Moves what the TCP peer has sent into the queue, without waiting.
        private void Receive()
        {
            if (m_pSocket == null)
            {
                return;
            }
            try
            {
                while (m_pSocket.Available > 0)
                {
                    int nLen = m_pSocket.Receive(m_anBuf);
                    for (int i = 0; i < nLen; i++)
                    {
                        m_qRx.Enqueue(m_anBuf[i]);
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}

namespace MIDERIX
{
    /// <summary>
    /// The USB layer's global functions; the callers name this class MIDERIX.Module1.
    /// </summary>
    public static unsafe class Module1
    {
        public static FENDEVEX.TclUsbIo* new_TclUsbIo()
        {
            FENDEVEX.TclUsbIo* p = (FENDEVEX.TclUsbIo*)Marshal.AllocHGlobal(sizeof(FENDEVEX.TclUsbIo));
            *p = default(FENDEVEX.TclUsbIo);
            return p;
        }
        public static FENDEVEX.TclUsbHid* new_TclUsbHid()
        {
            FENDEVEX.TclUsbHid* p = (FENDEVEX.TclUsbHid*)Marshal.AllocHGlobal(sizeof(FENDEVEX.TclUsbHid));
            *p = default(FENDEVEX.TclUsbHid);
            return p;
        }
    }
}
