using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;

namespace RalveLia.Framework
{
    /// <summary>
    /// One operation of a built proxy: fresh parameters, the request text for given values, and
    /// sending requests in the background.
    /// </summary>
    public class ProxyMethod
    {
        private readonly string m_name;
        private readonly SoapClientProtocol m_proxy;
        private readonly MethodInfo m_method;
        private readonly ProxyMethodHeaders m_headers;
        private IWebProxy m_webProxy;
        private int m_timeout = 100000;
        private ICredentials m_credentials;

        /// <summary>
        /// The request being sent, so that Abort can stop it.
        /// </summary>
        private HttpWebRequest m_request;
        private bool m_isAborted;
        private readonly object m_requestLock = new object();

        internal ProxyMethod(string name, SoapClientProtocol proxy, MethodInfo method)
        {
            m_name = name;
            m_proxy = proxy;
            m_method = method;

            // One editable object per header the operation sends, kept in the proxy's members.
            List<FieldInfo> headerFields = new List<FieldInfo>();
            List<object> headerValues = new List<object>();
            foreach (SoapHeaderAttribute header in method.GetCustomAttributes(typeof(SoapHeaderAttribute), true))
            {
                FieldInfo field = proxy.GetType().GetField(header.MemberName);
                if (field == null || (header.Direction & SoapHeaderDirection.In) == 0)
                    continue;

                object value;
                ObjectInitializer.Initialize(field.FieldType, out value);
                headerFields.Add(field);
                headerValues.Add(value);
            }
            m_headers = new ProxyMethodHeaders(proxy, headerFields.ToArray(),
                headerValues.Count > 0 ? headerValues.ToArray() : null);
            m_headers.SetHeaderValues();
        }

        #region Events

        /// <summary>
        /// Raised from a worker thread when a call ends.
        /// </summary>
        public event EventHandler<ProxyMethodInvokeFinishedArgs> InvokeFinished;

        #endregion

        #region Properties

        /// <summary>
        /// The operation's name.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// The SOAP headers the operation sends; the same object each time.
        /// </summary>
        public ProxyMethodHeaders Headers
        {
            get { return m_headers; }
        }

        /// <summary>
        /// True once a handler is attached to InvokeFinished.
        /// </summary>
        public bool InvokeFinishedHandlerAttached
        {
            get { return InvokeFinished != null; }
        }

        /// <summary>
        /// The proxy that carries the requests; null to connect directly.
        /// </summary>
        public IWebProxy WebProxy
        {
            get { return m_webProxy; }
            set { m_webProxy = value; }
        }

        /// <summary>
        /// Timeout of a call, in milliseconds.
        /// </summary>
        public int Timeout
        {
            get { return m_timeout; }
            set { m_timeout = value; }
        }

        /// <summary>
        /// Credentials for the service.
        /// </summary>
        public ICredentials Credentials
        {
            get { return m_credentials; }
            set { m_credentials = value; }
        }

        #endregion

        #region Request

        /// <summary>
        /// Gets fresh parameters of the operation: new values each call.
        /// </summary>
        public ProxyMethodParameters GetParameters()
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            List<Type> unboundTypes = new List<Type>();
            List<Type> realTypes = new List<Type>();
            foreach (ParameterInfo parameter in m_method.GetParameters())
            {
                if (parameter.IsOut)
                    continue;

                Type type = parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType;
                object value;
                ObjectInitializer.Initialize(type, out value);
                names.Add(parameter.Name);
                values.Add(value);
                unboundTypes.Add(type);
                realTypes.Add(GetRealType(parameter, type));
            }
            return new ProxyMethodParameters(names.ToArray(), values.ToArray(), unboundTypes.ToArray(), realTypes.ToArray());
        }

        /// <summary>
        /// Gets the HTTP headers and the SOAP message that a call with these values sends,
        /// without sending anything. The headers end with a line break.
        /// </summary>
        /// <exception cref="WebException">The service has no address.</exception>
        /// <exception cref="InvalidOperationException">The values do not serialize.</exception>
        public void GetRawDataForSpecifiedParameters(object[] values, out string headers, out string soapMessage)
        {
            if (string.IsNullOrEmpty(m_proxy.Url))
                throw new WebException("The service has no address.");

            lock (m_proxy)
            {
                CaptureWebRequest request = m_proxy.CaptureRequest(m_method.Name, values);
                headers = request.HeadersText;
                soapMessage = request.BodyText;
            }
        }

