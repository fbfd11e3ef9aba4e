/*
 * Binds a connection-settings user control to typed properties: the user name, password and domain
 * text boxes, and the Basic/NTLM radio buttons as an AuthenticationType. It also builds a
 * NetworkCredential from them and validates them. Initialize hooks the NTLM radio button so the
 * domain box is enabled only while NTLM is checked. Validate runs its three checks and leaves a
 * failure message in ValidationError.
 */
using System;
using System.Net;

namespace RalveLia
{
    class ConnectionSettingsController : BaseControlController<ConnectionSettings>
    {
        #region Variables
        
        /// <summary>
        /// Set by whichever check failed last and never cleared, so read it only after Validate
        /// returns false.
        /// </summary>
        private string m_validationError;

        #endregion
        #region Properties
        /// <summary>
        /// Validation error
        /// </summary>
        public string ValidationError
        {
            get { return m_validationError; }
        }

        /// <summary>
        /// Value UserName property
        /// </summary>
        public string UserName
        {
            get { return m_control.textBoxUserName.Text; }
            set { m_control.textBoxUserName.Text = value; }
        }

        public string Password
        {
            get { return m_control.textBoxPassword.Text; }
            set { m_control.textBoxPassword.Text = value; }
        }

        public string Domain
        {
            get { return m_control.textBoxDomain.Text; }
            set { m_control.textBoxDomain.Text = value; }
        }

        public AuthenticationType AuthenticationType
        {
            get 
            {
                // Any state other than Basic checked maps to NTLM, including neither button
                // checked.
                if (m_control.radioButtonBasic.Checked)
                    return AuthenticationType.Basic;
                else
                    return AuthenticationType.NTLM;
            }
            set
            {
                if (value == AuthenticationType.Basic)
                    m_control.radioButtonBasic.Checked = true;
                else
                    m_control.radioButtonNTML.Checked = true;
                // Called directly because setting Checked raises no CheckedChanged event when the
                // value does not change, so the domain box could otherwise keep a stale enabled
                // state.
                RadioButtonNTML_CheckedChanged(this, null);
            }
        }

        /// <summary>
        /// Gets or sets UserControl's enabled property.
        /// </summary>
        public Boolean Enabled
        {
            get { return m_control.Enabled; }
            set { m_control.Enabled = value; }
        }

        public NetworkCredential NetworkCredential
        {
            // A new credential is built from the current text on every read; under Basic the
            // domain box was cleared, so the domain is an empty string.
            get { return new NetworkCredential(m_control.textBoxUserName.Text,
                                            m_control.textBoxPassword.Text,
                                            m_control.textBoxDomain.Text); }
        }
        #endregion

        public override void Initialize()
        {
            base.Initialize();

            m_control.radioButtonNTML.CheckedChanged += RadioButtonNTML_CheckedChanged;
        }

        void RadioButtonNTML_CheckedChanged(object sender, EventArgs e)
        {
            if (m_control.radioButtonNTML.Checked)
                m_control.textBoxDomain.Enabled = true;
            else
            {
                // Leaving NTLM discards any typed domain, so switching back to NTLM shows an empty
                // box.
                m_control.textBoxDomain.Text = String.Empty;
                m_control.textBoxDomain.Enabled = false;
            }
        }

        public Boolean Validate()
        {
            // The non-short-circuit & runs every check even after a failure, so the message kept
            // is that of the last failing check. For example, an empty user name and an empty
            // password leave the password message.
            return TextBoxUserName_Validating() & TextBoxPassword_Validating() & TextBoxDomain_Validating();
        }

        private Boolean TextBoxUserName_Validating()
        {
            // A disabled control passes every check.
            if (!m_control.Enabled) return true;
            if (!m_control.textBoxUserName.Text.Equals(String.Empty)) return true;
            else
            {
                m_validationError = Resources.Strings.msgInvalidUserName;
                return false;
            }
        }

        private Boolean TextBoxPassword_Validating()
        {
            if (!m_control.Enabled) return true;
            if (!m_control.textBoxPassword.Text.Equals(String.Empty)) return true;
            else
            {
                m_validationError = Resources.Strings.msgEnterPassword;
                return false;
            }
        }

        private Boolean TextBoxDomain_Validating()
        {
            if (!m_control.Enabled) return true;
            // Basic authentication needs no domain.
            if (m_control.radioButtonBasic.Checked) return true;
            if (!m_control.textBoxDomain.Text.Equals(String.Empty)) return true;
            else
            {
                m_validationError = Resources.Strings.msgInvalidDomain;
                return false;
            }
        }
    }
}
