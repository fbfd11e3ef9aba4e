using System;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// Fills the transaction log from MainFormController.TransactionHistory and deletes
    /// transactions from the history.
    /// </summary>
    internal class LogFormController : BaseFormController<LogForm>
    {
        #region Events

        /// <summary>
        /// Raised when the dialog closes.
        /// </summary>
        public event EventHandler LogFormClosed;

        /// <summary>
        /// Raised after a transaction is removed from the history, so that its tree node goes too.
        /// </summary>
        public event EventHandler<TransactionEventArgs> DeleteTransaction;

        #endregion

        #region Properties

        /// <summary>
        /// The transaction of the selected list row; null when no row is selected.
        /// </summary>
        private Transaction SelectedTransaction
        {
            get
            {
                if (m_form.listViewTransactions.SelectedItems.Count == 0)
                {
                    return null;
                }
                return (Transaction)m_form.listViewTransactions.SelectedItems[0].Tag;
            }
        }

        #endregion

        #region IBaseFormController Members

        public override void Initialize()
        {
            ShowTransactions(null);
            base.Initialize();
        }

        #endregion

        /// <summary>
        /// Refreshes the list so that a transaction added while the dialog is open appears. The
        /// selected transaction stays selected.
        /// </summary>
        public void ShowNewTransaction()
        {
            ShowTransactions(SelectedTransaction);
        }

        /// <summary>
        /// Enables Delete only while a transaction is selected.
        /// </summary>
        internal void UpdateDeleteButton()
        {
            m_form.btnDelete.Enabled = (SelectedTransaction != null);
        }

        /// <summary>
        /// Removes the selected transaction from the history, raises DeleteTransaction with it
        /// and refreshes the list.
        /// </summary>
        internal void DeleteSelectedTransaction()
        {
            Transaction transaction = SelectedTransaction;
            if (transaction == null)
            {
                return;
            }

            MainFormController.TransactionHistory.Remove(transaction);
            ShowTransactions(null);

            if (DeleteTransaction != null)
            {
                DeleteTransaction(this, new TransactionEventArgs(transaction));
            }
        }

        /// <summary>
        /// Raises LogFormClosed.
        /// </summary>
        internal void OnFormClosed()
        {
            if (LogFormClosed != null)
            {
                LogFormClosed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fills the list with the transactions of the history, oldest first, and selects the
        /// given one if it is still there.
        /// </summary>
        private void ShowTransactions(Transaction selected)
        {
            ListView listView = m_form.listViewTransactions;
            listView.BeginUpdate();
            listView.Items.Clear();
            foreach (Transaction transaction in MainFormController.TransactionHistory.Transactions)
            {
                ListViewItem item = new ListViewItem(new string[] { transaction.ID.ToString(),
                    transaction.DateTime, transaction.ServiceName, transaction.OperationName });
                item.Tag = transaction;
                listView.Items.Add(item);
                if (transaction == selected)
                {
                    item.Selected = true;
                }
            }
            listView.EndUpdate();

            UpdateDeleteButton();
        }
    }
}
