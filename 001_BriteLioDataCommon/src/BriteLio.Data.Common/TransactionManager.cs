/*
 * Tracks the transactions begun on one connection under GUID-string IDs, in begin order, so the
 * newest still-open one serves as the default. The first BeginTransaction opens the connection if
 * it is closed, and this class closes it again once the last transaction ends, but only if it
 * opened it. Ending a transaction by commit or rollback disposes it and drops its ID, even when
 * the commit or rollback throws.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// Keeps the transactions of one connection under opaque IDs; the newest open one is the default.
	/// </summary>
	public class TransactionManager : ITransactionManager
	{
		private IDbConnection connection;
		private Dictionary<string, IDbTransaction> transactions = new Dictionary<string, IDbTransaction>();
		/// <summary>
		/// Open IDs in begin order; the last entry is the default.
		/// </summary>
		private List<string> transactionIDs = new List<string>();
		/// <summary>
		/// True only while this class holds the connection open; a connection the caller opened is
		/// never closed here.
		/// </summary>
		private bool openedConnection;

		public IDbConnection Connection
		{
			get
			{
				return connection;
			}
		}

		public IDbTransaction DefaultTransaction
		{
			get
			{
				if (transactionIDs.Count == 0)
					return null;
				return transactions[transactionIDs[transactionIDs.Count - 1]];
			}
		}

		public TransactionManager(IDbConnection connection)
		{
			this.connection = connection;
		}

		public IDbTransaction GetTransaction(string transactionID)
		{
			IDbTransaction transaction;
			// Null is checked first because a Dictionary lookup throws on a null key; either way
			// the caller gets an ArgumentException.
			if (transactionID == null || !transactions.TryGetValue(transactionID, out transaction))
				throw new ArgumentException(string.Format("No open transaction has the ID '{0}'.", transactionID), "transactionID");
			return transaction;
		}

		public string BeginTransaction()
		{
			return BeginTransaction(IsolationLevel.Unspecified);
		}

		public string BeginTransaction(IsolationLevel isolationLevel)
		{
			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				openedConnection = true;
			}
			IDbTransaction transaction;
			try
			{
				transaction = connection.BeginTransaction(isolationLevel);
			}
			catch
			{
				// A failed begin must not leave open a connection that this call opened when no
				// other transaction uses it.
				CloseConnectionWhenUnused();
				throw;
			}
			string transactionID = Guid.NewGuid().ToString();
			transactions.Add(transactionID, transaction);
			transactionIDs.Add(transactionID);
			return transactionID;
		}

		public void CommitTransaction()
		{
			CommitTransaction(GetDefaultTransactionID());
		}

		public void CommitTransaction(string transactionID)
		{
			IDbTransaction transaction = GetTransaction(transactionID);
			try
			{
				transaction.Commit();
			}
			finally
			{
				// Called in finally so that a failed commit still removes the transaction and can
				// release the connection.
				EndTransaction(transactionID);
			}
		}

		public void RollbackTransaction()
		{
			RollbackTransaction(GetDefaultTransactionID());
		}

		public void RollbackTransaction(string transactionID)
		{
			IDbTransaction transaction = GetTransaction(transactionID);
			try
			{
				transaction.Rollback();
			}
			finally
			{
				EndTransaction(transactionID);
			}
		}

		private string GetDefaultTransactionID()
		{
			if (transactionIDs.Count == 0)
				throw new InvalidOperationException("No transaction is open.");
			return transactionIDs[transactionIDs.Count - 1];
		}

		private void EndTransaction(string transactionID)
		{
			transactions[transactionID].Dispose();
			transactions.Remove(transactionID);
			// Removing by value lets transactions end in any order. Example: begin A, then B, then
			// commit A, and B stays the default; committing B then closes the connection if this
			// class opened it.
			transactionIDs.Remove(transactionID);
			CloseConnectionWhenUnused();
		}

		private void CloseConnectionWhenUnused()
		{
			if (openedConnection && transactionIDs.Count == 0)
			{
				connection.Close();
				openedConnection = false;
			}
		}
	}
}
