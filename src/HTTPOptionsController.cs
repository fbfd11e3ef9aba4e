using System;
using System.Net;
using System.Windows.Forms;
using RalveLia.Resources;

namespace RalveLia
{
    /// <summary>
    /// Fills the configuration dialog from the communication, WSDL and request configurations,
    /// keeps its fields enabled as the choices allow, and checks and saves them on Apply and OK.
    /// </summary>
    internal class HTTPOptionsController : BaseFormController<HTTPOptionsForm>
    {
        #region Constants

        /// <summary>
        /// Indices of the dialog's tabs, the WSDL Configuration tab being added first.
        /// </summary>
        private const int cWsdlTabIndex = 0;
        private const int cCommunicationTabIndex = 1;

        #endregion

        #region Variables

        private CommunicationConfiguration m_communicationConfiguration;
        private WSDLConfiguration m_wsdlConfiguration;

        /// <summary>
        /// Also keeps the request credentials edited through Configure Request until Apply or OK.
        /// </summary>
        private SoapRequestConfiguration m_soapRequestConfiguration;

        #endregion

        #region public method

        /// <summary>
        /// Loads the stored values into the dialog without enabling Apply, then follows the
        /// dialog's choices to enable its fields.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            m_communicationConfiguration = new CommunicationConfiguration();
            m_wsdlConfiguration = new WSDLConfiguration();
            m_soapRequestConfiguration = new SoapRequestConfiguration();

            m_form.UseChangeConfiguration = false;

            // Same order as the ProxySettings enum, so an item's index is its value.
            m_form.comboBoxProxySettings.Items.AddRange(new object[] { Strings.txtUseIESettings,
                Strings.txtCustomProxy, Strings.txtNoProxy });
            m_form.comboBoxProxySettings.SelectedIndex = (int)m_communicationConfiguration.ProxySettings;
            m_form.textBoxProxyAddress.Text = m_communicationConfiguration.ProxyAddress;
            m_form.textBoxProxyPort.Text = m_communicationConfiguration.ProxyPort.ToString();
            m_form.checkBoxUseProxyServerAC.Checked = m_communicationConfiguration.IsUseProxyServerAuthenticationCredentials;
            FillConnectionSettings(m_form.connectionProxySettings, m_communicationConfiguration.NetworkCredential,
                m_communicationConfiguration.AuthenticationType);

            m_form.trackBarTimeout.Value = m_communicationConfiguration.TimeoutSeconds;
            m_form.textBoxTimeOut.Text = m_communicationConfiguration.TimeoutSeconds.ToString();

            m_form.checkBoxUsePlatformAuthentication.Checked = m_wsdlConfiguration.IsUsePlatformAuthentication;
            FillConnectionSettings(m_form.connectionSettings, m_wsdlConfiguration.NetworkCredential,
                m_wsdlConfiguration.AuthenticationType);
            m_form.checkBoxUseSameConfigurationForRequest.Checked = m_wsdlConfiguration.IsUseSameConfigurationForRequests;

            UpdateEnabledControls(this, EventArgs.Empty);

            m_form.comboBoxProxySettings.SelectedIndexChanged += UpdateEnabledControls;
            m_form.checkBoxUseProxyServerAC.CheckedChanged += UpdateEnabledControls;
            m_form.checkBoxUsePlatformAuthentication.CheckedChanged += UpdateEnabledControls;
            m_form.checkBoxUseSameConfigurationForRequest.CheckedChanged += UpdateEnabledControls;
            m_form.buttonConfigureRequest.Click += ButtonConfigureRequest_Click;

            m_form.UseChangeConfiguration = true;
        }

