// Stand-in for the machine's remote-control service "S1274", the host SyteMex commands.
// It serves both ways SyteMex talks to it:
//   - the WCF contract S1274.IS1274 (namespace http://S1274, basicHttpBinding) on an http address;
//   - the file I/O protocol in a folder: it picks up execute<ext> (first line, fields split on ';')
//     and writes result<ext> (fields joined by ';', one line).
// Answers are computed from the command and its arguments: App.Echo returns its arguments,
// any other command is answered as unknown, naming it.
//
// Usage: mono S1274Service.exe [--url http://127.0.0.1:port/S1274] [--folder path]
// Both are optional; without --url the service listens on SyteMex's App.config address.
// It prints "ready" once listening and runs until it is stopped.
namespace S1274Service
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.ServiceModel;
    using System.Threading;

    [ServiceContract(Namespace = "http://S1274", Name = "IS1274")]
    public interface IS1274
    {
        [OperationContract(Action = "http://S1274/IS1274/CheckConnection", ReplyAction = "http://S1274/IS1274/CheckConnectionResponse")]
        void CheckConnection();

        [OperationContract(Action = "http://S1274/IS1274/Execute", ReplyAction = "http://S1274/IS1274/ExecuteResponse")]
        List<string> Execute(string Command, List<string> Arguments);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class S1274 : IS1274
    {
        public void CheckConnection()
        {
        }

        public List<string> Execute(string Command, List<string> Arguments)
        {
            return Answer(Command, Arguments ?? new List<string>());
        }

        // The one place answers are computed, for both ways in.
        public static List<string> Answer(string strCommand, List<string> Arguments)
        {
            if (strCommand == "App.Echo")
            {
                return new List<string>(Arguments);
            }

            return new List<string> { "Unknown command: " + strCommand };
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            string strUrl = "http://127.0.0.1:8274/S1274";
            string strFolder = null;

            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--url") strUrl = args[i + 1];
                else if (args[i] == "--folder") strFolder = args[i + 1];
            }

            ServiceHost Host = new ServiceHost(new S1274(), new Uri(strUrl));
            Host.AddServiceEndpoint(typeof(IS1274), new BasicHttpBinding(), "");
            Host.Open();

            if (strFolder != null)
            {
                Directory.CreateDirectory(strFolder);

                // One request in a scratch folder first, so the first real reply is not slowed by the JIT.
                string strScratch = Path.Combine(Path.GetTempPath(), "S1274Service-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(strScratch);
                File.WriteAllText(Path.Combine(strScratch, "execute"), "App.Echo;Ready\n");
                Serve(strScratch, Path.Combine(strScratch, "execute"));
                Directory.Delete(strScratch, true);
                new Thread(() => ServeFolder(strFolder)) { IsBackground = true }.Start();
            }

            Console.WriteLine("ready " + strUrl + (strFolder != null ? " " + strFolder : ""));
            Console.Out.Flush();

            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        // Polls the folder every few milliseconds for execute<ext>, so each reply lands well
        // within SyteMex's 100 ms wait.
        static void ServeFolder(string strFolder)
        {
            while (true)
            {
                foreach (string strExecute in Directory.GetFiles(strFolder, "execute*"))
                {
                    Serve(strFolder, strExecute);
                }

                Thread.Sleep(5);
            }
        }

        // Answers one execute<ext> file with result<ext>: first line, fields split on ';'.
        static void Serve(string strFolder, string strExecute)
        {
            string strText;
            try
            {
                strText = File.ReadAllText(strExecute);
            }
            catch (IOException)
            {
                return;
            }

            // The writer creates the file first and fills it on close: wait for content.
            if (strText.Length == 0) return;

            File.Delete(strExecute);

            string strLine = strText.Split('\n')[0].TrimEnd('\r');
            string[] Fields = strLine.Split(';');
            List<string> Arguments = new List<string>(Fields);
            Arguments.RemoveAt(0);

            string strExt = Path.GetFileName(strExecute).Substring("execute".Length);
            string strResult = Path.Combine(strFolder, "result" + strExt);
            string strTemp = strResult + ".tmp";

            File.WriteAllText(strTemp, string.Join(";", S1274.Answer(Fields[0], Arguments)) + "\n");
            File.Delete(strResult);
            File.Move(strTemp, strResult);
        }
    }
}
