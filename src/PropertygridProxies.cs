/*
 * Wraps WSDL elements and transactions in small objects whose getter-only string properties carry
 * the values to display. Each constructor copies what it needs once, so later changes to the
 * source object do not show through. MethodTree.OnAfterSelect builds the service, transaction,
 * operation and port wrappers on each selection and sends them with SetObjectInfoEvent; the root
 * wrapper is built elsewhere and handed to CreateTree.
 */
using System;
using System.Web.Services.Description;

namespace RalveLia
{
    class ServicePropertyGridProxy
    {
        private string	m_namespaces;
        private string	m_targetNamespace;
        private	string m_name;

        public string Name
        {
            get {return m_name; }
        }

        public string Namespaces
        {
            get { return m_namespaces; }
        }

        public string TargetNamespaces
        {
            get { return m_targetNamespace; }
        }

        #region ctor
        /// <summary>
        /// Namespaces becomes one space-separated string: a prefix tns bound to urn:a gives
        /// xmlns:tns="urn:a", and the empty prefix gives xmlns="urn:a".
        /// </summary>
        internal ServicePropertyGridProxy(Service service)
        {
            // The namespaces declared on the service element, as they stand in the WSDL.
            this.m_namespaces = string.Join(" ", Array.ConvertAll(service.Namespaces.ToArray(),
                ns => string.Format("xmlns{0}=\"{1}\"", ns.Name.Length == 0 ? string.Empty : ":" + ns.Name, ns.Namespace)));

            this.m_name = service.Name;

            // Comes from the description that owns the service and is exposed as TargetNamespaces.
            this.m_targetNamespace = service.ServiceDescription.TargetNamespace;
        }
        #endregion
    }
    class TransactionPropertyGridProxy
    {
        private string m_name;
        private string m_dateTime;

        public string Name
        {
            get { return m_name; }
        }

        public string DateTime
        {
            get { return m_dateTime; }
        }

        #region ctor
        internal TransactionPropertyGridProxy(Transaction transaction)
        {
            // Name is the transaction ID as decimal text, so ID 7 gives "7"; DateTime is copied as
            // given.
            this.m_name = transaction.ID.ToString();
            this.m_dateTime = transaction.DateTime;
        }
        #endregion
    }
    /// <summary>
    /// Stores twelve strings for the WSDL root node unchanged; the two constructors differ only in
    /// the name, which is either the string given or the URI's AbsoluteUri, and FullPath returns
    /// that name.
    /// </summary>
    class WSDLNamePropertyGridProxy
    {
        internal WSDLNamePropertyGridProxy(string name, string xmlns, string xmlnsHttp, string xmlnsSoap,
                                            string xmlnsS, string xmlnsTns, string xmlnsSoap12,
                                            string xmlnsWsdl, string xmlnsSoapenc, string xmlnsTm,
                                            string xmlnsMime, string targetNamespace)
        {
            m_name = name;
            m_xmlns = xmlns;
            m_xmlnsHttp = xmlnsHttp;
            m_xmlnsSoap = xmlnsSoap;
            m_xmlnsS = xmlnsS;
            m_xmlnsTns = xmlnsTns;
            m_xmlnsSoap12 = xmlnsSoap12;
            m_xmlnsWsdl = xmlnsWsdl;
            m_xmlnsSoapenc = xmlnsSoapenc;
            m_xmlnsTm = xmlnsTm;
            m_xmlnsMime = xmlnsMime;
            m_targetNamespace = targetNamespace;
        }

        internal WSDLNamePropertyGridProxy(Uri wsdlURI, string xmlns, string xmlnsHttp, string xmlnsSoap,
                                    string xmlnsS, string xmlnsTns, string xmlnsSoap12,
                                    string xmlnsWsdl, string xmlnsSoapenc, string xmlnsTm,
                                    string xmlnsMime, string targetNamespace)
        {
            m_name = wsdlURI.AbsoluteUri;
            m_xmlns = xmlns;
            m_xmlnsHttp = xmlnsHttp;
            m_xmlnsSoap = xmlnsSoap;
            m_xmlnsS = xmlnsS;
            m_xmlnsTns = xmlnsTns;
            m_xmlnsSoap12 = xmlnsSoap12;
            m_xmlnsWsdl = xmlnsWsdl;
            m_xmlnsSoapenc = xmlnsSoapenc;
            m_xmlnsTm = xmlnsTm;
            m_xmlnsMime = xmlnsMime;
            m_targetNamespace = targetNamespace;
        }


        private string m_name;
        private string m_xmlns;
        private string m_xmlnsHttp;
        private string m_xmlnsSoap;
        private string m_xmlnsS;
        private string m_xmlnsTns;
        private string m_xmlnsSoap12;
        private string m_xmlnsWsdl;
        private string m_xmlnsSoapenc;
        private string m_xmlnsTm;
        private string m_xmlnsMime;
        private string m_targetNamespace;

        public string TargetNamespace
        {
            get { return m_targetNamespace; }
        }
        public string XmlnsMime
        {
            get { return m_xmlnsMime; }
        }
        public string XmlnsTm
        {
            get { return m_xmlnsTm; }
        }
        public string XmlnsSoapenc
        {
            get { return m_xmlnsSoapenc; }
        }
        public string XmlnsWsdl
        {
            get { return m_xmlnsWsdl; }
        }
        public string XmlnsSoap12
        {
            get { return m_xmlnsSoap12; }
        }
        public string XmlnsTns
        {
            get { return m_xmlnsTns; }
        }
        public string XmlnsS
        {
            get { return m_xmlnsS; }
        }
        public string XmlnsSoap
        {
            get { return m_xmlnsSoap; }
        }
        public string XmlnsHttp
        {
            get { return m_xmlnsHttp; }
        }
        public string Xmlns
        {
            get { return m_xmlns; }
        }
        public string FullPath
        {
            get { return m_name; }
        }
    }
    class OperationPropertyGridProxy
    {
        private string m_name;

        public string Name
        {
            get { return m_name; }
        }

        #region ctor
        internal OperationPropertyGridProxy(Operation operation)
        {
            // MethodTree passes this Name to ShowElement as the operation to show.
            this.m_name = operation.Name;
        }
        #endregion
    }
    class PortPropertyGridProxy
    {
        private string m_name;

        public string Name
        {
            get { return m_name; }
        }

        #region ctor
        /// <summary>
        /// Receives the binding name from the port node's tag, so Name shows the binding name
        /// rather than the port's own name.
        /// </summary>
        internal PortPropertyGridProxy(string bindingName)
        {
            this.m_name = bindingName;
        }
        #endregion
    }
}
