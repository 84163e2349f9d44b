// Device services: a TclDeviceServicesClient (the PC) runs jobs on a TclDeviceServicesServer (the
// device) over CAN objects carried by TclComChannelEth/TclComDeviceEthPc through the gateway
// stand-in (stubs/CanGateway, started here on a free port). Both ends live in this process and
// share the one PC platform; the device's folder is the working directory.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using MIDERIX;
using Xunit;

namespace Tests.DeviceServices
{
    public sealed class GatewayFixture : IDisposable
    {
        public readonly int m_nPort;
        private readonly Process m_pGateway;

        public GatewayFixture()
        {
            m_pGateway = Tests.DataTransfer.DataTransferTests.StartGateway(out m_nPort);
        }

        public void Dispose()
        {
            m_pGateway.Kill();
            m_pGateway.Dispose();
        }
    }

    // The device's clock: the PC's RTC cannot be set, a device's can; this one keeps the offset.
    internal sealed class DeviceRtc : TclRtc
    {
        /// <summary>
        /// The difference between the set time and the host clock. It is zero until SetDateTime, so
        /// the clock starts on host time.
        /// </summary>
        private TimeSpan m_tsOffset = TimeSpan.Zero;

        public override bool GetDateTime(TclDateTime pDateTime)
        {
            // Milliseconds are dropped, so the seconds read are truncated.
            DateTime dt = DateTime.Now + m_tsOffset;
            pDateTime.SetYear((ushort)dt.Year);
            pDateTime.SetMonth((ushort)dt.Month);
            pDateTime.SetDay((ushort)dt.Day);
            pDateTime.SetHour((ushort)dt.Hour);
            pDateTime.SetMinute((ushort)dt.Minute);
            pDateTime.SetSecond((ushort)dt.Second);
            return true;
        }

        public override bool SetDateTime(TclDateTime pDateTime)
        {
            // Setting 07:08:09 while the host shows 07:00:00 gives an offset of 8 min 9 s. A read
            // 1.5 s later returns 07:08:10, which is why the date test allows seconds 9 to 11.
            m_tsOffset = new DateTime(pDateTime.GetYear(), pDateTime.GetMonth(), pDateTime.GetDay(),
                pDateTime.GetHour(), pDateTime.GetMinute(), pDateTime.GetSecond()) - DateTime.Now;
            return true;
        }
    }

    /// <summary>
    /// The PC platform with only its clock swapped, so a job can set the device's date and time.
    /// </summary>
    internal sealed class DevicePlatform : TclPlatformPc
    {
        private readonly DeviceRtc m_Rtc = new DeviceRtc();

        public override TclRtc GetRtc()
        {
            return m_Rtc;
        }
    }

    /// <summary>
    /// Tests of one collection run one at a time. Each test here sets the process's working
    /// directory and TclTcpIp.TEAM_DEVICE_PORT, and initializes the platform both ends share.
    /// </summary>
    [Collection("PlatformPc")]
    public class DeviceServicesTests : IClassFixture<GatewayFixture>, IDisposable
    {
        /// <summary>
        /// Used for both Ethernet devices, as the server's address and as each job's address.
        /// </summary>
        private const byte ADDR_SERVER = 5;

        private readonly string m_strCwd;
        /// <summary>
        /// Both paths end in '/', so file names are appended directly.
        /// </summary>
        private readonly string m_strServerDir;
        private readonly string m_strClientDir;
        private readonly TclPlatformPc m_pPlatform;
        /// <summary>
        /// Frame buffer shared by both ends in Run and StartServer.
        /// </summary>
        private readonly TclCanObject m_cob = new TclCanObject();

        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own client device and
        /// connection.
        /// </summary>
        private readonly TclComDeviceEthPc m_pClientDevice = new TclComDeviceEthPc();
        private readonly TclComChannelEth m_pClientChannel = new TclComChannelEth();
        private readonly TclDeviceServicesClient m_pClient = new TclDeviceServicesClient();

        /// <summary>
        /// These stay null until StartServer. Tests without an answering device leave them null,
        /// which Run and Dispose check.
        /// </summary>
        private TclComDeviceEthPc m_pServerDevice;
        private TclComChannelEth m_pServerChannel;
        private TclDeviceServicesServer m_pServer;