        #endregion

        #region Invoke

        /// <summary>
        /// Sends a call with these values in the background; InvokeFinished tells the end.
        /// </summary>
        /// <exception cref="UriIsNullException">The service has no address.</exception>
        public void Invoke(object[] values)
        {
            CheckUrl();
            StartCall(delegate
            {
                string headers;
                string soapMessage;
                GetRawDataForSpecifiedParameters(values, out headers, out soapMessage);
                return Send(headers, soapMessage, values);
            });
        }

        /// <summary>
        /// Sends the given HTTP headers and SOAP text as they are, in the background, to the
        /// operation's address; InvokeFinished tells the end.
        /// </summary>
        /// <exception cref="UriIsNullException">The service has no address.</exception>
        public void Invoke(string httpHeaders, string soapMessage)
        {
            CheckUrl();
            StartCall(delegate
            {
                return Send(httpHeaders, soapMessage, GetParameters().Values);
            });
        }

        /// <summary>
        /// Stops the call in progress; it ends with a RequestCanceled WebException.
        /// </summary>
        public void Abort()
        {
            lock (m_requestLock)
            {
                m_isAborted = true;
                if (m_request != null)
                    m_request.Abort();
            }
        }

        /// <summary>
        /// A call's work, run on a worker thread.
        /// </summary>
        private delegate ProxyMethodInvokeFinishedArgs Call();

        private void CheckUrl()
        {
            if (string.IsNullOrEmpty(m_proxy.Url))
                throw new UriIsNullException(string.Format("The service of {0} has no address.", m_name));
        }

        /// <summary>
        /// Runs a call on a worker thread and raises InvokeFinished with its end.
        /// </summary>
        private void StartCall(Call call)
        {
            m_isAborted = false;
            Thread thread = new Thread(delegate()
            {
                ProxyMethodInvokeFinishedArgs args;
                try
                {
                    args = call();
                }
                catch (WebException ex)
                {
                    args = new ProxyMethodInvokeFinishedArgs(ex);
                }
                if (InvokeFinished != null)
                    InvokeFinished(this, args);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Posts the message with the given headers and reads the reply.
        /// </summary>
        private ProxyMethodInvokeFinishedArgs Send(string httpHeaders, string soapMessage, object[] values)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_proxy.Url);
            request.Method = "POST";
            request.Proxy = m_webProxy;
            request.Timeout = m_timeout;
            request.ReadWriteTimeout = m_timeout;
            request.Credentials = m_credentials;
            SetHeaders(request, httpHeaders);

            Encoding encoding = GetEncoding(request.ContentType);
            byte[] body = encoding.GetBytes(soapMessage);
            request.ContentLength = body.Length;

            lock (m_requestLock)
            {
                if (m_isAborted)
                    throw new WebException("The request was canceled.", WebExceptionStatus.RequestCanceled);
                m_request = request;
            }

            try
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }

                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex)
                {
                    // A fault comes with status 500 and is read as a reply.
                    response = ex.Response as HttpWebResponse;
                    if (response == null || response.StatusCode != HttpStatusCode.InternalServerError)
                        throw ToProxyException(ex);
                }

