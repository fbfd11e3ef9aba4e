using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web.Services;
using System.Web.Services.Description;

namespace RalveLia.Framework
{
    /// <summary>
    /// A loaded WSDL with its compiled client proxy.
    /// </summary>
    public class ProxyAssembly
    {
        private readonly ServiceDescription m_serviceDescription;
        private readonly Assembly m_compiledProxyAssembly;
        private readonly string m_wsdl;
        private readonly Encoding m_encoding;
        private readonly Dictionary<string, ProxyMethod> m_methods = new Dictionary<string, ProxyMethod>();

        internal ProxyAssembly(ServiceDescription serviceDescription, Assembly compiledProxyAssembly,
            string wsdl, Encoding encoding)
        {
            m_serviceDescription = serviceDescription;
            m_compiledProxyAssembly = compiledProxyAssembly;
            m_wsdl = wsdl;
            m_encoding = encoding;
        }

        #region Properties

        /// <summary>
        /// The WSDL's description; its ServiceDescriptions hold the ones it imports.
        /// </summary>
        public ServiceDescription ServiceDescription
        {
            get { return m_serviceDescription; }
        }

        public Assembly CompiledProxyAssembly
        {
            get { return m_compiledProxyAssembly; }
        }

        /// <summary>
        /// The WSDL text.
        /// </summary>
        public string Wsdl
        {
            get { return m_wsdl; }
        }

        /// <summary>
        /// The encoding of the WSDL text.
        /// </summary>
        public Encoding Encoding
        {
            get { return m_encoding; }
        }

        #endregion

        /// <summary>
        /// Gets the proxy method of an operation of a binding; the same one each time.
        /// </summary>
        /// <exception cref="InvalidOperationException">The proxy has no such binding or operation.</exception>
        public ProxyMethod GetMethod(string operationName, string bindingName)
        {
            string key = bindingName + "/" + operationName;
            ProxyMethod proxyMethod;
            if (!m_methods.TryGetValue(key, out proxyMethod))
            {
                Type clientType = GetClientType(bindingName);
                MethodInfo method = clientType.GetMethod(operationName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (method == null)
                    throw new InvalidOperationException(string.Format("The binding {0} has no operation {1}.", bindingName, operationName));

                proxyMethod = new ProxyMethod(operationName, (SoapClientProtocol)Activator.CreateInstance(clientType), method);
                m_methods.Add(key, proxyMethod);
            }
            return proxyMethod;
        }

        /// <summary>
        /// Finds the client class built for a binding.
        /// </summary>
        private Type GetClientType(string bindingName)
        {
            foreach (Type type in m_compiledProxyAssembly.GetTypes())
            {
                if (!typeof(SoapClientProtocol).IsAssignableFrom(type))
                    continue;

                foreach (WebServiceBindingAttribute binding in type.GetCustomAttributes(typeof(WebServiceBindingAttribute), false))
                {
                    if (binding.Name == bindingName)
                        return type;
                }
            }
            throw new InvalidOperationException(string.Format("The proxy has no binding {0}.", bindingName));
        }
    }
}
