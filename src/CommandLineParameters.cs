/*
 * Holds the program's options, read from the command-line argument array as "--name value" pairs
 * on top of defaults. The constructor sets defaults for the proxy host and port, the user names
 * and passwords, the GUI lock and the culture. ParseParametersString then overwrites a field for
 * each recognized name and raises the matching use flag. Read-only properties expose the result.
 * Callers construct, then parse, then read; before parsing, the properties show only defaults and
 * every flag is false.
 */
using System.Threading;
using System;

namespace RalveLia
{
    /// <summary>
    /// The purpose of this class is to save the program's options
    /// </summary>
    internal class CommandLineParameters
    {
        /// <summary>
        /// Defaults applied by the constructor: user names become Guest, and the proxy becomes
        /// localhost on port 8080.
        /// </summary>
        private const string cDefaultPassword = "";
        private const string cDefaultProxy = "localhost";
        private const UInt16 cDefaultProxyPort = 8080;
        private const string cDefaultUserName = "Guest";
        /// <summary>
        /// Option names are compared exactly and case-sensitively by the switch in
        /// ParseParametersString, and only at even argument indexes.
        /// </summary>
        private const string cHttpProxy = "--http-proxy";
        private const string cHttpProxyPort = "--http-proxy-port";
        private const string cHttpProxyUserName = "--http-proxy-username";
        private const string cHttpProxyPassword = "--http-proxy-password";
        private const string cHttpProxyDomain = "--http-proxy-domain";
        private const string cWsdlAuthUserName = "--wsdl-auth-username";
        private const string cWsdlAuthPassword = "--wsdl-auth-password";
        private const string cWsdlAuthDomain = "--wsdl-auth-domain";
        private const string cSoapAuthUserName = "--soap-auth-username";
        private const string cSoapAuthPassword = "--soap-auth-password";
        private const string cSoapAuthDomain = "--soap-auth-domain";
        private const string cWsdl = "--wsdl";
        private const string cCulture = "--culture";
        private const string cLockGui = "--lock-gui";

        /// <summary>
        /// The domain fields and m_wsdl have no default, so they stay null unless their option is
        /// parsed.
        /// </summary>
        private string m_httpProxy = null;
	    private UInt16 m_httpProxyPort = 0;
	    private string m_httpProxyUserName = null;
	    private string m_httpProxyPassword = null;
	    private string m_httpProxyDomain = null;
	    private string m_wsdlAuthUserName = null;
	    private string m_wsdlAuthPassword = null;
	    private string m_wsdlAuthDomain = null;
	    private string m_soapAuthUserName = null;
	    private string m_soapAuthPassword = null;
	    private string m_soapAuthDomain = null;
        private string m_wsdl = null;
	    private string m_culture = null;
        private string m_lockGui = null;

	    /// <summary>
	    /// These flags are only ever set to true, by parsing; nothing clears them.
	    /// </summary>
	    private bool m_isUseProxy = false;
	    private bool m_isUseProxyAuthentication = false;
	    private bool m_isUseSoapAuthentication = false;
	    private bool m_isUseWsdlAuthentication = false;
	    private bool m_isHttpProxyDomainExists = false;
	    private bool m_isWsdlAuthDomainExists = false;
	    private bool m_isSoapAuthDomainExists = false;
        /// <summary>
        /// Stays false until a successful parse of an empty array; an odd-length array leaves it
        /// false.
        /// </summary>
        private bool m_isEmpty;



        internal bool IsEmpty
        {
            get { return m_isEmpty; }
        }

        internal bool IsUseProxy
        {
            // Any proxy credential option also counts as proxy use, so a user name alone means
            // going through the default localhost:8080 proxy.
            get { return m_isUseProxy || m_isUseProxyAuthentication; }
        }

        internal bool IsUseProxyAuthentication
        {
            get { return m_isUseProxyAuthentication; }
        }

        internal bool IsUseSoapAuthentication
        {
            get { return m_isUseSoapAuthentication; }
        }

        internal bool IsUseWsdlAuthentication
        {
            get { return m_isUseWsdlAuthentication; }
        }


        internal string HttpProxy
        {
            get { return m_httpProxy; }
        }

        internal UInt16 HttpProxyPort
        {
            get { return m_httpProxyPort; }
        }

        internal string HttpProxyUserName
        {
            get { return m_httpProxyUserName; }
        }

        internal string HttpProxyPassword
        {
            get { return m_httpProxyPassword; }
        }

        /// <summary>
        /// Null unless "--http-proxy-domain" was given; IsHttpProxyDomainExists tells the two cases
        /// apart.
        /// </summary>
        internal string HttpProxyDomain
        {
            get { return m_httpProxyDomain; }
        }

        internal bool IsHttpProxyDomainExists
        {
            get { return m_isHttpProxyDomainExists; }
        }


        internal string WsdlAuthUserName
        {
            get { return m_wsdlAuthUserName; }
        }

        internal string WsdlAuthPassword
        {
            get { return m_wsdlAuthPassword; }
        }

        internal string WsdlAuthDomain
        {
            get { return m_wsdlAuthDomain; }
        }

        internal bool IsWsdlAuthDomainExists
        {
            get { return m_isWsdlAuthDomainExists; }
        }


        internal string SoapAuthUserName
        {
            get { return m_soapAuthUserName; }
        }

