using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  public class TclFileIoPc : TclFileIo
  {
    private const int SYSTEMTIME_DAY = 3;

    private const int SYSTEMTIME_HOUR = 4;

    private const int SYSTEMTIME_MINUTE = 5;

    private const int SYSTEMTIME_SECOND = 6;

    private bool m_bGetFileInfoStart;

    private string m_strGetFileInfoDirectory;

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

    public unsafe TclFileIoPc() : base()
    {
      m_bGetFileInfoStart = false;
      m_strGetFileInfoDirectory = "";
      m_hGetFileInfo = null;
    }

    public override void Init()
    {
    }

    public override unsafe void Close(TclFileHandle pHandle)
    {
      if (pHandle.GetHandle() != null)
      {
        CloseHandle(pHandle.GetHandle());
        pHandle.SetHandle(null);
      }
      GC.KeepAlive(this);
    }

    public override unsafe uint GetPosition(TclFileHandle pHandle)
    {
      if (pHandle.GetHandle() == null)
      {
        GC.KeepAlive(this);
        return 0;
      }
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
      if (!Open(pHandle, strFileName, EFileOpenMode.OpenRead))
        return 0;
      uint num = GetFileSize(pHandle.GetHandle(), null);
      Close(pHandle);
      return num;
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

    private unsafe void AdjustSeconds(_SYSTEMTIME* pSysTime)
    {
      ushort* pFields = (ushort*) pSysTime;
      ushort nSecond = pFields[SYSTEMTIME_SECOND];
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
      GetFileInfoStop();
      m_strGetFileInfoDirectory = "*.*";
      m_bGetFileInfoStart = true;
    }

    public override void GetFileInfoStart(string strDirectory)
    {
      GetFileInfoStop();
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
  }
}
