using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Description;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.CSharp;

namespace RalveLia.Framework
{
    /// <summary>
    /// Reads a WSDL, with the descriptions and schemas it imports, from a URL or a file, and
    /// builds a client proxy assembly for its SOAP 1.1 bindings.
    /// </summary>
    public class ProxyBuilder
    {
        /// <summary>
        /// Namespace of the built proxy's types.
        /// </summary>
        private const string cProxyNamespace = "WebServiceProxy";

        private readonly Uri m_wsdlUri;
        private bool m_isUseIESettings;
        private IWebProxy m_webProxy;
        private int m_timeout = 100000;
        private ICredentials m_wsdlCredentials;

        #region ctor
        public ProxyBuilder(Uri wsdlUri)
        {
            m_wsdlUri = wsdlUri;
        }
        #endregion

        #region Properties

        /// <summary>
        /// True to use the system's proxy settings when no proxy is given.
        /// </summary>
        public bool IsUseIESettings
        {
            get { return m_isUseIESettings; }
            set { m_isUseIESettings = value; }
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
        /// Timeout of each read, in milliseconds.
        /// </summary>
        public int Timeout
        {
            get { return m_timeout; }
            set { m_timeout = value; }
        }

        /// <summary>
        /// Credentials for the server of the WSDL.
        /// </summary>
        public ICredentials WsdlCredentials
        {
            get { return m_wsdlCredentials; }
            set { m_wsdlCredentials = value; }
        }

        #endregion

        /// <summary>
        /// Reads the WSDL and builds its proxy.
        /// </summary>
        /// <param name="wsdl">The WSDL text.</param>
        /// <exception cref="WebException">The WSDL or an import could not be downloaded.</exception>
        /// <exception cref="FileNotFoundException">The WSDL file does not exist.</exception>
        /// <exception cref="InvalidOperationException">The document is not a WSDL, or its proxy
        /// does not compile.</exception>
        public ProxyAssembly BuildAssembly(out string wsdl)
        {
            Encoding encoding;
            wsdl = ReadDocument(m_wsdlUri, out encoding);
            ServiceDescription serviceDescription = ServiceDescription.Read(new StringReader(wsdl));

            ServiceDescriptionCollection descriptions = new ServiceDescriptionCollection();
            XmlSchemas schemas = new XmlSchemas();
            descriptions.Add(serviceDescription);
            ImportReferences(serviceDescription, m_wsdlUri, descriptions, schemas,
                new List<string>(new string[] { m_wsdlUri.AbsoluteUri }));

            return new ProxyAssembly(serviceDescription, Compile(descriptions, schemas), wsdl, encoding);
        }

        #region Reading

        /// <summary>
        /// Reads a document from a file or over the network, in the encoding its XML declares.
        /// </summary>
        private string ReadDocument(Uri uri, out Encoding encoding)
        {
            byte[] data;
            if (uri.IsFile)
            {
                try
                {
                    data = File.ReadAllBytes(uri.LocalPath);
                }
                catch (DirectoryNotFoundException ex)
                {
                    throw new FileNotFoundException(ex.Message, uri.LocalPath, ex);
                }
            }
            else
            {
                WebRequest request = WebRequest.Create(uri);
                request.Timeout = m_timeout;
                request.Credentials = m_wsdlCredentials;
                request.Proxy = (m_isUseIESettings && m_webProxy == null) ? WebRequest.GetSystemWebProxy() : m_webProxy;
                if (request is HttpWebRequest)
                    ((HttpWebRequest)request).ReadWriteTimeout = m_timeout;

                try
                {
                    using (WebResponse response = request.GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (MemoryStream buffer = new MemoryStream())
                    {
                        stream.CopyTo(buffer);
                        data = buffer.ToArray();
                    }
                }
                catch (WebException)
                {
                    // A cancelled load (its thread aborted) ends as the abort, not as a network
                    // failure.
                    if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0)
                    {
                        Thread.CurrentThread.Abort();
                    }
                    throw;
                }
            }

            using (XmlTextReader reader = new XmlTextReader(new MemoryStream(data)))
            {
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.XmlResolver = null;
                reader.MoveToContent();
                encoding = reader.Encoding;
            }

            using (StreamReader reader = new StreamReader(new MemoryStream(data), encoding, true))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads the descriptions and schemas that a description imports, and theirs in turn.
        /// </summary>
        private void ImportReferences(ServiceDescription description, Uri baseUri,
            ServiceDescriptionCollection descriptions, XmlSchemas schemas, List<string> readUris)
        {
            Encoding encoding;
            foreach (Import import in description.Imports)
            {
                Uri uri;
                if (!IsNewLocation(baseUri, import.Location, readUris, out uri))
                    continue;

                ServiceDescription imported = ServiceDescription.Read(new StringReader(ReadDocument(uri, out encoding)));
                descriptions.Add(imported);
                ImportReferences(imported, uri, descriptions, schemas, readUris);
            }

            foreach (XmlSchema schema in description.Types.Schemas)
                ImportSchemaReferences(schema, baseUri, schemas, readUris);
        }

        /// <summary>
        /// Reads the schemas that a schema imports or includes, and theirs in turn.
        /// </summary>
        private void ImportSchemaReferences(XmlSchema schema, Uri baseUri, XmlSchemas schemas, List<string> readUris)
        {
            Encoding encoding;
            foreach (XmlSchemaObject include in schema.Includes)
            {
                Uri uri;
                if (!IsNewLocation(baseUri, ((XmlSchemaExternal)include).SchemaLocation, readUris, out uri))
                    continue;

                XmlSchema imported = XmlSchema.Read(new StringReader(ReadDocument(uri, out encoding)), null);
                schemas.Add(imported);
                ImportSchemaReferences(imported, uri, schemas, readUris);
            }
        }

        /// <summary>
        /// Resolves a location against its document's address; false when there is none or it
        /// was read already.
        /// </summary>
        private static bool IsNewLocation(Uri baseUri, string location, List<string> readUris, out Uri uri)
        {
            uri = null;
            if (string.IsNullOrEmpty(location))
                return false;

            uri = new Uri(baseUri, location);
            if (readUris.Contains(uri.AbsoluteUri))
                return false;

            readUris.Add(uri.AbsoluteUri);
            return true;
        }

        #endregion

        #region Building

        /// <summary>
        /// Generates the client proxy of the SOAP 1.1 bindings with loose types, and compiles it
        /// in memory.
        /// </summary>
        private static Assembly Compile(ServiceDescriptionCollection descriptions, XmlSchemas schemas)
        {
            ServiceDescriptionImporter importer = new ServiceDescriptionImporter();
            importer.ProtocolName = "Soap";
            importer.Style = ServiceDescriptionImportStyle.Client;
            importer.CodeGenerationOptions = CodeGenerationOptions.None;
            foreach (ServiceDescription description in descriptions)
                importer.AddServiceDescription(description, null, null);
            foreach (XmlSchema schema in schemas)
                importer.Schemas.Add(schema);

            CodeNamespace codeNamespace = new CodeNamespace(cProxyNamespace);
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(codeNamespace);
            importer.Import(codeNamespace, unit);
            LooseTypeConverter.Convert(codeNamespace);

            CompilerParameters parameters = new CompilerParameters(new string[] {
                "System.dll", "System.Xml.dll", "System.Web.Services.dll", "System.Data.dll",
                typeof(ProxyBuilder).Assembly.Location });
            parameters.GenerateInMemory = true;

            using (CSharpCodeProvider provider = new CSharpCodeProvider())
            {
                CompilerResults results = provider.CompileAssemblyFromDom(parameters, unit);
                foreach (CompilerError error in results.Errors)
                {
                    if (!error.IsWarning)
                        throw new InvalidOperationException("The proxy does not compile: " + error.ErrorText);
                }
                return results.CompiledAssembly;
            }
        }

        #endregion
    }
}
