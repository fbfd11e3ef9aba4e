using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;

namespace RalveLia.Framework
{
    /// <summary>
    /// Base class of the built proxies. It never connects: a call writes its request into memory,
    /// and the reply is handed in from the outside, so that the program sends and reads the
    /// exact text itself.
    /// </summary>
    public class SoapClientProtocol : SoapHttpClientProtocol
    {
        private CaptureWebRequest m_lastRequest;
        private WebResponse m_reply;

        #region Calls

        /// <summary>
        /// Serializes a call without sending it.
        /// </summary>
        /// <returns>The request that holds the HTTP headers and the SOAP message.</returns>
        internal CaptureWebRequest CaptureRequest(string methodName, object[] values)
        {
            m_reply = null;
            try
            {
                Invoke(methodName, values);
            }
            catch (RequestCapturedException)
            {
            }
            return m_lastRequest;
        }

        /// <summary>
        /// Reads a reply as the answer to a call.
        /// </summary>
        /// <returns>The return value followed by the out values.</returns>
        /// <exception cref="SoapException">The reply is a SOAP fault.</exception>
        internal object[] ReadReply(string methodName, object[] values, string contentType, byte[] body)
        {
            m_reply = new ReplayWebResponse(contentType, body);
            try
            {
                return Invoke(methodName, values);
            }
            finally
            {
                m_reply = null;
            }
        }

        #endregion

        #region SoapHttpClientProtocol

        protected override WebRequest GetWebRequest(Uri uri)
        {
            m_lastRequest = new CaptureWebRequest(uri);
            return m_lastRequest;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            if (m_reply == null)
                throw new RequestCapturedException();
            return m_reply;
        }

        #endregion

        /// <summary>
        /// Ends a call once its request is written.
        /// </summary>
        private class RequestCapturedException : Exception
        {
        }

        /// <summary>
        /// A reply handed in from the outside.
        /// </summary>
        private class ReplayWebResponse : WebResponse
        {
            private readonly string m_contentType;
            private readonly byte[] m_body;

            public ReplayWebResponse(string contentType, byte[] body)
            {
                m_contentType = contentType;
                m_body = body;
            }

            public override string ContentType
            {
                get { return m_contentType; }
                set { }
            }

            public override long ContentLength
            {
                get { return m_body.Length; }
                set { }
            }

            public override WebHeaderCollection Headers
            {
                get { return new WebHeaderCollection(); }
            }

            public override Stream GetResponseStream()
            {
                return new MemoryStream(m_body, false);
            }

            public override void Close()
            {
            }
        }
    }

    /// <summary>
    /// A request that keeps what the proxy writes into it instead of sending it.
    /// </summary>
    internal class CaptureWebRequest : WebRequest
    {
        private readonly Uri m_uri;
        private readonly WebHeaderCollection m_headers = new WebHeaderCollection();
        private readonly MemoryStream m_body = new MemoryStream();
        private string m_method = "POST";
        private long m_contentLength = -1;
        private int m_timeout = 100000;
        private ICredentials m_credentials;
        private IWebProxy m_proxy;
        private bool m_preAuthenticate;
        private string m_connectionGroupName;

        public CaptureWebRequest(Uri uri)
        {
            m_uri = uri;
        }

        /// <summary>
        /// The HTTP request line and headers, one per line, each ended by CRLF.
        /// </summary>
        public string HeadersText
        {
            get
            {
                StringBuilder text = new StringBuilder();
                text.AppendFormat("{0} {1} HTTP/1.1\r\n", m_method, m_uri.PathAndQuery);
                text.AppendFormat("Host: {0}\r\n", m_uri.Authority);
                foreach (string name in m_headers.AllKeys)
                    text.AppendFormat("{0}: {1}\r\n", name, m_headers[name]);
                return text.ToString();
            }
        }

        /// <summary>
        /// The SOAP message written, as text.
        /// </summary>
        public string BodyText
        {
            get
            {
                using (StreamReader reader = new StreamReader(new MemoryStream(m_body.ToArray()), Encoding.UTF8, true))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        #region WebRequest

        public override Uri RequestUri
        {
            get { return m_uri; }
        }

        public override string Method
        {
            get { return m_method; }
            set { m_method = value; }
        }

        public override WebHeaderCollection Headers
        {
            get { return m_headers; }
            set { throw new NotSupportedException(); }
        }

        public override string ContentType
        {
            get { return m_headers[HttpRequestHeader.ContentType]; }
            set { m_headers[HttpRequestHeader.ContentType] = value; }
        }

        public override long ContentLength
        {
            get { return m_contentLength; }
            set { m_contentLength = value; }
        }

        public override int Timeout
        {
            get { return m_timeout; }
            set { m_timeout = value; }
        }

        public override ICredentials Credentials
        {
            get { return m_credentials; }
            set { m_credentials = value; }
        }

        public override bool UseDefaultCredentials
        {
            get { return false; }
            set { }
        }

        public override IWebProxy Proxy
        {
            get { return m_proxy; }
            set { m_proxy = value; }
        }

        public override bool PreAuthenticate
        {
            get { return m_preAuthenticate; }
            set { m_preAuthenticate = value; }
        }

        public override string ConnectionGroupName
        {
            get { return m_connectionGroupName; }
            set { m_connectionGroupName = value; }
        }

        /// <summary>
        /// The writer may close the stream: the written bytes stay readable.
        /// </summary>
        public override Stream GetRequestStream()
        {
            return m_body;
        }

        public override WebResponse GetResponse()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
