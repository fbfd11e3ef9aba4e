using System.Net;

namespace RalveLia
{
    /// <summary>
    /// The requests' own credentials, read from the user settings when constructed. Setters only
    /// keep the value; SaveDataToSettingsFile writes them.
    /// </summary>
    internal class SoapRequestConfiguration
    {
        #region Variables

        private NetworkCredential m_networkCredential;
        private AuthenticationType m_authenticationType;

        #endregion

        #region ctor

        /// <summary>
        /// Reads the SoapRequestConfiguration* values of the user settings.
        /// </summary>
        public SoapRequestConfiguration()
        {
            Settings settings = Settings.Default;

            m_networkCredential = new NetworkCredential(settings.SoapRequestConfigurationUserName,
                settings.SoapRequestConfigurationPassword, settings.SoapRequestConfigurationDomain);
            m_authenticationType = (AuthenticationType)settings.SoapRequestConfigurationAuthenticationType;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The web service's user name, password and domain.
        /// </summary>
        public NetworkCredential NetworkCredential
        {
            get { return m_networkCredential; }
            set { m_networkCredential = value; }
        }

        /// <summary>
        /// The web service's authentication type.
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

            settings.SoapRequestConfigurationUserName = m_networkCredential.UserName;
            settings.SoapRequestConfigurationPassword = m_networkCredential.Password;
            settings.SoapRequestConfigurationDomain = m_networkCredential.Domain;
            settings.SoapRequestConfigurationAuthenticationType = (int)m_authenticationType;
            settings.Save();
        }

        #endregion
    }
}
