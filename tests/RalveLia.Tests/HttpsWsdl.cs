using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace RalveLia.Tests
{
    /// <summary>
    /// Serves the stand-in's WSDL over https with a self-signed certificate, which fails the
    /// check. calculator.test.pfx was made with openssl req -x509 and openssl pkcs12 -export,
    /// without a password.
    /// </summary>
    internal sealed class HttpsWsdl : IDisposable
    {
        private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly X509Certificate2 m_certificate;
        private readonly byte[] m_wsdl;

        internal HttpsWsdl(Uri wsdlUri)
        {
            m_certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "calculator.test.pfx"), "");
            m_wsdl = new WebClient().DownloadData(wsdlUri);
            m_listener.Start();
            m_listener.BeginAcceptTcpClient(Answer, null);
        }

        internal string Uri
        {
            get { return string.Format("https://127.0.0.1:{0}/calculator?wsdl", ((IPEndPoint)m_listener.LocalEndpoint).Port); }
        }

        public void Dispose()
        {
            m_listener.Stop();
        }

        /// <summary>
        /// Answers one connection with the WSDL and waits for the next.
        /// </summary>
        private void Answer(IAsyncResult result)
        {
            try
            {
                using (TcpClient client = m_listener.EndAcceptTcpClient(result))
                using (SslStream stream = new SslStream(client.GetStream()))
                {
                    m_listener.BeginAcceptTcpClient(Answer, null);
                    stream.AuthenticateAsServer(m_certificate);
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    byte[] head = Encoding.ASCII.GetBytes(string.Format(
                        "HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: {0}\r\nConnection: close\r\n\r\n", m_wsdl.Length));
                    stream.Write(head, 0, head.Length);
                    stream.Write(m_wsdl, 0, m_wsdl.Length);
                }
            }
            catch (Exception)
            {
                // A client that refuses the certificate hangs up, and Dispose ends the waiting.
            }
        }
    }
}
