// SyteMex's jobs through its main form (SyteMex.App) against the S1274 stand-in (stubs/S1274Service).
namespace Tests.SyteMex
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel.Configuration;
    using System.Windows.Forms;
    using Xunit;
    using App = global::SyteMex.App;

    // WinForms tests run one at a time, after the others.
    [CollectionDefinition("WinForms", DisableParallelization = true)]
    public class WinFormsCollection
    {
    }

    [Collection("WinForms")]
    public class AppTests : IDisposable
    {
        private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), "S1274-" + Guid.NewGuid().ToString("N"));
        private string m_strUrl = "http://127.0.0.1:1/S1274";
        private Process m_Stub;

        public AppTests()
        {
            Directory.CreateDirectory(m_strFolder);
        }

        public void Dispose()
        {
            if (m_Stub != null)
            {
                try { m_Stub.Kill(); m_Stub.WaitForExit(5000); } catch { }
                m_Stub.Dispose();
            }
            try { Directory.Delete(m_strFolder, true); } catch { }
        }

        // Starts the stand-in on a free port, serving the file I/O protocol in this test's folder.
        private void StartStub()
        {
            TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
            Listener.Start();
            int nPort = ((IPEndPoint)Listener.LocalEndpoint).Port;
            Listener.Stop();
            m_strUrl = "http://127.0.0.1:" + nPort + "/S1274";

            ProcessStartInfo Info = new ProcessStartInfo("mono", "S1274Service.exe --url " + m_strUrl + " --folder \"" + m_strFolder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            };
            m_Stub = Process.Start(Info);
            var Ready = m_Stub.StandardOutput.ReadLineAsync();
            Assert.True(Ready.Wait(30000) && Ready.Result != null && Ready.Result.StartsWith("ready"), "stand-in did not start");
        }

        // Runs the steps as a start of SyteMex: an AppDomain of its own, started from the exe's folder,
        // with a config (SyteMex's App.config, copied as Tests.dll.config) pointing the S1274 client at
        // the stand-in. Mono reads a domain's config and settings once, so each start needs a fresh domain.
        private void Start(CrossAppDomainDelegate Steps)
        {
            string strConfig = Path.Combine(m_strFolder, "SyteMex.config");
            ExeConfigurationFileMap Map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration Config = ConfigurationManager.OpenMappedExeConfiguration(Map, ConfigurationUserLevel.None);
            ((ClientSection)Config.GetSection("system.serviceModel/client")).Endpoints[0].Address = new Uri(m_strUrl);
            Config.SaveAs(strConfig, ConfigurationSaveMode.Full, true);

            AppDomainSetup Setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = strConfig };
            AppDomain Domain = AppDomain.CreateDomain("SyteMex", null, Setup);
            string strDirectory = Environment.CurrentDirectory;
            string strDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            try
            {
                // SyteMex reads SyteMex.Commands.txt from the working directory.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // Mono keeps user settings under XDG_DATA_HOME: one of the test's own.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_strFolder);
                Domain.SetData("folder", m_strFolder);
                Domain.SetData("stub", m_Stub == null ? 0 : m_Stub.Id);
                Domain.DoCallBack(Steps);
            }
            finally
            {
                Environment.CurrentDirectory = strDirectory;
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", strDataHome);
                AppDomain.Unload(Domain);
            }
        }

        private static string Folder
        {
            get { return (string)AppDomain.CurrentDomain.GetData("folder"); }
        }

        private static T Find<T>(Form Form, string strName) where T : Control
        {
            return (T)Form.Controls.Find(strName, true)[0];
        }

        // Pumps the form's messages (its status timer) until the condition holds or the time passes.
        private static bool WaitFor(Func<bool> Condition, int nMilliseconds = 10000)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            while (!Condition() && Watch.ElapsedMilliseconds < nMilliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return Condition();
        }

        private static App Open()
        {
            // As Program.Main does before the form is built.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            App Form = new App();
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        // File I/O gives the other side only 100 ms to answer: on a busy machine a user clicks
        // Connect again, and so do the tests, up to three times.
        private static void Connect(App Form, string strMode)
        {
            Find<RadioButton>(Form, strMode).Checked = true;
            for (int nTry = 0; nTry < 3; nTry++)
            {
                Find<Button>(Form, "m_btnConnect").PerformClick();
                if (WaitFor(() => Find<Label>(Form, "m_lblStatus").Text == "Connected", 2000)) return;
            }
            Assert.Fail("not connected");
        }

        // Picks the command from the list read from SyteMex.Commands.txt and clicks Execute.
        private static string Execute(App Form, string strCommand, string strArguments)
        {
            ComboBox Command = Find<ComboBox>(Form, "m_cbCommand");
            Command.SelectedIndex = Command.Items.IndexOf(strCommand);
            Find<TextBox>(Form, "m_txtArguments").Text = strArguments;
            Button Button = Find<Button>(Form, "m_btnExecute");
            // The status timer enables the button once a command is chosen.
            Assert.True(WaitFor(() => Button.Enabled));
            Button.PerformClick();
            return Find<TextBox>(Form, "m_txtResult").Text;
        }

        [Fact]
        public void ServiceMode_ConnectsAndExecutesWithTwoArguments()
        {
            StartStub();
            Start(() =>
            {
                using (App Form = Open())
                {
                    Connect(Form, "m_rbComService");
                    // No result into an empty result box leaves the link connected.
                    Assert.Equal("", Execute(Form, "App.Echo", ""));
                    Assert.False(WaitFor(() => Find<Label>(Form, "m_lblStatus").Text == "Not Connected", 1000));
                    // The blank line is dropped; each result comes on a line of its own.
                    Assert.Equal("X 1\r\nY 2\r\n", Execute(Form, "App.Echo", "X 1\r\n\r\nY 2"));
                }
            });
        }

        [Fact]
        public void FileMode_ConnectsAndExecutesWithExtension()
        {
            StartStub();
            Start(() =>
            {
                using (App Form = Open())
                {
                    Find<TextBox>(Form, "m_txtComFileIoPath").Text = Folder;
                    Find<TextBox>(Form, "m_txtComFileIoExtension").Text = ".txt";
                    Connect(Form, "m_rbComFileIo");
                    Assert.Equal("P1\r\nP2\r\n", Execute(Form, "App.Echo", "P1\r\nP2"));
                    Assert.False(File.Exists(Path.Combine(Folder, "result.txt")));
                }
            });
        }

        [Fact]
        public void ModeAndFolder_AreRestoredAtNextStart()
        {
            Start(() =>
            {
                using (App Form = Open())
                {
                    Find<RadioButton>(Form, "m_rbComFileIo").Checked = true;
                    Find<TextBox>(Form, "m_txtComFileIoPath").Text = Folder;
                    Form.Close();
                }
            });
            Start(() =>
            {
                using (App Form = Open())
                {
                    Assert.True(Find<RadioButton>(Form, "m_rbComFileIo").Checked);
                    Assert.Equal(Folder, Find<TextBox>(Form, "m_txtComFileIoPath").Text);
                    Find<RadioButton>(Form, "m_rbComService").Checked = true;
                    Form.Close();
                }
            });
        }

        [Fact]
        public void Execute_WithServiceStopped_MarksNotConnected()
        {
            StartStub();
            Start(() =>
            {
                using (App Form = Open())
                {
                    Connect(Form, "m_rbComService");
                    Process Stub = Process.GetProcessById((int)AppDomain.CurrentDomain.GetData("stub"));
                    Stub.Kill();
                    Stub.WaitForExit(5000);

                    Assert.Equal("", Execute(Form, "App.Echo", "X"));
                    Assert.True(WaitFor(() => Find<Label>(Form, "m_lblStatus").Text == "Not Connected"));
                }
            });
        }
    }
}
