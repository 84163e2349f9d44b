using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
/// <summary>
/// NV-RAM kept in two 128 byte files, NvRamA.dat and NvRamB.dat, in the app data directory. A
/// leftover .bak file of a sector is read first and then deleted.
/// </summary>
public class TclNvRamFile
   : TclNvRam
{
//
// Constructor
//
   public TclNvRamFile()
   {
      m_bNvRamFile = true;
   }

//
// Init
// Parameters: -
// Returns: void
//
   public override void Init()
   {
      base.Init();
   }

//
// Read data from media
// Parameters: nOffset - start position in internal block (byte offset)
//             anData  - destin. data block
//             nDataLen - number of read bytes
//             bSectorB - False=SectorA, True=SectorB
// Returns: True=all bytes successfully read
//
   public override Boolean ReadMedia(Int32 nOffset,Byte[] anData,Int32 nDataLen, 
                                    [MarshalAs(UnmanagedType.U1)] 
                                    Boolean bSectorB)
   {
      Boolean plOk,plBackup,plBackupB;
      TclFileInfo pFileInfo = new TclFileInfo();
      String strFileName;
      TclFile pFile = new TclFile();

      plBackup = false;
      plBackupB = false;
      // If a backup file exists it is read in place of the .dat file and deleted after one read,
      // so later reads use the .dat file.
      if(!bSectorB) //SectorA
      {
         if(TclFile.Find(pFileInfo,TclPlatform.GetPlatform().GetAppDataDir()+"NvRamA.bak"))
         {
            strFileName = TclPlatform.GetPlatform().GetAppDataDir()+"NvRamA.bak";
            plBackup = true;
         }
         else
         {
            strFileName = TclPlatform.GetPlatform().GetAppDataDir()+"NvRamA.dat";
         }
      }
      else //SectorB
      {
         if(TclFile.Find(pFileInfo,TclPlatform.GetPlatform().GetAppDataDir()+"NvRamB.bak"))
         {
            strFileName = TclPlatform.GetPlatform().GetAppDataDir()+"NvRamB.bak";
            plBackupB = true;
         }
         else
         {
            strFileName = TclPlatform.GetPlatform().GetAppDataDir()+"NvRamB.dat";
         }
      }
      // Each sector is 128 bytes, so offset plus length must stay within 128; 100 + 40 throws.
      if(nOffset + nDataLen > 128)
      {
         TclException.ThrowArgumentOutOfRange("TclNvRamFile::ReadMedia");
      }
      // A missing file gives zeros in the requested range and a false result; the .bak is not
      // deleted in this case.
      if(pFile.Open(strFileName,TclFile.EFileOpenMode.Read) == false)
      {
         //Eep-File not found
         for(Int32 i=0;i<nDataLen;i++)
         {
           anData[i+nOffset] = 0;
         }
         return false;
      }
      pFile.SetPosition(nOffset,TclFile.EFileSetPositionMode.FromBegin);
      // A short read, for example from a file shorter than the range, returns false; the bytes
      // that were read stay in anData.
      plOk = (Byte)((pFile.Read(anData,(UInt32)nDataLen) == nDataLen)?1:0) != 0;
      pFile.Close();
      if(plBackup)
      {
         TclFile.Delete(TclPlatform.GetPlatform().GetAppDataDir()+"NvRamA.bak");
      }
      if(plBackupB)
      {
         TclFile.Delete(TclPlatform.GetPlatform().GetAppDataDir()+"NvRamB.bak");
      }
      return plOk;
   }

//
// Write data to media
// Parameters: nOffset  - start position in internal block (byte offset)
//             anData   - source data block
//             nDataLen - number of written bytes
//             bSectorB - False=SectorA, True=SectorB
// Returns: True=bytes successfully written
//
   public override Boolean WriteMedia(Int32 nOffset,Byte[] anData,Int32 nDataLen, 
                                     [MarshalAs(UnmanagedType.U1)] 
                                     Boolean bSectorB)
   {
      Byte[] anBlock;
      String strFileName;
      TclFile pFile;
      Int32 i;

      // Writes always go to the .dat file, never to the .bak file that ReadMedia prefers.
      strFileName = TclPlatform.GetPlatform().GetAppDataDir()+"NvRamA.dat";
      if(bSectorB)
      {
         strFileName = TclPlatform.GetPlatform().GetAppDataDir()+"NvRamB.dat";
      }
      if(nOffset + nDataLen > 128)
      {
         TclException.ThrowArgumentOutOfRange("TclNvRamFile::WriteMedia");
      }

      //Read NV-RAM media
      pFile = new TclFile();
      // Read-modify-write: the whole 128 byte block is loaded, or zeroed if the file is missing,
      // patched and written back in full. The file therefore keeps its fixed size.
      anBlock = new Byte[128];
      if(pFile.Open(strFileName,TclFile.EFileOpenMode.Read))
      {
         pFile.Read(anBlock,128);
         pFile.Close();
      }
      else
      {
         for(i=0;i<128;i++)
         {
            anBlock[i] = 0;
         }
      }

      //copy updated data
      for(i=0;i<nDataLen;i++)
      {
         anBlock[i+nOffset] = anData[i];
      }

      //Write NV-RAM media
      if(pFile.Open(strFileName,TclFile.EFileOpenMode.Write) == false)
      {
         return false;
      }
      Boolean pbResult = pFile.Write(anBlock,128);
      pFile.Close();
      return pbResult;
   }

//
// Write data block to media
// Parameters: anData   - source data block
//             nDataLen - number of written bytes (Multiple of 128)
//             bSectorB - False=SectorA, True=SectorB
// Returns: True=bytes successfully written
//
   public override Boolean WriteMediaFile(Byte[] anData,Int32 nDataLen, 
                                         [MarshalAs(UnmanagedType.U1)] 
                                         Boolean bSectorB)
   {
      TclFile pFile;
      String strFileName;
      strFileName = TclPlatform.GetPlatform().GetAppDataDir()+"NvRamA.dat";
      if(bSectorB)
      {
         strFileName = TclPlatform.GetPlatform().GetAppDataDir()+"NvRamB.dat";
      }
      pFile = new TclFile();
      if(pFile.Open(strFileName,TclFile.EFileOpenMode.Write) == false)
      {
         return false;
      }

      // Writes nDataLen bytes unchecked. ReadMedia only uses the first 128, so larger blocks are
      // not read back here.
      Boolean pbResult = pFile.Write(anData,(UInt32)nDataLen);
      pFile.Close();
      return pbResult;
   }
}
}
