using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using MIDERIX;
using Xunit;

namespace Tests.Platform
{
    // The platform is one per process (TclPlatform.GetPlatform, TclFile's file I/O) and keeps its
    // settings in the working directory, so these tests run alone.
    [CollectionDefinition("PlatformPc", DisableParallelization = true)]
    public class PlatformPcCollection
    {
    }

    /// <summary>
    /// The PC platform started as a program starts it: in a folder of its own (the working
    /// directory), with that folder as the application data directory.
    /// </summary>
    [Collection("PlatformPc")]
    public class PlatformPcTests : IDisposable
    {
        private readonly string m_strDir;
        private readonly string m_strCwd;

        public PlatformPcTests()
        {
            m_strCwd = Environment.CurrentDirectory;
            // The trailing slash lets the tests join file names straight onto the folder, and Init
            // receives the folder in that form.
            m_strDir = Path.Combine(Path.GetTempPath(), "platform-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(m_strDir);
            Environment.CurrentDirectory = m_strDir;
        }

        public void Dispose()
        {
            // The working directory is restored before the folder is deleted, since the folder
            // can't be removed while it is the current directory.
            Environment.CurrentDirectory = m_strCwd;
            // A test that fails between setting and clearing ReadOnly leaves a read-only file
            // behind, which would make Directory.Delete fail.
            foreach (string strFile in Directory.GetFiles(m_strDir))
                File.SetAttributes(strFile, FileAttributes.Normal);
            Directory.Delete(m_strDir, true);
        }

        private TclPlatformPc Start()
        {
            TclPlatformPc pPlatform = new TclPlatformPc();
            pPlatform.Init(m_strDir);
            // Each Init makes its platform the process-wide one. Calling Start again on the same
            // folder is how these tests restart the program.
            Assert.Same(pPlatform, TclPlatform.GetPlatform());
            return pPlatform;
        }

        [Fact]
        public void SettingsWrittenAreReadBackAtTheNextStart()
        {
            TclPlatformPc pPlatform = Start();
            pPlatform.GetAddress().Value = 7;
            pPlatform.GetName().Value = "Mill 5";
            pPlatform.GetBitrateCan1().Value = 500000;
            pPlatform.GetTcpIpAddr().Value = 0xC0A80A05;
            pPlatform.GetWlanNetName().Value = "shop floor";
            pPlatform.GetNameUnicode(0).Value = 'Z';
            pPlatform.GetNameUnicode(1).Value = '\u00FC';
            // Only the first two characters are checked after the restart.
            pPlatform.GetNameUnicode(2).Value = 0;
            Assert.True(pPlatform.WriteSettingsToFile());
            Assert.True(File.Exists(m_strDir + "Settings.System"));

            // The settings file written above must be read during Init for these values to come
            // back.
            TclPlatformPc pAgain = Start();
            Assert.Equal(7, pAgain.GetAddress().Value);
            Assert.Equal("Mill 5", pAgain.GetName().Value);
            Assert.Equal(500000u, pAgain.GetBitrateCan1().Value);
            Assert.Equal(0xC0A80A05u, pAgain.GetTcpIpAddr().Value);
            Assert.Equal("shop floor", pAgain.GetWlanNetName().Value);
            Assert.Equal('Z', pAgain.GetNameUnicode(0).Value);
            Assert.Equal('\u00FC', pAgain.GetNameUnicode(1).Value);
        }

        [Fact]
        public void RtcGivesThePcsDateAndTime()
        {
            TclDateTime pDateTime = new TclDateTime();
            Assert.True(Start().GetRtc().GetDateTime(pDateTime));
            DateTime dtRtc = new DateTime(pDateTime.GetYear(), pDateTime.GetMonth(), pDateTime.GetDay(),
                pDateTime.GetHour(), pDateTime.GetMinute(), pDateTime.GetSecond());
            // The RTC gives whole seconds and is read before DateTime.Now, so the gap is normally
            // 0 to just over 1 second. The bounds leave slack for a slow run.
            Assert.InRange((DateTime.Now - dtRtc).TotalSeconds, -1, 5);
            // .NET counts Sunday as 0, the RTC counts Monday as 0. Sunday 0 becomes (0+6)%7 = 6
            // and Monday 1 becomes 0.
            Assert.Equal(((int)dtRtc.DayOfWeek + 6) % 7, pDateTime.GetDayOfWeek());
        }

        [Fact]
        public void FileIsWrittenListedFoundRenamedCopiedAndReadBack()
        {
            Start();
            TclFile pFile = new TclFile();
            Assert.True(pFile.Open(m_strDir + "job.txt", TclFile.EFileOpenMode.Write));
            Assert.True(pFile.Write<int>("Count", 42));
            Assert.True(pFile.Write<string>("Text", "hello world"));
            Assert.True(pFile.Write<double>("Feed", 0.1));
            pFile.Close();

            List<string> listNames = new List<string>();
            TclFileInfo pInfo = new TclFileInfo();
            // The listing takes the folder without its trailing slash.
            TclFile.GetFileInfoStart(m_strDir.TrimEnd('/'));
            while (TclFile.GetFileInfoNext(pInfo))
            {
                listNames.Add(pInfo.GetName());
                if (pInfo.GetName() == "job.txt")
                    Assert.Equal((uint)new FileInfo(m_strDir + "job.txt").Length, pInfo.GetSize());
            }
            TclFile.GetFileInfoStop();
            Assert.Contains("job.txt", listNames);

            Assert.True(TclFile.Find(pInfo, m_strDir + "job.txt"));
            Assert.True(TclFile.Rename(m_strDir + "job.txt", m_strDir + "job.bak"));
            Assert.False(TclFile.Find(pInfo, m_strDir + "job.txt"));
            Assert.True(TclFile.Copy(m_strDir + "job.bak", m_strDir + "copy.txt"));
            Assert.True(TclFile.Exists(m_strDir + "job.bak"));

            // Keys are found in any order.
            Assert.True(pFile.Open(m_strDir + "copy.txt", TclFile.EFileOpenMode.Read));
            string strText = "";
            int nCount = 0;
            double dFeed = 0;
            Assert.True(pFile.Read<string>("Text", ref strText, ""));
            Assert.True(pFile.Read<double>("Feed", ref dFeed, 0));
            Assert.True(pFile.Read<int>("Count", ref nCount, 0));
            // A missing key returns false and still stores the given default, so nCount ends at -1
            // and not the 42 read just before.
            Assert.False(pFile.Read<int>("Missing", ref nCount, -1));
            pFile.Close();
            Assert.Equal("hello world", strText);
            Assert.Equal(0.1, dFeed);
            Assert.Equal(-1, nCount);
        }

        [Fact]
        public void UnicodeFileKeepsKeyedValues()
        {
            Start();
            TclFile pFile = new TclFile();
            Assert.True(pFile.Open(m_strDir + "info.txt", TclFile.EFileOpenMode.Write));
            Assert.True(pFile.WriteUnicode<string>("Name", "Fr\u00E4se \u2713"));
            Assert.True(pFile.WriteUnicode<uint>("ToolMax", 12));
            pFile.Close();

            string strName = "";
            uint nToolMax = 0;
            Assert.True(pFile.Open(m_strDir + "info.txt", TclFile.EFileOpenMode.Read));
            Assert.True(pFile.ReadUnicode<uint>("ToolMax", ref nToolMax, 0));
            Assert.True(pFile.ReadUnicode<string>("Name", ref strName, ""));
            pFile.Close();
            Assert.Equal(12u, nToolMax);
            Assert.Equal("Fr\u00E4se \u2713", strName);
        }

        [Fact]
        public void FileDateAndAttributesAreSetAndRead()
        {
            TclFileIo pFileIo = Start().GetFileIo();
            string strName = m_strDir + "data.bin";
            TclFileHandle hFile = new TclFileHandle();
            Assert.True(pFileIo.Open(hFile, strName, TclFileIo.EFileOpenMode.OpenWrite));
            Assert.True(pFileIo.Write(hFile, new byte[] { 1, 2, 3, 4, 5 }, 5));
            Assert.True(pFileIo.SetPosition(hFile, 1, TclFileIo.EFileSetPositionMode.FromBegin));
            // Overwriting inside the file must not grow it, so the size stays 5.
            Assert.True(pFileIo.Write(hFile, (byte)9));
            pFileIo.Close(hFile);
            Assert.Equal(5u, pFileIo.GetSize(strName));
            Assert.Equal(new byte[] { 1, 9, 3, 4, 5 }, File.ReadAllBytes(strName));

            TclDateTime pDateTime = new TclDateTime();
            pDateTime.SetYear(2021);
            pDateTime.SetMonth(3);
            pDateTime.SetDay(4);
            pDateTime.SetHour(5);
            pDateTime.SetMinute(6);
            pDateTime.SetSecond(7);
            Assert.True(pFileIo.SetDateTime(strName, pDateTime));
            TclDateTime pRead = new TclDateTime();
            Assert.True(pFileIo.GetDateTime(strName, pRead));
            // The file itself keeps the odd second. Only the value given back by GetDateTime is
            // rounded.
            Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 7), File.GetLastWriteTime(strName));
            // Odd seconds are given rounded up to even ones, as the controller's files keep them.
            Assert.Equal(new ushort[] { 2021, 3, 4, 3, 5, 6, 8 }, new ushort[] { pRead.GetYear(), pRead.GetMonth(), pRead.GetDay(),
                pRead.GetDayOfWeek(), pRead.GetHour(), pRead.GetMinute(), pRead.GetSecond() });

