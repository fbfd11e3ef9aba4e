/*
 * Holds the data a tree node carries in its Tag: an element type and an object fixed at
 * construction, plus settable fields for an operation's parameters, headers and unbound state.
 * MethodTree builds these tags, switches on Type, casts Object according to that type, and reads
 * or writes the operation fields as the user works.
 */
using System;

namespace RalveLia
{
    internal class NodeTag
    {
        #region Data ===========================================================
        private readonly ElementType m_nodeType;
        private readonly object m_object;
        private object m_objectUnboundCopy;
        private Framework.ProxyMethodParameters m_proxyMethodParameters;
        private Framework.ProxyMethodHeaders m_proxyMethodHeaders;
        private bool m_isUnbound = false;
        #endregion ============================================================

        #region Properties ====================================================
        public bool IsUnbound
        {
            get { return m_isUnbound; }
            set { m_isUnbound = value; }
        }
        public object ObjectUnboundCopy
        {
            get { return m_objectUnboundCopy; }
            set { m_objectUnboundCopy = value; }
        }

        public Framework.ProxyMethodHeaders ProxyMethodHeaders
        {
            get { return m_proxyMethodHeaders; }
            set { m_proxyMethodHeaders = value; }
        }

        public Framework.ProxyMethodParameters ProxyMethodParameters
        {
            get { return m_proxyMethodParameters; }
            set { m_proxyMethodParameters = value; }
        }

        public ElementType Type
        {
            get { return m_nodeType; }
        }

        public object Object
        {
            get { return m_object; }
        }

        #endregion ============================================================

        #region Ctor ==========================================================
        /// <summary>
        /// Used for every non-operation node; the operation fields stay null and IsUnbound stays
        /// false.
        /// </summary>
        public NodeTag(ElementType type, object obj)
        {
            m_nodeType = type;
            m_object = obj;
        }

        /// <summary>
        /// Always yields an Operation tag; MethodTree passes null for both parameters and headers
        /// when it builds the tree.
        /// </summary>
        public NodeTag(object obj, Framework.ProxyMethodParameters proxyMethodParameters,Framework.ProxyMethodHeaders proxyMethodHeaders)
        {
            m_nodeType = ElementType.Operation;
            m_object = obj;
            m_proxyMethodParameters = proxyMethodParameters;
            m_proxyMethodHeaders = proxyMethodHeaders;
        }

        #endregion ============================================================
    }
}
