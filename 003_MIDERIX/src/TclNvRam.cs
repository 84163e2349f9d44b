/*
 * Abstract base for a 128-byte non-volatile image that is kept in RAM and mirrored to two sectors,
 * A and B, through virtual media methods. The base versions of those methods do nothing and return
 * false. Bytes 126 and 127 hold a CRC-16 of bytes 0 to 125. Init loads the image, preferring
 * sector B when its check passes. Write updates the image and, when asked, pushes it to the media:
 * the whole image in file mode, otherwise only the 4-byte blocks that differ from a shadow copy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace MIDERIX
{
  public abstract class TclNvRam : TclObject
  {
    /// <summary>
    /// Init reads this flag, so it must be set before Init. When true, Write sends whole images
    /// through WriteMediaFile, and Init does not raise warning 4.
    /// </summary>
    protected bool m_bNvRamFile;
    private byte[] m_anNvRam;
    private byte[] m_anNvRamOld;
    public TclNvRam()
    {
      m_anNvRam = new byte[128];
      m_anNvRamOld = new byte[128];
    }
    public virtual void Init()
    {
      byte[] anData = new byte[128];
      int nIndex, nInd128, nI, n119;
      bool bNvRamIsWritten = false;
      ReadMedia(0, anData, 128, false);
      // A sector is valid when GetCrc16 over all 128 bytes returns 0. The return value of
      // ReadMedia is ignored.
      if (TclTools.GetCrc16(anData, 0, 128) == 0)
      {
        nIndex = 0;
        do
        {
          m_anNvRam[nIndex] = anData[nIndex];
          nIndex = nIndex + 1;
        }
        while (nIndex < 128);
        bNvRamIsWritten = true;
      }

      ReadMedia(0, anData, 128, true);
      if (TclTools.GetCrc16(anData, 0, 128) == 0)
      {
        nInd128 = 0;
        do
        {
          m_anNvRam[nInd128] = anData[nInd128];
          nInd128 = nInd128 + 1;
        }
        while (nInd128 < 128);
        bNvRamIsWritten = true;
      }
      else
      {
        if (!bNvRamIsWritten)
        {
          if (!m_bNvRamFile)
          {
            // Raised only when both sectors fail the check and the image is not file-backed.
            SetWarning(4U);
          }
          nI = 0;
          do
          {
            m_anNvRam[nI] = 0;
            nI = nI + 1;
          }
          while (nI < 128);
        }
      }
      n119 = 0;
      do
      {
        // An all-0xFF shadow makes every block count as changed on the next media write, so the
        // first block-mode write sends all 32 blocks.
        m_anNvRamOld[n119] = 0xFF;
        n119 = n119 + 1;
      }
      while (n119 < 128);
      if (!bNvRamIsWritten)
      {
        // With no valid sector, this empty write recomputes the CRC of the zeroed image and stores
        // it to both sectors.
        Write(0, null, 0, true);
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ReadMedia(
    int nOffset,
    byte[] anData,
    int nDataLen,
    [MarshalAs(UnmanagedType.U1)] bool bSectorB)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool WriteMedia(
    int nOffset,
    byte[] anData,
    int nDataLen,
    [MarshalAs(UnmanagedType.U1)] bool bSectorB)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool WriteMediaFile(
    byte[] anData,
    int nDataLen,
    [MarshalAs(UnmanagedType.U1)] bool bSectorB)
    {
      return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read(
    int nOffset,
    byte[] anData,
    int nDataLen)
    {
      // Reads may reach byte 127, so the CRC is readable. Write stops at 126, so callers cannot
      // overwrite the CRC.
      if (nOffset + nDataLen > 128)
      {
        TclException.ThrowArgumentOutOfRange("TclNvRam::Read");
      }
      int nI = 0;
      if (0 < nDataLen)
      {
        do
        {
          anData[nI] = m_anNvRam[nI + nOffset];
          nI = nI + 1;
        }
        while (nI < nDataLen);
      }
      return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write(
    int nOffset,
    byte[] anData,
    int nDataLen,
    [MarshalAs(UnmanagedType.U1)] bool bWriteMedia)
    {
      if (nOffset + nDataLen > 126)
      {
        TclException.ThrowArgumentOutOfRange("TclNvRam::Write");
      }
      int nI, nInd128, nIndex, nD;
      if (anData != null && nDataLen > 0)
      {
        nI = 0;
        if (0 < nDataLen)
        {
          do
          {
            m_anNvRam[nI + nOffset] = anData[nI];
            nI = nI + 1;
          }
          while (nI < nDataLen);
        }
        nInd128 = 0;
        if (0 < nDataLen)
        {
          do
          {
            m_anNvRam[nInd128 + nOffset] = anData[nInd128];
            nInd128 = nInd128 + 1;
          }
          while (nInd128 < nDataLen);
        }
      }
      if (! bWriteMedia)
      {
        // Only RAM changes here; the CRC bytes are not recomputed until a later write with
        // bWriteMedia true.
        return true;
      }
      ushort usCrc = TclTools.GetCrc16(m_anNvRam, 0, 126);
      m_anNvRam[126] = (byte)(usCrc);
      m_anNvRam[127] = (byte)(usCrc >> 8);
      if (m_bNvRamFile)
      {
        // File mode writes the full image to A and then to B; the shadow copy is neither checked
        // nor updated.
        WriteMediaFile(m_anNvRam, 128, false);
        WriteMediaFile(m_anNvRam, 128, true);
        return true;
      }
      // Example of the block scan: writing 2 bytes at offset 5 changes bytes 5 and 6, and the new
      // CRC changes bytes 126 and 127, so only the blocks at 4 and 124 are written, each to both
      // sectors.
      nD = 0;
      do
      {
        bool bFileWrite = false;
        nIndex = nD;
        uint n4 = 4;
        do
        {
          byte[] anOld = m_anNvRamOld;
          byte nNew = m_anNvRam[nIndex];
          if (nNew != anOld[nIndex])
          {
            anOld[nIndex] = nNew;
            bFileWrite = true;
          }
          nIndex = nIndex + 1;
          n4--;
        }
        while (n4 > 0);
        if (bFileWrite)
        {
          byte[] anBlock = new byte[4];
          nInd128 = 0;
          do
          {
            anBlock[nInd128] = m_anNvRam[nInd128 + nD];
            nInd128 = nInd128 + 1;
          }
          while (nInd128 < 4);
          WriteMedia(nD, anBlock, 4, false);
          WriteMedia(nD, anBlock, 4, true);
        }
        nD = nIndex;
      }
      while (nD < 128);
      return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write(
    int nOffset,
    byte[] anData,
    int nDataLen)
    {
      return Write(nOffset, anData, nDataLen, true);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read<Type>(
    int nOffset,
    ref Type rtData)
    {
      // The value's bytes in memory order, e.g. a uint at offset 0 takes bytes 0 to 3.
      byte[] anData = TclTools.NativeToByteArray(rtData);
      bool bRet = Read(nOffset, anData, anData.Length);
      // Read throws on an out-of-range offset instead of returning false, so bRet is true whenever
      // this line is reached.
      rtData = TclTools.ByteArrayToNative<Type>(anData, 0);
      return bRet;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Write<Type>(
    int nOffset,
    Type tData,
    [MarshalAs(UnmanagedType.U1)] bool bWriteMedia)
    {
      // Writes the value's native bytes, so its size plus nOffset must stay within 126.
      byte[] anData = TclTools.NativeToByteArray(tData);
      return Write(nOffset, anData, anData.Length, bWriteMedia);
    }
  }
}
