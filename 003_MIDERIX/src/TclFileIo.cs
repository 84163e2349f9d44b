/*
 * Provides a file-access base whose file operations are virtual stubs returning false or zero,
 * plus text-line and key=value helpers built on them. A backend overrides Open, Close, Read,
 * Write, GetPosition, SetPosition and GetSize; ReadLine, ReadLineUnicode and WriteLineUnicode then
 * work through those, reading a block ahead and seeking to an absolute position after every line.
 * The typed Read, Write and Unicode helpers wrap a key in a TclValue and go through per-value
 * overloads, producing lines of the form key=value. One 4096-byte line buffer per instance is
 * shared by the line methods, and each call overwrites its contents.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public abstract partial class TclFileIo : TclObject
  {
    /// <summary>
    /// Values start at 1; zero or any other value makes the PC backend's Open fail.
    /// </summary>
    public enum EFileOpenMode
    {
      OpenRead = 1,
      OpenWrite,
      OpenWriteExisting
    }

    public enum EFileSetPositionMode
    {
      FromBegin = 1,
      FromCurrent,
      FromEnd
    }

    /// <summary>
    /// Bit flags with the same values as TclFileInfo.EAttributes, so the two can be cast into each
    /// other.
    /// </summary>
    public enum EAttributes
    {
      Normal = 1,
      Archive = 2,
      Hidden = 4,
      ReadOnly = 8,
      System = 16,
      Directory = 32
    }

    private static int LINE_SIZE = 4096;

    /// <summary>
    /// Shared by ReadLine, ReadLineUnicode and WriteLineUnicode; nothing written here survives the
    /// next of those calls.
    /// </summary>
    private byte[] m_anLine;

    private uint m_nReadValuePosition;

    private uint m_nReadValueMaxLines;

    public uint ReadValuePosition
    {
      set
      {
        m_nReadValuePosition = value;
      }
    }

    public uint ReadValueMaxLines
    {
      set
      {
        m_nReadValueMaxLines = value;
      }
    }

    public TclFileIo() : base()
    {
      m_nReadValuePosition = 0U;
      m_nReadValueMaxLines = 0U;
      m_anLine = new byte[4096];
    }

    public virtual void Init()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Open(TclFileHandle pHandle, string strFileName, EFileOpenMode eFileOpenMode)
    {
      return false;
    }

    public virtual void Close(TclFileHandle pHandle)
    {
    }

    public void SetReadValuePosition(uint nPos)
    {
      m_nReadValuePosition = nPos;
    }

    public void SetReadValueMaxLines(uint nLines)
    {
      m_nReadValueMaxLines = nLines;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read<Type>(TclFileHandle pHandle, string strKey, ref Type rtData, Type tDefault, [MarshalAs(UnmanagedType.U1)] bool bUnicodeAsAsciiHex)
    {
      TclValue<Type> pValue = new TclValue<Type>();
      pValue.SetName(strKey);
      pValue.SetDefault(tDefault);
      pValue.SetUnicodeAsAsciiHex(bUnicodeAsAsciiHex);
      // rtData receives whatever the value object holds after the read, even when the read reports
      // failure.
      bool bResult = Read(pHandle, (TclValueBase) pValue, "");
      rtData = pValue.GetValue();
      return bResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read<Type>(TclFileHandle pHandle, string strKey, ref Type rtData, Type tDefault)
    {
      TclValue<Type> pValue = new TclValue<Type>();
      pValue.SetName(strKey);
      pValue.SetDefault(tDefault);
      pValue.SetUnicodeAsAsciiHex(false);
      bool bResult = Read(pHandle, (TclValueBase) pValue, "");
      rtData = pValue.GetValue();
      return bResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Read(TclFileHandle pHandle, TclList<TclValueBase> pList, string strPrefix)
    {
      // Keeps going after a failed entry so every value gets a read attempt, and reports false if
      // any failed.
      bool bResult = true;
      int index1 = 0;
      if (0 < pList.GetCount())
      {
        do
        {
          TclValueBase range = pList.GetRange(index1, 1)[0];
          if (!Read(pHandle, range, strPrefix))
            bResult = false;
          ++index1;
        }
        while (index1 < pList.GetCount());
      }
      return bResult;
    }

    public virtual uint Read(TclFileHandle pHandle, byte[] anData, uint nIndex, uint nDataLenMax)
    {
      return 0;
    }

    public virtual uint Read(TclFileHandle pHandle, byte[] anData, uint nDataLenMax)
    {
      return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Read(TclFileHandle pHandle, ref byte rData)
    {
      // Goes through the block overload; anything other than exactly one byte read is failure and
      // leaves rData unchanged.
      byte[] anData = new byte[1];
      if (Read(pHandle, anData, 1U) != 1)
        return false;
      rData = anData[0];
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ReadLine(TclFileHandle pHandle, ref string rstrLine)
    {
      string str = "";
      // The start position is kept because the method reads a whole block ahead and then seeks
      // back to just past the line.
      uint position = GetPosition(pHandle);
      uint nRead = Read(pHandle, m_anLine, 4096U);
      bool bCr = false;
      bool bLf = false;
      uint index = 0;
      uint nDistance;
      if (0U < nRead)
      {
        do
        {
          byte nChar = m_anLine[(int) index];
          // Only seeing both CR and LF, in either order, ends the line; each other byte becomes
          // the char with the same code, so bytes above 127 map to Latin-1 characters.
          if (nChar == (byte) 13)
            bCr = true;
          else if (nChar == (byte) 10)
            bLf = true;
          else
            str += (char) nChar;
          if (bCr)
          {
            if (bLf)
              break;
          }
          ++index;
        }
        while (index < nRead);
      }
      // Example: file "AB\r\nCD" from position 0 breaks at index 3 on the LF, 3 < 6, so it seeks
      // to 4 and returns "AB"; the next call reads "CD", index 2 reaches 4 + 2 = 6, the end, so it
      // seeks to 6 and returns "CD".
      bool bEnd = position + index >= GetSize(pHandle);
      if (bEnd)
      {
        nDistance = position + index;
        SetPosition(pHandle, (int) nDistance, EFileSetPositionMode.FromBegin);
      }
      else
      {
        nDistance = position + index + 1U;
        SetPosition(pHandle, (int) nDistance, EFileSetPositionMode.FromBegin);
      }
      // A final line without CR LF still counts if at least one byte came before the end; an empty
      // read at the end returns false and leaves rstrLine as it was.
      if (bCr && bLf || bEnd && index > 0U)
      {
        rstrLine = str;
        return true;
      }
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ReadUnicode<Type>(TclFileHandle pHandle, string strKey, ref Type rtData, Type tDefault)
    {
      TclValue<Type> pValue = new TclValue<Type>();
      pValue.SetName(strKey);
      pValue.SetDefault(tDefault);
      bool bResult = ReadUnicode(pHandle, (TclValueBase) pValue, "");
      rtData = pValue.GetValue();
      return bResult;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ReadLineUnicode(TclFileHandle pHandle, ref string rstrLine)
    {
      string str = "";
      uint nPosition = GetPosition(pHandle);
      // Skips the two-byte byte-order mark at the file start, matching the U+FEFF that
      // WriteLineUnicode writes at position 0.
      if (nPosition == 0U)
      {
        Read(pHandle, m_anLine, 2U);
        nPosition = 2U;
      }
      ushort nChar;
      uint nRead = Read(pHandle, m_anLine, 2048U);
      bool bCr = false;
      bool bLf = false;
      uint index2 = 0;
      if (0U < nRead)
      {
        do
        {
          byte[] anLine = m_anLine;
          uint index3 = index2 + 1U;
          // Decodes little-endian UTF-16: bytes 0x41 0x00 give 'A'.
          nChar = (ushort) ((uint) anLine[(int) index3] << 8 | (uint) anLine[(int) index2]);
          if (nChar == (ushort) 13)
            bCr = true;
          else if (nChar == (ushort) 10)
            bLf = true;
          else
            str += (char) nChar;
          if (bCr && bLf)
            break;
          index2 += 2U;
        }
        while (index2 < nRead);
      }
      // Seeks past the unit the loop stopped on: after the mark, "A" CR LF stops at index2 4, so
      // the file goes to 2 + 4 + 2 = 8; the seek happens even when no line end was found.
      SetPosition(pHandle, (int) nPosition + (int) index2 + 2, EFileSetPositionMode.FromBegin);
      if (!bCr || !bLf)
        return false;
      rstrLine = str;
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write<Type>(TclFileHandle pHandle, string strKey, Type tData, [MarshalAs(UnmanagedType.U1)] bool bUnicodeAsAsciiHex)
    {
      TclValue<Type> tclValue = new TclValue<Type>();
      tclValue.SetValue(tData);
      tclValue.SetUnicodeAsAsciiHex(bUnicodeAsAsciiHex);
      string strLine = strKey + "=" + tclValue.ToString();
      return WriteLine(pHandle, strLine);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write<Type>(TclFileHandle pHandle, string strKey, Type tData)
    {
      TclValue<Type> tclValue = new TclValue<Type>();
      tclValue.SetValue(tData);
      tclValue.SetUnicodeAsAsciiHex(false);
      string strLine = strKey + "=" + tclValue.ToString();
      return WriteLine(pHandle, strLine);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Write(TclFileHandle pHandle, TclList<TclValueBase> pList, string strPrefix)
    {
      // Stops at the first failed write, unlike the list Read, which tries every entry.
      int index = 0;
      if (0 < pList.GetCount())
      {
        do
        {
          TclValueBase range = pList.GetRange(index, 1)[0];
          if (!Write(pHandle, range, strPrefix))
            return false;
          ++index;
        }
        while (index < pList.GetCount());
      }
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Write(TclFileHandle pHandle, TclValueBase pValue, string strPrefix)
    {
      // For a value named Baud whose text is 9600, the prefix "Cfg." gives the line Cfg.Baud=9600.
      string strLine = strPrefix + pValue.GetName() + "=" + pValue.ToString();
      return WriteLine(pHandle, strLine);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Write(TclFileHandle pHandle, byte[] anData, uint nDataLen)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Write(TclFileHandle pHandle, byte nData)
    {
      byte[] anData = new byte[1];
      anData[0] = nData;
      return Write(pHandle, anData, 1U);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool WriteLineUnicode(TclFileHandle pHandle, string strLine)
    {
      string strString = "";
      if (GetPosition(pHandle) == 0U)
      {
        // Byte-order mark only at the start of the file, so appended lines do not repeat it.
        strString += '\uFEFF';
      }
      strString += strLine;
      strString += '\r';
      strString += '\n';
      int length = strString.Length;
      int nChars;
      // Capped at 2048 UTF-16 units so the 4096-byte buffer suffices, each unit taking two bytes
      // stored low byte first.
      if (length <= 2048)
        nChars = length;
      else
        nChars = 2048;
      int nByte = 0;
      int index = 0;
      if (0 < nChars)
      {
        do
        {
          ushort nChar = (ushort) strString[index];
          m_anLine[nByte] = (byte) nChar;
          m_anLine[nByte + 1] = (byte) ((uint) nChar >> 8);
          nByte += 2;
          ++index;
        }
        while (index < nChars);
      }
      return Write(pHandle, m_anLine, (uint) (nChars << 1));
    }

    public virtual uint GetPosition(TclFileHandle pHandle)
    {
      return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetPosition(TclFileHandle pHandle, int nDistance, EFileSetPositionMode eFileSetPositionMode)
    {
      return false;
    }

    public virtual uint GetSize(string strFileName)
    {
      return 0;
    }

    public virtual uint GetSize(TclFileHandle pHandle)
    {
      return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Delete(string strFileName)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Rename(string strFileNameExisting, string strFileNameNew)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Copy(string strFileNameExisting, string strFileNameNew)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetDateTime(string strFileName, TclDateTime pDateTime)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetDateTime(string strFileName, TclDateTime pDateTime)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetAttributes(string strFileName, ref EAttributes eAttributes)
    {
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SetAttributes(string strFileName, EAttributes eAttributes)
    {
      return false;
    }

    public virtual void GetFileInfoStart()
    {
    }

    public virtual void GetFileInfoStart(string strDirectory)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetFileInfoNext(TclFileInfo pFileInfo)
    {
      return false;
    }

    public virtual void GetFileInfoStop()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Find(TclFileInfo pFileInfo, string strFind1, string strFind2)
    {
      // Forwards to the four-argument Find with an empty last string.
      return Find(pFileInfo, strFind1, strFind2, "");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Find(TclFileInfo pFileInfo, string strFind)
    {
      string strEmpty = "";
      return Find(pFileInfo, strFind, strEmpty, strEmpty);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool FileExists(string strFileName)
    {
      // Existence is judged by opening for read, so a file that exists but cannot be opened
      // reports false.
      TclFileHandle pHandle = new TclFileHandle();
      if (!Open(pHandle, strFileName, EFileOpenMode.OpenRead))
        return false;
      Close(pHandle);
      return true;
    }

    public virtual ulong GetVolumeSize(int nVolume)
    {
      return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool WriteUnicode<Type>(TclFileHandle pHandle, string strKey, Type tData)
    {
      TclValue<Type> tclValue = new TclValue<Type>();
      tclValue.SetValue(tData);
      // The key goes through TclTools.StringToWString and the value through ToWString;
      // WriteLineUnicode adds the mark at position 0 and CR LF.
      string strLine = TclTools.StringToWString(strKey) + "=" + tclValue.ToWString();
      return WriteLineUnicode(pHandle, strLine);
    }
  }
}
