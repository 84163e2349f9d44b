using System;

namespace MIDERIX
{
  /// <summary>
  /// IO device representing any CANopen node on the CAN bus.
  /// </summary>
  public class TclCanOpenNode : TclIoDevice, IDisposable
  {
    /// <summary>
    /// Every instance reports this one shared ID, so changing it affects all nodes.
    /// </summary>
    public static ushort StaticDeviceId = 10000;

    /// <summary>
    /// Standardized COB-ID for CANopen CAN-messages.
    /// </summary>
    public enum EFctCode
    {
      NMT = 0x000,
      EMGCY = 0x080,
      /// <summary>
      /// SYNC and EMGCY have the same value, so converting 0x080 back to a name cannot tell them
      /// apart.
      /// </summary>
      SYNC = 0x080,
      PDO1TX = 0x180,
      PDO1RX = 0x200,
      PDO2TX = 0x280,
      PDO2RX = 0x300,
      PDO3TX = 0x380,
      PDO3RX = 0x400,
      PDO4TX = 0x480,
      PDO4RX = 0x500,
      SDOTX = 0x580,
      SDORX = 0x600,
      NODEGUARD = 0x700
    };

    /// <summary>
    /// Nmt commands.
    /// </summary>
    public enum ENmtCmd
    {
      START = 1,
      STOP = 2,
      RESETHW = 0x81,
      RESETCOM = 0x82
    };

    /// <summary>
    /// Sdo control byte.
    /// </summary>
    public enum ESdoCmd
    {
      DL4 = 0x22,
      DLVAR = 0x23,
      DLRESPONSE = 0x60,
      UL = 0x40,
      ULRESPONSE = 0x43,
      ERR = 0x80
    };

    private static uint MAX_SDO_RESPONSE_TIME = 1500;   //[ms]

    //---------------------------------------------------------------------------
    //--- OPERATION MODES                                                     ---
    //---------------------------------------------------------------------------

    /// <summary>
    /// Set as master or slave.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bMaster;

    /// <summary>
    /// Set or clear Run flag.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bRun;

    /// <summary>
    /// NMT start command has been sent.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bStartSent;

    /// <summary>
    /// Node guard parameters have been sent.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bNgParamSent;

    /// <summary>
    /// Node guarding has been activated in device.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bNgOnDevice;

    /// <summary>
    /// Sdo response missing.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bWaitSdoResponse;

    /// <summary>
    /// NodeGuard response missing.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bWaitNgResponse;

    /// <summary>
    /// Boot-up missing.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bWaitBootUp;

    /// <summary>
    /// Pre-operational state.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bPreOperational;

    /// <summary>
    /// Operational state.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bOperational;

    /// <summary>
    /// Reset frame sent.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bResetHw;

    /// <summary>
    /// Reset frame sent.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bResetCom;

    /// <summary>
    /// Simulated PDO-1 request and response for master.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bDoPdoRequest;

    /// <summary>
    /// Initialize object data before pre-operational entry.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bGetChildPreResetObject;

    //---------------------------------------------------------------------------
    //--- RECEIVE AND TRANSMIT BUFFERS                                        ---
    //---------------------------------------------------------------------------

    private ushort m_nRdSdoIdxOld;
    private byte m_nRdSdoSubIdxOld;

    internal enum EOp
    {
      OpUndefined,
      OpWrStart,
      OpWrStop,
      OpWrSync,
      OpWrSdo,
      OpWrPdo,
      OpRdEmgcy,
      OpRdSdo,
      OpRdPdo
    };

    public class RxTxEntry
    {
      internal EOp eOp;
      public int nPdoNbr;
      public ushort nIdx;
      public byte nSubIdx;
      public int nDataLen;
      public Boolean bValid;
      public byte[] anData;

      public RxTxEntry()
      {
        eOp = EOp.OpUndefined;
        nPdoNbr = 0;
        nIdx = 0;
        nSubIdx = 0;
        nDataLen = 0;
        bValid = false;
        // Data always has room for 8 bytes, the largest CAN payload. nDataLen says how many of
        // them are valid.
        anData = new byte[8];
      }

      public void CopyFrom(RxTxEntry pOther)
      {
        eOp = pOther.eOp;
        nPdoNbr = pOther.nPdoNbr;
        nIdx = pOther.nIdx;
        nSubIdx = pOther.nSubIdx;
        nDataLen = pOther.nDataLen;
        bValid = pOther.bValid;
        // The source entry's array must hold at least 8 bytes.
        for (int i = 0; i < 8; i++) anData[i] = pOther.anData[i];
      }
    };

    /// <summary>
    /// GetRxBuf and AddRxBuf wrap their pointers with this size, so the array must have exactly
    /// this many pre-built entries.
    /// </summary>
    private static int RXBUFSIZE = 8;
    private int m_nRxBufPtrI;
    private int m_nRxBufCnt;
    private RxTxEntry[] m_aRxBuf;

    private static int TXBUFSIZE = 48;
    private readonly CanMessageQueue m_qTx;

    //---------------------------------------------------------------------------
    //--- TIMER                                                               ---
    //---------------------------------------------------------------------------

    private readonly TclTimer m_timerTimeout;
    private readonly TclTimer m_timerRdSdo;
    private readonly TclTimer m_timerNg;
    private readonly TclTimer m_timerSdoResponse;

    //---------------------------------------------------------------------------
    //--- DISCARD ERROR                                                       ---
    //---------------------------------------------------------------------------
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] protected Boolean m_bCheckErrorAndWarning;

    //---------------------------------------------------------------------------
    //--- TX AND RX                                                           ---
    //---------------------------------------------------------------------------
    private uint m_nRepeatCntNg;
    private uint m_nRepeatCntSdo;
    private readonly TclCanObject m_cobRepeatSdo;
    private readonly TclCanObject m_cobTx;
    private readonly TclTimer m_timerGetCanTxObject;
    private uint m_nTxTime;
    private TclTimer[] m_atimerRdPdo;

    //---------------------------------------------------------------------------
    //--- TIMING VALUES                                                       ---
    //---------------------------------------------------------------------------

