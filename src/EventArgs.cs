/*
 * Event data for a selected tree node's element, for an object shown in the property grid, and for
 * a transaction. Each value is set once by a constructor and only read afterwards, and any
 * property a constructor does not set keeps its default.
 */
using System;
using RalveLia.Framework;

namespace RalveLia
{
    /// <summary>
    /// Carries the selected tree node's element: its type, and the operation's or transaction's
    /// data.
    /// </summary>
    internal class TreeNodeElementEventArgs : EventArgs
    {
        private readonly ElementType m_nodeType;
        private readonly Transaction m_transaction;
        private readonly string m_operationName;
        private readonly string m_bindingType;
        private readonly ProxyMethodParameters m_proxyMethodParameters;
        private readonly ProxyMethodHeaders m_proxyMethodHeaders;

        public ElementType NodeType
        {
            get { return m_nodeType; }
        }

        public Transaction Transaction
        {
            get { return m_transaction; }
        }

        public string OperationName
        {
            get { return m_operationName; }
        }

        public string BindingType
        {
            get { return m_bindingType; }
        }

        public ProxyMethodParameters ProxyMethodParameters
        {
            get { return m_proxyMethodParameters; }
        }

        public ProxyMethodHeaders ProxyMethodHeaders
        {
            get { return m_proxyMethodHeaders; }
        }

        /// <summary>
        /// Sets only the node type, so Transaction and the operation properties keep their
        /// defaults.
        /// </summary>
        public TreeNodeElementEventArgs(ElementType nodeType)
        {
            m_nodeType = nodeType;
        }

        /// <summary>
        /// Sets the node type and transaction, while the operation name, binding type, parameters
        /// and headers keep their defaults.
        /// </summary>
        public TreeNodeElementEventArgs(ElementType nodeType, Transaction transaction)
        {
            m_nodeType = nodeType;
            m_transaction = transaction;
        }

        /// <summary>
        /// The node type is always Operation here, so callers do not pass it, and Transaction keeps
        /// its default.
        /// </summary>
        public TreeNodeElementEventArgs(string operationName, string bindingType,
            ProxyMethodParameters proxyMethodParameters, ProxyMethodHeaders proxyMethodHeaders, bool isUnbound)
        {
            m_nodeType = ElementType.Operation;
            m_operationName = operationName;
            m_bindingType = bindingType;
            m_proxyMethodParameters = proxyMethodParameters;
            m_proxyMethodHeaders = proxyMethodHeaders;
        }
    }

    /// <summary>
    /// Carries the object the property grid shows.
    /// </summary>
    internal class SetObjectInfoEventArgs : EventArgs
    {
        private readonly object m_object;

        public object Object
        {
            get { return m_object; }
        }

        public SetObjectInfoEventArgs(object obj)
        {
            m_object = obj;
        }
    }

    /// <summary>
    /// Carries a transaction.
    /// </summary>
    internal class TransactionEventArgs : EventArgs
    {
        private readonly Transaction m_transaction;

        public Transaction Transaction
        {
            get { return m_transaction; }
        }

        public TransactionEventArgs(Transaction transaction)
        {
            m_transaction = transaction;
        }
    }
}