            TclFileIo.EAttributes eAttributes = 0;
            Assert.True(pFileIo.SetAttributes(strName, TclFileIo.EAttributes.ReadOnly));
            Assert.True(pFileIo.GetAttributes(strName, ref eAttributes));
            Assert.Equal(TclFileIo.EAttributes.ReadOnly, eAttributes);
            Assert.True(pFileIo.SetAttributes(strName, TclFileIo.EAttributes.Normal));
            Assert.True(pFileIo.GetAttributes(strName, ref eAttributes));
            Assert.Equal(TclFileIo.EAttributes.Normal, eAttributes);

            Assert.True(pFileIo.Delete(strName));
            Assert.False(pFileIo.FileExists(strName));
            // Deleting a file that no longer exists reports false.
            Assert.False(pFileIo.Delete(strName));
        }

        [Fact]
        public void NvRamSurvivesARestartAndFallsBackToTheOtherCopy()
        {
            byte[] anData = { 11, 22, 33, 44 };
            Start().GetNvRam().Write(10, anData, 4);

            byte[] anRead = new byte[4];
            Start().GetNvRam().Read(10, anRead, 4);
            Assert.Equal(anData, anRead);

            // Sector B wins when both are sound; a broken B leaves A's copy.
            byte[] anB = File.ReadAllBytes(m_strDir + "NvRamB.dat");
            anB[10] ^= 0xFF;
            File.WriteAllBytes(m_strDir + "NvRamB.dat", anB);
            anRead = new byte[4];
            // A fresh start reloads NvRam from both files, so the corrupted B is seen.
            Start().GetNvRam().Read(10, anRead, 4);
            Assert.Equal(anData, anRead);

            byte[] anA = File.ReadAllBytes(m_strDir + "NvRamA.dat");
            anA[11] ^= 0xFF;
            File.WriteAllBytes(m_strDir + "NvRamA.dat", anA);
            anRead = new byte[4];
            Start().GetNvRam().Read(10, anRead, 4);
            // With both copies broken, the read yields zeros.
            Assert.Equal(new byte[4], anRead);
        }