    /// <summary>
    /// Timeout for critical errors.
    /// </summary>
    protected uint m_nTimeTimeout;

    /// <summary>
    /// Node guarding time.
    /// </summary>
    protected uint m_nTimeNg;

    /// <summary>
    /// Periodic read request time.
    /// </summary>
    protected uint m_nTimeRq;

    /// <summary>
    /// A new node is a master with the defaults ReadFromFile falls back to: timeout 15000 ms,
    /// send time 5 ms, request time 3000 ms. It stays idle until Run(true) resets it.
    /// </summary>
    public TclCanOpenNode()
    {
      int nI;

      m_qTx = new CanMessageQueue();
      m_aRxBuf = new RxTxEntry[RXBUFSIZE];
      for (nI = 0; nI < RXBUFSIZE; nI++) m_aRxBuf[nI] = new RxTxEntry();
      m_nRxBufPtrI = 0;
      m_nRxBufCnt = 0;
      m_timerTimeout = new TclTimer();
      m_timerRdSdo = new TclTimer();
      m_timerNg = new TclTimer();
      m_timerSdoResponse = new TclTimer();
      m_timerGetCanTxObject = new TclTimer();
      m_atimerRdPdo = new TclTimer[4];
      for (nI = 0; nI < 4; nI++) m_atimerRdPdo[nI] = new TclTimer();
      m_cobRepeatSdo = new TclCanObject();
      m_cobTx = new TclCanObject();
      m_bMaster = true;
      m_bRun = false;
      m_bStartSent = false;
      m_bNgParamSent = false;
      m_bNgOnDevice = true;
      m_bWaitSdoResponse = false;
      m_bWaitNgResponse = false;
      m_bWaitBootUp = false;
      m_bPreOperational = false;
      m_bOperational = false;
      m_bResetHw = false;
      m_bResetCom = false;
      m_bDoPdoRequest = true;
      m_bGetChildPreResetObject = false;
      m_bCheckErrorAndWarning = true;
      m_nRepeatCntNg = 0;
      m_nRepeatCntSdo = 0;
      m_nTxTime = 5;
      m_nTimeRq = 3000;
      SetTimeout(15000);
    }

