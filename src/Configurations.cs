using System;
using System.Net;

namespace RalveLia
{
    /// <summary>
    /// Communication settings (proxy, proxy credentials, timeout). Placeholder until the
    /// configuration issue lands.
    /// </summary>
    internal class CommunicationConfiguration
    {
        public ProxySettings ProxySettings { get { throw new NotImplementedException(); } }
        public string ProxyAddress { get { throw new NotImplementedException(); } }
        public ushort ProxyPort { get { throw new NotImplementedException(); } }
        public bool IsUseProxyServerAuthenticationCredentials { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public NetworkCredential NetworkCredential { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public AuthenticationType AuthenticationType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public int TimeoutSeconds { get { throw new NotImplementedException(); } }
        public int TimeoutMilliSeconds { get { throw new NotImplementedException(); } }
        public void SaveDataToSettingsFile() { throw new NotImplementedException(); }
    }

    internal class WSDLConfiguration
    {
        public bool IsUsePlatformAuthentication { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public bool IsUseSameConfigurationForRequests { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public NetworkCredential NetworkCredential { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public AuthenticationType AuthenticationType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public void SaveDataToSettingsFile() { throw new NotImplementedException(); }
    }

    internal class SoapRequestConfiguration
    {
        public NetworkCredential NetworkCredential { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public AuthenticationType AuthenticationType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public void SaveDataToSettingsFile() { throw new NotImplementedException(); }
    }

    internal class HTTPOptionsController : BaseFormController<HTTPOptionsForm>
    {
        public void ApplyChanges() { throw new NotImplementedException(); }
        public void OnOkClick() { throw new NotImplementedException(); }
        public void Exit() { throw new NotImplementedException(); }
    }

    internal class ConnectionSettings : BaseControl<ConnectionSettingsController>
    {
        internal System.Windows.Forms.TextBox textBoxUserName = new System.Windows.Forms.TextBox();
        internal System.Windows.Forms.TextBox textBoxPassword = new System.Windows.Forms.TextBox();
        internal System.Windows.Forms.TextBox textBoxDomain = new System.Windows.Forms.TextBox();
        internal System.Windows.Forms.RadioButton radioButtonBasic = new System.Windows.Forms.RadioButton();
        internal System.Windows.Forms.RadioButton radioButtonNTML = new System.Windows.Forms.RadioButton();
        public event EventHandler EventChangeConfiguration;
    }

    internal class CredentialsForm : System.Windows.Forms.Form
    {
        internal ConnectionSettings requestSettings = new ConnectionSettings();
        public string ErrorMessage { set { throw new NotImplementedException(); } }
    }

    internal class CertifiateDialog : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.Label lblErrorMessage = new System.Windows.Forms.Label();
    }
}
