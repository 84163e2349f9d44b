/*
 * Exercises each MCom.Client job against the CloudApi process that CloudFixture starts. Most tests
 * get an activated machine from the fixture, register server state through Admin, run one job, and
 * check both the result code and its effect, read back through Utils or another job. Every test
 * uses its own serial number, so state on the shared server does not collide. ClientErrorTests
 * covers unknown, unpaid, over-used and expired blanks, and stored values that end in base64
 * padding. Both classes share the "Cloud" collection, so they get one fixture instance and never
 * run in parallel.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using APICommunication;
using Xunit;
using R = APICommunication.Client.Result;

namespace Tests.Cloud
{
    // One test per MCom.Client job, against the CloudApi stand-in.
    [Collection("Cloud")]
    public class ClientTests
    {
        /// <summary>
        /// xunit injects one fixture instance for the whole collection.
        /// </summary>
        private readonly CloudFixture f;

        public ClientTests(CloudFixture fixture)
        {
            f = fixture;
            // Null sets the browser user to empty, so a browser sign-in only completes in tests
            // that name a user.
            f.BrowserUser(null);
        }

        /// <summary>
        /// Asserts OK and returns the object the job filled through ref.
        /// </summary>
        private static BlankInfo Blank(MCom.Client m, string code)
        {
            BlankInfo info = null;
            Assert.Equal(R.OK, m.GetBlankInfo(ref info, code));
            return info;
        }

        private static MachineInfo Info(MCom.Client m)
        {
            MachineInfo info = null;
            Assert.Equal(R.OK, m.GetMachineInfo(ref info));
            return info;
        }

        [Fact]
        public void RegisterMachine_StoresTheMachineAndTheOemCheckSaysNotOem()
        {
            var m = new MCom.Client("REG1", DllApi.IDType.ItemNumber, "I-REG1");
            Assert.Equal(R.OK, m.RegisterMachine());
            // Registration alone must leave stored client info for this serial and item number.
            Assert.NotEmpty(Utils.GetClientInfo("REG1", "I-REG1"));
            Assert.False(m.Machine.IsOEM);
        }

        [Fact]
        public async Task ActivateMachine_SignsTheUserInAndIsRefusedByTheLicenceCheck()
        {
            // With a browser user set, the sign-in step succeeds. Removing global data in finally
            // keeps that session from leaking into later tests.
            f.BrowserUser("alice");
            try
            {
                var m = new MCom.Client("ACT1", DllApi.IDType.MacAddress, "AA-00-00-00-00-09", 30);
                string id = "", secret = "";
                var run = Task.Run(() => m.ActivateMachine(ref id, ref secret));
                // If the job hangs, the two-minute delay wins WhenAny and Assert.Same fails, so
                // the test does not block forever.
                Assert.Same(run, await Task.WhenAny(run, Task.Delay(120000)));
                // The user sign-in works, since the claim name is set, but the activation itself
                // is refused: no id is returned and no machine credentials are stored.
                Assert.Equal(R.Forbidden, await run);
                Assert.Equal("", id);
                Assert.Equal("alice", Data.Claim.NAME);
                Assert.Null(Utils.GetStoredMachineCredentials("ACT1", "AA-00-00-00-00-09"));
            }
            finally
            {
                Utils.RemoveGlobalData();
            }
        }

        [Fact]
        public void IsActivated_ReportsWhetherCredentialsAreHeld()
        {
            var m = new MCom.Client("ISA1", DllApi.IDType.ItemNumber, "I-ISA1");
            string id = "", secret = "";
            // A machine without credentials, called with empty id and secret, gives
            // WRONG_PARAMETERS.
            Assert.Equal(R.WRONG_PARAMETERS, m.IsActivated(ref id, ref secret));

            // The fixture passes encrypted credentials to IsActivated. Afterwards the client holds
            // an access token, and the stored ClientId is the plain "m-ISA1".
            m = f.ActivatedMachine("ISA1", false);
            Assert.False(string.IsNullOrEmpty(Utils.GetClient("ISA1").Claim.ACCESS_TOKEN));
            Assert.Equal("m-ISA1", Utils.GetStoredMachineCredentials("ISA1", "I-ISA1").ClientId);
        }

        [Fact]
        public void GetServiceStatus_ReadsTheBlanksServiceOnceItIsPaid()
        {
            var m = f.ActivatedMachine("SRV1", false);
            Assert.Equal(R.OK, m.GetServiceStatus());
            // With blanks false, the fixture registers no service, so the flag starts out false.
            Assert.False(Utils.GetClient("SRV1").Service.Blanks);

            // Pays the service on the server; the second call must read the status again rather
            // than keep the first answer.
            f.Admin("services?serialNumber=SRV1&blanks=true");
            Assert.Equal(R.OK, m.GetServiceStatus());
            Assert.True(Utils.GetClient("SRV1").Service.Blanks);
        }

        [Fact]
        public void ActivateBlank_BindsTheBlankToThisMachine()
        {
            var m = f.ActivatedMachine("BLA1", true);
            // The second machine also has the blanks service, so its Forbidden comes from the
            // blank already being bound, not from an unpaid service.
            var other = f.ActivatedMachine("BLA2", true);
            f.Admin("blanks?productCode=BLA1-B&area=500");
            Assert.Equal(R.OK, m.ActivateBlank("BLA1-B"));
            Assert.Equal(R.Forbidden, other.ActivateBlank("BLA1-B"));
        }

        [Fact]
        public void GetBlankInfo_ReturnsTheRegisteredBlank()
        {
            var m = f.ActivatedMachine("BLI1", true);
            f.Admin("blanks?productCode=BLI1-B&area=640&lot=12&factor=1.5");
            BlankInfo info = Blank(m, "BLI1-B");
            Assert.Equal("BLI1-B", info.ProductCode);
            Assert.Equal(12, info.Lot);
            Assert.Equal(1.5, info.Factor);
            Assert.Equal(640, info.Area);
            // Before any decrement, the remaining area equals the registered area.
            Assert.Equal(640, info.RemainingArea);
        }

        [Fact]
        public void BlankAreaDecrement_LowersTheRemainingArea()
        {
            var m = f.ActivatedMachine("DEC1", true);
            f.Admin("blanks?productCode=DEC1-B&area=500");
            Assert.Equal(R.OK, m.ActivateBlank("DEC1-B"));
            // 500 minus 120 leaves the 380 checked below.
            Assert.Equal(R.OK, m.BlankAreaDecrement("DEC1-B", 120));
            Assert.Equal(380, Blank(m, "DEC1-B").RemainingArea);
        }

        [Fact]
        public void GetMachineInfo_ReturnsThisMachine()
        {
            var m = f.ActivatedMachine("MIN1", false);
            MachineInfo info = Info(m);
            Assert.Equal("MIN1", info.SerialNumber);
            Assert.Equal("I-MIN1", info.ItemNumber);
        }

        [Fact]
        public void MachineSetBusinessModel_IsKeptAndReadBack()
        {
            var m = f.ActivatedMachine("BM1", false);
            Assert.Equal(R.OK, m.MachineSetBusinessModel(2));
            Assert.Equal(2, Info(m).BusinessModel);
        }

        [Fact]
        public void MachineSetMACAddress_IsKeptAndNeedsTheOwnersEmail()
        {
            var m = f.ActivatedMachine("MAC1", false);
            // An email other than the owner's, which the fixture registers for every machine, is
            // refused and the MAC is left unset.
            Assert.Equal(R.WRONG_PARAMETERS_EMAIL, m.MachineSetMACAddress("AA-00-00-00-00-02", "bob@example.org"));
            Assert.Equal(R.OK, m.MachineSetMACAddress("AA-00-00-00-00-02", "alice@example.org"));
            Assert.Equal("AA-00-00-00-00-02", Info(m).Mac);
        }

        [Fact]
        public void LogOut_RemovesTheStoredFiles()
        {
            var m = f.ActivatedMachine("OUT1", false);
            // Stored files live in RENTETIX under the APPDATA folder the fixture sets for the
            // process.
            string dir = Path.Combine(f.AppData, "RENTETIX");
            Assert.True(File.Exists(Path.Combine(dir, "clients.dat")));
            Assert.True(File.Exists(Path.Combine(dir, "machines.dat")));
            m.LogOut();
            Assert.False(File.Exists(Path.Combine(dir, "clients.dat")));
            Assert.False(File.Exists(Path.Combine(dir, "machines.dat")));
            // Logging out also clears the in-memory activation response and access token, not only
            // the files.
            Assert.Null(m.Machine.ActivateMachineResponse);
            Assert.Null(m.Machine.Claim.ACCESS_TOKEN);
        }

        [Fact]
        public void Offline_GivesNotOnline()
        {
            // Port 0 takes a free port. Stopping the listener leaves that port with nothing
            // listening, so connections to it are refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int closed = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // BASE_URL is static and shared; it is restored in finally so later tests reach the
            // server again.
            string saved = Data.BASE_URL;
            Data.BASE_URL = "http://127.0.0.1:" + closed + "/";
            try
            {
                var m = new MCom.Client("OFF1", DllApi.IDType.ItemNumber, "I-OFF1");
                Assert.Equal(R.Not_Online, m.CheckOnline());
                Assert.Equal(R.Not_Online, m.RegisterMachine());
                string id = "", secret = "";
                Assert.Equal(R.Not_Online, m.ActivateMachine(ref id, ref secret));
            }
            finally
            {
                Data.BASE_URL = saved;
            }
        }
    }

    // The error paths the blank jobs rest on, and the stored values that all jobs read back.
    [Collection("Cloud")]
    public class ClientErrorTests
    {
        private readonly CloudFixture f;

        public ClientErrorTests(CloudFixture fixture)
        {
            f = fixture;
            f.BrowserUser(null);
        }

        [Fact]
        public void UnknownBlank_IsNotFound()
        {
            var m = f.ActivatedMachine("ERR1", true);
            BlankInfo info = null;
            // An unknown product code gives Machine_Not_Found for both blank jobs.
            Assert.Equal(R.Machine_Not_Found, m.GetBlankInfo(ref info, "NO-SUCH-BLANK"));
            Assert.Equal(R.Machine_Not_Found, m.ActivateBlank("NO-SUCH-BLANK"));
        }

        [Fact]
        public void UnpaidBlanksService_GivesMissingBlankInfo()
        {
            // Blanks false: the blank exists, but the machine has no paid service, so all three
            // blank jobs give MISSING_BLANK_INFO.
            var m = f.ActivatedMachine("ERR2", false);
            f.Admin("blanks?productCode=ERR2-B&area=100");
            BlankInfo info = null;
            Assert.Equal(R.MISSING_BLANK_INFO, m.GetBlankInfo(ref info, "ERR2-B"));
            Assert.Equal(R.MISSING_BLANK_INFO, m.ActivateBlank("ERR2-B"));
            Assert.Equal(R.MISSING_BLANK_INFO, m.BlankAreaDecrement("ERR2-B", 10));
        }

        [Fact]
        public void DecrementPastTheRemainingArea_IsRefusedAndUsedUpBlankExpires()
        {
            var m = f.ActivatedMachine("ERR3", true);
            f.Admin("blanks?productCode=ERR3-B&area=100");
            Assert.Equal(R.OK, m.ActivateBlank("ERR3-B"));
            // Taking 150 from 100 is refused and the area stays 100. Taking exactly 100 then
            // leaves 0, and activating a used-up blank gives BLANK_EXPIRED.
            Assert.Equal(R.Unknown_Fatal_Error, m.BlankAreaDecrement("ERR3-B", 150));
            BlankInfo info = null;
            Assert.Equal(R.OK, m.GetBlankInfo(ref info, "ERR3-B"));
            Assert.Equal(100, info.RemainingArea);

            Assert.Equal(R.OK, m.BlankAreaDecrement("ERR3-B", 100));
            Assert.Equal(R.BLANK_EXPIRED, m.ActivateBlank("ERR3-B"));
        }

        [Fact]
        public void StoredValuesWithBase64Padding_AreReadBackWhole()
        {
            var m = new MCom.Client("PAD1", DllApi.IDType.ItemNumber, "I-PAD1");
            // Both values end in "=" padding, while stored lines also use "=" as a separator (as
            // SignInTests checks). Reading back must keep the trailing characters.
            Utils.StoreMachineCredentials("PAD1", "I-PAD1", "bS1QQUQx==", "cy1QQUQ=");
            ActivateMachineResponse stored = Utils.GetStoredMachineCredentials("PAD1", "I-PAD1");
            Assert.Equal("bS1QQUQx==", stored.ClientId);
            Assert.Equal("cy1QQUQ=", stored.ClientSecret);

            m.Machine.Claim.ACCESS_TOKEN = "YWNjZXNz=";
            Utils.ReplaceClientInfo(m.Machine.ExtractClientInfo(), "PAD1", "I-PAD1");
            // A new Client for the same serial and item number loads the stored client info, so
            // the token only matches if it was read back whole.
            Assert.Equal("YWNjZXNz=", new Client(30, "PAD1", DllApi.IDType.ItemNumber, "I-PAD1").Claim.ACCESS_TOKEN);
        }
    }
}
