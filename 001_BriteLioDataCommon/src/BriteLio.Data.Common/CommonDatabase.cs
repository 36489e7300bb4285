/*
 * Runs ADO.NET commands against the connection and default transaction of a TransactionManager,
 * and can also turn CommonCommands into commands on that connection and log them first. Prepare
 * fills in a missing connection or transaction and opens a closed connection, reporting whether it
 * did. Each Execute method then closes that connection again when it is done, except the reader
 * method, which leaves the closing to the reader.
 */
using System.Data;

using BriteLio.Data.Common.Builders;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// Runs commands on the connection of a TransactionManager: a command without a transaction joins
	/// the default one; a closed connection is opened and closed again after the command (readers close it).
	/// </summary>
	public class CommonDatabase : ICommonDatabase
	{
		private TransactionManager transactionManager;
		private LogManager logManager;

		public CommonDatabase(TransactionManager transactionManager, LogManager logManager, DatabaseType databaseType, string providerName)
		{
			this.transactionManager = transactionManager;
			this.logManager = logManager;
		}

		/// <summary>
		/// Returns true only when it opened the connection itself, so callers close only
		/// connections they opened. A connection that is already open, such as one a transaction
		/// holds, stays open.
		/// </summary>
		private bool Prepare(IDbCommand command)
		{
			if (command.Connection == null)
				command.Connection = transactionManager.Connection;
			if (command.Transaction == null)
				command.Transaction = transactionManager.DefaultTransaction;
			if (command.Connection.State == ConnectionState.Closed)
			{
				command.Connection.Open();
				return true;
			}
			return false;
		}

		public int ExecuteNonQueryCommand(IDbCommand command)
		{
			bool opened = Prepare(command);
			try
			{
				return command.ExecuteNonQuery();
			}
			finally
			{
				if (opened)
					command.Connection.Close();
			}
		}

		public object ExecuteScalarCommand(IDbCommand command)
		{
			bool opened = Prepare(command);
			try
			{
				return command.ExecuteScalar();
			}
			finally
			{
				if (opened)
					command.Connection.Close();
			}
		}

		public IDataReader ExecuteReaderCommand(IDbCommand command)
		{
			bool opened = Prepare(command);
			try
			{
				// CloseConnection makes closing the reader close a connection that Prepare opened;
				// otherwise the connection stays as it was.
				return command.ExecuteReader(opened ? CommandBehavior.CloseConnection : CommandBehavior.Default);
			}
			catch
			{
				// If executing fails there is no reader to close the connection, so it is closed
				// here before rethrowing.
				if (opened)
					command.Connection.Close();
				throw;
			}
		}

		private IDbCommand CreateCommand(CommonCommand commonCommand)
		{
			IDbCommand command = CommandBuilder.CreateCommand(transactionManager.Connection, commonCommand);
			if (logManager != null)
				logManager.WriteLog(command);
			return command;
		}

		public int ExecuteNonQueryCommand(CommonCommand commonCommand)
		{
			using (IDbCommand command = CreateCommand(commonCommand))
				return ExecuteNonQueryCommand(command);
		}

		public IDataReader ExecuteReaderCommand(CommonCommand commonCommand)
		{
			// The command is not disposed here because the returned reader still uses it.
			return ExecuteReaderCommand(CreateCommand(commonCommand));
		}

		public object ExecuteScalarCommand(CommonCommand commonCommand)
		{
			using (IDbCommand command = CreateCommand(commonCommand))
				return ExecuteScalarCommand(command);
		}
	}
}
