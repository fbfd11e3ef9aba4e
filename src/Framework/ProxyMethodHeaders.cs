using System.Reflection;

namespace RalveLia.Framework
{
    /// <summary>
    /// The SOAP headers an operation sends: one editable object per header, kept in the proxy's
    /// header members.
    /// </summary>
    public class ProxyMethodHeaders
    {
        private readonly SoapClientProtocol m_proxy;
        private readonly FieldInfo[] m_headerFields;
        private readonly object[] m_headerValues;

        internal ProxyMethodHeaders(SoapClientProtocol proxy, FieldInfo[] headerFields, object[] headerValues)
        {
            m_proxy = proxy;
            m_headerFields = headerFields;
            m_headerValues = headerValues;
        }

        /// <summary>
        /// One object per header the operation sends; null when it sends none.
        /// </summary>
        public object[] HeaderValues
        {
            get { return m_headerValues; }
        }

        /// <summary>
        /// True when the operation sends no header.
        /// </summary>
        public bool IsEmpty
        {
            get { return m_headerValues == null || m_headerValues.Length == 0; }
        }

        /// <summary>
        /// Puts the header values into the proxy, so that the next call sends them.
        /// </summary>
        public void SetHeaderValues()
        {
            for (int i = 0; i < m_headerFields.Length; i++)
                m_headerFields[i].SetValue(m_proxy, m_headerValues[i]);
        }
    }
}
