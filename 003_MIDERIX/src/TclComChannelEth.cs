/*
 * Assembles bytes from an Ethernet-type device into CAN objects or team frames, and sends those
 * types and raw bytes back through the same device. Both framed Rx overloads share one set of
 * receive fields (write index, expected length, restart and ready flags, and a timeout timer), so
 * a frame half-read by one is continued by whichever overload is called next. Each framed Rx
 * drains bytes until one frame completes or the device has none left, and resumes on the next
 * call. Every method returns false or zero at once when AccessOk fails.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public class TclComChannelEth : TclComChannel
  {
    /// <summary>
    /// Device address passed on through SetProperties; changing it also forces a receive restart.
    /// </summary>
    private byte m_nAddr;

    /// <summary>
    /// Next write position in m_anFrame; it can count past 255, but bytes beyond the 256-byte
    /// buffer are not stored.
    /// </summary>
    private int m_nFramePtr;

    /// <summary>
    /// Expected total frame length; 255 until the length information has arrived, so no frame can
    /// complete before then.
    /// </summary>
    private int m_nFrameLen;

    private bool m_bFrameStart;

    private bool m_bFrameReady;

    /// <summary>
    /// Re-armed with 5000 on each received byte; a reading of zero, as the constructor sets, makes
    /// the next framed Rx discard any partial frame.
    /// </summary>
    private readonly TclTimer m_timerFrameTimeout;

    /// <summary>
    /// One-shot flag consumed and cleared by the next Tx(TclCanObject).
    /// </summary>
    private bool m_bSimulateFramingErrorTx;

    private byte[] m_anFrame;

    private byte[] m_anTmp;

    public byte Address
    {
      get
      {
        return m_nAddr;
      }
      set
      {
        SetAddress(value);
      }
    }

    public TclComChannelEth() : base()
    {
      m_timerFrameTimeout = new TclTimer();
      m_eType = EType.Eth;
      m_nFramePtr = 0;
      m_nFrameLen = 0;
      m_bFrameStart = false;
      m_bFrameReady = false;
      m_timerFrameTimeout.SetTime(0U);
      m_anFrame = new byte[256];
      m_anTmp = new byte[256];
    }

    /// <summary>
    /// The address only reaches the device while AccessOk holds; otherwise the new value stays
    /// local.
    /// </summary>
    protected override void SetProperties()
    {
      if (AccessOk())
      {
        m_pComDevice.SetPropertiesEth(m_nAddr);
      }
      GC.KeepAlive(this);
    }

    public byte GetAddress()
    {
      return m_nAddr;
    }

    public void SetAddress(byte nAddr)
    {
      // Setting the current value again does nothing, so a partial frame survives repeated sets.
      if (nAddr != m_nAddr)
      {
        m_nAddr = nAddr;
        SetProperties();
        m_bFrameStart = true;
      }
    }

    public void SimulateFramingErrorTx()
    {
      m_bSimulateFramingErrorTx = true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Rx(TclCanObject pCanObject)
    {
      if (!AccessOk())
      {
        return false;
      }
      if (m_timerFrameTimeout.GetTime() == 0U)
      {
        m_bFrameStart = true;
      }
      // Restart: write index back to 0 and length to the 255 placeholder until the first byte
      // supplies the real one.
      if (m_bFrameStart)
      {
        m_nFramePtr = 0;
        m_bFrameStart = false;
        m_bFrameReady = false;
        m_nFrameLen = 255;
      }
      int nFramePtr;
      byte nResult;
      byte datum = 0;
      while (m_pComDevice.RxEth(ref datum))
      {
        m_timerFrameTimeout.SetTime(5000U);
        int index = m_nFramePtr;
        if (index < 256)
        {
          m_anFrame[index] = datum;
        }
        nFramePtr = m_nFramePtr + 1;
        m_nFramePtr = nFramePtr;
        if (nFramePtr == 1)
        {
          // The low four bits of the first byte plus two give the total length: a first byte of
          // 0x28 gives (0x28 & 15) + 2 = 10 bytes.
          m_nFrameLen = (int) (byte) ((uint) datum & 15U) + 2;
        }
        if (nFramePtr == m_nFrameLen)
        {
          pCanObject.SetTimeStamp(TclTimer.GetTimeStamp());
          // A zero from FromByteArray rejects the frame and raises warning 32 instead of reporting
          // ready; assembly restarts either way.
          nResult = pCanObject.FromByteArray(m_anFrame, false) == 0 ? (byte) 0 : (byte) 1;
          m_bFrameReady = nResult > (byte) 0;
          if (nResult == (byte) 0)
          {
            SetWarning(32U);
          }
          m_bFrameStart = true;
        }
        // Stop after a complete frame so the following bytes stay in the device for the next call.
        if (m_bFrameReady)
        {
          break;
        }
      }
      return m_bFrameReady;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Rx(TclTeamFrame pTeamFrame)
    {
      if (!AccessOk())
      {
        return false;
      }
      if (m_timerFrameTimeout.GetTime() == 0U)
      {
        m_bFrameStart = true;
      }
      if (m_bFrameStart)
      {
        m_nFramePtr = 0;
        m_bFrameStart = false;
        m_bFrameReady = false;
        m_nFrameLen = 255;
      }
      int nFramePtr;
      byte[] anFrame;
      byte nChecksum;
      byte datum = 0;
      while (m_pComDevice.RxEth(ref datum))
      {
        m_timerFrameTimeout.SetTime(5000U);
        int index = m_nFramePtr;
        if (index < 256)
        {
          m_anFrame[index] = datum;
        }
        if (m_nFramePtr == 3)
        {
          // Byte index 3 holds the total frame length including the trailing checksum byte.
          m_nFrameLen = (int) datum;
        }
        nFramePtr = m_nFramePtr + 1;
        m_nFramePtr = nFramePtr;
        int nFrameLen = m_nFrameLen;
        if (nFramePtr == nFrameLen)
        {
          // Checksum is 85 plus every byte before the last, modulo 256: bytes 1, 0, 0, 5 give 85 +
          // 6 = 91, so a 5-byte frame must end in 91.
          nChecksum = (byte) 85;
          int i = 0;
          if (0 < nFrameLen - 1)
          {
            byte[] anData = m_anFrame;
            do
            {
              nChecksum += anData[i];
              ++i;
            }
            while (i < nFrameLen - 1);
          }
          anFrame = m_anFrame;
          if (nChecksum == anFrame[nFrameLen - 1])
          {
            // Frames with a valid checksum are dropped without a warning unless byte 0 matches the
            // receive address or the ignore flag is set; only checksum failures raise warning 8.
            if ((int) anFrame[0] == (int) m_nTeamFrameRxAddr || m_bTeamFrameRxAddrIgnore)
            {
              pTeamFrame.SetFrame(anFrame);
              m_bFrameReady = true;
            }
          }
          else
          {
            SetWarning(8U);
          }
          m_bFrameStart = true;
        }
        if (m_bFrameReady)
        {
          break;
        }
      }
      return m_bFrameReady;
    }

    /// <summary>
    /// Raw read that bypasses frame assembly and leaves its state alone.
    /// </summary>
    public override int Rx(byte[] anData, int nDataLenMax)
    {
      if (!AccessOk())
      {
        return 0;
      }
      int nLen = (int) m_pComDevice.RxEth(anData, nDataLenMax);
      GC.KeepAlive(this);
      return nLen;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Rx(ref byte rData)
    {
      if (!AccessOk())
      {
        return false;
      }
      bool bResult = m_pComDevice.RxEth(ref rData);
      GC.KeepAlive(this);
      return bResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Tx(TclCanObject pCanObject)
    {
      if (!AccessOk())
      {
        return false;
      }
      int length = pCanObject.ToByteArray(m_anTmp);
      pCanObject.SetTimeStamp(TclTimer.GetTimeStamp());
      if (m_bSimulateFramingErrorTx)
      {
        // Forces 255 into the first byte of one outgoing frame; by the length rule in Rx its low
        // nibble 15 announces 17 bytes.
        m_anTmp[0] = byte.MaxValue;
        m_bSimulateFramingErrorTx = false;
      }
      bool bResult = m_pComDevice.TxEth(m_anTmp, length);
      GC.KeepAlive(this);
      return bResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Tx(TclTeamFrame pTeamFrame)
    {
      if (!AccessOk())
      {
        return false;
      }
      int frameLen = (int) pTeamFrame.GetFrameLen();
      byte[] frame = pTeamFrame.GetFrame();
      bool bResult = m_pComDevice.TxEth(frame, frameLen);
      GC.KeepAlive(this);
      return bResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Tx(byte[] anData, int nDataLen)
    {
      if (!AccessOk())
      {
        return false;
      }
      bool bResult = m_pComDevice.TxEth(anData, nDataLen);
      GC.KeepAlive(this);
      return bResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Tx(byte nData)
    {
      if (!AccessOk())
      {
        return false;
      }
      byte[] datum = new byte[1];
      datum[0] = nData;
      bool bResult = m_pComDevice.TxEth(datum, 1);
      GC.KeepAlive(this);
      return bResult;
    }
  }
}
