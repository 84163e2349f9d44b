/*
 * Builds and parses a team frame: a packet of receiver address, sender address, command, total
 * length, an optional index byte, the data bytes and a trailing checksum. The frame lives in a
 * fixed 256-byte buffer; setters write into it and mark the checksum stale, and Update, run by the
 * readers of whole frames or of the checksum, rewrites the length byte and recomputes the checksum
 * if stale. The base length is 5 without an index and 6 with one, and data start at offset 4 or 5
 * to match.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public class TclTeamFrame : TclObject
  {
    public static ushort MAX_LEN = 256;

    /// <summary>
    /// Several names share a number (4, 5 and 6), so converting one of those values back into a
    /// name cannot tell which command was meant.
    /// </summary>
    public enum EDefinedCommand
    {
      STOP = 5,
      GO = 6,
      ECHO = 16,

      GETINFO = 10,
      SETRTC = 11,
      GETRTC = 12,
      DLPEROM = 17,
      DLEEPROM = 18,
      ULPEROM = 19,
      ULEEPROM = 20,
      ULRAM = 21,
      LOADRAM = 22,
      PROTECTON = 23,
      PROTECTOFF = 24,
      CALCEEPROMCHKSUM = 25,

      GETPEROMCHKSUM = 32,
      GETEEPROMCHKSUM = 33,
      GETRAMCHKSUM = 34,

      EXTINTERFACE = 35,

      LNDLPEROM = 4,
      LNULPEROM = 132,
      LNPROTECTON = 127,
      LNPROTECTOFF = 126,

      LOGO = 4,
      LODLPEROM = 9,
      LOULPEROM = 8,
      LOPROTECTON = 5,
      LOPROTECTOFF = 6,

      MONRD = 0xF0,
      MONWR = 0xF1,
      MONACK = 0xF2
    };

    byte[] m_anFrame;
    bool m_bUseIndex;
    /// <summary>
    /// Cleared by every header or data change; Update sets it after rewriting the last byte.
    /// </summary>
    bool m_bChkSumValid;
    int m_nBaseLen;
    int m_nDataLen;
    string m_strToString;

    public bool UseIndex
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_bUseIndex; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { SetUseIndex(value);}
    }
    public byte RxAddr
    {
      set { m_anFrame[0] = value; m_bChkSumValid = false; }
      get { return m_anFrame[0]; }
    }
    public byte TxAddr
    {
      set { m_anFrame[1] = value; m_bChkSumValid = false; }
      get { return m_anFrame[1]; }
    }
    public byte Command
    {
      set { m_anFrame[2] = value; m_bChkSumValid = false; }
      get { return m_anFrame[2]; }
    }
    public byte Index
    {
      get { return GetIndex(); }
      set { SetIndex(value); }
    }
    public int FrameLen
    { get { return m_nDataLen + m_nBaseLen; } }
    public int DataLen
    {
      get { return m_nDataLen; }
      set { SetDataLen(value); }
    }
    public byte ChkSum
    {
      get { return GetChkSum(); }
    }
    /// <summary>
    /// Returns the whole 256-byte internal buffer, not a copy; only the first FrameLen bytes belong
    /// to the frame.
    /// </summary>
    public byte[] Frame
    {
      get { Update(); return m_anFrame; }
      set { SetFrame(value); }
    }
    public byte[] Data
    { get { return GetData(); } }

    public byte this[int nIndex]
    {
      get { return GetFrame(nIndex); }
    }

    public TclTeamFrame([MarshalAs(UnmanagedType.U1)] bool bUseIndex)
    {
      m_bUseIndex = bUseIndex;
      Init();
    }

    public TclTeamFrame()
    {
      m_bUseIndex = false;
      Init();
    }

    private void Init()
    {
      m_anFrame = new byte[MAX_LEN];
      m_bChkSumValid = false;
      m_nDataLen = 0;

      if (m_bUseIndex)
        m_nBaseLen = 6;
      else
        m_nBaseLen = 5;
    }

    private void Update()
    {
      // The length byte is rewritten on every call, since length changes never touch it. For
      // RxAddr 01, TxAddr 02, command 06, no data and no index, the length is 05 and the checksum
      // is 0x55 + 1 + 2 + 6 + 5 = 0x63, the sum wrapping at 256.
      m_anFrame[3] = (byte)(m_nDataLen + m_nBaseLen);

      if (!m_bChkSumValid)
      {
        byte nChkSum = 0x55;
        for (int nIndex = 0; nIndex < m_nDataLen + m_nBaseLen - 1; nIndex++)
          nChkSum += m_anFrame[nIndex];
        m_anFrame[m_nDataLen + m_nBaseLen - 1] = nChkSum;

        m_bChkSumValid = true;
      }
    }

    public void CopyFrom(TclTeamFrame pOther)
    {
      if (m_bUseIndex != pOther.m_bUseIndex)
      {
        TclException.ThrowInvalidOperation("TclTeamFrame::CopyFrom");
        return;
      }

      // Refreshing the source first makes its length byte current, because SetFrame copies exactly
      // that many bytes; the modes must match because SetFrame derives the data length from this
      // frame's mode.
      pOther.Update();

      SetFrame(pOther.m_anFrame);
    }

    public override string ToString()
    {
      Update();

      // The example frame prints as "01 02 06 05 63 ", trailing space included.
      m_strToString = "";
      for (int i = 0; i < m_nDataLen + m_nBaseLen; i++)
        m_strToString += string.Format("{0:X2} ", GetFrame(i));

      return m_strToString;
    }

    /// <summary>
    /// Bytes already in the buffer are not moved, so stored data is read from the new offset; pick
    /// the mode before filling in data.
    /// </summary>
    public void SetUseIndex([MarshalAs(UnmanagedType.U1)] bool bUseIndex)
    {
      m_bUseIndex = bUseIndex;

      if (bUseIndex)
        m_nBaseLen = 6;
      else
        m_nBaseLen = 5;

      m_bChkSumValid = false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetUseIndex()
    {
      return m_bUseIndex;
    }

    public byte GetRxAddr()
    {
      return m_anFrame[0];
    }
    public void SetRxAddr(byte nAddr)
    {
      m_anFrame[0] = nAddr;
      m_bChkSumValid = false;
    }
    public byte GetTxAddr()
    {
      return m_anFrame[1];
    }
    public void SetTxAddr(byte nAddr)
    {
      m_anFrame[1] = nAddr;
      m_bChkSumValid = false;
    }
    public byte GetCommand()
    {
      return m_anFrame[2];
    }
    public void SetCommand(byte nComand)
    {
      m_anFrame[2] = nComand;
      m_bChkSumValid = false;
    }
    public byte GetIndex()
    {
      if (m_bUseIndex)
        return m_anFrame[4];

      TclException.ThrowInvalidOperation("TclTeamFrame::GetIndex");
      return 0;
    }
    public void SetIndex(byte nIndex)
    {
      if (m_bUseIndex)
      {
        m_anFrame[4] = nIndex;
        m_bChkSumValid = false;
      }
      else
      {
        TclException.ThrowInvalidOperation("TclTeamFrame::SetIndex");
      }
    }
    public int GetFrameLen()
    {
      return m_nDataLen + m_nBaseLen;
    }
    public int GetDataLen()
    {
      return m_nDataLen;
    }
    public void SetDataLen(int nDataLen)
    {
      // The limit counts the header and the checksum too, so data must be less than MAX_LEN minus
      // the base length, keeping the total within the length byte.
      if ((nDataLen + m_nBaseLen) >= MAX_LEN)
      {
        TclException.ThrowArgumentOutOfRange("TclTeamFrame::SetDataLen");
      }

      m_nDataLen = nDataLen;
      m_bChkSumValid = false;
    }
    public byte GetChkSum()
    {
      Update();
      return m_anFrame[m_nBaseLen + m_nDataLen - 1];
    }
    public byte GetFrame(int nIndex)
    {
      // Checks against the current frame length, then runs Update so reading the last position
      // yields a current checksum.
      if (nIndex < 0 || nIndex >= m_nDataLen + m_nBaseLen)
      {
        TclException.ThrowIndexOutOfRange("TclTeamFrame::GetFrame");
        return 0;
      }

      Update();
      return m_anFrame[nIndex];
    }
    public byte[] GetFrame()
    {
      Update();

      return m_anFrame;
    }
    public void SetFrame(int nIndex, byte nValue)
    {
      if (nIndex >= MAX_LEN)
      {
        TclException.ThrowArgumentOutOfRange("TclTeamFrame::SetFrame");
      }

      m_anFrame[nIndex] = nValue;
      m_bChkSumValid = false;
    }
    public void SetFrame(byte[] anFrame)
    {
      // Copies as many bytes as the source's byte 3 gives; the data length is that minus this
      // frame's base length, so a length of 8 without an index gives 3 data bytes.
      int nLen = anFrame[3];

      if (nLen > MAX_LEN)
      {
        TclException.ThrowArgumentOutOfRange("TclTeamFrame::SetFrame");
      }

      for (int i = 0; i < nLen; i++)
        m_anFrame[i] = anFrame[i];

      if (m_bUseIndex)
        m_nDataLen = nLen - 6;
      else
        m_nDataLen = nLen - 5;

      m_bChkSumValid = false;
    }
    public void SetData(int nIndex, byte nValue)
    {
      // Without an index the limit is 256 - 5 - 1 = 250, so indexes up to 249 pass and the frame
      // stays within 255 bytes.
      if (nIndex >= MAX_LEN - m_nBaseLen - 1)
      {
        TclException.ThrowArgumentOutOfRange("TclTeamFrame::SetData");
      }

      int nTemp = nIndex + 1;
      // Writing past the end extends the data length to nIndex + 1; skipped positions keep
      // whatever the buffer held.
      if (nTemp > m_nDataLen)
          m_nDataLen = nTemp;

      int nIndexBase;
      if (!m_bUseIndex)
        nIndexBase = 4;
      else
        nIndexBase = 5;

      m_anFrame[nIndexBase + nIndex] = nValue;
      m_bChkSumValid = false;
    }
    public void SetData(byte[] anData, int nDataLen)
    {
      if (nDataLen >= (MAX_LEN - m_nBaseLen))
      {
        TclException.ThrowArgumentOutOfRange("TclTeamFrame::SetData");
      }

      m_nDataLen = nDataLen;

      int nIndexBase;
      if (!m_bUseIndex)
        nIndexBase = 4;
      else
        nIndexBase = 5;
      
      for (int i = 0; i < nDataLen; i++)
        m_anFrame[i + nIndexBase] = anData[i];

      m_bChkSumValid = false;
    }

    public byte GetData(int nIndex)
    {
      if (m_nDataLen == 0)
        TclException.ThrowInvalidOperation("TclTeamFrame::GetData");
      if (nIndex < 0 || nIndex >= m_nDataLen)
        TclException.ThrowIndexOutOfRange("TclTeamFrame::GetData");

      // m_nBaseLen - 1 equals the data offset, 4 or 5, matching the other data methods.
      return m_anFrame[nIndex + m_nBaseLen - 1];
    }

    /// <summary>
    /// Returns a new copy of the data bytes, unlike Frame; an empty frame is reported through
    /// TclException and null is returned.
    /// </summary>
    public byte[] GetData()
    {
      int nLen = m_nDataLen;

      if (nLen == 0)
      {
        TclException.ThrowInvalidOperation("TclTeamFrame::GetData");
        return null;
      }

      byte[] anData = new byte[nLen];
      int nIndexBase;
      if (!m_bUseIndex)
        nIndexBase = 4;
      else
        nIndexBase = 5;

      for (int i = 0; i < nLen; i++)
        anData[i] = m_anFrame[i + nIndexBase];

      return anData;
    }
  }
}
