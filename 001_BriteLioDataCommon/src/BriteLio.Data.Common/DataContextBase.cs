/*
 * Holds the shared setup of a data context: every constructor ends in Initialize with a
 * TransactionManager, a log manager, a DatabaseType and a provider name. The constructors differ
 * in where the connection comes from. Those that build or receive a connection get their
 * TransactionManager from TransactionManagerFactory, so contexts on one connection object share
 * one manager. The transaction methods forward to that manager, which holds the transaction state;
 * none of it is kept here.
 */
using System.Data;

using BriteLio.Data.Common.Factories;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// What DataContext and DataProvider share: a TransactionManager on a connection, a log, the dialect and
	/// the provider's invariant name (null when only a connection is known: the adapters then go by the connection).
	/// </summary>
	public abstract class DataContextBase
	{
		private TransactionManager transactionManager;
		private ILogManager logManager;
		private DatabaseType databaseType;
		private string providerName;

		#region Constructors

		protected DataContextBase()
		{
			DatabaseType databaseType;
			string providerName;
			// The settings and the connection come from the first connection string entry, read in
			// two separate lookups.
			ConnectionFactory.GetConnectionSetting(out databaseType, out providerName);
			Initialize(TransactionManagerFactory.CreateTransactionManager(ConnectionFactory.CreateConnection()), new LogManager(), databaseType, providerName);
		}

		protected DataContextBase(IDbConnection connection)
		{
			// With only a connection, the database type comes from the connection's class name and
			// the provider name stays null.
			Initialize(TransactionManagerFactory.CreateTransactionManager(connection), new LogManager(), ConnectionFactory.GetDatabaseType(connection), null);
		}

		protected DataContextBase(TransactionManager transactionManager)
		{
			// The given manager is used as it is, so it is not registered with
			// TransactionManagerFactory.
			Initialize(transactionManager, new LogManager(), ConnectionFactory.GetDatabaseType(transactionManager.Connection), null);
		}

		protected DataContextBase(string connectionName)
		{
			DatabaseType databaseType;
			string providerName;
			ConnectionFactory.GetConnectionSetting(connectionName, out databaseType, out providerName);
			Initialize(TransactionManagerFactory.CreateTransactionManager(ConnectionFactory.CreateConnection(connectionName)), new LogManager(), databaseType, providerName);
		}

		protected DataContextBase(DatabaseType databaseType, string connectionString)
		{
			// Only DatabaseType.SqlServer gets this far; any other value throws in
			// CreateConnection before a manager is made.
			Initialize(TransactionManagerFactory.CreateTransactionManager(ConnectionFactory.CreateConnection(databaseType, connectionString)), new LogManager(), databaseType, ConnectionFactory.GetProviderName(databaseType));
		}

		protected DataContextBase(string providerName, string connectionString)
		{
			// The type is SqlServer only for the exact name System.Data.SqlClient, and Unknown
			// otherwise.
			Initialize(TransactionManagerFactory.CreateTransactionManager(ConnectionFactory.CreateConnection(providerName, connectionString)), new LogManager(), ConnectionFactory.GetDatabaseType(providerName), providerName);
		}

		protected DataContextBase(TransactionManager transactionManager, ILogManager logManager, DatabaseType databaseType, string providerName)
		{
			// The only constructor that takes the log manager from the caller; all the others
			// create a new LogManager.
			Initialize(transactionManager, logManager, databaseType, providerName);
		}

		private void Initialize(TransactionManager transactionManager, ILogManager logManager, DatabaseType databaseType, string providerName)
		{
			this.transactionManager = transactionManager;
			this.logManager = logManager;
			this.databaseType = databaseType;
			this.providerName = providerName;
		}

		#endregion

		#region Properties

		public TransactionManager TransactionManager
		{
			get
			{
				return transactionManager;
			}
		}

		public ILogManager LogManager
		{
			get
			{
				return logManager;
			}
		}

		public DatabaseType DatabaseType
		{
			get
			{
				return databaseType;
			}
		}

		public string ProviderName
		{
			get
			{
				return providerName;
			}
		}

		public IDbConnection Connection
		{
			get
			{
				// Read through the transaction manager, so it is that manager's connection even
				// when another context created the manager.
				return transactionManager.Connection;
			}
		}

		#endregion

		#region Transaction

		public virtual string BeginTransaction()
		{
			return transactionManager.BeginTransaction();
		}

		public virtual string BeginTransaction(IsolationLevel isolationLevel)
		{
			return transactionManager.BeginTransaction(isolationLevel);
		}

		public virtual void CommitTransaction()
		{
			transactionManager.CommitTransaction();
		}

		public virtual void CommitTransaction(string transactionID)
		{
			transactionManager.CommitTransaction(transactionID);
		}

		public virtual void RollbackTransaction()
		{
			transactionManager.RollbackTransaction();
		}

		public virtual void RollbackTransaction(string transactionID)
		{
			transactionManager.RollbackTransaction(transactionID);
		}

		#endregion
	}
}
