using System.Runtime.InteropServices;

namespace MIDERIX
{
    /// <summary>
    /// Handle of an open file, as the platform's TclFileIo gives it (null when not open).
    /// </summary>
    public unsafe class TclFileHandle
    {
        private void* m_pHandle;

        public void* GetHandle()
        {
            return m_pHandle;
        }
        public void SetHandle(void* pHandle)
        {
            m_pHandle = pHandle;
        }
    }

    /// <summary>
    /// Win32 SYSTEMTIME.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
}
