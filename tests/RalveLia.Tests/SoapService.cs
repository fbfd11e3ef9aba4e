using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace RalveLia.Tests
{
    /// <summary>
    /// Starts the SOAP stand-in service from stubs/ on a free port of this machine for the tests
    /// of a class, with the credentials "user"/"pass" on its secure path.
    /// </summary>
    public sealed class SoapService : IDisposable
    {
        private readonly Process m_process;

        public SoapService()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            ProcessStartInfo start = new ProcessStartInfo("mono",
                string.Format("\"{0}\" {1} user pass", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SoapService.exe"), Port));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            m_process = Process.Start(start);
            string line = m_process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("listening"))
                throw new InvalidOperationException("The SOAP stand-in did not start: " + line);
            // The service logs each request; its output is read away so that it never blocks.
            new System.Threading.Thread(delegate() { m_process.StandardOutput.ReadToEnd(); }) { IsBackground = true }.Start();
        }

        public int Port { get; private set; }

        /// <summary>
        /// Address of the service's WSDL; secure for the path that asks for credentials.
        /// </summary>
        public Uri WsdlUri(bool secure = false)
        {
            return new Uri(string.Format("http://127.0.0.1:{0}/{1}calculator?wsdl", Port, secure ? "secure/" : ""));
        }

        public void Dispose()
        {
            if (!m_process.HasExited)
                m_process.Kill();
            m_process.Dispose();
        }
    }
}
