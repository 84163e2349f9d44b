/*
 * Exchanges transfer objects as segmented CAN frames and tracks which remote node addresses are
 * alive. Tx and Rx register objects on first use and must be called cyclically. Tx sends an object
 * only when its bytes differ from the copy last sent, or sends all of it after a new node appears.
 * ProcessCanRxObject puts incoming chunks together in each object's temporary buffer, and Rx
 * publishes them once the final chunk is flagged. GetCanTxObject empties the shared frame queue at
 * the TxTime pace, and CheckTimeout marks silent nodes offline after three heartbeat periods.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/**
 * @file        TclDataTransfer.cs
 * @brief       Data transfer class.
 *              
 * @details     This C# file implements an object that transfers data over CAN. The object transmits and receives TclDataTransferObject instances as CAN objects.
 *              Nodes are detected by their heartbeat messages. After a new node has been detected, all transfer objects are transmitted completely once;
 *              afterwards only changed values are transmitted.
 *              
 *              By using the InhibitTx option it is possible to stop transmission of values. If this option is set, all outgoing traffic is avoided.
 * 
 * @bug         No known bugs.
*/
namespace MIDERIX
{
    /// <summary>
    /// All state is per instance except the address limit and the two control-bit masks. TxId,
    /// RxId, TxTime and HeartbeatTime should be set before the first Tx or Rx call, because the
    /// timers read them when they restart.
    /// </summary>
    public class TclDataTransfer : TclObject, IDisposable
    {
        /*
        * member variables
        */
        private const uint m_nNEW_NODE_DELAY = 3000;

        /// <summary>
        /// Base identifier for outgoing frames: the sender's node address is added to it, and the
        /// ready and total bits are ORed in.
        /// </summary>
        private ushort m_nTxId;
        /// <summary>
        /// Compared with the frame identifier masked by 0x780, so only bits 7 to 10 of this value
        /// can ever match.
        /// </summary>
        private ushort m_nRxId;

        /// <summary>
        /// Holds every registered object, both sending and receiving. Lookups match on the triple
        /// of id, receiver address and sender address.
        /// </summary>
        private TclList<TclDataTransferObject> m_listTrfObj = new TclList<TclDataTransferObject>();

        /// <summary>
        /// Tx and the heartbeat code fill this queue, and GetCanTxObject removes one frame per
        /// call. When Enqueue fails, error 32 is set and the frame is dropped.
        /// </summary>
        private CanObjectQueue m_qTx = new CanObjectQueue();

        private UInt32 m_nHeartbeatTime;
        /// <summary>
        /// Limits GetCanTxObject to one frame per TxTime period.
        /// </summary>
        private TclTimer m_timerGetCanTxObject = new TclTimer();
        private UInt32 m_nTxTime;
        /// <summary>
        /// Scratch frame that Tx reuses for every data chunk it enqueues.
        /// </summary>
        private TclCanObject m_cob = new TclCanObject();

        /// <summary>
        /// Started by any sign of a new remote node. A full resend happens only after it runs out.
        /// </summary>
        private TclTimer m_timerNewNode = new TclTimer();
        /// <summary>
        /// Timeout window of three heartbeat periods, restarted by ResetTimeout.
        /// </summary>
        private TclTimer m_timerCheckTimeout = new TclTimer();
        private TclTimer m_timerHeartbeat = new TclTimer();

        /// <summary>
        /// Addresses fit in the five low identifier bits, so valid addresses are 0 to 31. The
        /// heartbeat and timeout loops only look at 1 to 31.
        /// </summary>
        private static byte m_nMaxAddr = 31;
        private int m_nTxTotalCnt = 0;
        /// <summary>
        /// Identifier bit 5 marks a frame that belongs to a full transfer. On an empty frame it
        /// announces that a node has started.
        /// </summary>
        private static ushort m_nTxTotalBit = (UInt16)(1 << 5);
        /// <summary>
        /// Identifier bit 6 marks the last chunk of a transfer.
        /// </summary>
        private static ushort m_nTxReadyBit = (UInt16)(1 << 6);
        private bool m_bGenerateTimeoutError = false;
        private bool m_bInhibitTx = false;
        /// <summary>
        /// Set when a remote node starts up or comes back online. It is cleared when the full
        /// resend has been triggered.
        /// </summary>
        private bool m_bNewNodeDetected = false;
        /// <summary>
        /// Stays false until the first full resend, so Tx sends no data before a remote node has
        /// been heard and the delay has passed. Only Reset clears it again.
        /// </summary>
        private bool m_bAllNodesKnown = false;
        /// <summary>
        /// Makes the first heartbeat after construction or Reset carry the total bit. It is cleared
        /// after one heartbeat frame, so if several local addresses send, only the first of them
        /// gets that bit.
        /// </summary>
        private bool m_bStartup = true;

