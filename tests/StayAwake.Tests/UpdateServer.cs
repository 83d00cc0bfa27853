using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StayAwake.Tests
{
    // Serves latestversion.md and StayAwake-Installer.exe on 127.0.0.1 and points Updates at them.
    public sealed class UpdateServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public UpdateServer(string version, byte[] installer)
        {
            var files = new Dictionary<string, byte[]> { ["/latestversion.md"] = Encoding.UTF8.GetBytes(version), ["/StayAwake-Installer.exe"] = installer };
            Updates.updateUrl = FreeUrl();
            listener.Prefixes.Add(Updates.updateUrl);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        var body = files[context.Request.Url.AbsolutePath];
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        // An address on this machine where nothing answers until a server starts there.
        public static string FreeUrl()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
