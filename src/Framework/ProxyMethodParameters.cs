using System;

namespace RalveLia.Framework
{
    /// <summary>
    /// The values of an operation's input parameters, with their names, their loose types and
    /// the real types the WSDL gives them.
    /// </summary>
    public class ProxyMethodParameters
    {
        private readonly string[] m_names;
        private object[] m_values;
        private readonly Type[] m_unboundTypes;
        private readonly Type[] m_realTypes;

        internal ProxyMethodParameters(string[] names, object[] values, Type[] unboundTypes, Type[] realTypes)
        {
            m_names = names;
            m_values = values;
            m_unboundTypes = unboundTypes;
            m_realTypes = realTypes;
        }

        /// <summary>
        /// The parameter names, in call order.
        /// </summary>
        public string[] Names
        {
            get { return m_names; }
        }

        /// <summary>
        /// The parameter values, in call order; the editor writes into this array.
        /// </summary>
        public object[] Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        /// <summary>
        /// The proxy's declared (loose) parameter types.
        /// </summary>
        public Type[] UnboundTypes
        {
            get { return m_unboundTypes; }
        }

        /// <summary>
        /// The parameter types the WSDL gives.
        /// </summary>
        public Type[] RealTypes
        {
            get { return m_realTypes; }
        }
    }
}
