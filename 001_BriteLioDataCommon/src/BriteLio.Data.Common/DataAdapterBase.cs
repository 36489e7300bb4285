/*
 * Base state for adapters: the connection, transaction manager, database type, provider name and
 * log manager that derived classes assign, plus a CommonDatabase built from them on demand.
 */
using System.Data;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// What every adapter holds: its connection, transaction manager, dialect, provider and log.
	/// </summary>
	public abstract class DataAdapterBase
	{
		protected IDbConnection connection;
		protected TransactionManager transactionManager;
		protected DatabaseType _databaseType;
		protected string _providerName;
		protected ILogManager _logManager;
		private CommonDatabase database;

		public IDbConnection Connection
		{
			get
			{
				return connection;
			}
		}

		public TransactionManager TransactionManager
		{
			get
			{
				return transactionManager;
			}
		}

		protected CommonDatabase Database
		{
			get
			{
				if (database == null)
					database = new CommonDatabase(transactionManager, _logManager as LogManager, _databaseType, _providerName);
				return database;
			}
		}

		protected void WriteLog(IDbCommand command)
		{
			if (_logManager != null)
				_logManager.WriteLog(command);
		}
	}
}
