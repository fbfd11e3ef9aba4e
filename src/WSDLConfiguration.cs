using System.Net;

namespace RalveLia
{
    /// <summary>
    /// The credentials used to load a WSDL, read from the user settings when constructed. Setters
    /// only keep the value; SaveDataToSettingsFile writes them.
    /// </summary>
    internal class WSDLConfiguration
    {
        #region Variables

        private bool m_isUsePlatformAuthentication;
        private bool m_isUseSameConfigurationForRequests;
        private NetworkCredential m_networkCredential;
        private AuthenticationType m_authenticationType;

        #endregion

        #region ctor

        /// <summary>
        /// Reads the WSDLConfiguration* values of the user settings.
        /// </summary>
        public WSDLConfiguration()
        {
            Settings settings = Settings.Default;

            m_isUsePlatformAuthentication = settings.WSDLConfigurationUsePlatformAuthentication;
            m_isUseSameConfigurationForRequests = settings.WSDLConfigurationUseSameSettingsForRequest;
            m_networkCredential = new NetworkCredential(settings.WSDLConfigurationUserName,
                settings.WSDLConfigurationPassword, settings.WSDLConfigurationDomain);
            m_authenticationType = (AuthenticationType)settings.WSDLConfigurationAuthenticationType;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether NetworkCredential is sent when loading a WSDL.
        /// </summary>
        public bool IsUsePlatformAuthentication
        {
            get { return m_isUsePlatformAuthentication; }
            set { m_isUsePlatformAuthentication = value; }
        }

        /// <summary>
        /// Whether requests use these credentials instead of their own.
        /// </summary>
        public bool IsUseSameConfigurationForRequests
        {
            get { return m_isUseSameConfigurationForRequests; }
            set { m_isUseSameConfigurationForRequests = value; }
        }

        /// <summary>
        /// The WSDL server's user name, password and domain.
        /// </summary>
        public NetworkCredential NetworkCredential
        {
            get { return m_networkCredential; }
            set { m_networkCredential = value; }
        }

        /// <summary>
        /// The WSDL server's authentication type.
        /// </summary>
        public AuthenticationType AuthenticationType
        {
            get { return m_authenticationType; }
            set { m_authenticationType = value; }
        }

        #endregion

        #region public method

        /// <summary>
        /// Writes the values back into the user settings and saves them.
        /// </summary>
        public void SaveDataToSettingsFile()
        {
            Settings settings = Settings.Default;

            settings.WSDLConfigurationUsePlatformAuthentication = m_isUsePlatformAuthentication;
            settings.WSDLConfigurationUseSameSettingsForRequest = m_isUseSameConfigurationForRequests;
            settings.WSDLConfigurationUserName = m_networkCredential.UserName;
            settings.WSDLConfigurationPassword = m_networkCredential.Password;
            settings.WSDLConfigurationDomain = m_networkCredential.Domain;
            settings.WSDLConfigurationAuthenticationType = (int)m_authenticationType;
            settings.Save();
        }

        #endregion
    }
}