        internal string SoapAuthPassword
        {
            get { return m_soapAuthPassword; }
        }

        internal string SoapAuthDomain
        {
            get { return m_soapAuthDomain; }
        }

        internal bool IsSoapAuthDomainExists
        {
            get { return m_isSoapAuthDomainExists; }
        }


        internal string Culture
        {
            get { return m_culture; }
        }

        /// <summary>
        /// Null unless "--wsdl" was given.
        /// </summary>
        internal string WsdlFile
        {
            get { return m_wsdl; }
        }

        internal bool IsLockGui
        {
            // True only when "--lock-gui" is given the value "true", in any letter case.
            get { return string.Equals(m_lockGui, "true", StringComparison.OrdinalIgnoreCase); }
        }

        #region public method

        public CommandLineParameters()
        {
            m_httpProxy = cDefaultProxy;
            m_httpProxyPort = cDefaultProxyPort;
            m_httpProxyUserName = cDefaultUserName;
            m_httpProxyPassword = cDefaultPassword;
            m_wsdlAuthUserName = cDefaultUserName;
            m_wsdlAuthPassword = cDefaultPassword;
            m_soapAuthUserName = cDefaultUserName;
            m_soapAuthPassword = cDefaultPassword;
            m_isUseProxy = false;
            m_isUseProxyAuthentication = false;
            m_isUseSoapAuthentication = false;
            m_isUseWsdlAuthentication = false;
            m_isHttpProxyDomainExists = false;
            m_isWsdlAuthDomainExists = false;
            m_isSoapAuthDomainExists = false;
            // Keeps IsLockGui false unless "--lock-gui" supplies a value equal to "true".
            m_lockGui = "false";

            // The default culture name is taken from the current thread at construction;
            // "--culture" later replaces it with any string, unchecked.
            m_culture = Thread.CurrentThread.CurrentCulture.Name;
        }

        internal bool ParseParametersString(string[] args)
        {
            // Every option takes exactly one value, so an odd count is rejected before any field
            // changes; this also guarantees args[ctr + 1] exists in the loop. For example,
            // ["--wsdl"] returns false.
            if (args.Length % 2 != 0)
                return false;

            m_isEmpty = (args.Length == 0);
            
            // Names sit at even indexes and values at the following odd ones. For ["--culture",
            // "de-DE", "--lock-gui", "TRUE"], ctr takes 0 and 2, and IsLockGui becomes true. A
            // value is never checked, so one that looks like an option name is still consumed as a
            // value. A repeated option keeps its last value.
            for (int ctr = 0; ctr < args.Length; ctr += 2)
            {
                switch (args[ctr])
                {
                    case cHttpProxyPort:
                        // If the value is not a number from 0 to 65535, TryParse writes 0 into the
                        // port. The flag is still set and the method still returns true, so
                        // "--http-proxy-port abc" yields port 0.
                        UInt16.TryParse(args[ctr + 1], out m_httpProxyPort);
                        m_isUseProxy = true;
                        break;
                    case cHttpProxy:
                        m_httpProxy = args[ctr + 1];
                        m_isUseProxy = true;
                        break;
                    case cHttpProxyUserName:
                        m_httpProxyUserName = args[ctr + 1];
                        m_isUseProxyAuthentication = true;
                        break;
                    case cHttpProxyPassword:
                        m_httpProxyPassword = args[ctr + 1];
                        m_isUseProxyAuthentication = true;
                        break;
                    // A domain also switches on proxy authentication, just like a user name or
                    // password does.
                    case cHttpProxyDomain:
                        m_httpProxyDomain = args[ctr + 1];
                        m_isUseProxyAuthentication = true;
                        m_isHttpProxyDomainExists = true;
                        break;
                    case cWsdlAuthUserName:
                        m_wsdlAuthUserName = args[ctr + 1];
                        m_isUseWsdlAuthentication = true;
                        break;
                    case cWsdlAuthPassword:
                        m_wsdlAuthPassword = args[ctr + 1];
                        m_isUseWsdlAuthentication = true;
                        break;
                    case cWsdlAuthDomain:
                        m_wsdlAuthDomain = args[ctr + 1];
                        m_isWsdlAuthDomainExists = true;
                        m_isUseWsdlAuthentication = true;
                        break;
                    case cSoapAuthUserName:
                        m_soapAuthUserName = args[ctr + 1];
                        m_isUseSoapAuthentication = true;
                        break;
                    case cSoapAuthPassword:
                        m_soapAuthPassword = args[ctr + 1];
                        m_isUseSoapAuthentication = true;
                        break;
                    case cSoapAuthDomain:
                        m_soapAuthDomain = args[ctr + 1];
                        m_isSoapAuthDomainExists = true;
                        m_isUseSoapAuthentication = true;
                        break;
                    // These three options set no use flag, so they do not change IsUseProxy or any
                    // authentication check.
                    case cWsdl:
                        m_wsdl = args[ctr + 1];
                        break;
                    case cCulture:
                        m_culture = args[ctr + 1];
                        break;
                    case cLockGui:
                        m_lockGui = args[ctr + 1];
                        break;
                    // An unknown name is skipped together with the value after it, so it does not
                    // shift the pairing.
                    default: break;
                }
            }
            // True means only that the arguments came in pairs, not that each value was valid or
            // recognized.
            return true;
        }
        #endregion
    }
}
