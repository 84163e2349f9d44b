/*
 * Defines the abstract base for a communication device, with Rx/Tx methods and property setters
 * per transport (CAN, serial, USB, Ethernet) that all default to false, 0 or nothing, so a derived
 * device overrides only what it supports. It also holds the state of a direct receive: the caller
 * hands a buffer and an expected byte count to SetDirectRx, then polls IsDirectRxCompleted until
 * it reports completion or the timeout timer reads zero. Close cancels a pending direct receive.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public abstract class TclComDevice : TclObject
  {
    /// <summary>
    /// Set false by the constructor; this class never sets it true.
    /// </summary>
    protected bool m_bConnected;
    /// <summary>
    /// Direct-receive state written by SetDirectRx: the caller's buffer, kept by reference, its
    /// size, the expected and received counts, and the active and completed flags.
    /// </summary>
    protected byte[] m_anDirectRxData;
    protected uint m_nDirectRxDataSize;
    protected uint m_nDirectRxCntExpected;
    protected uint m_nDirectRxCntReceived;
    protected bool m_bDirectRxActive;
    protected bool m_bDirectRxCompleted;
    /// <summary>
    /// Armed with 5000 on each SetDirectRx; IsDirectRxCompleted treats a reading of 0 as a timeout.
    /// </summary>
    protected readonly TclTimer m_timerDirectRxTimeout = new TclTimer();

    public TclComDevice()
    {
      m_bConnected = false;
    }

    // Virtual Functions //
    public virtual void Close()
    {
      m_bDirectRxActive = false;
    }

    public virtual void FirmwareUpdate()
    { }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsConnected()
    {
      return m_bConnected;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsHostConnected()
    {
      return false;
    }
    public virtual UInt32 GetHostAddr()
    {
      return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsTxBufferEmpty()
    {
      return true;
    }
    public virtual int GetTxBufferUsage()
    {
      return 0;
    }
    public virtual int GetRxBufferSize()
    {
      return 100000;
    }
    public virtual int GetRxCntAvailable()
    {
      return 0;
    }
    public virtual int GetTxCntRemaining()
    {
      return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsDirectRxSupported()
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsDirectRxCompleted()
    {
      // An inactive receive gives false; a completed one gives true once and clears the active
      // flag, so the next call returns false. A timeout also returns false, like a pending
      // receive, but clears the active flag, so later calls keep returning false.
      if (!m_bDirectRxActive)
        return false;

      if (m_bDirectRxCompleted)
      {
        m_bDirectRxActive = false;
        return true;
      }

      if (m_timerDirectRxTimeout.GetTime() == 0)
      {
        m_bDirectRxActive = false;
        return false;
      }

      return false;
    }
    public virtual uint GetDirectRxCntReceived()
    {
      return m_nDirectRxCntReceived;
    }
    public virtual uint GetDirectRxCntExpected()
    {
      return m_nDirectRxCntExpected;
    }
    /// <summary>
    /// A null buffer cancels any pending direct receive. Otherwise the received count restarts at
    /// 0, the timer is re-armed, and an expected count of 0 marks the receive complete at once, so
    /// the next IsDirectRxCompleted returns true. nDataSize is only stored here.
    /// </summary>
    public virtual void SetDirectRx(byte[] anData, UInt32 nDataSize, UInt32 nCntExpected)
    {
      if (anData != null)
      {
        m_anDirectRxData = anData;
        m_nDirectRxDataSize = nDataSize;
        m_nDirectRxCntExpected = nCntExpected;
        m_nDirectRxCntReceived = 0;

        m_timerDirectRxTimeout.SetTime(5000);

        if (m_nDirectRxCntExpected == 0)
          m_bDirectRxCompleted = true;
        else
          m_bDirectRxCompleted = false;

        m_bDirectRxActive = true;
      }
      else
        m_bDirectRxActive = false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetPropertiesCan(int nBitrate)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetPropertiesSerial(int nBaudrate,
                                       int nParity,
                                       int nDatabits,
                                       int nStopbits,
                                       int nDelayTime,
                                       [MarshalAs(UnmanagedType.U1)] bool bHalfDulex,
                                       [MarshalAs(UnmanagedType.U1)] bool b9Bits)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetPropertiesUsb(int nAddr, [MarshalAs(UnmanagedType.U1)] bool bBusPowered, int nCurrentConsumption)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetPropertiesEth(int nAddr)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool RxCan(TclCanObject pCanObject)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool TxCan(TclCanObject pCanObject)
    {
      return false;
    }

    public virtual int RxSerial(byte[] anData, int nDataLenMax)
    {
      return 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool RxSerial(ref byte rData)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool TxSerial(byte[] anData, int nDataLen)
    {
      return false;
    }

    public virtual int RxUsb(byte[] anData, int nDataLenMax)
    {
      return 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool RxUsb(ref byte rData)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool TxUsb(byte[] anData, int nDataLen)
    {
      return false;
    }

    public virtual int RxEth(byte[] anData, int nDataLenMax)
    {
      return 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool RxEth(ref byte rData)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool TxEth(byte[] anData, int nDataLen)
    {
      return false;
    }

    public virtual int GetTestVar(int nNbr)
    {
      return 0;
    }
    public virtual int GetTestVarRx()
    {
      return 0;
    }
    public virtual int GetTestVarTx()
    {
      return 0;
    }

    public virtual void Run()
    {
    }

    public virtual void Test(int nParam)
    {
    }
  }
}
