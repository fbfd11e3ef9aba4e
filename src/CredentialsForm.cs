using System;
using System.Windows.Forms;
using RalveLia.Resources;

namespace RalveLia
{
    /// <summary>
    /// Asks for the credentials of one connection; OK closes it only when they are valid.
    /// </summary>
    internal partial class CredentialsForm : Form
    {
        #region ctor
        public CredentialsForm()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Gets or sets the message shown above the credentials.
        /// </summary>
        public string ErrorMessage
        {
            get { return labelErrorMessage.Text; }
            set { labelErrorMessage.Text = value; }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (requestSettings.Controller.Validate())
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, requestSettings.Controller.ValidationError, Strings.txtError,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
