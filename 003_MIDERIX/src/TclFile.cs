/*
 * Each instance holds one file handle and sends every operation to a file I/O backend stored in
 * one static field, so all instances and the static helpers share the same backend object. The
 * backend is chosen lazily: Open and each static method first call AssignFileIo, which takes the
 * platform's file I/O when available and otherwise the built-in PC implementation. Other instance
 * methods that use the backend read the field directly, so Open or a static method must have run
 * first. The read-value position and line limit are set without a handle, so they are held by the
 * shared backend and a value set through one instance applies to all.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace MIDERIX
{
  public class TclFile : TclObject
  {
    public uint ReadValuePosition {
      // The call carries no handle, so the value goes to the backend shared by every instance, not
      // to this file alone.
      set{
        m_pFileIo.SetReadValuePosition(value);
        // Keeps this instance, and with it the handle it owns, reachable until the backend call
        // has returned. The other wrappers below use it the same way.
        GC.KeepAlive(this);
      }
    }
    public uint ReadValueMaxLines {
      set{
        m_pFileIo.SetReadValueMaxLines(value);
        GC.KeepAlive(this);
      }
    }
    /// <summary>
    /// Fallback backend, created with the class's static fields and used only when the platform
    /// supplies no file I/O.
    /// </summary>
    private static readonly TclFileIoPc m_FileIo = new TclFileIoPc();
    /// <summary>
    /// The same handle object is passed to every backend call for this instance, including repeated
    /// Open and Close calls.
    /// </summary>
    private readonly TclFileHandle m_hFile = new TclFileHandle();
    /// <summary>
    /// Null until AssignFileIo first runs. AssignFileIo assigns it only while it is null, and
    /// nothing else assigns it, so once set it never changes.
    /// </summary>
    private static TclFileIo m_pFileIo;
    private string m_strFileName;
    /// <summary>
    /// Open casts these values straight to TclFileIo.EFileOpenMode, so the numbers must stay equal
    /// to that enum's members.
    /// </summary>
    public enum EFileOpenMode
    {
      Read = 1,
      Write = 2,
      WriteExisting = 3,
    }
    /// <summary>
    /// SetPosition casts these values to TclFileIo.EFileSetPositionMode by number, so the values
    /// must match.
    /// </summary>
    public enum EFileSetPositionMode
    {
      FromBegin = 1,
      FromCurrent = 2,
      FromEnd = 3,
    }
    /// <summary>
    /// The values are distinct powers of two, so they can be combined: Hidden | ReadOnly is 12.
    /// SetAttributes casts the value by number.
    /// </summary>
    public enum EAttributes
    {
      Normal = 1,
      Archive = 2,
      Hidden = 4,
      ReadOnly = 8,
      System = 16,
      Directory = 32,
    }
    public TclFile()
    {
    }
    /// <summary>
    /// Runs only while the field is null. If there is no platform, or the platform returns null,
    /// the PC fallback is taken. Because that fallback is never null, the field is always set after
    /// this call.
    /// </summary>
    private static void AssignFileIo()
    {
      if (m_pFileIo == null)
      {
        if (TclPlatform.GetPlatform() != null)
        {
          m_pFileIo = TclPlatform.GetPlatform().GetFileIo();
        }
        if (m_pFileIo == null)
        {
          m_pFileIo = m_FileIo;
        }
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Open(
    string strFileName,
    TclFile.EFileOpenMode eFileOpenMode)
    {
      AssignFileIo();
      // Resets the shared read-value position to 0 before the open, so value reads after Open
      // start from position 0 for whichever instance reads next.
      m_pFileIo.SetReadValuePosition(0U);
      // Stored before the result is known, so GetFileName returns the requested name even when the
      // open fails.
      m_strFileName = strFileName;
      bool _result = m_pFileIo.Open(m_hFile, strFileName, (TclFileIo.EFileOpenMode)eFileOpenMode);
      GC.KeepAlive(this);
      return _result;
    }
    public void Close()
    {
      // Uses the backend without calling AssignFileIo, so it requires a prior Open or static call.
      // Afterwards the name is an empty string, not null.
      m_pFileIo.SetReadValuePosition(0U);
      m_pFileIo.Close(m_hFile);
      m_strFileName = "";
    }
    public TclFileIo GetFileIo()
    {
      // Returns the shared backend, or null if neither Open nor any static method has run yet.
      return m_pFileIo;
    }
    public TclFileHandle GetFileHandle()
    {
      return m_hFile;
    }
    public string GetFileName()
    {
      return m_strFileName;
    }
    /// <summary>
    /// Keyed read: if the key is not found, rtData receives tDefault and the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read<Type>(
    string strKey,
    ref Type rtData,
    Type tDefault,
    [MarshalAs(UnmanagedType.U1)] bool bUnicodeAsAsciiHex)
    {
      bool _result = m_pFileIo.Read<Type>(m_hFile, strKey, ref rtData, tDefault, bUnicodeAsAsciiHex);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read<Type>(
    string strKey,
    ref Type rtData,
    Type tDefault)
    {
      bool _result = m_pFileIo.Read<Type>(m_hFile, strKey, ref rtData, tDefault);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read<Type>(
    ref Type rtData)
    {
      bool _result = m_pFileIo.Read<Type>(m_hFile, ref rtData);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read(
    TclList<TclValueBase> pList,
    string strPrefix)
    {
      bool _result = m_pFileIo.Read(m_hFile, pList, strPrefix);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read(
    TclValueBase pValue,
    string strPrefix)
    {
      bool _result = m_pFileIo.Read(m_hFile, pValue, strPrefix);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read(
    TclValueBase pValue)
    {
      // Same as Read(pValue, "") with an empty prefix.
      bool _result = m_pFileIo.Read(m_hFile, pValue, "");
      GC.KeepAlive(this);
      return _result;
    }
    public uint Read(
    byte[] anData,
    uint nIndex,
    uint nDataLenMax)
    {
      // Unlike the other reads, the byte-array overloads return the backend's uint result instead
      // of a success flag.
      uint _result = m_pFileIo.Read(m_hFile, anData, nIndex, nDataLenMax);
      GC.KeepAlive(this);
      return _result;
    }
    public uint Read(
    byte[] anData,
    uint nDataLenMax)
    {
      uint _result = m_pFileIo.Read(m_hFile, anData, nDataLenMax);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read(
    ref byte rData)
    {
      bool _result = m_pFileIo.Read(m_hFile, ref rData);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ReadLine(
    ref string rstrLine)
    {
      bool _result = m_pFileIo.ReadLine(m_hFile, ref rstrLine);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ReadUnicode<Type>(
    string strKey,
    ref Type rtData,
    Type tDefault)
    {
      bool _result = m_pFileIo.ReadUnicode<Type>(m_hFile, strKey, ref rtData, tDefault);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ReadUnicode(
    TclValueBase pValue,
    string strPrefix)
    {
      bool _result = m_pFileIo.ReadUnicode(m_hFile, pValue, strPrefix);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ReadLineUnicode(
    ref string rstrLine)
    {
      bool _result = m_pFileIo.ReadLineUnicode(m_hFile, ref rstrLine);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ReadConsecutive(
    TclValueBase pValue)
    {
      // Reads one value with an empty prefix, starting at the shared read-value position.
      if (m_pFileIo.Read(m_hFile, pValue, ""))
      {
        var pTclFileIo = m_pFileIo;
        // On success the read-value position moves to the handle's current file position, so the
        // next call continues after the value just read. On failure this method leaves the
        // position unchanged.
        pTclFileIo.SetReadValuePosition(pTclFileIo.GetPosition(m_hFile));
        GC.KeepAlive(this);
        return true;
      }
      else
      {
        return false;
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write<Type>(
    string strKey,
    Type tData,
    [MarshalAs(UnmanagedType.U1)] bool bUnicodeAsAsciiHex)
    {
      bool _result = m_pFileIo.Write<Type>(m_hFile, strKey, tData, bUnicodeAsAsciiHex);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write<Type>(
    string strKey,
    Type tData)
    {
      bool _result = m_pFileIo.Write<Type>(m_hFile, strKey, tData);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write<Type>(
    Type tData)
    {
      bool _result = m_pFileIo.Write<Type>(m_hFile, tData);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write(
    TclList<TclValueBase> pList,
    string strPrefix)
    {
      bool _result = m_pFileIo.Write(m_hFile, pList, strPrefix);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write(
    TclValueBase pValue,
    string strPrefix)
    {
      bool _result = m_pFileIo.Write(m_hFile, pValue, strPrefix);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write(
    TclValueBase pValue)
    {
      // Same as Write(pValue, "") with an empty prefix.
      bool _result = m_pFileIo.Write(m_hFile, pValue, "");
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write(
    byte[] anData,
    uint nDataLen)
    {
      bool _result = m_pFileIo.Write(m_hFile, anData, nDataLen);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write(
    byte nData)
    {
      bool _result = m_pFileIo.Write(m_hFile, nData);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool WriteLine(
    string strLine)
    {
      bool _result = m_pFileIo.WriteLine(m_hFile, strLine);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool WriteLineUnicode(
    string strLine)
    {
      bool _result = m_pFileIo.WriteLineUnicode(m_hFile, strLine);
      GC.KeepAlive(this);
      return _result;
    }
    public void SetReadValuePosition(
    uint nPos)
    {
      m_pFileIo.SetReadValuePosition(nPos);
      GC.KeepAlive(this);
    }
    public void SetReadValueMaxLines(
    uint nLines)
    {
      m_pFileIo.SetReadValueMaxLines(nLines);
      GC.KeepAlive(this);
    }
    public uint GetPosition()
    {
      uint _result = m_pFileIo.GetPosition(m_hFile);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool SetPosition(
    int nDistance,
    TclFile.EFileSetPositionMode eFileSetPositionMode)
    {
      // nDistance is signed and passed on unchanged, so negative distances reach the backend as
      // they are.
      bool _result = m_pFileIo.SetPosition(m_hFile, nDistance, (TclFileIo.EFileSetPositionMode)eFileSetPositionMode);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool SetPosition(
    int nPos)
    {
      // The single-argument form always measures nPos from the beginning of the file.
      bool _result = m_pFileIo.SetPosition(m_hFile, nPos, TclFileIo.EFileSetPositionMode.FromBegin);
      GC.KeepAlive(this);
      return _result;
    }
    public static uint GetSize(
    string strFileName)
    {
      AssignFileIo();
      // Static form: asks by file name and needs no open handle, unlike the instance GetSize
      // below, which uses this instance's handle.
      return m_pFileIo.GetSize(strFileName);
    }
    public uint GetSize()
    {
      uint _result = m_pFileIo.GetSize(m_hFile);
      GC.KeepAlive(this);
      return _result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Delete(
    string strFileName)
    {
      AssignFileIo();
      return m_pFileIo.Delete(strFileName);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Rename(
    string strFileNameExisting,
    string strFileNameNew)
    {
      AssignFileIo();
      return m_pFileIo.Rename(strFileNameExisting, strFileNameNew);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Copy(
    string strFileNameExisting,
    string strFileNameNew)
    {
      AssignFileIo();
      return m_pFileIo.Copy(strFileNameExisting, strFileNameNew);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool GetDateTime(
    string strFileName,
    TclDateTime pDateTime)
    {
      AssignFileIo();
      return m_pFileIo.GetDateTime(strFileName, pDateTime);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool SetDateTime(
    string strFileName,
    TclDateTime pDateTime)
    {
      AssignFileIo();
      return m_pFileIo.SetDateTime(strFileName, pDateTime);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool SetAttributes(
    string strFileName,
    TclFile.EAttributes eAttributes)
    {
      AssignFileIo();
      return m_pFileIo.SetAttributes(strFileName, (TclFileIo.EAttributes)eAttributes);
    }
    public static void GetFileInfoStart()
    {
      AssignFileIo();
      // TclFile holds no state for this enumeration. Any progress lives in the shared backend, so
      // Start, Next and Stop from different callers all act on the same object.
      m_pFileIo.GetFileInfoStart();
    }
    public static void GetFileInfoStart(
    string strDirectory)
    {
      AssignFileIo();
      m_pFileIo.GetFileInfoStart(strDirectory);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool GetFileInfoNext(
    TclFileInfo pFileInfo)
    {
      AssignFileIo();
      // Fills the caller's pFileInfo through the backend and returns the backend's result
      // unchanged.
      return m_pFileIo.GetFileInfoNext(pFileInfo);
    }
    public static void GetFileInfoStop()
    {
      AssignFileIo();
      m_pFileIo.GetFileInfoStop();
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Find(
    TclFileInfo pFileInfo,
    string strFind1,
    string strFind2,
    string strDirectory)
    {
      AssignFileIo();
      // The three Find overloads differ only in how many search strings they pass and whether they
      // pass a directory. Each forwards them unchanged.
      return m_pFileIo.Find(pFileInfo, strFind1, strFind2, strDirectory);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Find(
    TclFileInfo pFileInfo,
    string strFind1,
    string strFind2)
    {
      AssignFileIo();
      return m_pFileIo.Find(pFileInfo, strFind1, strFind2);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Find(
    TclFileInfo pFileInfo,
    string strFind)
    {
      AssignFileIo();
      return m_pFileIo.Find(pFileInfo, strFind);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Exists(
    string strFileName)
    {
      AssignFileIo();
      // Forwards to the backend's FileExists under the shorter public name.
      return m_pFileIo.FileExists(strFileName);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool WriteUnicode<Type>(
    string strKey,
    Type tData)
    {
      // Keyed write counterpart of ReadUnicode; forwards key and value with this instance's
      // handle.
      bool _result = m_pFileIo.WriteUnicode<Type>(m_hFile, strKey, tData);
      GC.KeepAlive(this);
      return _result;
    }
  }
}