        /// <summary>
        /// Checks the enabled credentials, then writes the three configurations into the settings
        /// file. On invalid credentials it shows the message on their tab and saves nothing.
        /// </summary>
        /// <returns>true when the values were saved.</returns>
        public bool ApplyChanges()
        {
            // A disabled ConnectionSettings passes its own checks.
            if (!m_form.connectionSettings.Controller.Validate())
            {
                ShowValidationError(cWsdlTabIndex, m_form.connectionSettings.Controller.ValidationError);
                return false;
            }

            if (!m_form.connectionProxySettings.Controller.Validate())
            {
                ShowValidationError(cCommunicationTabIndex, m_form.connectionProxySettings.Controller.ValidationError);
                return false;
            }

            m_communicationConfiguration.ProxySettings = (ProxySettings)m_form.comboBoxProxySettings.SelectedIndex;
            m_communicationConfiguration.ProxyAddress = m_form.textBoxProxyAddress.Text;
            // A port that is not a number keeps the stored one.
            ushort proxyPort;
            if (ushort.TryParse(m_form.textBoxProxyPort.Text, out proxyPort))
            {
                m_communicationConfiguration.ProxyPort = proxyPort;
            }
            m_communicationConfiguration.IsUseProxyServerAuthenticationCredentials = m_form.checkBoxUseProxyServerAC.Checked;
            m_communicationConfiguration.NetworkCredential = m_form.connectionProxySettings.Controller.NetworkCredential;
            m_communicationConfiguration.AuthenticationType = m_form.connectionProxySettings.Controller.AuthenticationType;
            m_communicationConfiguration.TimeoutSeconds = m_form.trackBarTimeout.Value;

            m_wsdlConfiguration.IsUsePlatformAuthentication = m_form.checkBoxUsePlatformAuthentication.Checked;
            m_wsdlConfiguration.IsUseSameConfigurationForRequests = m_form.checkBoxUseSameConfigurationForRequest.Checked;
            m_wsdlConfiguration.NetworkCredential = m_form.connectionSettings.Controller.NetworkCredential;
            m_wsdlConfiguration.AuthenticationType = m_form.connectionSettings.Controller.AuthenticationType;

            m_communicationConfiguration.SaveDataToSettingsFile();
            m_wsdlConfiguration.SaveDataToSettingsFile();
            m_soapRequestConfiguration.SaveDataToSettingsFile();

            return true;
        }

        /// <summary>
        /// Saves and closes with DialogResult.OK; an invalid value keeps the dialog open.
        /// </summary>
        public void OnOkClick()
        {
            if (ApplyChanges())
            {
                m_form.DialogResult = DialogResult.OK;
                m_form.Close();
            }
        }

        /// <summary>
        /// Closes with DialogResult.Cancel, dropping the edits not applied.
        /// </summary>
        public void Exit()
        {
            m_form.DialogResult = DialogResult.Cancel;
            m_form.Close();
        }

        #endregion

        #region private method

        /// <summary>
        /// Puts one connection's credentials into a ConnectionSettings; the domain only for NTLM.
        /// </summary>
        private static void FillConnectionSettings(ConnectionSettings connectionSettings,
            NetworkCredential networkCredential, AuthenticationType authenticationType)
        {
            connectionSettings.Controller.AuthenticationType = authenticationType;
            connectionSettings.Controller.UserName = networkCredential.UserName;
            connectionSettings.Controller.Password = networkCredential.Password;

            if (authenticationType == AuthenticationType.NTLM)
            {
                connectionSettings.Controller.Domain = networkCredential.Domain;
            }
        }

        /// <summary>
        /// Shows the tab that holds the invalid value and the message.
        /// </summary>
        private void ShowValidationError(int tabIndex, string message)
        {
            m_form.tabControl.SelectedIndex = tabIndex;
            MessageBox.Show(m_form, message, Strings.txtError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Proxy address and port only for a custom proxy, proxy credentials only for a proxy
        /// that asks for them, WSDL credentials only with platform authentication, and the
        /// request's own credentials only when requests do not share the WSDL's.
        /// </summary>
        private void UpdateEnabledControls(object sender, EventArgs e)
        {
            ProxySettings proxySettings = (ProxySettings)m_form.comboBoxProxySettings.SelectedIndex;
            bool isProxyUsed = proxySettings != ProxySettings.NoProxy;

            m_form.textBoxProxyAddress.Enabled = proxySettings == ProxySettings.Custom;
            m_form.textBoxProxyPort.Enabled = proxySettings == ProxySettings.Custom;
            m_form.checkBoxUseProxyServerAC.Enabled = isProxyUsed;
            m_form.connectionProxySettings.Controller.Enabled = isProxyUsed && m_form.checkBoxUseProxyServerAC.Checked;
            m_form.connectionSettings.Controller.Enabled = m_form.checkBoxUsePlatformAuthentication.Checked;
            m_form.buttonConfigureRequest.Enabled = !m_form.checkBoxUseSameConfigurationForRequest.Checked;
        }

        /// <summary>
        /// Edits the request's own credentials; they are saved with the rest on Apply or OK.
        /// </summary>
        private void ButtonConfigureRequest_Click(object sender, EventArgs e)
        {
            using (CredentialsForm credentialsForm = new CredentialsForm())
            {
                MainFormController.FillCredentialsForm(m_soapRequestConfiguration.NetworkCredential,
                    m_soapRequestConfiguration.AuthenticationType, credentialsForm);
                credentialsForm.ErrorMessage = Strings.txtRequestCredentials;

                if (credentialsForm.ShowDialog(m_form) == DialogResult.OK)
                {
                    m_soapRequestConfiguration.NetworkCredential = credentialsForm.requestSettings.Controller.NetworkCredential;
                    m_soapRequestConfiguration.AuthenticationType = credentialsForm.requestSettings.Controller.AuthenticationType;
                    m_form.ConfigurationDefaultChange();
                }
            }
        }

        #endregion
    }
}