        /// <summary>
        /// One slot per address, indexed by the five-bit node address. It holds the online flag,
        /// the activity counters and the flag that this address sends.
        /// </summary>
        private TclDataTransferNode[] m_aNode = new TclDataTransferNode[32];

        /*
        * properties
        */
        public ushort TxId
        {
            get { return m_nTxId; }
            set { m_nTxId=value; }
        } 
        public ushort RxId
        {
            get { return m_nRxId; }
            set { m_nRxId=value; }
        } 
        public UInt32 TxTime
        {
            get { return m_nTxTime; }
            set { m_nTxTime=value; }
        } 
        public UInt32 HeartbeatTime
        {
            get { return m_nHeartbeatTime; }
            set { m_nHeartbeatTime=value; }
        } 
        public bool GenerateTimeoutError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bGenerateTimeoutError; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bGenerateTimeoutError=value; }
        } 
        public bool InhibitTx
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bInhibitTx; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bInhibitTx=value; }
        }

        /*
         * Function: TclDataTransfer()
         */
        public TclDataTransfer()
        {
            // One node slot per address 0..m_nMaxAddr; all start offline.
            for (int i = 0; i <= m_nMaxAddr; ++i)
                m_aNode[i] = new TclDataTransferNode();
        }

        /*
         * Function: GetTxId()
         */
        public ushort GetTxId()
        {
            return m_nTxId;
        }
        /*
         * Function: SetTxId( ushort nTxId )
         */
        public void SetTxId(ushort nTxId)
        {
            m_nTxId = nTxId;;
        }
        /*
         * Function: GetRxId()
         */
        public ushort GetRxId()
        {
            return m_nRxId;
        }
        /*
         * Function: SetRxId( ushort nRxId )
         */
        public void SetRxId(ushort nRxId)
        {
            m_nRxId = nRxId;;
        }
        /*
         * Function: GetTxTime()
         */
        public UInt32 GetTxTime()
        {
            return m_nTxTime;
        }
        /*
         * Function: SetTxTime( UInt32 nTxTime )
         */
        public void SetTxTime(UInt32 nTxTime)
        {
            m_nTxTime = nTxTime;;
        }
        /*
         * Function: GetHeartbeatTime()
         */
        public UInt32 GetHeartbeatTime()
        {
            return m_nHeartbeatTime;
        }
        /*
         * Function: SetHeartbeatTime( UInt32 nHeartbeatTime )
         */
        public void SetHeartbeatTime(UInt32 nHeartbeatTime)
        {
            m_nHeartbeatTime = nHeartbeatTime;;
        }
        /*
         * Function: GetGenerateTimeoutError()
         */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetGenerateTimeoutError()
        {
            return m_bGenerateTimeoutError;
        }
        /*
         * Function: SetGenerateTimeoutError( bool bGenerateTimeoutError )
         */
        public void SetGenerateTimeoutError([MarshalAs(UnmanagedType.U1)] bool bGenerateTimeoutError)
        {
            m_bGenerateTimeoutError = bGenerateTimeoutError;;
        }
        /*
         * Function: GetInhibitTx()
         */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetInhibitTx()
        {
            return m_bInhibitTx;
        }
        /*
         * Function: SetInhibitTx( bool bInhibitTx )
         */
        public void SetInhibitTx([MarshalAs(UnmanagedType.U1)] bool bInhibitTx)
        {
            m_bInhibitTx = bInhibitTx;;
        }

        /*
         * Function: Reset( bool bSetRxValuesToDefault )
         */
        public void Reset([MarshalAs(UnmanagedType.U1)] bool bSetRxValuesToDefault)
        {
            TclDataTransferObject pDto;
            int i;

            // Each object is invalidated before the list is cleared, so a caller that still holds
            // it sees it as invalid. Received values are reset to their defaults only when asked.
            for (i = 0; i < m_listTrfObj.Count; ++i)
            {
                pDto = m_listTrfObj[i];
                pDto.SetValid(false);
                if ((!pDto.GetIsTxObject()) && bSetRxValuesToDefault)
                {
                    for (int j = 0; j < pDto.GetCount(); ++j)
                        pDto.At(j).SetValueToDefault();
                }
            }

            m_listTrfObj.Clear();
            m_qTx.Clear();

            for (i = 0; i <= m_nMaxAddr; ++i)
                m_aNode[i].Reset();

            // After this the instance is back in its startup state: no objects, no known nodes, an
            // empty queue, and a pending total bit on the next heartbeat.
            ResetTimeout();

            m_bAllNodesKnown = false;
            m_bNewNodeDetected = false;
            m_nTxTotalCnt = 0;
            m_bStartup = true;

            ClearError();
        }

        /*
         * Function: IsOnline()
         * Parameters: byte nAddr
         */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsOnline(byte nAddr)
        {
            // Addresses above 31 have no slot and count as offline.
            if (nAddr > m_nMaxAddr)
                return false;
            return m_aNode[nAddr].m_bOnline;
        }

        /*
         * Function: IsValid()
         */
        [return: MarshalAs(UnmanagedType.U1)]
	    public bool IsValid()
        {
	        // An instance with no registered objects is never valid. With objects, it is valid
	        // only if every one of them is valid.
	        if (m_listTrfObj.GetCount() == 0)
		        return false;

	        int i;
	        for (i = 0; i < m_listTrfObj.Count; ++i)
	        {
	            if (!(m_listTrfObj[i].GetValid()))
		            break;
	        }

	        if (i < m_listTrfObj.Count)
		        return false;

	        return true;
        }

        private  TclDataTransferObject FindTransferObject(byte nId, byte nRxAddr, byte nTxAddr)
        {
	        for (int i = 0; i < m_listTrfObj.Count; ++i)
	        {
        		// The same id can exist several times if the address pairs differ.
        		if (m_listTrfObj[i].GetId() == nId && m_listTrfObj[i].GetRxAddr() == nRxAddr && m_listTrfObj[i].GetTxAddr() == nTxAddr)
        		{
			        TclDataTransferObject ret = m_listTrfObj[i];
			        GC.KeepAlive(this);
			        return ret;
        		}
	        }

	        return null;
        }

        /*
         * Function: ResetTimeout()
         */
        public void ResetTimeout()
        {
		    // Example: a heartbeat time of 100 gives a window of 300. Every address must show
		    // activity within each window.
		    m_timerCheckTimeout.SetTime(m_nHeartbeatTime * 3);
        }
        /*
         * Function: CheckTimeout()
         */
        public void CheckTimeout()
        {
	        int i;

	        // Does nothing until the window has run out, so calling it on every Tx or Rx is cheap.
	        if (m_timerCheckTimeout.GetTime() == 0)
	        {
		        ResetTimeout();

		        for (byte j = 1; j <= m_nMaxAddr; ++j)
		        {
			        // An unchanged counter means that no frame was received from this address and
			        // no Tx ran for it during the whole window.
			        if (m_aNode[j].m_nRxTxCnt == m_aNode[j].m_nRxTxCntOld)
			        {
				        m_aNode[j].m_bOnline = false;

				        if (m_bGenerateTimeoutError)	// only if timeout error should be generated
				        {
					        for (i = 0; i < m_listTrfObj.Count; ++i)
					        {
						        if ((m_listTrfObj[i].GetTxAddr()== j) && (!m_listTrfObj[i].GetIsTxObject()))
							        m_listTrfObj[i].SetValid(false);
					        }
				        }
			        }

			        // Stores the current count so the next window can be compared with it.
			        m_aNode[j].m_nRxTxCntOld = m_aNode[j].m_nRxTxCnt;
		        }

		        if (m_bGenerateTimeoutError)
		        {
			        // Only the first invalid object in list order decides whether the Tx or the Rx
			        // timeout code is set.
			        for (i = 0; i < m_listTrfObj.Count; ++i)
			        {
				        if (!(m_listTrfObj[i].GetValid()))
					        break;
			        }

			        if (i < m_listTrfObj.Count)	// if not valid
			        {
				        if (m_listTrfObj[i].GetIsTxObject())
					        SetError(512u);	// Tx timeout
				        else
					        SetError(256u);	// Rx timeout
			        }
		        }
        	}
        }

        /*
         * Function: CheckNetwork()
         * Parameters: byte nAddr, bool bRx, bool bNodeStartup
         */
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CheckNetwork(byte nAddr, [MarshalAs(UnmanagedType.U1)] bool bRx, [MarshalAs(UnmanagedType.U1)] bool bNodeStartup)
        {
	        TclCanObject Cob;

	        // Counts activity for this address. CheckTimeout compares this counter across windows.
	        m_aNode[nAddr].m_nRxTxCnt++;

	        if (bRx)
	        {
		        // A startup announcement, or any frame from an offline node, restarts the new-node
		        // delay. Every further frame within the delay pushes the full resend back again.
		        if (bNodeStartup || !(m_aNode[nAddr].m_bOnline))
		        {
			        m_timerNewNode.SetTime(TclDataTransfer.m_nNEW_NODE_DELAY);
			        m_bNewNodeDetected = true;
		        }
	        }

	        m_aNode[nAddr].m_bOnline = true;

	        if (bRx)
	        {
		        if (bNodeStartup)
		        {
			        // A restarted node's earlier data is stale, so its objects stay invalid until
			        // a new full transfer arrives.
			        for (int i = 0; i < m_listTrfObj.Count; ++i)
			        {
				        if ((m_listTrfObj[i].GetTxAddr()== nAddr) && (!m_listTrfObj[i].GetIsTxObject()))
					        m_listTrfObj[i].SetValid(false);
			        }

			        ResetTimeout();
		        }
	        }
	        else	// transmitting to this node
	        {
		        // Only the sending path triggers the resend, after the delay has fully run out.
		        // Every object, including received ones, is flagged for a full transfer.
		        if (m_bNewNodeDetected && (m_timerNewNode.GetTime() == 0))
		        {
			        // transmit all transfer objects completely
			        for (int i = 0; i < m_listTrfObj.Count; ++i)
			        {
				        m_listTrfObj[i].SetTxTotal(true);
			        }

			        m_bNewNodeDetected = false;
			        m_bAllNodesKnown = true;
			        m_nTxTotalCnt++;
		        }
	        }

	        // Sending heartbeat
	        if (m_timerHeartbeat.GetTime() == 0 && !m_bInhibitTx)
	        {
		        // Heartbeats run on their own timer and can be queued by any Rx or Tx call. One
		        // empty-payload frame is sent for each local sending address.
		        m_timerHeartbeat.SetTime(m_nHeartbeatTime);

		        for (int i = 1; i <= m_nMaxAddr; ++i)
		        {
			        if (m_aNode[i].m_bTx)
			        {
				        Cob = new TclCanObject();
				        Cob.SetRtr(false);
				        Cob.SetId((UInt32)(m_nTxId + i));

				        if (m_bStartup)
				        {
					        UInt32 nId = Cob.GetId() | (UInt32)m_nTxTotalBit;
					        Cob.SetId(nId);
					        m_bStartup = false;
				        }

				        // If the queue is full, that heartbeat is lost and error 32 is set.
				        if (!m_qTx.Enqueue(Cob))
				        {
					        SetError(32u);	// Tx overflow
				        }
			        }
		        }
	        }

	        // Tx sends data only when this is true.
	        return m_bAllNodesKnown;
        }

        /*
        * Function: ProcessCanRxObject()
        */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ProcessCanRxObject(TclCanObject pCob)
        {
	        TclDataTransferObject pDto;
	        byte nRxAddr, nTxAddr, nId;
	        int nIdx, nBuf, nCnt, i;

	        // Returns false for frames outside this receive group so the caller can pass them on.
	        // Every other frame is consumed and returns true.
	        if ((pCob.GetId() & 0x780) != m_nRxId)
	        {
		        return false;
	        }

	        // The mask limits the address to 0 to 31.
	        nTxAddr = (byte)(pCob.GetId() & (UInt32)0x1F); // mask out bit 0-4 (bit 5 and bit 6 are control bits)
	        if (nTxAddr > m_nMaxAddr)
		        return true;

	        // An empty frame with the total bit is a node startup announcement. Any other frame is
	        // ordinary activity.
	        if ((pCob.GetDataLen() == 0) && ((pCob.GetId() & (UInt32)m_nTxTotalBit) != 0))
		        CheckNetwork(nTxAddr, true, true);
	        else
		        CheckNetwork(nTxAddr, true, false);

	        // Frames without payload, such as heartbeats, only update node state.
	        if (pCob.GetDataLen() == 0)
		        return true;

	        // Payload layout: byte 0 is the receiver address, byte 1 is the object id, bytes 2 and
	        // 3 are a little-endian offset, and the rest is data.
	        nRxAddr = pCob.GetData()[0];
	        nId = pCob.GetData()[1];

	        // Frames for objects that Rx has not yet registered are dropped after the node
	        // bookkeeping.
	        if ((pDto = FindTransferObject(nId, nRxAddr, nTxAddr))!=null)
	        {
		        // A completed transfer that Rx has not yet taken blocks new chunks. They are
		        // dropped until Rx runs.
		        if (pDto.GetRxReady())
		        {
			        SetError(16u);	// Rx overflow
		        }
        		else
		        {
			        // Example: bytes 2 and 3 of 0x08 and 0x01 give offset 0x0108, which is 264.
			        nIdx = (int) pCob.GetData()[2];
			        nIdx |= ((int) pCob.GetData()[3]) << 8;
			        nCnt = pCob.GetDataLen() - (int) 4;
			        if (nCnt > 0)
			        {
				        byte[] aDataTmp = pDto.GetDataTmp().GetByteArray();
				        // Example: offset 10 with 4 bytes into a 12-byte buffer needs 14 bytes, so
				        // the chunk is dropped.
				        if (nIdx + nCnt > aDataTmp.Length)
					        return true;	// chunk does not fit into the transfer object
				        for (nBuf = (int)nIdx, i = 4; nCnt > 0; --nCnt, ++nBuf, ++i)
				        {
					        aDataTmp[nBuf] = pCob.GetData()[i];
				        }
			        }
			        // Only the chunk with the ready bit finishes a transfer. The bytes collected
			        // so far stay in the temporary buffer until then.
			        if ((pCob.GetId() & (UInt32)m_nTxReadyBit) != 0)
			        {
				        // An object with no valid data accepts completion only from a full
				        // transfer, so a delta on top of unknown data is never published.
				        if (!pDto.GetValid())	// first reception must be a total transfer
				        {
					        if ((pCob.GetId() & (UInt32)m_nTxTotalBit) != 0)
						        pDto.SetRxReady(true);
				        }
				        else
					        pDto.SetRxReady(true);
			        }
		        }
	        }
	        return true;
        }

        /*
        * Function: result = Rx(pRxObject)
        */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Rx(TclDataTransferObject pRxObject)
        {
	        CheckTimeout();

            byte nTxAddr = pRxObject.GetTxAddr();

	        // Receiving addresses must be 0 to 31. The byte wrap maps sender 0 to 255 and sender
	        // 32 to 31, both above 30, so only senders 1 to 31 pass.
	        if ((pRxObject.GetRxAddr() > m_nMaxAddr) || ((byte)(nTxAddr + byte.MaxValue) > (m_nMaxAddr - 1)))
		        TclException.ThrowArgumentOutOfRange("TclDataTransfer::Rx");

	        // The first call registers the object. Until then, frames for it are ignored.
	        if (FindTransferObject(pRxObject.GetId(), pRxObject.GetRxAddr(), pRxObject.GetTxAddr()) == null)	// unknown object
	        {
		        m_listTrfObj.Add(pRxObject);
		        pRxObject.SetIsTxObject(false);
		        ResetTimeout();
	        }

	        // Copies the completed transfer from the temporary buffer into the visible data only
	        // here, so a reader never sees half an update.
	        if (pRxObject.GetRxReady())
	        {
		        for (int i = 0; i < pRxObject.GetData().GetLen(); ++i)
		        {
			        pRxObject.GetData().GetByteArray()[i] = pRxObject.GetDataTmp().GetByteArray()[i];
		        }

		        pRxObject.SetRxReady(false);
		        pRxObject.SetValid(true);
		        return true;
	        }
	        return false;
        }

        /*
         * Function: TxBufferEmpty()
         */
        // returns true if queue is empty
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TxBufferEmpty()
        {
            bool nRetValue = m_qTx.GetCount() == 0;
            GC.KeepAlive(this);
            return nRetValue;
        }

        /*
         * Function: GetCanTxObject(pCob)
         */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetCanTxObject(TclCanObject pCob)
        {
	        // Returns false while the pacing timer runs, even if frames are queued.
	        if (m_timerGetCanTxObject.GetTime() != 0)
	        {
		        return false;
	        }

	        // While sending is inhibited, each call restarts the timeout window. So if
	        // GetCanTxObject is called more often than the window length, CheckTimeout never runs
	        // and nodes are not marked offline.
	        if (m_bInhibitTx)
	        {
		        ResetTimeout();
		        return false;
	        }

	        // The pacing timer restarts even when the queue turns out to be empty.
	        m_timerGetCanTxObject.SetTime(m_nTxTime);

	        if (m_qTx.GetCount() > 0)
	        {
		        // The frame is copied into the caller's object.
		        pCob.CopyFrom(m_qTx.Dequeue());
		        return true;
	        }
	        return false;
        }

        /*
         * Function: Tx(pTxObject)
         */
        // must be cyclically called in main
        public void Tx(TclDataTransferObject pTxObject)
        {
	        CheckTimeout();

            byte nTxAddr = pTxObject.GetTxAddr();

	        // Same address range check as in Rx: receiver 0 to 31, sender 1 to 31.
	        if ((pTxObject.GetRxAddr() > m_nMaxAddr) || ((byte)(nTxAddr + byte.MaxValue) > (m_nMaxAddr - 1)))
		        TclException.ThrowArgumentOutOfRange("TclDataTransfer::Tx");

	        // Registering a sending object marks it valid and enables heartbeats for its sender
	        // address.
	        if (FindTransferObject(pTxObject.GetId(), pTxObject.GetRxAddr(), pTxObject.GetTxAddr()) == null)	// unknown object
	        {
		        m_listTrfObj.Add(pTxObject);
		        pTxObject.SetIsTxObject(true);
		        pTxObject.SetValid(true);
		        m_aNode[pTxObject.GetTxAddr()].m_bTx = true;
	        }

	        // Even when nothing is sent, this call counts activity for the sender address and may
	        // queue a heartbeat.
	        if (CheckNetwork(pTxObject.GetTxAddr(), false, false) && !m_bInhibitTx)
	        {
		        // The temporary buffer holds the bytes last sent. If none differ and no full
		        // transfer is pending, nothing is queued.
		        if (!pTxObject.GetTxTotal())
		        {
			        bool bMustTx = false;
			        for (int i = 0; !bMustTx && (i < pTxObject.GetData().GetLen()); ++i)
			        {
				        if (pTxObject.GetData().GetByteArray()[i] != pTxObject.GetDataTmp().GetByteArray()[i])
					        bMustTx = true;
			        }
			        if (!bMustTx)
				        return;
		        }

		        // n1 is the next byte to look at. n2 is the size of the chunk to send, up to 4
		        // bytes, since 4 header bytes come first.
		        int n1 = 0;
		        while (n1 < pTxObject.GetData().GetLen())	// while data is left to transmit
		        {
			        int n2 = 4;
			        // In delta mode, unchanged bytes are skipped one at a time. A changed byte
			        // starts a 4-byte chunk even if some of its bytes are unchanged.
			        if (!pTxObject.GetTxTotal())
			        {
				        if (pTxObject.GetData().GetByteArray()[n1] == pTxObject.GetDataTmp().GetByteArray()[n1])
				        {
					        ++n1;
					        n2 = 0;
				        }
				        else
					        n2 = 4;
			        }

			        // Cuts the last chunk to the bytes left. Example: 10 bytes with n1 at 8 gives
			        // a 2-byte chunk.
			        if (n1 + n2 > pTxObject.GetData().GetLen())
				        n2 = pTxObject.GetData().GetLen() - n1;

			        if (n2 > 0)
			        {
				        m_cob.SetRtr(false);
                        int i = pTxObject.GetTxAddr();
                        ushort j = (ushort)(m_nTxId + i);
				        m_cob.SetId( j );
				        // Data length is the 4 header bytes plus the payload.
				        m_cob.SetDataLen( (byte) (n2+(int) 4) );
				        m_cob.GetData()[0] = pTxObject.GetRxAddr();
				        m_cob.GetData()[1] = pTxObject.GetId();
				        // The offset is written little-endian to match ProcessCanRxObject.
				        m_cob.GetData()[2] = (byte) n1;
				        m_cob.GetData()[3] = (byte) (n1>>8);
				        if (n2 > 0)
				        {
					        int nBuf, nInd, nCnt;
					        // nInd starts at n1 minus 4 so that nInd plus nBuf runs from n1
					        // through n1 plus n2 minus 1.
					        for (nBuf = (int)4, nInd = n1-(int)4, nCnt = n2; nCnt > 0; ++nBuf, --nCnt)
                            {
                                byte[] bp = m_cob.GetData();
                                byte b = pTxObject.GetData().GetByteArray()[nInd+nBuf];
                                bp[nBuf] = b;
                            }
                        }
				        n1 += n2;

				        // Example: with 10 bytes and only bytes 2 and 7 changed, chunks go at
				        // offsets 2 (4 bytes) and 7 (3 bytes). The second chunk reaches the end
				        // and gets the ready bit.
				        if (n1 >= pTxObject.GetData().GetLen())
				        {
					        UInt32 nInd = m_cob.GetId();
					        m_cob.SetId( nInd | m_nTxReadyBit );
				        }
				        else if (!pTxObject.GetTxTotal())
				        {
					        int nInd;
					        // If no changed bytes remain after this chunk, it is marked as the
					        // last one. Example: only byte 2 changed in 10 bytes, so the single
					        // chunk at offset 2 carries the ready bit and the loop ends.
					        for (nInd = n1; nInd < pTxObject.GetData().GetLen(); ++nInd)
					        {
						        if (pTxObject.GetData().GetByteArray()[nInd] != pTxObject.GetDataTmp().GetByteArray()[nInd])
							        break;
					        }
					        if (nInd >= pTxObject.GetData().GetLen())
					        {
						        UInt32 nId = m_cob.GetId();
						        m_cob.SetId( nId | m_nTxReadyBit);
						        n1 = pTxObject.GetData().GetLen();
					        }
				        }

				        // Every chunk of a full transfer carries the total bit, so the receiver
				        // can accept it even into an invalid object.
				        if (pTxObject.GetTxTotal())
				        {
					        UInt32 nId = m_cob.GetId();
					        m_cob.SetId( nId | m_nTxTotalBit );
				        }

				        // A failed enqueue drops only this chunk. The loop goes on, and the
				        // temporary buffer is still updated below.
				        if (!m_qTx.Enqueue(m_cob))
				        {
					        SetError(32u);	// Tx overflow
				        }
			        }
		        }

		        // Saves what was sent as the base for the next comparison.
		        for (int i = 0; i < pTxObject.GetData().GetLen(); ++i)
		        {
			        pTxObject.GetDataTmp().GetByteArray()[i] = pTxObject.GetData().GetByteArray()[i];
		        }

		        // A full transfer happens once. Later calls send only changes.
		        if (pTxObject.GetTxTotal())
		        {
			        pTxObject.SetTxTotal(false);
			        pTxObject.SetValid(true);
		        }
	        }
        }

        /**
         *  Releases used resources by disposing the transmit queue. 
         * @param disposing Indicator if this dispose is called by 
         * <see cref="Dispose()"/>.
         */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the queue is disposed, and only on an explicit Dispose call.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    ((IDisposable) m_qTx).Dispose();
                }
            }
        }

        /**
         * This generic dispose method can be called by the application layer to 
         * end the use of the instance and release the resources immediately.
         */
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    } // end class TclDataTransfer
}