                using (response)
                {
                    return ReadReply(response, GetRequestHeaders(request, body.Length), soapMessage, values);
                }
            }
            finally
            {
                lock (m_requestLock)
                {
                    m_request = null;
                }
            }
        }

        /// <summary>
        /// Reads a reply into objects, a fault, or a malformed reply.
        /// </summary>
        private ProxyMethodInvokeFinishedArgs ReadReply(HttpWebResponse response, string requestHeaders,
            string soapMessage, object[] values)
        {
            byte[] reply;
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                reply = buffer.ToArray();
            }

            string replyText;
            using (StreamReader reader = new StreamReader(new MemoryStream(reply), GetEncoding(response.ContentType), true))
            {
                replyText = reader.ReadToEnd();
            }

            StringBuilder responseHeaders = new StringBuilder();
            responseHeaders.AppendFormat("HTTP/{0} {1} {2}\r\n", response.ProtocolVersion, (int)response.StatusCode, response.StatusDescription);
            foreach (string name in response.Headers.AllKeys)
                responseHeaders.AppendFormat("{0}: {1}\r\n", name, response.Headers[name]);

            object responseObject;
            SoapExceptionStatus status;
            try
            {
                lock (m_proxy)
                {
                    responseObject = m_proxy.ReadReply(m_method.Name, values, response.ContentType, reply);
                }
                status = SoapExceptionStatus.None;
            }
            catch (SoapException ex)
            {
                // The fault's actor, code and message.
                responseObject = new object[] { ex.Actor, ex.Code.Name, ex.Message };
                status = SoapExceptionStatus.Fault;
            }
            catch (Exception)
            {
                responseObject = null;
                status = SoapExceptionStatus.Malformed;
            }

            return new ProxyMethodInvokeFinishedArgs(new ProxyMethodResult(requestHeaders, soapMessage,
                responseHeaders.ToString(), replyText, responseObject), status);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Puts the headers of an HTTP header text on a request. The request line and the
        /// headers that the connection itself sets (Host, Content-Length, ...) are skipped.
        /// </summary>
        private static void SetHeaders(HttpWebRequest request, string httpHeaders)
        {
            foreach (string rawLine in httpHeaders.Split('\n'))
            {
                string line = rawLine.TrimEnd('\r');
                int colon = line.IndexOf(':');
                int space = line.IndexOf(' ');
                if (colon <= 0 || (space >= 0 && space < colon))
                    continue;

                string name = line.Substring(0, colon).Trim();
                string value = line.Substring(colon + 1).Trim();
                switch (name.ToLowerInvariant())
                {
                    case "content-type":
                        request.ContentType = value;
                        break;
                    case "user-agent":
                        request.UserAgent = value;
                        break;
                    case "accept":
                        request.Accept = value;
                        break;
                    default:
                        if (!WebHeaderCollection.IsRestricted(name))
                            request.Headers[name] = value;
                        break;
                }
            }
        }

        /// <summary>
        /// The request line and headers that went out.
        /// </summary>
        private static string GetRequestHeaders(HttpWebRequest request, int contentLength)
        {
            StringBuilder text = new StringBuilder();
            text.AppendFormat("{0} {1} HTTP/{2}\r\n", request.Method, request.RequestUri.PathAndQuery, request.ProtocolVersion);
            text.AppendFormat("Host: {0}\r\n", request.Host);
            foreach (string name in request.Headers.AllKeys)
            {
                if (!name.Equals("Host", StringComparison.OrdinalIgnoreCase) &&
                    !name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                    text.AppendFormat("{0}: {1}\r\n", name, request.Headers[name]);
            }
            text.AppendFormat("Content-Length: {0}\r\n", contentLength);
            return text.ToString();
        }

        /// <summary>
        /// The encoding a Content-Type names; UTF-8 without one.
        /// </summary>
        private static Encoding GetEncoding(string contentType)
        {
            const string cCharset = "charset=";
            if (contentType != null)
            {
                int index = contentType.IndexOf(cCharset, StringComparison.OrdinalIgnoreCase);
                if (index >= 0)
                {
                    string name = contentType.Substring(index + cCharset.Length).Split(';')[0].Trim().Trim('"');
                    try
                    {
                        return Encoding.GetEncoding(name);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
            return new UTF8Encoding(false);
        }

        /// <summary>
        /// A proxy that asks for authentication (407) is told apart from other HTTP errors.
        /// </summary>
        private static WebException ToProxyException(WebException ex)
        {
            HttpWebResponse response = ex.Response as HttpWebResponse;
            if (response != null && response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                return new WebException(ex.Message, ex, WebExceptionStatus.RequestProhibitedByProxy, response);
            return ex;
        }

        /// <summary>
        /// The type that RealTypeAttribute names for a parameter, or its declared type.
        /// </summary>
        private Type GetRealType(ParameterInfo parameter, Type declaredType)
        {
            foreach (RealTypeAttribute attribute in parameter.GetCustomAttributes(typeof(RealTypeAttribute), false))
            {
                Type type = Type.GetType(attribute.TypeName) ?? m_method.DeclaringType.Assembly.GetType(attribute.TypeName);
                if (type != null)
                    return type;
            }
            return declaredType;
        }

        #endregion
    }
}
