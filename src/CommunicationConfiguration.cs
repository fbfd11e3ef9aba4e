using System.Net;

namespace RalveLia
{
    /// <summary>
    /// The communication settings (proxy, proxy credentials and timeout), read from the user
    /// settings when constructed. Setters only keep the value; SaveDataToSettingsFile writes them.
    /// </summary>
    internal class CommunicationConfiguration
    {
        #region Variables

        private ProxySettings m_proxySettings;
        private string m_proxyAddress;
        private ushort m_proxyPort;
        private bool m_isUseProxyServerAuthenticationCredentials;
        private NetworkCredential m_networkCredential;
        private AuthenticationType m_authenticationType;
        private int m_timeoutSeconds;

        #endregion

        #region ctor

        /// <summary>
        /// Reads the Communication* values of the user settings.
        /// </summary>
        public CommunicationConfiguration()
        {
            Settings settings = Settings.Default;

            m_proxySettings = (ProxySettings)settings.CommunicationProxySettings;
            m_proxyAddress = settings.CommunicationProxyAddress;
            m_proxyPort = settings.CommunicationProxyPort;
            m_isUseProxyServerAuthenticationCredentials = settings.CommunicationUseProxy;
            m_networkCredential = new NetworkCredential(settings.CommunicationUserName,
                settings.CommunicationPassword, settings.CommunicationDomain);
            m_authenticationType = (AuthenticationType)settings.CommunicationAuthenticationType;
            m_timeoutSeconds = settings.CommunicationTimeout;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Where the proxy comes from: Internet Explorer's settings, custom values, or none.
        /// </summary>
        public ProxySettings ProxySettings
        {
            get { return m_proxySettings; }
            set { m_proxySettings = value; }
        }

        /// <summary>
        /// The custom proxy's host.
        /// </summary>
        public string ProxyAddress
        {
            get { return m_proxyAddress; }
            set { m_proxyAddress = value; }
        }

        /// <summary>
        /// The custom proxy's port.
        /// </summary>
        public ushort ProxyPort
        {
            get { return m_proxyPort; }
            set { m_proxyPort = value; }
        }

        /// <summary>
        /// Whether NetworkCredential is given to the proxy.
        /// </summary>
        public bool IsUseProxyServerAuthenticationCredentials
        {
            get { return m_isUseProxyServerAuthenticationCredentials; }
            set { m_isUseProxyServerAuthenticationCredentials = value; }
        }

        /// <summary>
        /// The proxy's user name, password and domain.
        /// </summary>
        public NetworkCredential NetworkCredential
        {
            get { return m_networkCredential; }
            set { m_networkCredential = value; }
        }

        /// <summary>
        /// The proxy's authentication type.
        /// </summary>
        public AuthenticationType AuthenticationType
        {
            get { return m_authenticationType; }
            set { m_authenticationType = value; }
        }

        /// <summary>
        /// The timeout of loads and requests, in seconds.
        /// </summary>
        public int TimeoutSeconds
        {
            get { return m_timeoutSeconds; }
            set { m_timeoutSeconds = value; }
        }

        /// <summary>
        /// The timeout of loads and requests, in milliseconds.
        /// </summary>
        public int TimeoutMilliSeconds
        {
            get { return m_timeoutSeconds * 1000; }
        }

        #endregion

        #region public method

        /// <summary>
        /// Writes the values back into the user settings and saves them.
        /// </summary>
        public void SaveDataToSettingsFile()
        {
            Settings settings = Settings.Default;

            settings.CommunicationProxySettings = (int)m_proxySettings;
            settings.CommunicationProxyAddress = m_proxyAddress;
            settings.CommunicationProxyPort = m_proxyPort;
            settings.CommunicationUseProxy = m_isUseProxyServerAuthenticationCredentials;
            settings.CommunicationUserName = m_networkCredential.UserName;
            settings.CommunicationPassword = m_networkCredential.Password;
            settings.CommunicationDomain = m_networkCredential.Domain;
            settings.CommunicationAuthenticationType = (int)m_authenticationType;
            settings.CommunicationTimeout = (ushort)m_timeoutSeconds;
            settings.Save();
        }

        #endregion
    }
}
