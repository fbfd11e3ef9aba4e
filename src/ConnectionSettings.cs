using System;

namespace RalveLia
{
    /// <summary>
    /// User name, password, domain and authentication type of one connection; its controller
    /// reads, writes and checks them.
    /// </summary>
    internal partial class ConnectionSettings : BaseControl<ConnectionSettingsController>
    {
        /// <summary>
        /// Raised on every edit of any field.
        /// </summary>
        public event EventHandler EventChangeConfiguration;

        #region ctor
        public ConnectionSettings()
        {
            InitializeComponent();
        }
        #endregion

        private void Field_Changed(object sender, EventArgs e)
        {
            if (EventChangeConfiguration != null)
            {
                EventChangeConfiguration(this, e);
            }
        }
    }
}
