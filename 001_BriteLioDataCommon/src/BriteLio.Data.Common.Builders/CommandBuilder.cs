/*
 * Builds provider commands on one IDbConnection from the provider-neutral CommonCommands that a
 * CommonCommandBuilder produces. Each select, insert, update, delete and exists method asks the
 * CommonCommandBuilder for its CommonCommand and passes it through CreateCommand. CreateCommand
 * copies the text and parameters onto a command of the connection. The select methods also return
 * a DataTableMapping through an out parameter, and the insert, update, delete and exists methods
 * take such a mapping as input.
 */
using System;
using System.Data;
using System.Data.Common;

using BriteLio.Data.Common.Managers;

namespace BriteLio.Data.Common.Builders
{
	/// <summary>
	/// Turns the CommonCommands of a CommonCommandBuilder into provider commands on a connection.
	/// </summary>
	public class CommandBuilder
	{
		private IDbConnection connection;
		private CommonCommandBuilder commonCommandBuilder;

		public CommonCommandBuilder CommonCommandBuilder
		{
			get
			{
				return commonCommandBuilder;
			}
		}

		/// <summary>
		/// The first two constructors build their own CommonCommandBuilder from a type, optionally
		/// with a definition name. The third shares one that the caller owns.
		/// </summary>
		public CommandBuilder(IDbConnection connection, DatabaseType databaseType, string providerName, Type type)
		{
			this.connection = connection;
			this.commonCommandBuilder = new CommonCommandBuilder(type);
		}

		public CommandBuilder(IDbConnection connection, DatabaseType databaseType, string providerName, Type type, string definitionName)
		{
			this.connection = connection;
			this.commonCommandBuilder = new CommonCommandBuilder(type, definitionName);
		}

		public CommandBuilder(IDbConnection connection, DatabaseType databaseType, string providerName, CommonCommandBuilder commonCommandBuilder)
		{
			this.connection = connection;
			this.commonCommandBuilder = commonCommandBuilder;
		}

		/// <summary>
		/// A command on the connection with the text and, in order, the parameters of a CommonCommand.
		/// </summary>
		public static IDbCommand CreateCommand(IDbConnection connection, CommonCommand commonCommand)
		{
			// The command comes from the connection itself, so it belongs to the connection's
			// provider. The connection is not opened and no transaction is assigned here.
			IDbCommand command = connection.CreateCommand();
			command.CommandText = commonCommand.CommandText;
			// Parameters are copied in list order, one new provider parameter each, and each Value
			// is passed on exactly as stored.
			foreach (CommonParameter commonParameter in commonCommand.Parameters)
			{
				IDbDataParameter parameter = command.CreateParameter();
				parameter.ParameterName = commonParameter.ParameterName;
				parameter.DbType = commonParameter.DbType;
				parameter.Direction = commonParameter.Direction;
				parameter.SourceColumn = commonParameter.SourceColumn;
				parameter.SourceVersion = commonParameter.SourceVersion;
				// SourceColumnNullMapping exists only on DbParameter, not on IDbDataParameter, so
				// other parameter types do not receive that flag.
				if (parameter is DbParameter)
					((DbParameter)parameter).SourceColumnNullMapping = commonParameter.SourceColumnNullMapping;
				parameter.Value = commonParameter.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		public IDbCommand CreateCommand(CommonCommand commonCommand)
		{
			return CreateCommand(connection, commonCommand);
		}

		public IDbCommand GetSelectCommand(out DataTableMapping dataTableMapping)
		{
			return CreateCommand(commonCommandBuilder.GetSelectCommand(out dataTableMapping));
		}

		public IDbCommand GetSelectCommand(string[] columnNames, out DataTableMapping dataTableMapping)
		{
			return CreateCommand(commonCommandBuilder.GetSelectCommand(columnNames, out dataTableMapping));
		}

		public IDbCommand GetSelectCommand(CommonCommand conditionCommand, out DataTableMapping dataTableMapping)
		{
			return CreateCommand(commonCommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping));
		}

		public IDbCommand GetSelectCommand(string[] columnNames, CommonCommand conditionCommand, out DataTableMapping dataTableMapping)
		{
			return CreateCommand(commonCommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping));
		}

		public IDbCommand GetConditionSelectCommand(out DataTableMapping dataTableMapping)
		{
			return CreateCommand(commonCommandBuilder.GetConditionSelectCommand(out dataTableMapping));
		}

		public IDbCommand GetConditionSelectCommand(string[] columnNames, out DataTableMapping dataTableMapping)
		{
			return CreateCommand(commonCommandBuilder.GetConditionSelectCommand(columnNames, out dataTableMapping));
		}

		public IDbCommand GetInsertCommand(DataTableMapping dataTableMapping, bool getAutoIncrementValue)
		{
			return CreateCommand(commonCommandBuilder.GetInsertCommand(dataTableMapping, getAutoIncrementValue));
		}

		public IDbCommand GetUpdateCommand(DataTableMapping dataTableMapping, bool updateAutoIncrementValue, bool checkConcurrency)
		{
			return CreateCommand(commonCommandBuilder.GetUpdateCommand(dataTableMapping, updateAutoIncrementValue, checkConcurrency));
		}

		public IDbCommand GetUpdateCommand(DataTableMapping dataTableMapping, CommonCommand conditionCommand)
		{
			// This overload passes false for updating the auto-increment value, along with the
			// caller's condition command.
			return CreateCommand(commonCommandBuilder.GetUpdateCommand(dataTableMapping, false, conditionCommand));
		}

		public IDbCommand GetDeleteCommand(DataTableMapping dataTableMapping, bool checkConcurrency)
		{
			return CreateCommand(commonCommandBuilder.GetDeleteCommand(dataTableMapping, checkConcurrency));
		}

		public IDbCommand GetExistsCommand(DataTableMapping dataTableMapping)
		{
			return CreateCommand(commonCommandBuilder.GetExistsCommand(dataTableMapping));
		}

		/// <summary>
		/// The parameter that carries the original value of a column (a key in a WHERE clause), or null.
		/// </summary>
		public static IDbDataParameter GetOriginalMappingParameterByColumn(IDataParameterCollection parameters, string columnName)
		{
			// Returns the first parameter whose SourceColumn equals columnName (case-sensitive)
			// and that reads the Original row version. Parameters that only flag whether the
			// original was null are skipped. If none matches, the result is null.
			foreach (IDbDataParameter parameter in parameters)
			{
				if (parameter.SourceColumn == columnName && parameter.SourceVersion == DataRowVersion.Original && !DataParameterManager.GetSourceColumnNullMapping(parameter))
					return parameter;
			}
			return null;
		}
	}
}
