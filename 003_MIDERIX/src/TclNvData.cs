/*
 * Holds a fixed-size byte block in memory and persists it as two copies, files A and B in the
 * platform's app-data directory. The last two bytes of each copy hold a CRC-16. Open loads A and
 * then B, keeps whichever copy passes the CRC check, and prefers B when both pass. If neither
 * passes, it zeroes the block and saves it at once. Read and Write change only the in-memory
 * block; nothing reaches disk until Save, which writes both files only when the block differs from
 * the shadow copy of the last save. Open must run first because it allocates both arrays.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace MIDERIX
{
  public class TclNvData : TclObject
  {
    private string m_strNameA;
    private string m_strNameB;
    /// <summary>
    /// Includes the two CRC bytes at the end, so Save needs a size of at least 2.
    /// </summary>
    private int m_nSize;
    private byte[] m_anNvData;
    /// <summary>
    /// Shadow copy that Save compares against to detect changes. After Open loads a valid copy it
    /// stays all zero from allocation, so the first Save writes unless the loaded block is itself
    /// all zero.
    /// </summary>
    private byte[] m_anNvDataOld;
    public TclNvData()
    {
      m_anNvData = null;
      m_anNvDataOld = null;
    }
    public void Open(
    string strNameA,
    string strNameB,
    int nSize)
    {
      m_strNameA = strNameA;
      m_strNameB = strNameB;
      m_nSize = nSize;
      m_anNvData = new byte[nSize];
      m_anNvDataOld = new byte[nSize];
      int nI, nInd;
      bool bNvRamIsWritten = false;
      byte[] anNvDataA = null;
      FileRead(false);
      // A copy counts as valid when GetCrc16 over all m_nSize bytes, including the stored CRC,
      // returns 0.
      if (TclTools.GetCrc16(m_anNvData, 0, m_nSize) != 0)
      {
        bNvRamIsWritten = false;
      }
      else
      {
        bNvRamIsWritten = true;
        // The clone is needed because FileRead(true) overwrites m_anNvData in place.
        anNvDataA = (byte[])m_anNvData.Clone();
      }
      FileRead(true);
      if (TclTools.GetCrc16(m_anNvData, 0, m_nSize) != 0)
      {
        if (!bNvRamIsWritten)
        {
          nInd = 0;
          if (0 < m_nSize)
          {
            do
            {
              m_anNvData[nInd] = 0;
              nInd = nInd + 1;
            }
            while (nInd < m_nSize);
          }
          nI = 0;
          if (0 < m_nSize)
          {
            do
            {
              // With the shadow at 0xFF, every byte differs from the zeroed block, so the Save
              // below does write both files.
              m_anNvDataOld[nI] = 0xFF;
              nI = nI + 1;
            }
            while (nI < m_nSize);
          }
          Save();
        }
        else
        {
          // B failed the check but A passed, so A's saved contents replace what FileRead(true)
          // left in the buffer.
          Array.Copy(anNvDataA, m_anNvData, m_nSize);
        }
      }
    }
    public void Close()
    {
    }
    private void FileRead(
    [MarshalAs(UnmanagedType.U1)] bool bFileB)
    {
      int i;
      string strName;
      TclFile pFile = new TclFile();
      bool bNameBackupA, bNameBackupB;
      TclFileInfo pFileInfo = new TclFileInfo();
      bNameBackupA = false;
      bNameBackupB = false;
      if (! bFileB)
      {
        // If Find locates a .bak file for this name, that file is read instead of the .dat file
        // and is deleted after the read.
        if (TclFile.Find(pFileInfo, TclPlatform.GetPlatform().GetAppDataDir() + m_strNameA + ".bak"))
        {
          strName = TclPlatform.GetPlatform().GetAppDataDir() + m_strNameA + ".bak";
          bNameBackupA = true;
        }
        else
        {
          strName = TclPlatform.GetPlatform().GetAppDataDir() + m_strNameA + ".dat";
        }
      }
      else
      {
        if (TclFile.Find(pFileInfo, TclPlatform.GetPlatform().GetAppDataDir() + m_strNameB + ".bak"))
        {
          strName = TclPlatform.GetPlatform().GetAppDataDir() + m_strNameB + ".bak";
          bNameBackupB = true;
        }
        else
        {
          strName = TclPlatform.GetPlatform().GetAppDataDir() + m_strNameB + ".dat";
        }
      }
      if (! pFile.Open(strName, TclFile.EFileOpenMode.Read))
      {
        // If the chosen file cannot be opened, the buffer is zeroed and no .bak file is deleted.
        i = 0;
        if (0 < m_nSize)
        {
          do
          {
            m_anNvData[i] = 0;
            i = i + 1;
          }
          while (i < m_nSize);
        }
        return;
      }
      // The byte count returned by the read is not checked.
      pFile.Read(m_anNvData, (uint)m_nSize);
      pFile.Close();
      if (bNameBackupA)
      {
        TclFile.Delete(TclPlatform.GetPlatform().GetAppDataDir() + m_strNameA + ".bak");
      }
      if (bNameBackupB)
      {
        TclFile.Delete(TclPlatform.GetPlatform().GetAppDataDir() + m_strNameB + ".bak");
      }
      GC.KeepAlive(this);
    }
    private void FileWrite(
    [MarshalAs(UnmanagedType.U1)] bool bFileB)
    {
      TclFile pFile;
      // Writes only the .dat name, never a .bak. If the open fails, the method returns without
      // writing.
      string strName = TclPlatform.GetPlatform().GetAppDataDir() + m_strNameA + ".dat";
      if (bFileB)
      {
        strName = TclPlatform.GetPlatform().GetAppDataDir() + m_strNameB + ".dat";
      }
      pFile = new TclFile();
      if (! pFile.Open(strName, TclFile.EFileOpenMode.Write))
      {
        GC.KeepAlive(this);
        return;
      }
      pFile.Write(m_anNvData, (uint)m_nSize);
      pFile.Close();
      GC.KeepAlive(this);
    }
    public void Read(
    int nOffset,
    byte[] anData,
    int nDataLen)
    {
      // A read must end before the last byte. With m_nSize 64, offset 60 with length 3 passes, and
      // offset 60 with length 4 throws.
      if (nOffset + nDataLen >= m_nSize)
      {
        TclException.ThrowArgumentOutOfRange("TclNvData::Read");
      }
      int nI = 0;
      if (0 < nDataLen)
      {
        do
        {
          anData[nI] = m_anNvData[nI + nOffset];
          nI = nI + 1;
        }
        while (nI < nDataLen);
      }
    }
    public void Write(
    int nOffset,
    byte[] anData,
    int nDataLen)
    {
      int nI, nInd;
      // The limit keeps the CRC bytes out of reach. With m_nSize 64, offset + length must be at
      // most 61.
      if (nOffset + nDataLen >= m_nSize - 2)
      {
        TclException.ThrowArgumentOutOfRange("TclNvData::Write");
      }
      if (anData != null && nDataLen > 0)
      {
        nI = 0;
        if (0 < nDataLen)
        {
          do
          {
            m_anNvData[nI + nOffset] = anData[nI];
            nI = nI + 1;
          }
          while (nI < nDataLen);
        }
        nInd = 0;
        if (0 < nDataLen)
        {
          do
          {
            m_anNvData[nInd + nOffset] = anData[nInd];
            nInd = nInd + 1;
          }
          while (nInd < nDataLen);
        }
      }
    }
    public void Save()
    {
      int nI;
      int nInd = 0;
      ushort usCrc;
      bool bChanged = false;
      while (nInd < m_nSize && !bChanged)
      {
        if (m_anNvData[nInd] != m_anNvDataOld[nInd])
        {
          bChanged = true;
        }
        nInd = nInd + 1;
      }
      if (!bChanged)
      {
        return;
      }
      // The CRC covers every byte except the last two and is stored low byte first at m_nSize - 2.
      usCrc = TclTools.GetCrc16(m_anNvData, 0, m_nSize - 2);
      m_anNvData[m_nSize - 2] = (byte)(usCrc);
      m_anNvData[m_nSize - 1] = (byte)(usCrc >> 8);
      // B is written before A. Open prefers B whenever B passes the check.
      FileWrite(true);
      FileWrite(false);
      nI = 0;
      if (0 < m_nSize)
      {
        do
        {
          m_anNvDataOld[nI] = m_anNvData[nI];
          nI = nI + 1;
        }
        while (nI < m_nSize);
      }
    }
  }
}
