using System;
using System.Collections.Generic;
using System.Web.Services.Description;

namespace RalveLia
{
    /// <summary>
    /// The transactions of the session, numbered from 1.
    /// </summary>
    public class TransactionHistory
    {
        private readonly List<Transaction> m_transactions = new List<Transaction>();
        private int m_lastID;

        /// <summary>
        /// The transactions, oldest first.
        /// </summary>
        public IList<Transaction> Transactions
        {
            get { return m_transactions.AsReadOnly(); }
        }

        /// <summary>
        /// Adds a new transaction with the next number.
        /// </summary>
        public Transaction Add(Operation operation, string bindingName, Uri wsdlUri, string serviceName,
            TransactionEditMode transactionEditMode)
        {
            Transaction transaction = new Transaction(++m_lastID, operation.Name, bindingName, serviceName,
                transactionEditMode);
            m_transactions.Add(transaction);
            return transaction;
        }

        /// <summary>
        /// Removes a transaction.
        /// </summary>
        public void Remove(Transaction transaction)
        {
            m_transactions.Remove(transaction);
        }
    }
}