    /// <summary>
    /// Is current state master or slave.
    /// </summary>
    public Boolean Master
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return m_bMaster;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        m_bMaster = value;
      }
    }

    /// <summary>
    /// Timeout for critical errors.
    /// </summary>
    public uint Timeout
    {
      get
      {
        return m_nTimeTimeout;
      }
      set
      {
        SetTimeout(value);
      }
    }

    /// <summary>
    /// Send time.
    /// </summary>
    public uint TxTime
    {
      get
      {
        return m_nTxTime;
      }
      set
      {
        m_nTxTime = value;
      }
    }

    /// <summary>
    /// Periodic request time.
    /// </summary>
    public uint RequestTime
    {
      get
      {
        return m_nTimeRq;
      }
      set
      {
        // For an unsigned value this test only catches 0.
        if (value <= 0)
        {
          TclException.ThrowArgumentOutOfRange("TclCanOpenNode::SetRequestTime"); GC.KeepAlive(this);
        }
        else
        {
          m_nTimeRq = value;
        }
      }
    }

    /// <summary>
    /// Node guarding has been activated in device.
    /// </summary>
    public Boolean NgOnDevice
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return m_bNgOnDevice;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        m_bNgOnDevice = value;
      }
    }

    /// <summary>
    /// Get device id.
    /// </summary>
    /// <returns>Id.</returns>
    public override ushort GetDeviceId()
    {
      return StaticDeviceId;
    }

    /// <summary>
    /// Disassociates the component with a port.
    /// </summary>
    public override void UnAssignIo()
    {
    }

    /// <summary>
    /// Is current state master or slave.
    /// </summary>
    /// <returns>True if set to master, false if set to slave.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean GetMaster()
    {
      return m_bMaster;
    }

    /// <summary>
    /// Set master mode, true is master, false is slave.
    /// </summary>
    /// <param name="bMaster">New setting.</param>
    public void SetMaster([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bMaster)
    {
      m_bMaster = bMaster;
    }

    /// <summary>
    /// Timeout for critical errors.
    /// </summary>
    /// <returns>Timeout for critical errors.</returns>
    public uint GetTimeout()
    {
      return m_nTimeTimeout;
    }

    /// <summary>
    /// Timeout for critical errors.
    /// </summary>
    /// <param name="nTimeout">New setting.</param>
    public void SetTimeout(uint nTimeout)
    {
      // Timeouts below 1000 ms are rejected, and the previous timeout and guard time then stay in
      // place.
      if (nTimeout < 1000)
      {
        TclException.ThrowArgumentOutOfRange("TclCanOpenNode::SetTimeout"); GC.KeepAlive(this);
      }
      else
      {
        m_nTimeTimeout = nTimeout;
        // The node guard time is always one third of the timeout, for example 15000 ms gives 5000
        // ms and the minimum 1000 ms gives 333 ms. It is only updated here, so setting
        // m_nTimeTimeout directly would leave it stale.
        m_nTimeNg = nTimeout / 3;
      }
    }


    /// <summary>
    /// Send time.
    /// </summary>
    /// <returns>Time in ms.</returns>
    public uint GetTxTime()
    {
      return m_nTxTime;
    }

    /// <summary>
    /// Send time.
    /// </summary>
    /// <param name="nTxTime">New setting.</param>
    public void SetTxTime(uint nTxTime)
    {
      m_nTxTime = nTxTime;
    }

    /// <summary>
    /// Periodic request time.
    /// </summary>
    /// <returns>Time in ms.</returns>
    public uint GetRequestTime()
    {
      return m_nTimeRq;
    }

    /// <summary>
    /// Periodic request time.
    /// </summary>
    /// <param name="nRequestTime">New setting.</param>
    public void SetRequestTime(uint nRequestTime)
    {
      if (nRequestTime <= 0)
      {
        TclException.ThrowArgumentOutOfRange("TclCanOpenNode::SetRequestTime"); GC.KeepAlive(this);
      }
      else
      {
        m_nTimeRq = nRequestTime;
      }
    }

    /// <summary>
    /// Node guarding has been activated in device.
    /// </summary>
    /// <returns>True if on or false if not on.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean GetNgOnDevice()
    {
      return m_bNgOnDevice;
    }

    /// <summary>
    /// Set whether node guarding has been activated in device.
    /// </summary>
    /// <param name="bNgOnDevice">New setting.</param>
    public void SetNgOnDevice([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bNgOnDevice)
    {
      m_bNgOnDevice = bNgOnDevice;
    }

    /// <summary>
    /// Test if node is in pre-operational state.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean IsPreOperational()
    {
      return m_bPreOperational;
    }

    /// <summary>
    /// Test if node is in operational state.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean IsOperational()
    {
      return m_bOperational;
    }

    /// <summary>
    /// Test if there are object sheduled for transmission.
    /// </summary>
    /// <returns>True if tx queue is empty or false if not empty.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean IsTxBufferEmpty()
    {
      //--- Check if transmit object queue is empty ---
      Boolean bResult = m_qTx.GetCount() == 0;
      GC.KeepAlive(this);
      return bResult;
    }

    /// <summary>
    /// Test if state can is operational.
    /// </summary>
    /// <returns>True is can state = operational.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual Boolean IsReady()
    {
      return m_bOperational;
    }

    /// <summary>
    /// Test if run flag has been set.
    /// </summary>
    /// <returns>True if set or false if not set.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean IsRun()
    {
      return m_bRun;
    }

    /// <summary>
    /// Counts NGs that has been repeated because no response has been seen. (for diagnostic purposes only)
    /// </summary>
    public uint GetRepeatCntNg()
    {
      return m_nRepeatCntNg;
    }

    public uint GetRepeatCntSdo()
    {
      return m_nRepeatCntSdo;
    }

    /// <summary>
    /// Methods for sending SDO and PDO objects.
    /// Handles simulated request and response for PDO1. ONLY MASTER
    /// </summary>
    /// <param name="pTx">Entry to add.</param>
    /// <returns>[true] on success or [false] on failure.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    private Boolean AddTxBuf(RxTxEntry pTx)
    {
      // Only a master queues requests. In slave mode every write and request returns false after
      // logging.
      if (!m_bMaster)
      {
        TclLog.AddMessage("TclCanOpenNode::AddTxBuf called in slave mode\n"); GC.KeepAlive(this);
        return false;
      }
      // Once the start command has been sent and the timeout timer has run out, nothing more is
      // queued until Reset or Run restarts the timer.
      if ((m_timerTimeout.GetTime() == 0) && (m_bStartSent))
      {
        return false;
      }
      // A full queue is reported as error 0x20, which ClearError later answers with a
      // communication reset.
      if (!m_qTx.Enqueue(pTx))
      {
        SetError(0x20);
        return false;
      }
      return true;
    }



    private void AddRxBuf(RxTxEntry pRx)
    {
      // The pointer moves before the write, so m_nRxBufPtrI always marks the newest entry. Once
      // all 8 slots are valid, each new entry replaces the oldest one and the count stays at 8.
      m_nRxBufPtrI = (m_nRxBufPtrI + 1) % RXBUFSIZE;
      if (m_aRxBuf[m_nRxBufPtrI].bValid)
      {
        m_nRxBufCnt -= 1;
      }
      pRx.bValid = true;
      // CopyFrom fills the slot's existing array, so every slot keeps its own 8-byte buffer and
      // never shares the caller's.
      m_aRxBuf[m_nRxBufPtrI].CopyFrom(pRx);
      m_nRxBufCnt += 1;
    }

    private RxTxEntry GetRxBuf(ushort nIdx, byte nSubIdx, EOp eOp, int nPdoNbr)
    {
      if (m_nRxBufCnt == 0)
      {
        return null;
      }
      int nRxPtr;
      int nTmp = m_nRxBufPtrI;

      // The search starts one past the newest slot, which is the oldest one, and ends at the
      // newest, so the oldest matching entry is returned first. With 8 slots and the newest at 3,
      // the order is 4, 5, 6, 7, 0, 1, 2, 3.
      for (nRxPtr = nTmp;;)
      {
        nRxPtr = (nRxPtr + 1) % RXBUFSIZE;
        RxTxEntry pEntry = m_aRxBuf[nRxPtr];
        if ((pEntry.bValid == true) && (pEntry.nIdx == nIdx) && (pEntry.nSubIdx == nSubIdx) && (pEntry.eOp == eOp) && (pEntry.nPdoNbr == nPdoNbr))
        {
          m_aRxBuf[nRxPtr].bValid = false;
          m_nRxBufCnt -= 1;
          // The returned slot is the buffer's own entry, not a copy, so its data must be read
          // before the next AddRxBuf can overwrite that slot.
          return m_aRxBuf[nRxPtr];

        }
        if (nRxPtr == nTmp)
          return null;
      }
    }


    /// <summary>
    /// SDO read.
    /// </summary>
    /// <param name="nIdx">Index.</param>
    /// <param name="nSubIdx">Sub-index.</param>
    /// <returns>True if request is successfully added to the queue.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean RequestSdo(ushort nIdx, byte nSubIdx)
    {
      RxTxEntry pTx = new RxTxEntry();
      pTx.eOp = EOp.OpRdSdo;
      pTx.nIdx = nIdx;
      pTx.nSubIdx = nSubIdx;
      // These fields are recorded so a following RdSdo for the same object does not send a second
      // request before the period ends.
      m_nRdSdoIdxOld = nIdx;
      m_nRdSdoSubIdxOld = nSubIdx;
      m_timerRdSdo.SetTime(m_nTimeRq);
      GC.KeepAlive(this);
      return AddTxBuf(pTx);
    }

    /// <summary>
    /// Perform SDO read - nonblocking.
    /// </summary>
    /// <param name="nIdx">Index.</param>
    /// <param name="nSubIdx">Sub-index.</param>
    /// <param name="rData">Store read value in this variable.</param>
    /// <returns>True on success or false on failure.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean RdSdo(ushort nIdx, byte nSubIdx, ref uint rData)
    {
      RxTxEntry pRx = GetRxBuf(nIdx, nSubIdx, EOp.OpRdSdo, 0);
      if (pRx != null)
      {
        // The four data bytes are read little-endian, so bytes 0x78, 0x56, 0x34, 0x12 give
        // 0x12345678.
        rData = (((((uint)pRx.anData[3]) << 24) | (((uint)pRx.anData[2]) << 16)) | (((uint)pRx.anData[1]) << 8)) | (((uint)pRx.anData[0]));
        m_timerRdSdo.SetTime(0);
        GC.KeepAlive(this);
        return true;
      }

      //--- Add read request to tx buffer if master and nessasary ---
      if (!m_bMaster) return false;

      // A change of index or sub-index clears the timer, so the new object is requested at once
      // instead of after the rest of the old period.
      if (nIdx != m_nRdSdoIdxOld)
      {
        m_nRdSdoIdxOld = nIdx;
        m_timerRdSdo.SetTime(0);
      }

      if (nSubIdx != m_nRdSdoSubIdxOld)
      {
        m_nRdSdoSubIdxOld = nSubIdx;
        m_timerRdSdo.SetTime(0);
      }

      // Requests for the same object are repeated at most once per m_nTimeRq until a response
      // arrives. Until then the call returns false and rData is unchanged.
      if (m_timerRdSdo.GetTime() == 0)
      {
        RxTxEntry pTx = new RxTxEntry();
        pTx.eOp = EOp.OpRdSdo;
        pTx.nIdx = nIdx;
        pTx.nSubIdx = nSubIdx;
        AddTxBuf(pTx);
        m_timerRdSdo.SetTime(m_nTimeRq);
      }
      GC.KeepAlive(this);
      return false;
    }

    /// <summary>
    /// PDO read - only master and only simulation.
    /// </summary>
    /// <param name="nPdoNbr">Number 1..4.</param>
    /// <param name="anData">Store read value in this variable.</param>
    /// <returns>Read number of bytes read. </returns>
    public int RdPdo(int nPdoNbr, byte[] anData)
    {
      if ((nPdoNbr >= 1) && (nPdoNbr <= 4))
      {
        int nI;
        RxTxEntry pRx = GetRxBuf(0, 0, EOp.OpRdPdo, nPdoNbr);
        if (pRx != null)
        {
          // anData must hold at least nDataLen bytes, which can be up to 8.
          for (nI = 0; nI < pRx.nDataLen; nI++) anData[nI] = pRx.anData[nI];
          // After a response, the timer restarts so the next request waits a full period.
          m_atimerRdPdo[nPdoNbr - 1].SetTime(m_nTimeRq);
          GC.KeepAlive(this);
          return pRx.nDataLen;
        }

        //....Add read request to tx buffer if master and nessasary

        if ((m_bDoPdoRequest) && (m_bMaster))
        {
          if (m_atimerRdPdo[nPdoNbr - 1].GetTime() == 0)
          {
            RxTxEntry pTx = new RxTxEntry();
            pTx.eOp = EOp.OpRdPdo;
            pTx.nPdoNbr = nPdoNbr;
            AddTxBuf(pTx);
            m_atimerRdPdo[nPdoNbr - 1].SetTime(m_nTimeRq);
          }
          GC.KeepAlive(this);
        }
        return 0;
      }
      TclException.ThrowArgumentOutOfRange("TclCanOpenNode::RdPdo"); GC.KeepAlive(this);
      return 0;
    }

    /// <summary>
    /// Read PDO write - used if slave is master. Reads data from response buffer. Call periodically - as needed.
    /// </summary>
    /// <param name="nPdoNbr">Number 1..4.</param>
    /// <param name="anData">Store read value in this buffer.</param>
    /// <returns>Read number of bytes read. </returns>
    public int RdPdoWrMaster(int nPdoNbr, byte[] anData)
    {
      int nI;

      if ((nPdoNbr < 1) || (nPdoNbr > 4))
      {
        TclException.ThrowArgumentOutOfRange("TclCanOpenNode::RdPdoWrMaster");
      }

      // This returns PDO writes that were received and stored with OpWrPdo, and only from the
      // response buffer. It never queues a request.
      RxTxEntry pRx = GetRxBuf(0, 0, EOp.OpWrPdo, nPdoNbr);
      if (pRx != null)
      {
        for (nI = 0; nI < pRx.nDataLen; nI++) anData[nI] = pRx.anData[nI];
        return pRx.nDataLen;
      }
      return 0;
    }

    /// <summary>
    /// Read emergency buffer.
    /// </summary>
    /// <param name="anData">Store read value in this variable.</param>
    /// <returns>Read number of bytes read. </returns>
    public int RdEmgcy(byte[] anData)
    {
      int nI;
      RxTxEntry pRx = GetRxBuf(0, 0, EOp.OpRdEmgcy, 0);
      if (pRx != null)
      {
        for (nI = 0; nI < pRx.nDataLen; nI++) anData[nI] = pRx.anData[nI];
        return pRx.nDataLen;
      }
      return 0;
    }

    /// <summary>
    /// SDO write.
    /// </summary>
    /// <param name="nIdx">Index.</param>
    /// <param name="nSubIdx">Sub-index.</param>
    /// <param name="nData">Data.</param>
    /// <param name="nDataLen">Length.</param>
    /// <returns>True if request is successfully added to the queue.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean WrSdo(ushort nIdx, byte nSubIdx, uint nData, int nDataLen)
    {
      // Lengths above 4 are rejected because an expedited SDO carries at most 4 data bytes.
      if (nDataLen > 4)
      {
        TclException.ThrowArgumentOutOfRange("TclCanOpenNode::WrSdo"); GC.KeepAlive(this);
        return false;
      }

      RxTxEntry pTx = new RxTxEntry();
      pTx.eOp = EOp.OpWrSdo;
      pTx.nIdx = nIdx;
      pTx.nSubIdx = nSubIdx;
      pTx.nDataLen = nDataLen;
      // The value is packed little-endian into bytes 0..3. For example, 0x12345678 is stored as
      // 0x78, 0x56, 0x34, 0x12. nDataLen says how many of those bytes count.
      pTx.anData[3] = (byte)(nData >> 24);
      pTx.anData[2] = (byte)(nData >> 16);
      pTx.anData[1] = (byte)(nData >> 8);
      pTx.anData[0] = (byte)nData;
      return AddTxBuf(pTx);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean WrSdo(ushort nIdx, byte nSubIdx, uint nData)
    {
      return WrSdo(nIdx, nSubIdx, nData, 0);
    }

    /// <summary>
    /// PDO write.
    /// </summary>
    /// <param name="nPdoNbr">Number.</param>
    /// <param name="anData">Data.</param>
    /// <param name="nDataLen">Length.</param>
    /// <returns>True if request is successfully added to the queue.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean WrPdo(int nPdoNbr, byte[] anData, int nDataLen)
    {
      int nI;
      // A PDO needs 1 to 8 bytes and a number from 1 to 4. Anything else is rejected without
      // queueing.
      if ((nPdoNbr >= 1) && (nPdoNbr <= 4) && (nDataLen != 0) && (nDataLen <= 8))
      {
        RxTxEntry pTx = new RxTxEntry();
        pTx.eOp = EOp.OpWrPdo;
        pTx.nPdoNbr = nPdoNbr;
        pTx.nDataLen = nDataLen;
        for (nI = 0; nI < nDataLen; nI++) pTx.anData[nI] = anData[nI];
        return AddTxBuf(pTx);
      }
      TclException.ThrowArgumentOutOfRange("TclCanOpenNode::WrPdo"); GC.KeepAlive(this);
      return false;
    }

    /// <summary>
    /// PDO write - direct.
    /// </summary>
    /// <param name="nPdoNbr">Number.</param>
    /// <param name="anData">Data.</param>
    /// <param name="nDataLen">Length.</param>
    /// <param name="pComDevice">Tx to this interface.</param>
    public void WrPdoFast(int nPdoNbr, byte[] anData, int nDataLen, TclComDevice pComDevice)
    {
      int nI;
      switch (nPdoNbr)
      {
        // The COB-ID is the receive PDO base plus the low byte of the node address. For example,
        // PDO 2 on node 5 gives 0x300 + 5 = 0x305. Any other PDO number keeps the ID from the
        // previous call.
        case 1: m_cobTx.SetId((uint)((byte)m_nAddress + (uint)EFctCode.PDO1RX)); break;
        case 2: m_cobTx.SetId((uint)((byte)m_nAddress + (uint)EFctCode.PDO2RX)); break;
        case 3: m_cobTx.SetId((uint)((byte)m_nAddress + (uint)EFctCode.PDO3RX)); break;
        case 4: m_cobTx.SetId((uint)((byte)m_nAddress + (uint)EFctCode.PDO4RX)); break;
      }
      m_cobTx.SetRtr(false);
      m_cobTx.SetDataLen(nDataLen);
      // This bypasses the queue and the master check. The shared m_cobTx is overwritten on every
      // call, and nothing is sent if pComDevice is null.
      for (nI = 0; nI < nDataLen; nI++) m_cobTx.GetData()[nI] = anData[nI];
      if (pComDevice != null) pComDevice.TxCan(m_cobTx);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Send NMT command request.
    /// </summary>
    /// <returns>True if request is successfully added to the queue.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean WrStart()
    {
      RxTxEntry pTx = new RxTxEntry();
      pTx.eOp = EOp.OpWrStart;
      return AddTxBuf(pTx);
    }

    /// <summary>
    /// Send NMT command request.
    /// </summary>
    /// <returns>True if request is successfully added to the queue.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean WrStop()
    {
      RxTxEntry pTx = new RxTxEntry();
      pTx.eOp = EOp.OpWrStop;
      return AddTxBuf(pTx);
    }

    /// <summary>
    /// Send NMT command request.
    /// </summary>
    /// <returns>True if request is successfully added to the queue.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean WrSync()
    {
      RxTxEntry pTx = new RxTxEntry();
      pTx.eOp = EOp.OpWrSync;
      return AddTxBuf(pTx);
    }

    /// <summary>
    /// Take a CAN object received from the bus. Objects of this node (its address in the low 7
    /// bits of the COB-ID) are consumed: boot-up and guarding answers, SDO answers, emergencies
    /// and PDOs. Any object of the node restarts the timeout timer.
    /// </summary>
    /// <param name="pCob">Received object.</param>
    /// <returns>True if the object belonged to this node.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean ProcessCanRxObject(TclCanObject pCob)
    {
      uint nId = pCob.GetId();
      uint nFct = nId & 0x780;
      byte[] anData = pCob.GetData();
      int nI;

      if (!m_bRun) return false;
      // NMT commands come from a master. A slave follows the commands for its address or for all
      // nodes (address 0) to know the node's state.
      if (nId == (uint)EFctCode.NMT)
      {
        if ((m_bMaster) || (pCob.GetDataLen() < 2)) return false;
        if ((anData[1] != 0) && (anData[1] != (byte)m_nAddress)) return false;
        switch (anData[0])
        {
          case (byte)ENmtCmd.START: m_bOperational = true; m_bPreOperational = false; break;
          case (byte)ENmtCmd.STOP: m_bOperational = false; m_bPreOperational = false; break;
          case (byte)ENmtCmd.RESETHW:
          case (byte)ENmtCmd.RESETCOM: m_bOperational = false; m_bPreOperational = false; m_bWaitBootUp = true; break;
        }
        return anData[1] != 0;
      }
      if ((nId & 0x7F) != (byte)m_nAddress) return false;
      // SYNC (0x080) has no address part, so an address of 0 never takes it as an emergency.
      if ((nId & 0x7F) == 0) return false;

      RxTxEntry pRx = new RxTxEntry();
      switch (nFct)
      {
        case (uint)EFctCode.NODEGUARD:
          if ((pCob.GetRtr()) || (pCob.GetDataLen() < 1)) return false;
          // Bit 7 is the toggle bit. State 0 is the boot-up message, 0x7F pre-operational,
          // 5 operational and 4 stopped.
          switch (anData[0] & 0x7F)
          {
            case 0x00:
              m_bWaitBootUp = false;
              m_bPreOperational = true;
              m_bOperational = false;
              break;
            case 0x7F:
              m_bWaitNgResponse = false;
              m_bPreOperational = true;
              m_bOperational = false;
              break;
            case 0x05:
              m_bWaitNgResponse = false;
              m_bPreOperational = false;
              m_bOperational = true;
              break;
            default:
              m_bWaitNgResponse = false;
              m_bPreOperational = false;
              m_bOperational = false;
              break;
          }
          break;

        case (uint)EFctCode.SDOTX:
          if (pCob.GetDataLen() < 8) return false;
          pRx.nIdx = (ushort)(anData[1] | (anData[2] << 8));
          pRx.nSubIdx = anData[3];
          // Only the answer to the request in flight (same object, download or upload alike)
          // counts; a late answer to a repeated request is dropped.
          if ((!m_bWaitSdoResponse) || (pRx.nIdx != (ushort)(m_cobRepeatSdo.GetData()[1] | (m_cobRepeatSdo.GetData()[2] << 8))) || (pRx.nSubIdx != m_cobRepeatSdo.GetData()[3]))
          {
            break;
          }
          if (anData[0] == (byte)ESdoCmd.ERR)
          {
            m_bWaitSdoResponse = false;
            // The node refused the request; bytes 4..7 hold its abort code. It is an error the
            // device reports: 0x400, the bit the drive sets for its own errors.
            TclLog.AddMessage(string.Format("TclCanOpenNode: node {0} refused SDO {1:X4}.{2} (abort code {3:X8})\n", m_nAddress, pRx.nIdx, pRx.nSubIdx, (uint)(anData[4] | (anData[5] << 8) | (anData[6] << 16) | (anData[7] << 24))));
            if ((m_bCheckErrorAndWarning) || (!m_bOperational))
            {
              SetError(0x400);
            }
          }
          else if (((anData[0] & 0xE0) == (byte)ESdoCmd.DLRESPONSE) && ((m_cobRepeatSdo.GetData()[0] & 0xE0) == 0x20))
          {
            m_bWaitSdoResponse = false;
          }
          else if (((anData[0] & 0xE0) == (byte)ESdoCmd.UL) && (m_cobRepeatSdo.GetData()[0] == (byte)ESdoCmd.UL))
          {
            m_bWaitSdoResponse = false;
            pRx.eOp = EOp.OpRdSdo;
            // With the size bit set, bits 2-3 tell how many of the 4 bytes are unused.
            pRx.nDataLen = ((anData[0] & 0x01) != 0) ? 4 - ((anData[0] >> 2) & 3) : 4;
            for (nI = 0; nI < 4; nI++) pRx.anData[nI] = (nI < pRx.nDataLen) ? anData[nI + 4] : (byte)0;
            AddRxBuf(pRx);
          }
          break;

        case (uint)EFctCode.EMGCY:
          pRx.eOp = EOp.OpRdEmgcy;
          pRx.nDataLen = pCob.GetDataLen();
          for (nI = 0; nI < pRx.nDataLen; nI++) pRx.anData[nI] = anData[nI];
          AddRxBuf(pRx);
          break;

        case (uint)EFctCode.PDO1TX:
        case (uint)EFctCode.PDO2TX:
        case (uint)EFctCode.PDO3TX:
        case (uint)EFctCode.PDO4TX:
          if ((pCob.GetRtr()) || (pCob.GetDataLen() == 0)) return false;
          pRx.eOp = EOp.OpRdPdo;
          pRx.nPdoNbr = (int)((nFct - (uint)EFctCode.PDO1TX) / 0x100) + 1;
          pRx.nDataLen = pCob.GetDataLen();
          for (nI = 0; nI < pRx.nDataLen; nI++) pRx.anData[nI] = anData[nI];
          AddRxBuf(pRx);
          break;

        case (uint)EFctCode.PDO1RX:
        case (uint)EFctCode.PDO2RX:
        case (uint)EFctCode.PDO3RX:
        case (uint)EFctCode.PDO4RX:
          // PDO writes to the node come from the master. A slave keeps them for RdPdoWrMaster.
          if ((m_bMaster) || (pCob.GetRtr()) || (pCob.GetDataLen() == 0)) return false;
          pRx.eOp = EOp.OpWrPdo;
          pRx.nPdoNbr = (int)((nFct - (uint)EFctCode.PDO1RX) / 0x100) + 1;
          pRx.nDataLen = pCob.GetDataLen();
          for (nI = 0; nI < pRx.nDataLen; nI++) pRx.anData[nI] = anData[nI];
          AddRxBuf(pRx);
          break;

        default:
          return false;
      }
      m_timerTimeout.SetTime(m_nTimeTimeout);
      GC.KeepAlive(this);
      return true;
    }

    /// <summary>
    /// Get the next CAN object this node sends, at most one per send time (TxTime). In order:
    /// the child's objects before a reset, the NMT reset, a repeated SDO request whose answer
    /// is missing, the node guarding request and then the queued requests. While an SDO answer
    /// is awaited, the queue waits, so SDOs go out one at a time. Only a master sends.
    /// </summary>
    /// <param name="pCob">Object to fill.</param>
    /// <returns>True if pCob holds an object to send.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean GetCanTxObject(TclCanObject pCob)
    {
      int nI;
      byte nNode = (byte)m_nAddress;

      if ((!m_bRun) || (!m_bMaster)) return false;
      if (m_timerGetCanTxObject.GetTime() != 0) return false;
      pCob.SetRtr(false);

      if (m_bGetChildPreResetObject)
      {
        if (GetChildPreResetObject(pCob))
        {
          m_timerGetCanTxObject.SetTime(m_nTxTime);
          return true;
        }
        m_bGetChildPreResetObject = false;
      }

      //--- NMT reset; the node answers with its boot-up message ---
      if ((m_bResetHw) || (m_bResetCom))
      {
        pCob.SetId((uint)EFctCode.NMT);
        pCob.SetDataLen(2);
        pCob.GetData()[0] = (byte)(m_bResetHw ? ENmtCmd.RESETHW : ENmtCmd.RESETCOM);
        pCob.GetData()[1] = nNode;
        m_bResetHw = false;
        m_bResetCom = false;
        m_bWaitBootUp = true;
        m_timerTimeout.SetTime(m_nTimeTimeout);
        m_timerGetCanTxObject.SetTime(m_nTxTime);
        return true;
      }
      if (m_bWaitBootUp) return false;

      //--- SDO answer missing: repeat the request ---
      if ((m_bWaitSdoResponse) && (m_timerSdoResponse.GetTime() == 0))
      {
        pCob.CopyFrom(m_cobRepeatSdo);
        m_nRepeatCntSdo++;
        m_timerSdoResponse.SetTime(MAX_SDO_RESPONSE_TIME);
        m_timerGetCanTxObject.SetTime(m_nTxTime);
        return true;
      }

      //--- Node guarding, once its parameters went to the node ---
      if ((m_bNgParamSent) && (m_timerNg.GetTime() == 0))
      {
        if (m_bWaitNgResponse) m_nRepeatCntNg++;
        pCob.SetId((uint)EFctCode.NODEGUARD + nNode);
        pCob.SetRtr(true);
        pCob.SetDataLen(1);
        pCob.GetData()[0] = 0;
        m_bWaitNgResponse = true;
        m_timerNg.SetTime(m_nTimeNg);
        m_timerGetCanTxObject.SetTime(m_nTxTime);
        return true;
      }

      if (m_bWaitSdoResponse) return false;
      RxTxEntry pTx = m_qTx.Dequeue();
      if (pTx == null) return false;

      switch (pTx.eOp)
      {
        case EOp.OpWrStart:
        case EOp.OpWrStop:
          pCob.SetId((uint)EFctCode.NMT);
          pCob.SetDataLen(2);
          pCob.GetData()[0] = (byte)((pTx.eOp == EOp.OpWrStart) ? ENmtCmd.START : ENmtCmd.STOP);
          pCob.GetData()[1] = nNode;
          if (pTx.eOp == EOp.OpWrStart)
          {
            m_bStartSent = true;
            m_timerTimeout.SetTime(m_nTimeTimeout);
            // The next guarding answer confirms the operational state.
            m_timerNg.SetTime(0);
          }
          else
          {
            m_bOperational = false;
          }
          break;

        case EOp.OpWrSync:
          pCob.SetId((uint)EFctCode.SYNC);
          pCob.SetDataLen(0);
          break;

        case EOp.OpWrSdo:
        case EOp.OpRdSdo:
          pCob.SetId((uint)EFctCode.SDORX + nNode);
          pCob.SetDataLen(8);
          if (pTx.eOp == EOp.OpRdSdo)
          {
            pCob.GetData()[0] = (byte)ESdoCmd.UL;
          }
          else if (pTx.nDataLen == 0)
          {
            // Length 0: four bytes, size not indicated.
            pCob.GetData()[0] = (byte)ESdoCmd.DL4;
          }
          else
          {
            // Size indicated: bits 2-3 count the unused bytes, so 1 byte gives 0x2F, 2 give 0x2B.
            pCob.GetData()[0] = (byte)((byte)ESdoCmd.DLVAR | ((4 - pTx.nDataLen) << 2));
          }
          pCob.GetData()[1] = (byte)pTx.nIdx;
          pCob.GetData()[2] = (byte)(pTx.nIdx >> 8);
          pCob.GetData()[3] = pTx.nSubIdx;
          for (nI = 0; nI < 4; nI++) pCob.GetData()[nI + 4] = (pTx.eOp == EOp.OpWrSdo) ? pTx.anData[nI] : (byte)0;
          if (pTx.nIdx == 0x100D) m_bNgParamSent = true;
          m_cobRepeatSdo.CopyFrom(pCob);
          m_bWaitSdoResponse = true;
          m_timerSdoResponse.SetTime(MAX_SDO_RESPONSE_TIME);
          break;

        case EOp.OpWrPdo:
        case EOp.OpRdPdo:
          // Receive PDOs of the node (0x200, 0x300, ...) are written, its transmit PDOs (0x180,
          // 0x280, ...) requested by a remote frame.
          if (pTx.eOp == EOp.OpWrPdo)
          {
            pCob.SetId((uint)EFctCode.PDO1RX + (uint)((pTx.nPdoNbr - 1) * 0x100) + nNode);
            pCob.SetDataLen(pTx.nDataLen);
            for (nI = 0; nI < pTx.nDataLen; nI++) pCob.GetData()[nI] = pTx.anData[nI];
          }
          else
          {
            pCob.SetId((uint)EFctCode.PDO1TX + (uint)((pTx.nPdoNbr - 1) * 0x100) + nNode);
            pCob.SetRtr(true);
            pCob.SetDataLen(0);
          }
          break;

        default:
          return false;
      }
      m_timerGetCanTxObject.SetTime(m_nTxTime);
      GC.KeepAlive(this);
      return true;
    }

    /// <summary>
    /// Reset state machine.
    /// </summary>
    /// <param name="bHardware">True if hardware reset (removal of overload or other device hardware error) or false if communication software.</param>
    public override void Reset([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bHardware)
    {
      int nI;

      // The queue is cleared before the guarding writes below are added, so those writes are the
      // first entries after a reset.
      m_qTx.Clear();
      m_nRxBufPtrI = 0;
      m_nRxBufCnt = 0;
      for (nI = 0; nI < RXBUFSIZE; nI++) m_aRxBuf[nI].bValid = false;
      // The timeout timer is restarted before the SDO writes below. AddTxBuf refuses entries once
      // the timer has run out while m_bStartSent is still set from the previous cycle.
      m_timerTimeout.SetTime(m_nTimeTimeout);
      m_timerNg.SetTime(0);
      m_bWaitSdoResponse = false;
      m_bWaitNgResponse = false;
      m_nError = 0;
      if (bHardware)
      {
        m_bResetCom = false;
        m_bResetHw = true;
      }
      else
      {
        m_bResetCom = true;
        m_bResetHw = false;
      }
      m_bPreOperational = false;
      m_bOperational = false;
      if (m_bMaster)
      {
        // Object 0x100C receives the guard time and object 0x100D the life time factor. A factor
        // of 3 on a guard time of timeout / 3 makes the node's life time match the timeout, for
        // example 5000 ms * 3 = 15000 ms. A factor of 0 turns guarding off on the device.
        WrSdo(0x100C, 0, m_nTimeNg, 2);
        if (m_bNgOnDevice)
        {
          WrSdo(0x100D, 0, 3, 1);
        }
        else
        {
          WrSdo(0x100D, 0, 0, 1);
        }
      }
      // Clearing m_bStartSent only after the writes are queued keeps AddTxBuf's expired-timeout
      // check in force while they are added.
      m_bStartSent = false;
      m_bNgParamSent = false;
      if (m_bMaster) m_bGetChildPreResetObject = true;
    }

    /// <summary>
    /// Clear all errors.
    /// </summary>
    public override void ClearError()
    {
      m_bWaitSdoResponse = false;
      m_bWaitNgResponse = false;
      // Mask 0x120 covers 0x100, the service timeout raised in Run, and 0x20, the full transmit
      // queue raised in AddTxBuf. Either one forces a communication reset before the error is
      // cleared.
      if ((m_nError & 0x120) != 0)
      {
        Reset(false);
      }
      m_nError = 0;
    }

    /// <summary>
    /// Discard errors? (Unreliable indication of error state - do not use).
    /// </summary>
    /// <param name="bCheckErrorAndWarning">false = stop SdoError indication when MODE_OPERATIONAL.</param>
    public void CheckErrorAndWarning([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bCheckErrorAndWarning)
    {
      m_bCheckErrorAndWarning = bCheckErrorAndWarning;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual Boolean GetChildPreResetObject(TclCanObject pCob)
    {
      return false;
    }


    /// <summary>
    /// Set or clear operation flag.
    /// </summary>
    /// <param name="bRun">True if operation flag is to be set and false if operation flag is to be cleared.</param>
    public virtual void Run([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bRun)
    {
      // Only the change from stopped to running resets communication. Calling Run(true) again
      // while running does not reset.
      if ((bRun) && (!m_bRun))
      {
        Reset(false);
      }
      m_bRun = bRun;
      // While stopped, the timeout timer is held at its full value, so the timeout check below can
      // never fire.
      if (!bRun)
      {
        m_timerTimeout.SetTime(m_nTimeTimeout);
        m_bPreOperational = false;
        m_bOperational = false;
      }

      //--- Is services responding normally - error otherwise ---
      if (m_timerTimeout.GetTime() == 0)
      {
        // A timeout is only an error after the start command or while boot-up is awaited. An idle
        // node does not raise 0x100.
        if ((m_bStartSent) || (m_bWaitBootUp))
        {
          SetError(0x100);
        }
        if (m_bStartSent)
        {
          m_bPreOperational = false;
          m_bOperational = false;
        }
      }
    }

    /// <summary>
    /// Save node to file.
    /// </summary>
    /// <param name="File">File handle.</param>
    /// <param name="strPrefix">Key prefix.</param>
    public override void WriteToFile(TclFileHandle File, string strPrefix)
    {
      base.WriteToFile(File, strPrefix);
      TclFileIo FileIo = TclPlatform.GetPlatform().GetFileIo();
      Boolean bMaster;
      uint nRequestTime;
      uint nTimeout;
      uint nTxTime;
      bMaster = m_bMaster;
      // The key names must match those in ReadFromFile. The guard time is not stored because it is
      // rebuilt from Timeout when read.
      FileIo.Write(File, strPrefix + "Master", bMaster);
      nTimeout = m_nTimeTimeout;
      FileIo.Write(File, strPrefix + "Timeout", nTimeout);
      nTxTime = m_nTxTime;
      FileIo.Write(File, strPrefix + "TxTime", nTxTime);
      nRequestTime = m_nTimeRq;
      FileIo.Write(File, strPrefix + "RequestTime", nRequestTime);

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Read node from file.
    /// </summary>
    /// <param name="File">File handle.</param>
    /// <param name="strPrefix">Key prefix.</param>
    public override void ReadFromFile(TclFileHandle File, string strPrefix)
    {
      base.ReadFromFile(File, strPrefix);
      TclFileIo FileIo = TclPlatform.GetPlatform().GetFileIo();
      Boolean bMaster = false;
      uint nRequestTime = 0;
      uint nTimeout = 0;
      uint nTxTime = 0;
      // Missing keys fall back to master mode, a timeout of 15000 ms, a send time of 5 ms and a
      // request time of 3000 ms.
      FileIo.Read(File, strPrefix + "Master", ref bMaster, true);
      m_bMaster = bMaster;
      FileIo.Read(File, strPrefix + "Timeout", ref nTimeout, 15000u);
      // The timeout goes through SetTimeout so the guard time is derived again. A stored value
      // below 1000 ms is rejected.
      SetTimeout(nTimeout);
      FileIo.Read(File, strPrefix + "TxTime", ref nTxTime, 5u);
      m_nTxTime = nTxTime;
      FileIo.Read(File, strPrefix + "RequestTime", ref nRequestTime, 3000u);
      if (nRequestTime <= 0)
      {
        TclException.ThrowArgumentOutOfRange("TclCanOpenNode::SetRequestTime"); GC.KeepAlive(this);
      }
      else
      {
        m_nTimeRq = nRequestTime;
      }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean GetWaitNgResponse()
    {
      return m_bWaitNgResponse;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public Boolean GetWaitSdoResponse()
    {
      return m_bWaitSdoResponse;
    }


    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] Boolean bDisposing)
    {
      if (bDisposing)
      {
        ((IDisposable)m_qTx).Dispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
