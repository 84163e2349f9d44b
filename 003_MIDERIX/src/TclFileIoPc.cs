/*
 * Implements the file-access base on the Win32 kernel32 API through P/Invoke, raw handles and
 * pinned buffers. Open stores the native handle in a TclFileHandle; Read, Write, GetPosition,
 * SetPosition and GetSize work on it until Close releases it and resets it to null, which those
 * methods check first. Dates pass between TclDateTime and FILETIME through local time and
 * SYSTEMTIME, with seconds rounded up to even values when read. Directory listing is stateful:
 * GetFileInfoStart stores a search pattern, the first GetFileInfoNext opens the search, later
 * calls step through it, and the end of the list or GetFileInfoStop closes it.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public class TclFileIoPc : TclFileIo
  {
    /// <summary>
    /// Indices of the day, hour, minute and second fields when a SYSTEMTIME is read as an array of
    /// 16-bit words, after year, month and day of week.
    /// </summary>
    private const int SYSTEMTIME_DAY = 3;

    private const int SYSTEMTIME_HOUR = 4;

    private const int SYSTEMTIME_MINUTE = 5;

    private const int SYSTEMTIME_SECOND = 6;

    private const uint GENERIC_READ = 0x80000000U;

    private const uint GENERIC_WRITE = 0x40000000U;

    /// <summary>
    /// FILE_SHARE_READ | FILE_SHARE_WRITE, so other handles may read and write the file while it is
    /// open.
    /// </summary>
    private const uint FILE_SHARE_READ_WRITE = 3U;

    /// <summary>
    /// Failure value returned by GetFileAttributesW.
    /// </summary>
    private const uint INVALID_VALUE = 0xFFFFFFFFU;

    /// <summary>
    /// Set by GetFileInfoStart so that the next GetFileInfoNext begins a new search instead of
    /// continuing.
    /// </summary>
    private bool m_bGetFileInfoStart;

    private string m_strGetFileInfoDirectory;

    /// <summary>
    /// Open search handle, or null when no listing is active; it is never left at the
    /// invalid-handle value.
    /// </summary>
    private unsafe void* m_hGetFileInfo;

    private unsafe char* m_strFileName;

    [DllImport("kernel32.dll")]
    private static extern unsafe int CloseHandle(void* hObject);

    [DllImport("kernel32.dll")]
    private static extern unsafe uint SetFilePointer(void* hFile, int lDistanceToMove, int* lpDistanceToMoveHigh, uint dwMoveMethod);

    [DllImport("kernel32.dll")]
    private static extern unsafe uint GetFileSize(void* hFile, uint* lpFileSizeHigh);

    [DllImport("kernel32.dll")]
    private static extern unsafe int FindClose(void* hFindFile);

    [DllImport("kernel32.dll")]
    private static extern unsafe void* CreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, void* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);

    [DllImport("kernel32.dll")]
    private static extern unsafe int ReadFile(void* hFile, byte* lpBuffer, uint nNumberOfBytesToRead, uint* lpNumberOfBytesRead, void* lpOverlapped);

    [DllImport("kernel32.dll")]
    private static extern unsafe int WriteFile(void* hFile, byte* lpBuffer, uint nNumberOfBytesToWrite, uint* lpNumberOfBytesWritten, void* lpOverlapped);

    [DllImport("kernel32.dll")]
    private static extern unsafe int DeleteFileW(char* lpFileName);

    [DllImport("kernel32.dll")]
    private static extern unsafe int MoveFileW(char* lpExistingFileName, char* lpNewFileName);

    [DllImport("kernel32.dll")]
    private static extern unsafe int CopyFileW(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists);

    [DllImport("kernel32.dll")]
    private static extern unsafe uint GetFileAttributesW(char* lpFileName);

    [DllImport("kernel32.dll")]
    private static extern unsafe int SetFileAttributesW(char* lpFileName, uint dwFileAttributes);

    [DllImport("kernel32.dll")]
    private static extern unsafe int SetFileTime(void* hFile, _FILETIME* lpCreationTime, _FILETIME* lpLastAccessTime, _FILETIME* lpLastWriteTime);

    [DllImport("kernel32.dll")]
    private static extern unsafe void* FindFirstFileW(char* lpFileName, _WIN32_FIND_DATAW* lpFindFileData);

    [DllImport("kernel32.dll")]
    private static extern unsafe int FindNextFileW(void* hFindFile, _WIN32_FIND_DATAW* lpFindFileData);

    [DllImport("kernel32.dll")]
    private static extern unsafe int FileTimeToLocalFileTime(_FILETIME* lpFileTime, _FILETIME* lpLocalFileTime);

    [DllImport("kernel32.dll")]
    private static extern unsafe int LocalFileTimeToFileTime(_FILETIME* lpLocalFileTime, _FILETIME* lpFileTime);

    [DllImport("kernel32.dll")]
    private static extern unsafe int FileTimeToSystemTime(_FILETIME* lpFileTime, _SYSTEMTIME* lpSystemTime);

    [DllImport("kernel32.dll")]
    private static extern unsafe int SystemTimeToFileTime(_SYSTEMTIME* lpSystemTime, _FILETIME* lpFileTime);

    public unsafe TclFileIoPc() : base()
    {
      m_bGetFileInfoStart = false;
      m_strGetFileInfoDirectory = "";
      m_hGetFileInfo = null;
    }

    public override void Init()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool Open(TclFileHandle pHandle, string strFileName, EFileOpenMode eFileOpenMode)
    {
      uint dwDesiredAccess;
      uint dwCreationDisposition;
      // OpenWrite creates a new file or truncates an existing one; OpenRead and OpenWriteExisting
      // fail when the file is missing.
      switch (eFileOpenMode)
      {
        case EFileOpenMode.OpenRead:
          dwDesiredAccess = GENERIC_READ;
          dwCreationDisposition = 3U; // OPEN_EXISTING
          break;

        case EFileOpenMode.OpenWrite:
          dwDesiredAccess = GENERIC_WRITE;
          dwCreationDisposition = 2U; // CREATE_ALWAYS
          break;

        case EFileOpenMode.OpenWriteExisting:
          dwDesiredAccess = GENERIC_READ | GENERIC_WRITE;
          dwCreationDisposition = 3U; // OPEN_EXISTING
          break;

        default:
          return false;
      }
      void* hFile;
      fixed (char* pFileName = strFileName)
        hFile = CreateFileW(pFileName, dwDesiredAccess, FILE_SHARE_READ_WRITE, null, dwCreationDisposition, 0x80U, null);
      // CreateFileW signals failure with INVALID_HANDLE_VALUE (-1), not null; storing null makes
      // later calls treat the handle as closed.
      if (hFile == (void*) -1)
      {
        pHandle.SetHandle(null);
        GC.KeepAlive(this);
        return false;
      }
      pHandle.SetHandle(hFile);
      GC.KeepAlive(this);
      return true;
    }

    public override unsafe void Close(TclFileHandle pHandle)
    {
      if (pHandle.GetHandle() != null)
      {
        CloseHandle(pHandle.GetHandle());
        // Resetting to null makes a second Close do nothing.
        pHandle.SetHandle(null);
      }
      GC.KeepAlive(this);
    }

    public override unsafe uint Read(TclFileHandle pHandle, byte[] anData, uint nIndex, uint nDataLenMax)
    {
      // Returning on zero length first also means &anData[nIndex] is never taken for an empty
      // read, which would throw when nIndex equals the array length.
      if (pHandle.GetHandle() == null || nDataLenMax == 0U)
      {
        GC.KeepAlive(this);
        return 0;
      }
      // Widened to ulong so a large nIndex cannot wrap round and pass: nIndex 10 with 8 bytes
      // requested needs at least 18 elements.
      if ((ulong) nIndex + nDataLenMax > (ulong) anData.Length)
        TclException.ThrowArgumentOutOfRange("TclFileIoPc::Read");
      uint nRead = 0;
      fixed (byte* pData = &anData[(int) nIndex])
      {
        if (ReadFile(pHandle.GetHandle(), pData, nDataLenMax, &nRead, null) == 0)
          nRead = 0;
      }
      GC.KeepAlive(this);
      return nRead;
    }

    public override uint Read(TclFileHandle pHandle, byte[] anData, uint nDataLenMax)
    {
      return Read(pHandle, anData, 0U, nDataLenMax);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool Write(TclFileHandle pHandle, byte[] anData, uint nDataLen)
    {
      if (pHandle.GetHandle() == null)
      {
        GC.KeepAlive(this);
        return false;
      }
      if (nDataLen == 0U)
        return true;
      if ((ulong) nDataLen > (ulong) anData.Length)
        TclException.ThrowArgumentOutOfRange("TclFileIoPc::Write");
      uint nWritten = 0;
      fixed (byte* pData = anData)
      {
        if (WriteFile(pHandle.GetHandle(), pData, nDataLen, &nWritten, null) == 0)
          nWritten = 0;
      }
      GC.KeepAlive(this);
      // True only when every byte was written; data always starts at index 0 of anData.
      return nWritten == nDataLen;
    }

    public override unsafe uint GetPosition(TclFileHandle pHandle)
    {
      if (pHandle.GetHandle() == null)
      {
        GC.KeepAlive(this);
        return 0;
      }
      // Moving by zero from the current position (method 1) yields the current offset, low 32 bits
      // only.
      uint distanceLow = SetFilePointer(pHandle.GetHandle(), 0, null, 1U);
      GC.KeepAlive(this);
      return distanceLow;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool SetPosition(TclFileHandle pHandle, int nDistance, EFileSetPositionMode eFileSetPositionMode)
    {
      if (pHandle.GetHandle() == null)
      {
        GC.KeepAlive(this);
        return false;
      }
      uint dwMoveMethod = 0;
      // Maps to FILE_BEGIN 0, FILE_CURRENT 1 and FILE_END 2; any other mode value keeps 0 and
      // seeks from the start.
      switch (eFileSetPositionMode)
      {
        case EFileSetPositionMode.FromBegin:
          dwMoveMethod = 0;
          break;

        case EFileSetPositionMode.FromCurrent:
          dwMoveMethod = 1;
          break;

        default:
          dwMoveMethod = eFileSetPositionMode != EFileSetPositionMode.FromEnd ? dwMoveMethod : 2U;
          break;
      }
      // 0xFFFFFFFF is the failure value when no high-part pointer is passed.
      if (SetFilePointer(pHandle.GetHandle(), nDistance, null, dwMoveMethod) == uint.MaxValue)
      {
        GC.KeepAlive(this);
        return false;
      }
      return true;
    }

    public override unsafe uint GetSize(string strFileName)
    {
      TclFileHandle pHandle = new TclFileHandle();
      // A file that cannot be opened reports 0, the same as an empty one; only the low 32 bits of
      // the size are returned.
      if (!Open(pHandle, strFileName, EFileOpenMode.OpenRead))
        return 0;
      uint nSize = GetFileSize(pHandle.GetHandle(), null);
      Close(pHandle);
      return nSize;
    }

    public override unsafe uint GetSize(TclFileHandle pHandle)
    {
      if (pHandle.GetHandle() == null)
      {
        GC.KeepAlive(this);
        return 0;
      }
      uint fileSize = GetFileSize(pHandle.GetHandle(), null);
      GC.KeepAlive(this);
      return fileSize;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool Delete(string strFileName)
    {
      fixed (char* pFileName = strFileName)
        return DeleteFileW(pFileName) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool Rename(string strFileNameExisting, string strFileNameNew)
    {
      fixed (char* pFileNameExisting = strFileNameExisting)
      fixed (char* pFileNameNew = strFileNameNew)
        return MoveFileW(pFileNameExisting, pFileNameNew) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool Copy(string strFileNameExisting, string strFileNameNew)
    {
      fixed (char* pFileNameExisting = strFileNameExisting)
      fixed (char* pFileNameNew = strFileNameNew)
        return CopyFileW(pFileNameExisting, pFileNameNew, 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool GetDateTime(string strFileName, TclDateTime pDateTime)
    {
      _WIN32_FIND_DATAW findData;
      void* hFind;
      // FindFirstFileW gives the write time without opening the file; the search handle is closed
      // at once because only the first match is used.
      fixed (char* pFileName = strFileName)
        hFind = FindFirstFileW(pFileName, &findData);
      if (hFind == (void*) -1)
        return false;
      FindClose(hFind);
      return FileTimeToDateTime(&findData.ftLastWriteTime, pDateTime);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool SetDateTime(string strFileName, TclDateTime pDateTime)
    {
      _SYSTEMTIME sysTime;
      _FILETIME ftLocal;
      _FILETIME ftWrite;
      sysTime.wYear = pDateTime.GetYear();
      sysTime.wMonth = pDateTime.GetMonth();
      // TclDateTime counts the week from Monday = 0, SYSTEMTIME from Sunday = 0.
      sysTime.wDayOfWeek = (ushort) ((pDateTime.GetDayOfWeek() + 1) % 7);
      sysTime.wDay = pDateTime.GetDay();
      sysTime.wHour = pDateTime.GetHour();
      sysTime.wMinute = pDateTime.GetMinute();
      sysTime.wSecond = pDateTime.GetSecond();
      sysTime.wMilliseconds = 0;
      // The fields are taken as local time: converted to FILETIME unchanged, then shifted to UTC
      // by LocalFileTimeToFileTime; milliseconds are zeroed.
      if (SystemTimeToFileTime(&sysTime, &ftLocal) == 0 || LocalFileTimeToFileTime(&ftLocal, &ftWrite) == 0)
        return false;
      TclFileHandle pHandle = new TclFileHandle();
      if (!Open(pHandle, strFileName, EFileOpenMode.OpenWriteExisting))
        return false;
      // Only the last-write time changes, since null leaves creation and last-access times alone;
      // write access is why OpenWriteExisting is used.
      bool bOk = SetFileTime(pHandle.GetHandle(), null, null, &ftWrite) != 0;
      Close(pHandle);
      return bOk;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool GetAttributes(string strFileName, ref EAttributes eAttributes)
    {
      uint dwFileAttributes;
      fixed (char* pFileName = strFileName)
        dwFileAttributes = GetFileAttributesW(pFileName);
      if (dwFileAttributes == INVALID_VALUE)
        return false;
      eAttributes = ToAttributes(dwFileAttributes);
      return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool SetAttributes(string strFileName, EAttributes eAttributes)
    {
      uint dwFileAttributes = 0;
      // ReadOnly | Archive (8 | 2) becomes 0x01 | 0x20 = 0x21; Normal and Directory set no bit,
      // and with nothing else set FILE_ATTRIBUTE_NORMAL is passed, which clears read-only, hidden,
      // system and archive.
      if ((eAttributes & EAttributes.ReadOnly) != 0)
        dwFileAttributes |= 0x01U;
      if ((eAttributes & EAttributes.Hidden) != 0)
        dwFileAttributes |= 0x02U;
      if ((eAttributes & EAttributes.System) != 0)
        dwFileAttributes |= 0x04U;
      if ((eAttributes & EAttributes.Archive) != 0)
        dwFileAttributes |= 0x20U;
      if (dwFileAttributes == 0U)
        dwFileAttributes = 0x80U; // FILE_ATTRIBUTE_NORMAL
      fixed (char* pFileName = strFileName)
        return SetFileAttributesW(pFileName, dwFileAttributes) != 0;
    }

    /// <summary>
    /// Inverse mapping that also reports Directory and Normal: 0x21 gives ReadOnly | Archive, and
    /// Win32 bits with no flag here are dropped.
    /// </summary>
    private static EAttributes ToAttributes(uint dwFileAttributes)
    {
      EAttributes eAttributes = (EAttributes) 0;
      if ((dwFileAttributes & 0x01U) != 0)
        eAttributes |= EAttributes.ReadOnly;
      if ((dwFileAttributes & 0x02U) != 0)
        eAttributes |= EAttributes.Hidden;
      if ((dwFileAttributes & 0x04U) != 0)
        eAttributes |= EAttributes.System;
      if ((dwFileAttributes & 0x10U) != 0)
        eAttributes |= EAttributes.Directory;
      if ((dwFileAttributes & 0x20U) != 0)
        eAttributes |= EAttributes.Archive;
      if ((dwFileAttributes & 0x80U) != 0)
        eAttributes |= EAttributes.Normal;
      return eAttributes;
    }

    private unsafe bool FileTimeToDateTime(_FILETIME* pFileTime, TclDateTime pDateTime)
    {
      _FILETIME ftLocal;
      _SYSTEMTIME sysTime;
      // The stored UTC time is first moved to local time, mirroring SetDateTime.
      if (FileTimeToLocalFileTime(pFileTime, &ftLocal) == 0 || FileTimeToSystemTime(&ftLocal, &sysTime) == 0)
        return false;
      AdjustSeconds(&sysTime);
      pDateTime.SetYear(sysTime.wYear);
      pDateTime.SetMonth(sysTime.wMonth);
      pDateTime.SetDay(sysTime.wDay);
      // SYSTEMTIME Sunday 0 becomes 6 and Monday 1 becomes 0, the inverse of the conversion in
      // SetDateTime.
      pDateTime.SetDayOfWeek((ushort) ((sysTime.wDayOfWeek + 6) % 7));
      pDateTime.SetHour(sysTime.wHour);
      pDateTime.SetMinute(sysTime.wMinute);
      pDateTime.SetSecond(sysTime.wSecond);
      return true;
    }

    private unsafe void SetFileInfo(TclFileInfo pFileInfo, string strName, _WIN32_FIND_DATAW* pFindData)
    {
      pFileInfo.SetName(strName);
      // Only the low 32 bits of the size are kept; the two EAttributes enums share values, so the
      // cast below keeps each flag.
      pFileInfo.SetSize(pFindData->nFileSizeLow);
      pFileInfo.SetAttributes((TclFileInfo.EAttributes) ToAttributes(pFindData->dwFileAttributes));
      FileTimeToDateTime(&pFindData->ftLastWriteTime, pFileInfo.GetDateTime());
    }

    private unsafe void AdjustSeconds(_SYSTEMTIME* pSysTime)
    {
      // Relies on SYSTEMTIME being eight consecutive 16-bit fields, addressed by the SYSTEMTIME_*
      // indices.
      ushort* pFields = (ushort*) pSysTime;
      ushort nSecond = pFields[SYSTEMTIME_SECOND];
      // Odd seconds round up to the next even value, so afterwards only 60 can exceed 58; 23:59:59
      // carries through minutes and hours to 00:00:00 with the day field raised by one.
      if (((int) nSecond & 1) != 0)
        pFields[SYSTEMTIME_SECOND] = (ushort) ((uint) nSecond + 1U);
      if ((uint) pFields[SYSTEMTIME_SECOND] <= 58U)
        return;
      pFields[SYSTEMTIME_SECOND] = 0;
      ushort nMinute = (ushort) ((uint) pFields[SYSTEMTIME_MINUTE] + 1U);
      pFields[SYSTEMTIME_MINUTE] = nMinute;
      if ((uint) nMinute > 59U)
      {
        pFields[SYSTEMTIME_MINUTE] = 0;
        pFields[SYSTEMTIME_HOUR] = (ushort) ((uint) pFields[SYSTEMTIME_HOUR] + 1U);
      }
      if ((uint) pFields[SYSTEMTIME_HOUR] <= 23U)
        return;
      pFields[SYSTEMTIME_HOUR] = 0;
      pFields[SYSTEMTIME_DAY] = (ushort) ((uint) pFields[SYSTEMTIME_DAY] + 1U);
    }

    public override void GetFileInfoStart()
    {
      // Closes any open search first; FindFirstFileW itself is deferred to GetFileInfoNext.
      GetFileInfoStop();
      m_strGetFileInfoDirectory = "*.*";
      m_bGetFileInfoStart = true;
    }

    public override void GetFileInfoStart(string strDirectory)
    {
      GetFileInfoStop();
      // An empty directory lists the current directory; otherwise a backslash and *.* are
      // appended, so C:\Data becomes C:\Data\*.*.
      m_strGetFileInfoDirectory = !(strDirectory != "") ? "*.*" : strDirectory + "\\*.*";
      m_bGetFileInfoStart = true;
    }

    public override unsafe void GetFileInfoStop()
    {
      void* hGetFileInfo = m_hGetFileInfo;
      if (hGetFileInfo == null)
        return;
      FindClose(hGetFileInfo);
      m_hGetFileInfo = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool GetFileInfoNext(TclFileInfo pFileInfo)
    {
      _WIN32_FIND_DATAW findData;
      string strName;
      do
      {
        // The first call after a start opens the search and uses its first entry; a failed open
        // leaves the handle null, so further calls return false until a new start.
        if (m_bGetFileInfoStart)
        {
          m_bGetFileInfoStart = false;
          fixed (char* pDirectory = m_strGetFileInfoDirectory)
            m_hGetFileInfo = FindFirstFileW(pDirectory, &findData);
          if (m_hGetFileInfo == (void*) -1)
          {
            m_hGetFileInfo = null;
            return false;
          }
        }
        else if (m_hGetFileInfo == null || FindNextFileW(m_hGetFileInfo, &findData) == 0)
        {
          // Reached without an open search (no start, or after the end) or when no entries are
          // left; the handle is closed and false returned.
          GetFileInfoStop();
          return false;
        }
        // Copies the null-terminated name out of the fixed buffer; the . and .. entries are
        // skipped by looping.
        strName = new string(findData.cFileName);
      }
      while (strName == "." || strName == "..");
      SetFileInfo(pFileInfo, strName, &findData);
      return true;
    }
  }

  /// <summary>
  /// Mirrors Win32 FILETIME: a 64-bit count of 100-nanosecond intervals since 1601, split into low
  /// and high halves.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  internal struct _FILETIME
  {
    public uint dwLowDateTime;
    public uint dwHighDateTime;
  }

  /// <summary>
  /// Field order and sizes must match Win32 WIN32_FIND_DATAW, since the API fills the struct
  /// through a pointer; 260 and 14 are the native name buffer lengths.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  internal unsafe struct _WIN32_FIND_DATAW
  {
    public uint dwFileAttributes;
    public _FILETIME ftCreationTime;
    public _FILETIME ftLastAccessTime;
    public _FILETIME ftLastWriteTime;
    public uint nFileSizeHigh;
    public uint nFileSizeLow;
    public uint dwReserved0;
    public uint dwReserved1;
    public fixed char cFileName[260];
    public fixed char cAlternateFileName[14];
  }
}