        public DeviceServicesTests(GatewayFixture pGateway)
        {
            // Set before either device opens, since Open connects to this port.
            TclTcpIp.TEAM_DEVICE_PORT = pGateway.m_nPort;
            m_strCwd = Environment.CurrentDirectory;
            string strBase = Path.Combine(Path.GetTempPath(), "devsrv-" + Guid.NewGuid().ToString("N"));
            m_strServerDir = strBase + "/server/";
            m_strClientDir = strBase + "/client/";
            Directory.CreateDirectory(m_strServerDir);
            Directory.CreateDirectory(m_strClientDir);
            Directory.CreateDirectory(strBase + "/appdata/");
            // The device's files are relative to the working directory, so a server name such as
            // "part.nc" lands in m_strServerDir.
            Environment.CurrentDirectory = m_strServerDir;
            DevicePlatform pPlatform = new DevicePlatform();
            pPlatform.Init(strBase + "/appdata/");
            m_pPlatform = pPlatform;

            // The PC: a channel to the gateway, pointed at each job's device by the client.
            m_pClientChannel.ComDevice = m_pClientDevice;
            // The client's device also opens with the server's address; both ends sit on the one
            // gateway.
            Assert.True(m_pClientDevice.Open(ADDR_SERVER, true, "127.0.0.1"));
            m_pClientChannel.Address = ADDR_SERVER;
        }

        public void Dispose()
        {
            m_pClientChannel.Address = 0;
            if (m_pServerChannel != null)
                m_pServerChannel.Address = 0;
            // The working directory is restored before its folder is deleted.
            Environment.CurrentDirectory = m_strCwd;
            // ".../devsrv-x/server/" trimmed to ".../devsrv-x/server" has the parent
            // ".../devsrv-x". Deleting it removes the server, client and appdata folders together.
            Directory.Delete(Path.GetDirectoryName(m_strServerDir.TrimEnd('/')), true);
        }

        // The device at ADDR_SERVER, set up as its program does.
        private void StartServer()
        {
            m_pServerDevice = new TclComDeviceEthPc();
            m_pServerChannel = new TclComChannelEth();
            m_pServerChannel.ComDevice = m_pServerDevice;
            Assert.True(m_pServerDevice.Open(ADDR_SERVER, true, "127.0.0.1"));
            m_pServerChannel.Address = ADDR_SERVER;
            m_pServer = new TclDeviceServicesServer();
            m_pServer.Address = ADDR_SERVER;
            // The server answers through this device; the last test builds a server without one.
            m_pServer.ComDevice = m_pServerDevice;

            // What the PC sends before the gateway has taken the device on reaches no one, and a
            // job's first request goes out once: a CAN object for no one goes out until it arrives
            // (the PC's channel pointed at the device as a job does it).
            m_pClientChannel.Address = ADDR_SERVER;
            // A frame with id 0x7FF goes out every 10 ms until the server channel receives
            // anything, for at most 10 s.
            TclCanObject cob = new TclCanObject();
            cob.SetId(0x7FF);
            Stopwatch sw = Stopwatch.StartNew();
            bool bArrived = false;
            while (!bArrived && sw.ElapsedMilliseconds < 10000)
            {
                Assert.True(m_pClientChannel.Tx(cob));
                Thread.Sleep(10);
                // Whatever the client receives meanwhile is thrown away, so nothing from the wait
                // reaches the first job.
                while (m_pClientChannel.Rx(m_cob)) { }
                // Any frame at the server counts as arrival. Draining also keeps the probes away
                // from m_pServer.
                while (m_pServerChannel.Rx(m_cob))
                    bArrived = true;
            }
            Assert.True(bArrived, "gateway did not take the device on");
        }

        /// <summary>
        /// Addressed at ADDR_SERVER over the client channel; a test may change the address
        /// afterwards, as the empty scan does.
        /// </summary>
        private TclDeviceServicesClientJob NewJob(TclDeviceServicesClientJob.ECommand eCommand)
        {
            TclDeviceServicesClientJob pJob = new TclDeviceServicesClientJob();
            pJob.Command = eCommand;
            pJob.Address = ADDR_SERVER;
            pJob.ComChannel = m_pClientChannel;
            return pJob;
        }