        [Fact]
        public void NvDataSurvivesAReopenAndFallsBackToFileA()
        {
            Start();
            TclNvData pData = new TclNvData();
            // The names get ".dat" and are kept in the working directory.
            pData.Open("DataA", "DataB", 16);
            pData.Write(2, new byte[] { 5, 6, 7 }, 3);
            pData.Save();

            byte[] anB = File.ReadAllBytes(m_strDir + "DataB.dat");
            // With DataB damaged, the reopen has to take the data from DataA.
            anB[3] ^= 0xFF;
            File.WriteAllBytes(m_strDir + "DataB.dat", anB);
            TclNvData pAgain = new TclNvData();
            pAgain.Open("DataA", "DataB", 16);
            byte[] anRead = new byte[3];
            pAgain.Read(2, anRead, 3);
            Assert.Equal(new byte[] { 5, 6, 7 }, anRead);
        }

        [Fact]
        public void HourMeterKeepsCountingAcrossARestart()
        {
            TclHourMeter pHourMeter = Start().GetHourMeter();
            // Over a second must pass before Run, or no whole second would be counted.
            Thread.Sleep(1100);
            pHourMeter.Run(true, true);
            byte nSeconds = pHourMeter.GetSeconds();
            Assert.True(nSeconds >= 1);

            TclHourMeter pAgain = Start().GetHourMeter();
            // The count must come from what the first meter stored, not start again at zero.
            Assert.Equal(nSeconds, pAgain.GetSeconds());
            Thread.Sleep(1100);
            pAgain.Run(true, true);
            Assert.True(pAgain.GetSeconds() > nSeconds);
        }
    }
}
