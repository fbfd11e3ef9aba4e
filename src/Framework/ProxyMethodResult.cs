using System;
using System.Net;

namespace RalveLia.Framework
{
    /// <summary>
    /// How a SOAP reply was read.
    /// </summary>
    public enum SoapExceptionStatus
    {
        /// <summary>
        /// A plain reply.
        /// </summary>
        None,
        /// <summary>
        /// A SOAP fault.
        /// </summary>
        Fault,
        /// <summary>
        /// A reply that is not a SOAP message for the operation.
        /// </summary>
        Malformed,
    }

    /// <summary>
    /// What went out and what came back in one call.
    /// </summary>
    public class ProxyMethodResult
    {
        private readonly string m_httpRequestHeaders;
        private readonly string m_soapRequestMessage;
        private readonly string m_httpResponseHeaders;
        private readonly string m_soapResponseMessage;
        private readonly object m_responseObject;

        internal ProxyMethodResult(string httpRequestHeaders, string soapRequestMessage,
            string httpResponseHeaders, string soapResponseMessage, object responseObject)
        {
            m_httpRequestHeaders = httpRequestHeaders;
            m_soapRequestMessage = soapRequestMessage;
            m_httpResponseHeaders = httpResponseHeaders;
            m_soapResponseMessage = soapResponseMessage;
            m_responseObject = responseObject;
        }

        public string HttpRequestHeaders
        {
            get { return m_httpRequestHeaders; }
        }

        public string SoapRequestMessage
        {
            get { return m_soapRequestMessage; }
        }

        public string HttpResponseHeaders
        {
            get { return m_httpResponseHeaders; }
        }

        public string SoapResponseMessage
        {
            get { return m_soapResponseMessage; }
        }

        /// <summary>
        /// The reply's return value and out values; for a fault, the actor, code and message.
        /// </summary>
        public object ResponseObject
        {
            get { return m_responseObject; }
        }
    }

    /// <summary>
    /// The end of a call: a transport failure, or the reply and how it was read.
    /// </summary>
    public class ProxyMethodInvokeFinishedArgs : EventArgs
    {
        private readonly WebException m_webException;
        private readonly SoapExceptionStatus m_soapExceptionStatus;
        private readonly ProxyMethodResult m_result;

        internal ProxyMethodInvokeFinishedArgs(WebException webException)
        {
            m_webException = webException;
        }

        internal ProxyMethodInvokeFinishedArgs(ProxyMethodResult result, SoapExceptionStatus soapExceptionStatus)
        {
            m_result = result;
            m_soapExceptionStatus = soapExceptionStatus;
        }

        /// <summary>
        /// The transport failure; null when a reply came back.
        /// </summary>
        public WebException WebException
        {
            get { return m_webException; }
        }

        public SoapExceptionStatus SoapExceptionStatus
        {
            get { return m_soapExceptionStatus; }
        }

        public ProxyMethodResult Result
        {
            get { return m_result; }
        }
    }

    /// <summary>
    /// Thrown when an operation is called and its service has no address.
    /// </summary>
    public class UriIsNullException : Exception
    {
        public UriIsNullException(string message)
            : base(message)
        {
        }
    }
}