        // Both main loops until the job is ready and 100 ms on (a job may end with frames still
        // to go out, as the last ones of a download); returns the job's run time in ms.
        private long Run(TclDeviceServicesClientJob pJob, int nTimeoutMs = 10000)
        {
            Assert.True(m_pClient.Execute(pJob));
            Stopwatch sw = Stopwatch.StartNew();
            long nReadyMs = -1;
            // Loops until the timeout, or until 100 ms after the job was first seen ready. A job
            // ready at 340 ms gets passes until 440 ms. A job that never becomes ready runs to
            // nTimeoutMs and fails the assert below.
            while (sw.ElapsedMilliseconds < nTimeoutMs && (nReadyMs < 0 || sw.ElapsedMilliseconds < nReadyMs + 100))
            {
                // Checked at the top of a pass, so the returned time is accurate to within one
                // pass.
                if (nReadyMs < 0 && !pJob.IsBusy())
                    nReadyMs = sw.ElapsedMilliseconds;
                // Each pass moves frames in this order: client in, client out, server in, server
                // out. A frame sent in one pass is read in a later pass, once the gateway has
                // carried it.
                while (m_pClientChannel.Rx(m_cob))
                    m_pClient.ProcessCanRxObject(m_cob);
                while (m_pClient.GetCanTxObject(m_cob))
                    m_pClientChannel.Tx(m_cob);
                // Without StartServer no device answers, which the no-device test relies on.
                if (m_pServer != null)
                {
                    while (m_pServerChannel.Rx(m_cob))
                        m_pServer.ProcessCanRxObject(m_cob);
                    while (m_pServer.GetCanTxObject(m_cob))
                        m_pServerChannel.Tx(m_cob);
                }
                Thread.Sleep(1);
            }
            Assert.False(pJob.IsBusy(), pJob.Command + " did not end");
            return nReadyMs;
        }

