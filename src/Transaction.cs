using System;
using RalveLia.Framework;

namespace RalveLia
{
    /// <summary>
    /// One request sent and the reply to it.
    /// </summary>
    public class Transaction
    {
        private readonly int m_id;
        private readonly DateTime m_dateTime;
        private readonly string m_operationName;
        private readonly string m_bindingName;
        private readonly string m_serviceName;
        private readonly TransactionEditMode m_transactionEditMode;
        private string m_httpRequestHeaders;
        private string m_soapRequestMessage;
        private string m_httpResponseHeaders;
        private string m_soapResponseMessage;
        private object m_responseObject;
        private ProxyMethodParameters m_parameters;
        private ProxyMethodHeaders m_headers;
        private bool m_isSoapMalformed;
        private SoapExceptionStatus m_soapStatus;

        internal Transaction(int id, string operationName, string bindingName, string serviceName,
            TransactionEditMode transactionEditMode)
        {
            m_id = id;
            m_dateTime = System.DateTime.Now;
            m_operationName = operationName;
            m_bindingName = bindingName;
            m_serviceName = serviceName;
            m_transactionEditMode = transactionEditMode;
        }

        #region Properties

        /// <summary>
        /// The transaction's number in the session, from 1.
        /// </summary>
        public int ID
        {
            get { return m_id; }
        }

        /// <summary>
        /// When the transaction was made, as text.
        /// </summary>
        public string DateTime
        {
            get { return m_dateTime.ToString(); }
        }

        public string OperationName
        {
            get { return m_operationName; }
        }

        public string BindingName
        {
            get { return m_bindingName; }
        }

        public string ServiceName
        {
            get { return m_serviceName; }
        }

        /// <summary>
        /// The request tab the request was sent from.
        /// </summary>
        public TransactionEditMode TransactionEditMode
        {
            get { return m_transactionEditMode; }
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
        /// The reply's return value and out values; for a fault, its actor, code and message.
        /// </summary>
        public object ResponseObject
        {
            get { return m_responseObject; }
        }

        /// <summary>
        /// The parameters sent.
        /// </summary>
        public ProxyMethodParameters Parameters
        {
            get { return m_parameters; }
            set { m_parameters = value; }
        }

        /// <summary>
        /// The SOAP headers sent.
        /// </summary>
        public ProxyMethodHeaders Headers
        {
            get { return m_headers; }
            set { m_headers = value; }
        }

        public bool IsSoapMalformed
        {
            get { return m_isSoapMalformed; }
            set { m_isSoapMalformed = value; }
        }

        public SoapExceptionStatus SoapStatus
        {
            get { return m_soapStatus; }
            set { m_soapStatus = value; }
        }

        #endregion

        /// <summary>
        /// Keeps what went out and what came back.
        /// </summary>
        public void SetProxyMethodResult(ProxyMethodResult result)
        {
            m_httpRequestHeaders = result.HttpRequestHeaders;
            m_soapRequestMessage = result.SoapRequestMessage;
            m_httpResponseHeaders = result.HttpResponseHeaders;
            m_soapResponseMessage = result.SoapResponseMessage;
            m_responseObject = result.ResponseObject;
        }
    }
}
