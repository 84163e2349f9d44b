using IdentityModel.OidcClient.Browser;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace APICommunication
{
    /// <summary>
    /// The OidcClient browser of the user sign-in: opens the authorize URL in the system's browser
    /// and waits on the loopback port for the answer the sign-in page posts back (form_post), at
    /// most LoginTimeout seconds.
    /// </summary>
    public class SystemBrowser : IBrowser
    {
        /// <summary>
        /// Seconds to wait for the sign-in when no timeout is given.
        /// </summary>
        public const int DefaultLoginTimeout = 300;

        /// <summary>
        /// The browser started by the last sign-in, closed by CloseBrowser.
        /// </summary>
        private static Process m_Browser = null;

        public int Port { get; }
        public int LoginTimeout { get; }

        public SystemBrowser() : this(DefaultLoginTimeout)
        {
        }

        public SystemBrowser(int loginTimeout)
        {
            LoginTimeout = loginTimeout;
            Port = GetRandomUnusedPort();
        }

        /// <summary>
        /// Closes the browser that the last sign-in started, if it is still open.
        /// </summary>
        public static void CloseBrowser()
        {
            Process p = m_Browser;
            m_Browser = null;
            if (p != null && !p.HasExited)
                p.CloseMainWindow();
        }

        public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            try
            {
                try
                {
                    // Windows opens a URL in the default browser through the shell; Unix desktops
                    // through xdg-open.
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                        m_Browser = Process.Start(new ProcessStartInfo("xdg-open", "\"" + options.StartUrl + "\"") { UseShellExecute = false });
                    else
                        m_Browser = Process.Start(new ProcessStartInfo(options.StartUrl) { UseShellExecute = true });
                }
                catch (Exception ex)
                {
                    return new BrowserResult { ResultType = BrowserResultType.UnknownError, Error = ex.Message };
                }

                Task<HttpListenerContext> answer = listener.GetContextAsync();
                Task done = await Task.WhenAny(answer, Task.Delay(TimeSpan.FromSeconds(LoginTimeout), cancellationToken));
                if (done != answer)
                    return new BrowserResult { ResultType = BrowserResultType.Timeout, Error = "The sign-in did not finish within " + LoginTimeout + " s" };

                HttpListenerContext context = answer.Result;
                string response;
                if (context.Request.HttpMethod == "POST")
                {
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        response = reader.ReadToEnd();
                }
                else
                {
                    response = context.Request.Url.Query;
                }

                byte[] page = Encoding.UTF8.GetBytes("<html><body>The sign-in is finished. You can close this window.</body></html>");
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = page.Length;
                context.Response.OutputStream.Write(page, 0, page.Length);
                context.Response.Close();

                return new BrowserResult { ResultType = BrowserResultType.Success, Response = response };
            }
            finally
            {
                listener.Close();
            }
        }

        private static int GetRandomUnusedPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