        private static byte[] NcProgram(int nLines)
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < nLines; i++)
                sb.Append("N" + (i * 10) + " G01 X" + (i % 97) * 0.5 + " Y-" + (i % 13) + "     F1000\r\n");
            // 3000 NUL bytes end the file, and the round trip has to keep them byte for byte.
            sb.Append('\0', 3000);
            return System.Text.Encoding.ASCII.GetBytes(sb.ToString());
        }

        [Fact]
        public void CheckConnectionGivesPlatformNameAndAppRunning()
        {
            StartServer();
            // The server reports the name of the shared platform.
            m_pPlatform.GetName().Value = "Mill";
            m_pServer.AppRunning = true;
            TclDeviceServicesClientJob pJob = NewJob(TclDeviceServicesClientJob.ECommand.CheckConnection);

            Run(pJob);

            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pJob.Error);
            Assert.True(pJob.Connected);
            Assert.True(pJob.AppRunning);
            Assert.Equal(TclPlatform.EId.PC, m_pClient.GetServerId(ADDR_SERVER));
            // The name comes back as a 32-bit value, its four characters packed by BitConverter in
            // the host's byte order.
            Assert.Equal(BitConverter.ToUInt32(new byte[] { (byte)'M', (byte)'i', (byte)'l', (byte)'l' }, 0),
                m_pClient.GetServerName(ADDR_SERVER));
        }

        [Fact]
        public void FileDownloadThenUploadGivesTheSameFileAndVerifies()
        {
            StartServer();
            byte[] anFile = NcProgram(3500);
            File.WriteAllBytes(m_strClientDir + "part.nc", anFile);
            // A set write time lets the test check that the download carries it to the device.
            File.SetLastWriteTime(m_strClientDir + "part.nc", new DateTime(2024, 3, 9, 14, 25, 36));

            TclDeviceServicesClientJob pDownload = NewJob(TclDeviceServicesClientJob.ECommand.FileDownload);
            pDownload.FileNameClient = m_strClientDir + "part.nc";
            pDownload.FileNameServer = "part.nc";
            Run(pDownload);
            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pDownload.Error);
            // Progress ends at 100 after a full download.
            Assert.Equal(100, pDownload.Progress);
            Assert.Equal(anFile, File.ReadAllBytes(m_strServerDir + "part.nc"));
            Assert.Equal(new DateTime(2024, 3, 9, 14, 25, 36), File.GetLastWriteTime(m_strServerDir + "part.nc"));

            TclDeviceServicesClientJob pVerify = NewJob(TclDeviceServicesClientJob.ECommand.FileVerify);
            pVerify.FileNameClient = m_strClientDir + "part.nc";
            pVerify.FileNameServer = "part.nc";
            Run(pVerify);
            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pVerify.Error);

            TclDeviceServicesClientJob pUpload = NewJob(TclDeviceServicesClientJob.ECommand.FileUpload);
            // The upload goes to a new name, so the comparison reads what the upload wrote and not
            // the original file.
            pUpload.FileNameClient = m_strClientDir + "back.nc";
            pUpload.FileNameServer = "part.nc";
            Run(pUpload);
            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pUpload.Error);
            Assert.Equal(anFile, File.ReadAllBytes(m_strClientDir + "back.nc"));
            Assert.Equal(new DateTime(2024, 3, 9, 14, 25, 36), File.GetLastWriteTime(m_strClientDir + "back.nc"));

            // A changed file on the device no longer verifies.
            File.WriteAllBytes(m_strServerDir + "part.nc", anFile.Take(anFile.Length - 1).ToArray());
            // The same verify job runs again, now against a file one byte shorter.
            Run(pVerify);
            Assert.Equal(TclDeviceServicesClientJob.EError.VerifyFailed, pVerify.Error);
        }

        [Fact]
        public void FileListShowsTheDevicesFilesAndDeleteRemovesOne()
        {
            StartServer();
            File.WriteAllBytes(m_strServerDir + "first_program.nc", new byte[1234]);
            File.WriteAllBytes(m_strServerDir + "b.txt", new byte[7]);

            TclDeviceServicesClientJob pList = NewJob(TclDeviceServicesClientJob.ECommand.GetFileList);
            Run(pList);
            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pList.Error);
            var files = Enumerable.Range(0, pList.FileList.GetCount()).Select(i => pList.FileList[i]).ToList();
            Assert.Equal(1234u, files.Single(fi => fi.GetName() == "first_program.nc").GetSize());
            Assert.Equal(7u, files.Single(fi => fi.GetName() == "b.txt").GetSize());

            TclDeviceServicesClientJob pDelete = NewJob(TclDeviceServicesClientJob.ECommand.FileDelete);
            pDelete.FileNameServer = "first_program.nc";
            Run(pDelete);
            // The list job runs again to fetch the list as it is after the delete.
            Run(pList);
            files = Enumerable.Range(0, pList.FileList.GetCount()).Select(i => pList.FileList[i]).ToList();
            Assert.DoesNotContain(files, fi => fi.GetName() == "first_program.nc");
            Assert.Contains(files, fi => fi.GetName() == "b.txt");
            // The file is gone from the folder itself, not only from the list.
            Assert.False(File.Exists(m_strServerDir + "first_program.nc"));
        }

        [Fact]
        public void DateTimeAndHourMeterSetOnTheDeviceAreReadBack()
        {
            StartServer();
            TclDeviceServicesClientJob pSet = NewJob(TclDeviceServicesClientJob.ECommand.SetDateTime);
            pSet.DateTime.SetYear(2031); pSet.DateTime.SetMonth(5); pSet.DateTime.SetDay(6);
            pSet.DateTime.SetHour(7); pSet.DateTime.SetMinute(8); pSet.DateTime.SetSecond(9);
            Run(pSet);
            TclDeviceServicesClientJob pGet = NewJob(TclDeviceServicesClientJob.ECommand.GetDateTime);
            Run(pGet);
            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pGet.Error);
            Assert.Equal("2031-05-06 07:08", string.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}",
                pGet.DateTime.GetYear(), pGet.DateTime.GetMonth(), pGet.DateTime.GetDay(),
                pGet.DateTime.GetHour(), pGet.DateTime.GetMinute()));
            // Seconds may run from 9 to 11: the device clock keeps going between set and get, and
            // DeviceRtc drops fractions.
            Assert.InRange(pGet.DateTime.GetSecond(), 9, 11);

            // Set directly on the shared platform the server reports from. 70123 hours exceeds 16
            // bits, so the value must travel wider than that.
            m_pPlatform.GetHourMeter().SetHours(70123);
            m_pPlatform.GetHourMeter().SetMinutes(45);
            m_pPlatform.GetHourMeter().SetSeconds(30);
            TclDeviceServicesClientJob pHours = NewJob(TclDeviceServicesClientJob.ECommand.GetHourMeter);
            Run(pHours);
            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pHours.Error);
            Assert.Equal(70123u, pHours.HourMeter.GetHours());
            Assert.Equal(45, pHours.HourMeter.GetMinutes());
            Assert.Equal(30, pHours.HourMeter.GetSeconds());
        }

        [Fact]
        public void SettingsSetOnTheDeviceAreReadBack()
        {
            StartServer();
            TclDeviceServicesClientJob pSet = NewJob(TclDeviceServicesClientJob.ECommand.SetSetting);
            pSet.SettingId = TclDeviceServicesClientJob.ESettingId.SettingDisplayContrast;
            pSet.SettingData = 42;
            Run(pSet);
            // The device name travels as 4 characters in the 32-bit value.
            TclDeviceServicesClientJob pName = NewJob(TclDeviceServicesClientJob.ECommand.SetSetting);
            pName.SettingId = TclDeviceServicesClientJob.ESettingId.SettingName;
            // Packed the same way as the name check: 'L', 'x', '0', '5' in host byte order.
            pName.SettingData = BitConverter.ToInt32(new byte[] { (byte)'L', (byte)'x', (byte)'0', (byte)'5' }, 0);
            Run(pName);

            TclDeviceServicesClientJob pGet = NewJob(TclDeviceServicesClientJob.ECommand.GetSetting);
            pGet.SettingId = TclDeviceServicesClientJob.ESettingId.SettingDisplayContrast;
            Run(pGet);
            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pGet.Error);
            Assert.Equal(42, pGet.SettingData);
            // The setting also reaches the shared platform.
            Assert.Equal(42, m_pPlatform.GetDisplayContrast().Value);

            // One job object, run again with another setting id.
            pGet.SettingId = TclDeviceServicesClientJob.ESettingId.SettingName;
            Run(pGet);
            Assert.Equal(pName.SettingData, pGet.SettingData);
            Assert.Equal("Lx05", m_pPlatform.GetName().Value);
        }

        [Fact]
        public void MissingFileEndsTransfersWithTimeoutAndEmptyMessageEndsItsJob()
        {
            StartServer();
            TclDeviceServicesClientJob pUpload = NewJob(TclDeviceServicesClientJob.ECommand.FileUpload);
            pUpload.FileNameClient = m_strClientDir + "missing.nc";
            pUpload.FileNameServer = "missing.nc";

            long nMs = Run(pUpload);

            Assert.Equal(TclDeviceServicesClientJob.EError.TimeoutRx, pUpload.Error);
            Assert.InRange(nMs, 2900, 6000);
            // No file is left behind on the client.
            Assert.False(File.Exists(m_strClientDir + "missing.nc"));

            // A local file that cannot be opened is not sent as an empty one.
            TclDeviceServicesClientJob pDownload = NewJob(TclDeviceServicesClientJob.ECommand.FileDownload);
            pDownload.FileNameClient = m_strClientDir + "missing.nc";
            pDownload.FileNameServer = "missing.nc";
            Run(pDownload);
            Assert.Equal(TclDeviceServicesClientJob.EError.TimeoutRx, pDownload.Error);
            // Nothing is created on the device either.
            Assert.False(File.Exists(m_strServerDir + "missing.nc"));

            // An empty message sends nothing, and the job ends.
            Run(NewJob(TclDeviceServicesClientJob.ECommand.SetMessage));
        }

        [Fact]
        public void NoDeviceAnsweringEndsCheckWithTimeoutAndScanWithoutError()
        {
            TclDeviceServicesClientJob pReady = null;
            // The handler records the job JobReady reports, so the test can see the event fire
            // with this job.
            m_pClient.JobReady += pJob => pReady = pJob;
            TclDeviceServicesClientJob pCheck = NewJob(TclDeviceServicesClientJob.ECommand.CheckConnection);

            // StartServer has not run, so m_pServer is null and Run moves only the client's
            // frames.
            long nMs = Run(pCheck);

            Assert.Same(pCheck, pReady);
            Assert.Equal(TclDeviceServicesClientJob.EError.TimeoutRx, pCheck.Error);
            Assert.False(pCheck.Connected);
            // A check gives up within 0.45 to 2 s.
            Assert.InRange(nMs, 450, 2000);
            // A failed check leaves the server id undefined.
            Assert.Equal(TclPlatform.EId.Undefined, m_pClient.GetServerId(ADDR_SERVER));

            // A scan probes each address quietly: only the device that is there reports connected.
            StartServer();
            TclDeviceServicesClientJob pScanThere = NewJob(TclDeviceServicesClientJob.ECommand.ScanConnection);
            TclDeviceServicesClientJob pScanEmpty = NewJob(TclDeviceServicesClientJob.ECommand.ScanConnection);
            // ADDR_SERVER + 1 is 6, where no device listens.
            pScanEmpty.Address = ADDR_SERVER + 1;
            Run(pScanThere);
            Run(pScanEmpty);
            Assert.True(pScanThere.Connected);
            Assert.Equal(TclPlatform.EId.PC, m_pClient.GetServerId(ADDR_SERVER));
            Assert.False(pScanEmpty.Connected);
            // Unlike a check, a scan of an empty address ends without an error.
            Assert.Equal(TclDeviceServicesClientJob.EError.nil, pScanEmpty.Error);
            Assert.Equal(TclPlatform.EId.Undefined, m_pClient.GetServerId(ADDR_SERVER + 1));
        }

        // A device without a com device takes no direct receive: a fast-write size is answered,
        // and its main loop goes on.
        [Fact]
        public void FastWriteSizeWithoutComDeviceIsAnsweredAndTheLoopGoesOn()
        {
            // No ComDevice and no Open: the server only handles the frame it is handed.
            TclDeviceServicesServer pServer = new TclDeviceServicesServer();
            pServer.Address = ADDR_SERVER;
            TclCanObject cob = new TclCanObject();
            // 0x500 | 5 gives 0x505; the reply checked below is 0x480 | 5 = 0x485.
            cob.SetId(0x500u | ADDR_SERVER);
            cob.SetDataLen(5);
            cob.GetData()[0] = 0x1E;
            cob.GetData()[1] = 100;

            Assert.True(pServer.ProcessCanRxObject(cob));
            Assert.True(pServer.GetCanTxObject(cob));
            Assert.Equal(0x480u | ADDR_SERVER, cob.GetId());
            // The reply carries the request's first byte back.
            Assert.Equal(0x1E, cob.GetData()[0]);
        }
    }

    public class FileBlockCompressionTests
    {
        // A file block of 95950 bytes (95 % of the device's 101000-byte buffer) must compress into
        // the 100000 bytes the device takes, whatever it holds, and come back the same.
        [Fact]
        public void AnyFullBlockFitsTheDeviceAndDecompressesToItself()
        {
            byte[] anBlock = new byte[95950];
            // A fixed seed gives the same bytes on every run. Random bytes barely compress, so the
            // block comes close to the worst case.
            new Random(1).NextBytes(anBlock);
            // A run of 300 spaces gives the block a stretch that does compress.
            for (int i = 40000; i < 40300; i++)
                anBlock[i] = 0x20;
            // Both buffers are larger than any result, so only the returned length decides whether
            // the block fits.
            byte[] anCompressed = new byte[200000];
            byte[] anBack = new byte[200000];

            int nLen = TclTools.Compress(anCompressed, anBlock, anBlock.Length);

            Assert.InRange(nLen, 1, 100000);
            // Decompress returns the number of bytes it wrote, which must be the whole block.
            Assert.Equal(anBlock.Length, TclTools.Decompress(anBack, anCompressed, nLen));
            // Only the block's length is compared; the rest of anBack is unused.
            Assert.Equal(anBlock, anBack.Take(anBlock.Length).ToArray());
        }
    }
}
