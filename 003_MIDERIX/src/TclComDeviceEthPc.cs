/*
 * Carries a byte stream to a device over one TCP client socket, with two 250000-byte ring queues
 * between the callers and the socket. Open connects within a time limit, either to a given IP
 * address or to a name derived from the address number; Close tears the socket down and empties
 * both queues. TxEth only places bytes in the transmit queue. RxEth first pumps the socket: RunRx
 * pulls every waiting byte into the receive queue, and RunTx sends queued bytes in packets. Only
 * then does RxEth hand received bytes to the caller, so receiving also drives transmission.
 * Exceptions in either pump are caught and logged, and a repeat of the same text is not logged
 * again.
 */
using System;
using System.Net.Sockets;
using FENDEVEX;
using static MIDERIX.Module1;
using System.IO;
using System.Runtime.InteropServices;

namespace MIDERIX
{
    /* ********************************************************************************************* */
    // Com-device for Eth. 
    // Public:
    // TclComDeviceEthPc
    // Open, IsTxBufferEmpty, GetTxBufferUsage, GetRxCntAvailable, GetTxCntRemaining
    // RxEth, TxEth
    //
    // Attention:
    // manage the open and close of the COM port !
    /* ********************************************************************************************* */
    public partial class TclComDeviceEthPc : TclComDevice
    {
        /// <summary>
        /// Address number of the current link, where 0 means no link. Open treats an unchanged
        /// nonzero value with a live connection as already open.
        /// </summary>
        private Int32 m_nAddr = 0;
        private string m_strIpAddr = "";
        private int m_nConnectTimeout;
        private readonly TclTimer m_timerTxDelay = new TclTimer();
        public int ConnectTimeout { get => m_nConnectTimeout; set => m_nConnectTimeout = value; }
        public int TxDelay { get => m_nTxDelay; set => m_nTxDelay = value; }
        /// <summary>
        /// Each queue holds at most 250000 bytes, the same figure as BUFSIZE_TX, so
        /// GetTxBufferUsage measures against the real capacity.
        /// </summary>
        private readonly LargeByteQueue2 m_qRx = new LargeByteQueue2();
        private readonly LargeByteQueue2 m_qTx = new LargeByteQueue2();
        /// <summary>
        /// Largest block that RunTx sends in one Send call; it also sizes m_anDataTx and the socket
        /// send buffer.
        /// </summary>
        private static Int32 TX_PACKETSIZE = 1400;
        private static Int32 BUFSIZE_TX = 250000;
        private static Int32 BUFSIZE_RX = 250000;
        private readonly TclTimer m_timerTx = new TclTimer();
        private UInt32 m_nTxCycle;
        /// <summary>
        /// Text of the last exception logged by each pump. An identical text is not logged again,
        /// and Open resets both so the first failure on a new link is logged.
        /// </summary>
        private string m_strRxExceptionMsgOld;
        private string m_strTxExceptionMsgOld;
        private int m_nTxDelay;

        /* ************************************************************************** */
        // ETH over TCP/IP
        // For client connection to the server
        /* ************************************************************************** */
        Socket m_pSocket;
        byte[] m_anDataRx;
        byte[] m_anDataTx;

