// Stand-in for the native USB layer that 003_MIDERIX's TclComDeviceUsbPc drives: the bulk
// (TclUsbIo) and HID (TclUsbHid) adapter objects, created through Module1.new_TclUsbIo/new_TclUsbHid
// and used through static calls taking the object's pointer. Plain: this machine has no USB
// adapter, so no address is available and Open fails; the objects keep their own state.
using System.Runtime.InteropServices;

namespace FENDEVEX
{
    /// <summary>USB bulk adapter object (native memory).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct TclUsbIo
    {
        public const int TX_BUFFER_SIZE = 4096;

        private int m_nAddr;      // open address, 0 = closed
        private int m_nRxCnt;     // bytes waiting to be read
        private int m_nTxCnt;     // bytes waiting to be sent
        private int m_nTestVarRx;
        private int m_nTestVarTx;

        public static void delete_TclUsbIo(TclUsbIo* p)
        {
            Marshal.FreeHGlobal((System.IntPtr)p);
        }
        /// <summary>No adapter is attached here: no address answers.</summary>
        public static bool DeviceIsAvailable(TclUsbIo* p, int nAddr)
        {
            return false;
        }
        public static bool Open(TclUsbIo* p, int nAddr)
        {
            if (!DeviceIsAvailable(p, nAddr))
            {
                return false;
            }
            p->m_nAddr = nAddr;
            return true;
        }
        public static void Close(TclUsbIo* p)
        {
            p->m_nAddr = 0;
            p->m_nRxCnt = 0;
            p->m_nTxCnt = 0;
        }
        public static bool IsTxBufferEmpty(TclUsbIo* p)
        {
            return p->m_nTxCnt == 0;
        }
        public static int GetRxCntAvailable(TclUsbIo* p)
        {
            return p->m_nRxCnt;
        }
        public static int GetTxCntRemaining(TclUsbIo* p)
        {
            return p->m_nAddr == 0 ? 0 : TX_BUFFER_SIZE - p->m_nTxCnt;
        }
        /// <summary>Test variables: 0 receive count, 1 send count.</summary>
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
        private int m_nRxCnt;
        private int m_nTxCnt;
        private int m_nTestVarRx;
        private int m_nTestVarTx;

        public static void delete_TclUsbHid(TclUsbHid* p)
        {
            Marshal.FreeHGlobal((System.IntPtr)p);
        }
        /// <summary>No adapter is attached here: no address answers.</summary>
        public static bool DeviceIsAvailable(TclUsbHid* p, int nAddr)
        {
            return false;
        }
        public static bool Open(TclUsbHid* p, int nAddr, bool bExclusive)
        {
            if (!DeviceIsAvailable(p, nAddr))
            {
                return false;
            }
            p->m_nAddr = nAddr;
            return true;
        }
        public static void Close(TclUsbHid* p)
        {
            p->m_nAddr = 0;
            p->m_nRxCnt = 0;
            p->m_nTxCnt = 0;
        }
        public static bool IsTxBufferEmpty(TclUsbHid* p)
        {
            return p->m_nTxCnt == 0;
        }
        public static int GetRxCntAvailable(TclUsbHid* p)
        {
            return p->m_nRxCnt;
        }
        public static int GetTxCntRemaining(TclUsbHid* p)
        {
            return p->m_nAddr == 0 ? 0 : TX_BUFFER_SIZE - p->m_nTxCnt;
        }
        public static int GetTestVar(TclUsbHid* p, int nNbr)
        {
            return nNbr == 0 ? p->m_nTestVarRx : nNbr == 1 ? p->m_nTestVarTx : 0;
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
