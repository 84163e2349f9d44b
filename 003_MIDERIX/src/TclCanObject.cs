/*
 * Holds one CAN message (identifier, remote-request flag, 0 to 8 data bytes and a time stamp) and
 * converts it to and from a two-byte-header byte form and a readable string. The setters check
 * their input: the identifier limit depends on whether 29-bit identifiers are enabled, and the
 * length must stay within 0 to 8, with bad values reported through TclException. Properties and
 * Get/Set methods share the same fields, and bool members are marshalled as single bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  [Serializable]
  public partial class TclCanObject
  {
    uint m_nId;
    bool m_bRtr;  
    byte m_nDataLen;
    uint m_nTimeStamp;
    byte[] m_anData;
    bool m_bUseId29Bit;

    public uint Id
    {
      set { SetId(value); }
      get { return m_nId; }
    }
    public bool Rtr
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_bRtr; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_bRtr = value; }
    }
    public int DataLen
    {
      set 
      { 
        if (value < 0 || value > 8)
        {
          TclException.ThrowArgumentOutOfRange("TclCanObject::SetDataLen");
        }
        else
          m_nDataLen = (byte)value; 
      }

      get { return m_nDataLen; }
    }
    public uint TimeStamp
    {
      set { m_nTimeStamp = value; }
      get { return m_nTimeStamp; }
    }
    /// <summary>
    /// Returns the internal eight-byte buffer itself, so writes through it change this message; the
    /// length must still be set separately, and only the first DataLen bytes count.
    /// </summary>
    public byte[] Data
    { get { return m_anData; } }

    public bool UseId29Bit
    {
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_bUseId29Bit = value; }
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_bUseId29Bit; }
    }


    public TclCanObject([MarshalAs(UnmanagedType.U1)] bool m_bUseId29Bit)
    {
      this.m_bUseId29Bit = m_bUseId29Bit;
      Init();
    }

    public TclCanObject()
    {
      m_bUseId29Bit = false;
      Init();
    }

    private void Init()
    {
      m_anData = new byte[8];
      m_nId = (uint)0;
      m_bRtr = false;
      m_nDataLen = 0;
      m_nTimeStamp = (uint)0;
    }

    /// <summary>
    /// Copies the header fields and only the first DataLen data bytes, so later bytes keep this
    /// object's old contents; pOther is dereferenced and must not be null.
    /// </summary>
    public void CopyFrom(TclCanObject pOther)
    {
      m_nId = pOther.m_nId;
      m_bUseId29Bit = pOther.m_bUseId29Bit;
      m_bRtr = pOther.m_bRtr;
      m_nDataLen = pOther.m_nDataLen;
      m_nTimeStamp = pOther.m_nTimeStamp;

      for (int i = 0; i < m_nDataLen; i++)
        m_anData[i] = pOther.m_anData[i];
    }

    public override string ToString()
    {
      return ToString(false);
    }

    /// <summary>
    /// Id (hex), RTR flag, length and data bytes (hex); with bTimeStamp the time stamp first.
    /// </summary>
    public string ToString([MarshalAs(UnmanagedType.U1)] bool bTimeStamp)
    {
      string strTemp = bTimeStamp ? string.Format("{0} ", m_nTimeStamp) : "";
      // Id 0x123 with RTR and data AB 01 gives "123 R [2] AB 01"; with bTimeStamp and stamp 1000
      // it becomes "1000 123 R [2] AB 01".
      strTemp += string.Format("{0:X3}{1} [{2}]", m_nId, m_bRtr ? " R" : "", m_nDataLen);
      for (int i = 0; i < m_nDataLen; i++)
        strTemp += string.Format(" {0:X2}", m_anData[i]);
      return strTemp;
    }
    public void SetId(uint nId)
    {
      // The limit follows m_bUseId29Bit at call time: 0x7FF normally, 0x1FFFFFFF in 29-bit mode,
      // so switch the mode on before assigning a larger Id.
      if ((!m_bUseId29Bit) && (nId > 0x7FF))
      {
        TclException.ThrowArgumentOutOfRange("TclCanObject::SetId");
        return;
      }
      if (m_bUseId29Bit && (nId > 0x1FFFFFFF))
      {
        TclException.ThrowArgumentOutOfRange("TclCanObject::SetId");
        return;
      }

      m_nId = nId;
    }

    public uint GetId()
    {
      return m_nId;
    }

    /// <summary>
    /// Only changes the mode; an Id already stored is not checked again.
    /// </summary>
    public void SetUseId29Bit([MarshalAs(UnmanagedType.U1)] bool bUseId29Bit)
    {
      m_bUseId29Bit = bUseId29Bit;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetUseId29Bit()
    {
      return m_bUseId29Bit;
    }

    public void SetRtr([MarshalAs(UnmanagedType.U1)] bool bRtr)
    {
      m_bRtr = bRtr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetRtr()
    {
      return m_bRtr;
    }

    public void SetDataLen(int nLen)
    {
      if (nLen < 0 || nLen > 8)
      {
        TclException.ThrowArgumentOutOfRange("TclCanObject::SetDataLen");
      }
      else
        m_nDataLen = (byte)nLen;
    }

    public int GetDataLen()
    {
      return m_nDataLen;
    }

    public void SetTimeStamp(uint nTimeStamp)
    {
      m_nTimeStamp = nTimeStamp;
    }

    public uint GetTimeStamp()
    {
      return m_nTimeStamp;
    }

    public byte[] GetData()
    {
      return m_anData;
    }

    public int ToByteArray(byte[] anByteArray)
    {
      // Header: identifier from bit 5 up, RTR in bit 4, length in bits 0 to 3, low byte first;
      // only the identifier's low 11 bits fit. For Id 0x123, no RTR, length 3: 0x2460 | 3 =
      // 0x2463, giving bytes 63 24, and 5 is returned.
      ushort nTemp = (ushort)(m_nId << 5);

      if (m_bRtr)
        nTemp |= 0x10;

      nTemp |= (ushort)(m_nDataLen & 0x0F);

      anByteArray[0] = (byte)nTemp;
      anByteArray[1] = (byte)(nTemp >> 8);

      for (int i = 0; i < m_nDataLen; i++)
        anByteArray[i+2] = m_anData[i];

      return (m_nDataLen + 2);
    }

    public int FromByteArray(byte[] anByteArray, [MarshalAs(UnmanagedType.U1)] bool bThrowException)
    {
      // Reverses ToByteArray: bytes 63 24 give 0x2463, so Id 0x123, RTR clear, length 3.
      ushort nTemp = (ushort)((((ushort)anByteArray[1]) << 8) | anByteArray[0]);

      m_nId = (uint)(nTemp >> 5);
      if ((nTemp & 0x10) != 0)
        m_bRtr = true;
      else
        m_bRtr = false;

      byte nLen = (byte)(nTemp & 0x0F);
      // A length nibble of 9 to 15 zeroes the data length, copies nothing and returns 0; Id and
      // RTR are already overwritten by then, and bThrowException adds a report through
      // TclException.
      if (nLen > 8)
      {
        m_nDataLen = 0;

        if (bThrowException)
        {
          TclException.ThrowIndexOutOfRange("TclCanObject::FromByteArray");
          return 0;
        }
        return 0;
      }
      else
        m_nDataLen = nLen;

      for (int i = 0; i < nLen; i++)
        m_anData[i] = anByteArray[i + 2];

      return (m_nDataLen + 2);
    }
  }
}