        public TclComDeviceEthPc()
        {
            m_pSocket = null;
            // The receive scratch buffer matches the socket receive buffer size, so one Receive
            // call can take everything the socket holds.
            m_anDataRx = new byte[BUFSIZE_RX];
            m_anDataTx = new byte[TX_PACKETSIZE];
            m_nConnectTimeout = 1000;                                                        // 1s wait connect (default) 
            m_strIpAddr = "";
        }


        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean Open(int nAddr, [MarshalAs(UnmanagedType.U1)] Boolean bSetError, string strIpAddr)
        {
            // Reopening the same address while connected keeps the existing socket and queues
            // untouched.
            if (((nAddr == m_nAddr) && (m_bConnected == true)))
            {
                return true;
            }
            m_nAddr = nAddr;
            m_strIpAddr = strIpAddr;
            // avoid too many exception messages 
            m_strRxExceptionMsgOld = "";
            m_strTxExceptionMsgOld = "";

            // Any previous socket is closed and both queues are emptied before the new attempt.
            Close();
            // A zero address leaves the device closed and returns false without setting an error,
            // even when bSetError is true.
            if ((m_nAddr == 0))
            {
                return false;
            }

            m_pSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_pSocket.SendBufferSize = TX_PACKETSIZE;
            m_pSocket.ReceiveBufferSize = BUFSIZE_RX;
            // A timeout of 0 means no limit for blocking Send and Receive calls on a .NET socket.
            m_pSocket.SendTimeout = 0;
            m_pSocket.ReceiveTimeout = 0;

            // Configure TCP socket
            m_pSocket.NoDelay = true;
            m_pSocket.NoDelay = false;

            // make connection blocking
            m_pSocket.Blocking = true;

            IAsyncResult pAr;
            if (m_strIpAddr.Length > 0)
            {
                // Port TEAM_DEVICE_PORT (10000) is used for both address forms. A non-empty
                // strIpAddr takes priority over the name derived from nAddr.
                pAr = m_pSocket.BeginConnect(m_strIpAddr, TclTcpIp.TEAM_DEVICE_PORT, null, null);
            }
            else
            {
                pAr = m_pSocket.BeginConnect(TclTcpIp.GetName(nAddr), TclTcpIp.TEAM_DEVICE_PORT, null, null);
            }

            // Waits up to m_nConnectTimeout milliseconds for BeginConnect to finish; running out
            // of time counts as failure.
            if (pAr.AsyncWaitHandle.WaitOne(m_nConnectTimeout, true))
            {
                // Poll takes microseconds, hence the factor 1000. With the default 1000 ms it
                // waits up to 1000000 microseconds for the socket to become writable, which
                // confirms the connection.
                m_bConnected = m_pSocket.Poll(m_nConnectTimeout * 1000, SelectMode.SelectWrite);
            }
            else
            {
                m_bConnected = false;
            }

            if ((m_bConnected == false))
            {
                // The failed socket is closed here; because m_bConnected is false, RxEth and TxEth
                // return before touching it.
                m_pSocket.Close();
            }

            // Error value 8 is set only when the caller asks for it through bSetError.
            if ((bSetError == true && m_bConnected == false))
            {
                SetError(8U);
            }
            return m_bConnected;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean Open(int nAddr, [MarshalAs(UnmanagedType.U1)] Boolean bSetError)
        {
            // The empty IP string makes Open build the connection target from nAddr through
            // TclTcpIp.GetName.
            return Open(nAddr, bSetError, "");
        }

        /* ******************************************************************** */
        // Close the connection; bytes still queued are dropped.
        /* ******************************************************************** */
        public override void Close()
        {
            // The null check lets Close run on a device that was never opened or is already
            // closed.
            if (m_pSocket != null)
            {
                m_pSocket.Close();
                m_pSocket = null;
            }
            m_qRx.Clear();
            m_qTx.Clear();
            m_bConnected = false;
            base.Close();
        }

        /* ******************************************************************** */
        // Check, if the tx buffer is empty.
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean IsTxBufferEmpty()
        {
            Boolean Res;
            Res = (m_qTx.GetCount() == 0);
            // GC.KeepAlive(this) keeps the instance reachable until this point, so it cannot be
            // finalized while its members are in use.
            GC.KeepAlive(this);
            return Res;
        }

        public override int GetTxBufferUsage()
        {
            int RetVal;
            // Integer percentage of the transmit queue in use. For example, 125000 queued bytes
            // give 125000 * 100 / 250000 = 50, and anything under 2500 bytes gives 0.
            RetVal = (int)(m_qTx.GetCount() * 100 / BUFSIZE_TX);
            GC.KeepAlive(this);
            return RetVal;
        }

        /* ******************************************************************** */
        // Return the number of characters in the rx-buffer.
        /* ******************************************************************** */
        public override int GetRxCntAvailable()
        {
            int nRxCntAvail;
            nRxCntAvail = m_qRx.GetCount();
            GC.KeepAlive(this);
            return nRxCntAvail;
        }

        /* ******************************************************************** */
        // Return the remaining space of the tx-buffer.
        /* ******************************************************************** */
        public override int GetTxCntRemaining()
        {
            int nTxCntRemaining;
            nTxCntRemaining = m_qTx.GetCountFree();
            GC.KeepAlive(this);
            return nTxCntRemaining;
        }

        public int GetConnectTimeout()
        {
            return m_nConnectTimeout;
        }

        public void SetConnectTimeout(int nConnectTimeout)
        {
            m_nConnectTimeout = nConnectTimeout;
        }

        public int GetTxDelay()
        {
            return m_nTxDelay;
        }

        public void SetTxDelay(int nTxDelay)
        {
            m_nTxDelay = nTxDelay;
        }

        /* ******************************************************************** */
        // Set protocol properties
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean SetPropertiesEth(
            int nAddr
        )
        {
            // A zero address is stored here and closes the link; any other is stored by Open,
            // which reconnects unless it is the address of the live link.
            if ((nAddr == 0))
            {
                // The zero is stored before Close, so a later Open with a nonzero address never
                // matches it as the live link.
                m_nAddr = nAddr;
                Close();
                return true;
            }
            else
            {
                // Passing the stored IP string keeps a previously given address in use when
                // reconnecting.
                return Open(nAddr, false, m_strIpAddr);
            }
        }

        /* ******************************************************************** */
        // Receive a data block
        // Return: Number of received bytes
        /* ******************************************************************** */
        public override int RxEth(byte[] anData, int nDataLenMax)
        {
            int nDataLen;
            if ((m_bConnected == false))
            {
                return 0;
            }

            // Each receive call first drains the socket into m_qRx and then sends what TxEth
            // queued, so transmission advances as the caller polls for data.
            RunRx();
            RunTx();

            nDataLen = m_qRx.GetCount();
            if ((nDataLen == 0))
            {
                GC.KeepAlive(this);
                return 0;
            }

            // At most nDataLenMax bytes are delivered, and anData must hold at least that many.
            // With 3000 queued and nDataLenMax 1024, 1024 are copied and 1976 wait for the next
            // call.
            if ((nDataLen > nDataLenMax))
            {
                nDataLen = nDataLenMax;
            }

            for (int nI = 0; nI < nDataLen; nI++)
            {
                anData[nI] = m_qRx.Dequeue();
            }

            GC.KeepAlive(this);
            return nDataLen;
        }

        /* ******************************************************************** */
        // Receive a byte
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean RxEth(ref byte rData)
        {
            if ((m_bConnected == false))
            {
                return false;
            }

            // The same pump as the block receive runs here, so reading single bytes also moves
            // queued transmit data.
            RunRx();
            RunTx();

            if ((m_qRx.GetCount() == 0))
            {
                GC.KeepAlive(this);
                return false;
            }

            // One byte is taken; any others stay queued for later calls.
            rData = m_qRx.Dequeue();
            GC.KeepAlive(this);
            return true;
        }

        /* ******************************************************************** */
        // Transmit a data block
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean TxEth(byte[] anData, int nDataLen)
        {
            int nI;
            if ((m_bConnected == false))
            {
                return false;
            }

            // A zero length succeeds at once, but only on a connected device.
            if ((nDataLen == 0))
            {
                return true;
            }

            for (nI = 0; nI < nDataLen; nI++)
            {
                // When the queue fills, error 32 is set and false is returned. Bytes enqueued
                // before that point stay queued and are still sent.
                if ((m_qTx.Enqueue(anData[nI]) == false))
                {
                    this.SetError(32U);
                    return false;
                }
            }

            return true;
        }

        private void RunRx()
        {
            try
            {
                int nDataLen;
                do
                {
                    // Available is the number of bytes the socket holds right now, so the loop
                    // ends as soon as nothing is waiting instead of blocking in Receive.
                    if (m_pSocket.Available == 0)
                    {
                        // all data read
                        break;
                    }

                    // Reads up to the whole 250000-byte buffer; Available was nonzero, so data is
                    // already there when Receive is called.
                    nDataLen = m_pSocket.Receive(m_anDataRx, 0, m_anDataRx.Length, SocketFlags.None);
                    for (int i = 0; i < nDataLen; i++)
                    {
                        // When m_qRx fills, error 16 is set and the rest of this chunk is not
                        // queued; the outer loop still reads again if more data waits.
                        if (!m_qRx.Enqueue(m_anDataRx[i]))
                        {
                            this.SetError(16);
                            break;
                        }
                    }

                } while (nDataLen > 0);
            }
            catch (Exception Exc)
            {
                // log an exception only when its message changes
                if (Exc.ToString() != m_strRxExceptionMsgOld)
                {
                    // Exc.ToString() includes the type, message and stack trace, so the whole text
                    // must match for a repeat to be skipped.
                    m_strRxExceptionMsgOld = Exc.ToString();
                    TclLog.AddMessage("TclComDeviceEthPc::RunRx Exception: " + Exc.ToString() + "\n");
                }
            }
            GC.KeepAlive(this);

        }

        // Sends the queued bytes in packets of at most TX_PACKETSIZE bytes; after each packet the
        // next one waits TxDelay ms.
        private void RunTx()
        {
            try
            {
                // Runs while bytes wait and the delay timer reads 0; the timer is restarted after
                // each packet.
                while ((m_qTx.GetCount() > 0) && (m_timerTxDelay.GetTime() == 0))
                {
                    // Only send when the socket takes the packet without blocking.
                    if (!m_pSocket.Poll(0, SelectMode.SelectWrite))
                    {
                        break;
                    }

                    // Packet split example: 3000 queued bytes go out as 1400, 1400 and 200, each
                    // taken from the head of the queue.
                    int nDataLen = m_qTx.GetCount();
                    if (nDataLen > TX_PACKETSIZE)
                    {
                        nDataLen = TX_PACKETSIZE;
                    }
                    for (int i = 0; i < nDataLen; i++)
                    {
                        m_anDataTx[i] = m_qTx.Dequeue();
                    }
                    // The bytes are removed from the queue before Send. If Send throws, the catch
                    // below logs the exception and the bytes are not put back.
                    m_pSocket.Send(m_anDataTx, 0, nDataLen, SocketFlags.None);
                    m_timerTxDelay.SetTime((UInt32)m_nTxDelay);
                }
            }
            catch (Exception Exc)
            {
                // log an exception only when its message changes
                if (Exc.ToString() != m_strTxExceptionMsgOld)
                {
                    m_strTxExceptionMsgOld = Exc.ToString();
                    TclLog.AddMessage("TclComDeviceEthPc::RunTx Exception: " + Exc.ToString() + "\n");
                }
            }
            GC.KeepAlive(this);
        }

    }
}
