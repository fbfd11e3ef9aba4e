using System;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// The transaction log: lists the transactions of the session. Every user action is handed
    /// to the LogFormController.
    /// </summary>
    internal partial class LogForm : BaseForm<LogFormController>
    {
        public LogForm()
        {
            InitializeComponent();
        }

        #region Event handlers

        private void ListViewTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_controller.UpdateDeleteButton();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            m_controller.DeleteSelectedTransaction();
        }

        private void LogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_controller.OnFormClosed();
        }

        #endregion
    }
}
