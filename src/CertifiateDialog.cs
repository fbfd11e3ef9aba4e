using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// Lists what is wrong with a server's certificate and asks whether to go on: accept returns
    /// DialogResult.OK, refuse DialogResult.Cancel.
    /// </summary>
    internal partial class CertifiateDialog : Form
    {
        #region ctor
        public CertifiateDialog()
        {
            InitializeComponent();
        }
        #endregion
    }
}
