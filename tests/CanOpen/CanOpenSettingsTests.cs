/*
 * Round-trips a CAN network configuration through a text file. The test builds a net of four nodes
 * of different types, writes it under the key prefix "Net.", reads it into a fresh net, and checks
 * that node order, concrete node types and per-node settings survive. The working directory is
 * switched to a new temp folder for the test and restored in finally, so anything resolved against
 * it lands in that folder.
 */
using System;
using System.IO;
using MIDERIX;
using Xunit;

namespace Tests.CanOpen
{
    /// <summary>
    /// Tests in the same xunit collection never run in parallel, so this test does not overlap
    /// others that use the PC platform.
    /// </summary>
    [Collection("PlatformPc")]
    public class CanOpenSettingsTests
    {
        [Fact]
        public void NetSavedIsLoadedBack()
        {
            string strCwd = Environment.CurrentDirectory;
            // The GUID without hyphens gives each run its own folder. The trailing "/" is needed
            // because file paths are later built by plain concatenation, as in strDir + "net.txt".
            string strDir = Path.Combine(Path.GetTempPath(), "canopen-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(strDir);
            // The saved directory is put back in finally, even when an assertion throws.
            Environment.CurrentDirectory = strDir;
            try
            {
                TclPlatformPc pPlatform = new TclPlatformPc();
                pPlatform.Init(strDir);
                TclCanOpenNet net = new TclCanOpenNet();
                TclCanOpenNodeIoBeckhoff pIo = new TclCanOpenNodeIoBeckhoff();
                pIo.Address = 2;
                pIo.Timeout = 3000;
                // Digital output 2 and analog input 1 are the highest channels used, so on reload
                // the maximum used DO must be 2, the maximum used AI must be 1, and AI 1 must keep
                // its PT100 mode.
                pIo.AssignDo(2, new TclValue<bool>(TclValueBase.ECategory.DigitalOutput, "Lamp", false));
                pIo.AssignAi(1, new TclValue<int>(TclValueBase.ECategory.AnalogInput, "Temp", 0), TclCanOpenNodeIoBeckhoff.EAnalogIoMode.PT100);
                net.Nodes.Add(pIo);
                TclCanOpenNodeDriveLinMot pDrive = new TclCanOpenNodeDriveLinMot();
                pDrive.Address = 3;
                pDrive.Mode = TclCanOpenNodeDriveLinMot.EMode.Motion;
                // Sets an indexed misc value and a nested job field, so the file must carry data
                // below the node's top-level settings.
                pDrive.MiscData[4] = 1.5;
                pDrive.Job.Position = 1234;
                net.Nodes.Add(pDrive);
                TclCanOpenNodeIoDigital pDigital = new TclCanOpenNodeIoDigital();
                pDigital.Address = 4;
                pDigital.Name = "Panel";
                net.Nodes.Add(pDigital);
                TclCanOpenNodeDriveServostar300 pServo = new TclCanOpenNodeDriveServostar300();
                pServo.Address = 5;
                // Only the address is set here, which checks that a node left at its defaults is
                // still recreated with its type.
                net.Nodes.Add(pServo);

                TclFile pFile = new TclFile();
                Assert.True(pFile.Open(strDir + "net.txt", TclFile.EFileOpenMode.Write));
                // Reading uses the same "Net." prefix; keys written under another prefix would not
                // be found.
                net.WriteToFile(pFile.GetFileHandle(), "Net.");
                pFile.Close();

                // A fresh net, so every value checked below can only have come from the file.
                TclCanOpenNet net2 = new TclCanOpenNet();
                Assert.True(pFile.Open(strDir + "net.txt", TclFile.EFileOpenMode.Read));
                net2.ReadFromFile(pFile.GetFileHandle(), "Net.");
                pFile.Close();
                // Indexes 0 to 3 follow the order of Add, so these checks also pin the node order.
                // Assert.IsType returns the node already cast for the field checks.
                Assert.Equal(4, net2.Nodes.Count);
                TclCanOpenNodeIoBeckhoff pIo2 = Assert.IsType<TclCanOpenNodeIoBeckhoff>(net2.Nodes[0]);
                Assert.Equal(2u, pIo2.Address);
                Assert.Equal(3000u, pIo2.Timeout);
                Assert.Equal(2, pIo2.GetMaxUsedDo());
                Assert.Equal(1, pIo2.GetMaxUsedAi());
                Assert.Equal(TclCanOpenNodeIoBeckhoff.EAnalogIoMode.PT100, pIo2.GetModeAi(1));
                TclCanOpenNodeDriveLinMot pDrive2 = Assert.IsType<TclCanOpenNodeDriveLinMot>(net2.Nodes[1]);
                Assert.Equal(TclCanOpenNodeDriveLinMot.EMode.Motion, pDrive2.Mode);
                Assert.Equal(1.5, pDrive2.MiscData[4]);
                Assert.Equal(1234, pDrive2.Job.Position);
                TclCanOpenNodeIoDigital pDigital2 = Assert.IsType<TclCanOpenNodeIoDigital>(net2.Nodes[2]);
                Assert.Equal(4u, pDigital2.Address);
                Assert.Equal("Panel", pDigital2.Name);
                Assert.IsType<TclCanOpenNodeDriveServostar300>(net2.Nodes[3]);
                Assert.Equal(5u, net2.Nodes[3].Address);
            }
            finally
            {
                Environment.CurrentDirectory = strCwd;
            }
        }
    }
}
