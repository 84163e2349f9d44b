using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using APICommunication;
using Xunit;

namespace Tests.Cloud
{
    // One stand-in and one APPDATA folder for the whole cloud collection: APICommunication reads
    // base.dat once per process (Data's static constructor). The collection runs alone because
    // it sets APPDATA, PATH and the opener's user for the process.
    [CollectionDefinition("Cloud", DisableParallelization = true)]
    public class CloudCollection : ICollectionFixture<CloudFixture> { }

    public class CloudFixture : IDisposable
    {
        public readonly string AppData;
        public readonly string Url;
        private readonly Process m_Stub;
        private readonly string m_Dir;

        public CloudFixture()
        {
            m_Dir = Path.Combine(Path.GetTempPath(), "cloudtests-" + Guid.NewGuid().ToString("N"));
            AppData = Path.Combine(m_Dir, "appdata");
            Directory.CreateDirectory(Path.Combine(AppData, "RENTETIX"));

            string bin = AppDomain.CurrentDomain.BaseDirectory;
            m_Stub = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "CloudApi.exe") + "\" 0 --client app:appsecret --user alice:pw1:alice@example.org")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var line = m_Stub.StandardOutput.ReadLineAsync();
            if (!line.Wait(30000) || line.Result == null)
                throw new Exception("CloudApi stand-in did not start");
            Url = line.Result.Substring(line.Result.IndexOf("http://"));
            string port = new Uri(Url).Port.ToString();
            File.WriteAllText(Path.Combine(AppData, "RENTETIX", "base.dat"),
                "domain=0.0.1:" + port + "\nbaseurl=http://127\nmapi=http://127\naapi=http://127\n");
            Environment.SetEnvironmentVariable("APPDATA", AppData);

            // The system browser: the stand-in's opener, found as xdg-open on PATH.
            string opener = FindUp(bin, Path.Combine("stubs", "CloudApi", "xdg-open"));
            string openerDir = Path.Combine(m_Dir, "bin");
            Directory.CreateDirectory(openerDir);
            File.WriteAllText(Path.Combine(openerDir, "xdg-open"), "#!/bin/sh\nexec sh '" + opener + "' \"$@\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(openerDir, "xdg-open") + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", openerDir + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("CLOUDAPI_PASSWORD", "pw1");

            Utils.ReplaceClientInfoHuman("app", "appsecret");
        }

        /// <summary>The user at the browser: "alice" signs in, null never does.</summary>
        public void BrowserUser(string name)
        {
            Environment.SetEnvironmentVariable("CLOUDAPI_USER", name ?? "");
        }

        /// <summary>Registers state on the stand-in (its admin/ endpoints).</summary>
        public void Admin(string what)
        {
            using (var wc = new WebClient())
                wc.UploadString(Url + "admin/" + what, "");
        }

        /// <summary>A machine the stand-in knows, with the credentials its activation would have
        /// issued, handed to the code as a caller holding them does (IsActivated).</summary>
        public MCom.Client ActivatedMachine(string serial, bool blanks)
        {
            Admin("machines?serialNumber=" + serial + "&itemNumber=I-" + serial + "&mac=AA-00-00-00-00-01&email=alice@example.org&clientId=m-" + serial + "&clientSecret=s-" + serial);
            if (blanks)
                Admin("services?serialNumber=" + serial + "&blanks=true");
            var m = new MCom.Client(serial, APICommunication.DllApi.IDType.ItemNumber, "I-" + serial);
            string id = StringCipher.Encrypt("m-" + serial, "CIPHER_KEY_PLACEHOLDER");
            string secret = StringCipher.Encrypt("s-" + serial, "CIPHER_KEY_PLACEHOLDER");
            Assert.Equal(APICommunication.Client.Result.OK, m.IsActivated(ref id, ref secret));
            return m;
        }

        private static string FindUp(string dir, string rel)
        {
            for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, rel)))
                    return Path.Combine(d.FullName, rel);
            throw new FileNotFoundException(rel);
        }

        public void Dispose()
        {
            try { m_Stub.Kill(); m_Stub.WaitForExit(5000); } catch { }
            try { Directory.Delete(m_Dir, true); } catch { }
        }
    }
}
