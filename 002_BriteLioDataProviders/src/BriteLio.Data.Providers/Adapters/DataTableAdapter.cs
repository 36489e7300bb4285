/*
 * Reads and writes one table, described by a type or a definition name, through a lazily built
 * CommandBuilder whose CommonCommandBuilder supplies the table definition, the column mappings and
 * provider-neutral CommonCommand objects. The public overloads come in two sets. One passes
 * TransactionManager.DefaultTransaction and the other resolves a transaction ID with
 * TransactionManager.GetTransaction. Both first turn ColumnExpression arrays into column names,
 * ConditionExpression objects into CommonCommand conditions, and positional value arrays into
 * name-to-value dictionaries keyed by AllColumnNames. They then call a protected core method.
 * Loading and saving DataRows go through a provider DbDataAdapter built from the connection, while
 * single-statement work goes through Database with commands joined to the transaction and logged
 * by PrepareCommand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BriteLio.Common.Reflection;
using BriteLio.Data.Common;
using BriteLio.Data.Common.Builders;
using BriteLio.Data.Common.Builders.Expressions;
using BriteLio.Data.Common.Factories;
using BriteLio.Data.Common.Managers;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers.Adapters
{
	/// <summary>
	/// Loads and saves the DataTable of a definition type through the provider's DbDataAdapter.
	/// </summary>
	public class DataTableAdapter : DataAdapterBase, IDataTableAdapter
	{
		/// <summary>
		/// The type given to the constructors. When it derives from DataTable, CreateDataTable and
		/// ExecuteDataTable create an instance of it instead of building columns from the
		/// definition. It is also handed to CommandBuilder. It stays null when the adapter is built
		/// from a ready CommandBuilder.
		/// </summary>
		protected Type dataTableType;
		public Type DataTableType
		{
			get
			{
				return dataTableType;
			}
		}

		/// <summary>
		/// Set only by the constructors that take a definition name. When it is not null,
		/// CreateCommandBuilder uses the CommandBuilder constructor that also receives this name.
		/// </summary>
		protected string definitionName;
		public string DefinitionName
		{
			get
			{
				return definitionName;
			}
		}

		/// <summary>
		/// Holds either the builder passed to the CommandBuilder constructor or the one made on
		/// first read of the property. The constructors that take a definition name assign it after
		/// chaining, but no constructor reads this property, so the name is already in place when
		/// the builder is first built.
		/// </summary>
		protected CommandBuilder commandBuilder;
		public CommandBuilder CommandBuilder
		{
			get
			{
				if (commandBuilder == null)
				{
					// Goes through the virtual CreateCommandBuilder, so a subclass can supply its
					// own builder. The connection, database type and provider name it reads are
					// the values held at the moment of first access.
					commandBuilder = CreateCommandBuilder();
				}
				return commandBuilder;
			}
		}

		/// <summary>
		/// The mapping of the full definition, fetched once and cached. It supplies AllColumnNames,
		/// the DataSet table name used by the expression builders and ExecuteDataTable, and the
		/// mapping used by FillDataTable, UpdateDataTable, Delete by keys and Exists.
		/// </summary>
		protected DataTableMapping defaultDataTableMapping;
		public DataTableMapping DefaultDataTableMapping
		{
			get
			{
				if (defaultDataTableMapping == null)
				{
					// Reading CommandBuilder here creates the builder first if needed, so the
					// cached mapping and the cached builder come from the same source.
					defaultDataTableMapping = this.CommandBuilder.CommonCommandBuilder.GetDataTableMapping();
				}
				return defaultDataTableMapping;
			}
		}

		/// <summary>
		/// Opens nothing itself: it asks ConnectionFactory for a new connection and for the
		/// configured database type and provider name. It then creates a TransactionManager bound
		/// to that connection. The constructors taking only a type and a definition name chain
		/// through here.
		/// </summary>
		public DataTableAdapter(Type dataTableType)
		{
			this.dataTableType = dataTableType;
			connection = ConnectionFactory.CreateConnection();
			DatabaseType databaseType;
			string providerName;
			// The two settings are read into locals and then copied to the base members.
			ConnectionFactory.GetConnectionSetting(out databaseType, out providerName);
			_databaseType = databaseType;
			_providerName = providerName;
			// Runs after the connection is assigned, so the manager is bound to the connection
			// this adapter uses for its commands.
			transactionManager = TransactionManagerFactory.CreateTransactionManager(connection);
		}

		/// <summary>
		/// Uses the caller's connection and builds a new TransactionManager around it. It does not
		/// assign _databaseType or _providerName; the overloads that take them set them after
		/// chaining here.
		/// </summary>
		public DataTableAdapter(Type dataTableType, IDbConnection connection)
		{
			this.dataTableType = dataTableType;
			this.connection = connection;
			transactionManager = TransactionManagerFactory.CreateTransactionManager(this.connection);
		}

		public DataTableAdapter(Type dataTableType, IDbConnection connection, DatabaseType databaseType, string providerName)
			: this(dataTableType, connection)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}

		/// <summary>
		/// Takes the connection from the given TransactionManager, so commands from this adapter
		/// and any other user of the same manager run on one connection and can share its
		/// transactions. Among the constructors, only this chain stores a log manager.
		/// </summary>
		public DataTableAdapter(Type dataTableType, TransactionManager transactionManager, ILogManager logManager)
		{
			this.dataTableType = dataTableType;
			this.transactionManager = transactionManager;
			connection = transactionManager.Connection;
			_logManager = logManager;
		}

		/// <summary>
		/// Chains to the transaction-manager constructor and then overrides the database type and
		/// provider name that CommandBuilder will receive when it is first created.
		/// </summary>
		public DataTableAdapter(Type dataTableType, TransactionManager transactionManager, DatabaseType databaseType, string providerName, ILogManager logManager)
			: this(dataTableType, transactionManager, logManager)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}

		/// <summary>
		/// Chains to the type-only constructor, which creates the connection, and then records the
		/// definition name for the builder that is still to be created.
		/// </summary>
		public DataTableAdapter(Type dataTableType, string definitionName)
			: this(dataTableType)
		{
			this.definitionName = definitionName;
		}

		public DataTableAdapter(Type dataTableType, string definitionName, DatabaseType databaseType, string providerName)
			: this(dataTableType, definitionName)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}

		/// <summary>
		/// Like the connection overload, but with a definition name, so CreateCommandBuilder will
		/// use the definition-name form of CommandBuilder.
		/// </summary>
		public DataTableAdapter(Type dataTableType, string definitionName, IDbConnection connection)
			: this(dataTableType, connection)
		{
			this.definitionName = definitionName;
		}

		public DataTableAdapter(Type dataTableType, string definitionName, IDbConnection connection, DatabaseType databaseType, string providerName)
			: this(dataTableType, definitionName, connection)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}

		/// <summary>
		/// Shares the caller's TransactionManager and its connection while selecting a named
		/// definition of the type.
		/// </summary>
		public DataTableAdapter(Type dataTableType, string definitionName, TransactionManager transactionManager, ILogManager logManager)
			: this(dataTableType, transactionManager, logManager)
		{
			this.definitionName = definitionName;
		}

		public DataTableAdapter(Type dataTableType, string definitionName, TransactionManager transactionManager, DatabaseType databaseType, string providerName, ILogManager logManager)
			: this(dataTableType, definitionName, transactionManager, logManager)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}

		/// <summary>
		/// An adapter for one table of a DataSet definition, with its command builder.
		/// </summary>
		public DataTableAdapter(CommandBuilder commandBuilder, TransactionManager transactionManager, DatabaseType databaseType, string providerName, ILogManager logManager)
			: this((Type)null, transactionManager, databaseType, providerName, logManager)
		{
			// The (Type)null cast picks the TransactionManager chain, so dataTableType is null
			// here. Because the builder is stored directly, CreateCommandBuilder is not called on
			// this instance. CreateDataTable then takes the definition path, since no DataTable
			// subclass is known.
			this.commandBuilder = commandBuilder;
		}

		/// <summary>
		/// Picks the CommandBuilder overload by whether a definition name was given. Both receive
		/// the current connection, database type, provider name and table type.
		/// </summary>
		public virtual CommandBuilder CreateCommandBuilder()
		{
			if (definitionName != null)
			{
				return new CommandBuilder(connection, _databaseType, _providerName, dataTableType, definitionName);
			}
			else
			{
				return new CommandBuilder(connection, _databaseType, _providerName, dataTableType);
			}
		}

		/// <summary>
		/// Returns the ID string that the transactionID overloads below pass to
		/// TransactionManager.GetTransaction to find the matching IDbTransaction.
		/// </summary>
		public virtual string BeginTransaction()
		{
			return this.transactionManager.BeginTransaction();
		}

		/// <summary>
		/// Same as the parameterless form, with the isolation level handed to the manager when the
		/// transaction starts.
		/// </summary>
		public virtual string BeginTransaction(IsolationLevel isolationLevel)
		{
			return this.transactionManager.BeginTransaction(isolationLevel);
		}

		/// <summary>
		/// Which transaction is committed when no ID is given is decided by the manager.
		/// </summary>
		public virtual void CommitTransaction()
		{
			this.transactionManager.CommitTransaction();
		}

		/// <summary>
		/// Commits the transaction registered under the given ID. Commands sent through the
		/// transactionID overloads with that ID become permanent here.
		/// </summary>
		public virtual void CommitTransaction(string transactionID)
		{
			this.transactionManager.CommitTransaction(transactionID);
		}

		public virtual void RollbackTransaction()
		{
			this.transactionManager.RollbackTransaction();
		}

		/// <summary>
		/// Rolls back the transaction under the given ID, undoing the commands run with it.
		/// </summary>
		public virtual void RollbackTransaction(string transactionID)
		{
			this.transactionManager.RollbackTransaction(transactionID);
		}

		/// <summary>
		/// An instance of the DataTable type when it is a typed DataTable, otherwise a table built from the definition.
		/// </summary>
		public virtual DataTable CreateDataTable()
		{
			// AllColumnNames holds every DataSet column of the default mapping, so the built table
			// gets every column the definition maps.
			return CreateDataTable(AllColumnNames);
		}

		public virtual DataTable CreateDataTable(string[] columnNames)
		{
			// A typed DataTable already declares its own schema, so columnNames is ignored on this
			// path and the typed table is returned with whatever columns it defines.
			if (dataTableType != null && dataTableType.IsSubclassOf(typeof(DataTable)))
			{
				return Activator.CreateInstance(dataTableType) as DataTable;
			}
			// The untyped path builds the schema from the definition. The table takes the
			// definition's table name, and columns appear in the order of
			// definition.Columns.Values.
			DataTableDefinition definition = CommandBuilder.CommonCommandBuilder.DataTableDefinition;
			DataTable dataTable = new DataTable(definition.TableName);
			foreach (DataColumnDefinition columnDefinition in definition.Columns.Values)
			{
				// Keeps only the definition columns that CommonCommandBuilder.ContainsValue finds
				// in columnNames, so a partial column list gives a table with just those columns.
				if (!CommonCommandBuilder.ContainsValue(columnNames, columnDefinition.ColumnName))
					continue;
				// The .NET column type comes from TypeManager.GetWellKnownType applied to the
				// definition's DbType.
				DataColumn dataColumn = dataTable.Columns.Add(columnDefinition.ColumnName, TypeManager.GetWellKnownType(columnDefinition.DbType));
				// A primary-key column is made non-nullable even when the definition allows null
				// for it. For example, a column Id marked AllowDBNull in the definition and listed
				// in PrimaryKeys ends up with AllowDBNull false. This holds even when the key
				// cannot be set below because some key columns were left out.
				dataColumn.AllowDBNull = columnDefinition.AllowDBNull && !definition.PrimaryKeys.Contains(columnDefinition.ColumnName);
				if (columnDefinition.AutoIncrement)
				{
					dataColumn.AutoIncrement = true;
					// The seed -1 and step -1 give new rows the temporary keys -1, -2, -3 and so
					// on. Being negative, they stay apart from the positive keys usually loaded
					// from the database. The row-saving path reads the inserted record back with
					// FirstReturnedRecord, which lets the stored value replace the temporary one.
					dataColumn.AutoIncrementSeed = -1;
					dataColumn.AutoIncrementStep = -1;
				}
			}
			// Collects the key columns that made it into the table, in the order of
			// definition.PrimaryKeys.
			List<DataColumn> primaryKey = new List<DataColumn>();
			foreach (string primaryKeyName in definition.PrimaryKeys)
			{
				if (dataTable.Columns.Contains(primaryKeyName))
					primaryKey.Add(dataTable.Columns[primaryKeyName]);
			}
			// The key is set only when every key column is present. For example, with keys {Id,
			// Code} and columns {Id, Name}, one of two key columns is found, 1 != 2, and no
			// PrimaryKey is set. This keeps Id alone from being enforced as unique.
			if (primaryKey.Count == definition.PrimaryKeys.Count)
				dataTable.PrimaryKey = primaryKey.ToArray();
			return dataTable;
		}

		/// <summary>
		/// Lists the DataSet column names of the default mapping in mapping order. The object[]
		/// overloads of Insert, Update and Save rely on this order. With mapped columns Id, Name,
		/// Price, the values {5, "a", 1.2} become Id=5, Name="a", Price=1.2.
		/// </summary>
		protected string[] AllColumnNames
		{
			get
			{
				// The array length is the mapping's column count, and the property reads the
				// cached mapping on each pass.
				string[] columnNames = new string[DefaultDataTableMapping.ColumnMappings.Count];
				for (int i = 0; i < columnNames.Length; i++)
				{
					columnNames[i] = DefaultDataTableMapping.ColumnMappings[i].DataSetColumn;
				}
				return columnNames;
			}
		}

		/// <summary>
		/// The table expression is named after the default mapping's DataSet table, and the DbTypes
		/// of the definition are handed over, so condition parameters are typed from the
		/// definition.
		/// </summary>
		public ConditionExpressionCommandBuilder CreateConditionExpressionCommandBuilder(ConditionExpression conditionExpression)
		{
			TableExpression tableExpression = new TableExpression(this.DefaultDataTableMapping.DataSetTable);
			return new ConditionExpressionCommandBuilder(conditionExpression, CommandBuilder.CommonCommandBuilder.DbTypes, tableExpression);
		}

		protected CommonCommand GetExpressionCommand(ConditionExpression conditionExpression)
		{
			// Converts a ConditionExpression into the CommonCommand condition that the core
			// methods take. Every ConditionExpression overload below goes through here.
			return CreateConditionExpressionCommandBuilder(conditionExpression).GetExpressionCommand();
		}

		/// <summary>
		/// Pairs names and values by index, with columnNames setting the length. {"Id", "Name"}
		/// with {1, "x"} gives {Id:1, Name:"x"}. Extra values beyond the names are dropped. Fewer
		/// values than names throws IndexOutOfRangeException, and a repeated name throws
		/// ArgumentException from Dictionary.Add.
		/// </summary>
		protected static Dictionary<string, object> GetValues(string[] columnNames, object[] values)
		{
			Dictionary<string, object> result = new Dictionary<string, object>();
			for (int i = 0; i < columnNames.Length; i++)
			{
				result.Add(columnNames[i], values[i]);
			}
			return result;
		}

		/// <summary>
		/// A condition that every column equals its original value (IS NULL for a null one).
		/// </summary>
		protected CommonCommand GetOriginalValuesCommand(Dictionary<string, object> originalValues)
		{
			// Starts empty; the first column condition becomes the whole expression, and later
			// ones are joined to it with AND.
			ConditionExpression conditionExpression = null;
			foreach (KeyValuePair<string, object> pair in originalValues)
			{
				// Null and DBNull both become the IS NULL form, because an SQL equality comparison
				// with NULL matches no row. Any other value becomes an "=" comparison against the
				// value.
				ConditionExpression columnExpression = (pair.Value == null || pair.Value == DBNull.Value) ? new ConditionExpression(pair.Key, true) : new ConditionExpression(pair.Key, "=", pair.Value);
				// Builds a left-nested chain in dictionary order. {A:1, B:null, C:"x"} yields ((A
				// = 1) AND (B IS NULL)) AND (C = 'x'). An empty dictionary leaves the expression
				// null, and that null is passed on as is.
				conditionExpression = conditionExpression == null ? columnExpression : ConditionExpression.And(conditionExpression, columnExpression);
			}
			return GetExpressionCommand(conditionExpression);
		}

		protected static DataRow[] GetRows(DataTable dataTable)
		{
			// Copies the rows into an array, including rows in the Deleted state, because the Rows
			// collection still holds them until AcceptChanges. DbDataAdapter.Update needs them to
			// issue deletes. The array is a snapshot, so later changes to the collection do not
			// alter the set being saved.
			DataRow[] dataRows = new DataRow[dataTable.Rows.Count];
			dataTable.Rows.CopyTo(dataRows, 0);
			return dataRows;
		}

		/// <summary>
		/// Joins the command to the transaction, if any, and writes it to the log.
		/// </summary>
		protected void PrepareCommand(IDbCommand command, IDbTransaction transaction)
		{
			// With no transaction the command is left as created and runs on its connection
			// outside any transaction. WriteLog runs in both cases, after the transaction is
			// attached.
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			WriteLog(command);
		}

		protected virtual DbDataAdapter CreateDataAdapter(DataTableMapping dataTableMapping, DataTable dataTable)
		{
			// The factory is found from the connection object, so the connection must be a
			// DbConnection or the cast throws InvalidCastException. The adapter then matches the
			// provider of the connection in use.
			DbDataAdapter dataAdapter = DbProviderFactories.GetFactory((DbConnection)connection).CreateDataAdapter();
			// A table with an empty name is renamed in place to the mapping's DataSet table, so
			// the caller's table keeps that name afterwards.
			if (dataTable.TableName.Length == 0)
				dataTable.TableName = dataTableMapping.DataSetTable;
			// Builds a new mapping from the source table to the actual name of the target table. A
			// table named differently from the definition is still the one filled or saved. For
			// example, a definition mapping source T to Items, used with a table named Items2,
			// gets the mapping T to Items2 with the same column pairs. Copying also keeps the
			// cached DefaultDataTableMapping out of this adapter's collection, because a
			// DataTableMapping may belong to only one collection.
			DataTableMapping tableMapping = new DataTableMapping(dataTableMapping.SourceTable, dataTable.TableName);
			foreach (DataColumnMapping columnMapping in dataTableMapping.ColumnMappings)
			{
				// Copies each source-to-DataSet column pair, so result columns are renamed exactly
				// as the definition maps them.
				tableMapping.ColumnMappings.Add(columnMapping.SourceColumn, columnMapping.DataSetColumn);
			}
			dataAdapter.TableMappings.Add(tableMapping);
			return dataAdapter;
		}

		#region core: load

		/// <summary>
		/// The common end of every load. The command is prepared, wrapped in an adapter with the
		/// matching table mapping, and run. It returns the number of rows added or refreshed in
		/// dataTable.
		/// </summary>
		protected int Fill(DataTable dataTable, IDbCommand command, DataTableMapping dataTableMapping, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			// Prepared before the adapter runs it, so the select joins the caller's transaction.
			// Without that, providers that require the transaction on every command of a
			// connection with an open transaction would reject it.
			PrepareCommand(command, transaction);
			DbDataAdapter dataAdapter = CreateDataAdapter(dataTableMapping, dataTable);
			dataAdapter.SelectCommand = (DbCommand)command;
			// startRecord is zero-based, and maxRecords 0 means no limit. With startRecord 20 and
			// maxRecords 10, rows 21 to 30 of the result are kept. The adapter still reads and
			// discards the first 20 rows from the reader.
			return dataAdapter.Fill(startRecord, maxRecords, dataTable);
		}

		/// <summary>
		/// Picks one of four select forms from which of columnNames and conditionCommand is null.
		/// The builder also returns the mapping for exactly the selected columns, and that mapping
		/// drives the adapter.
		/// </summary>
		protected internal virtual int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command;
			if (columnNames == null)
			{
				command = conditionCommand == null ? CommandBuilder.GetSelectCommand(out dataTableMapping) : CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
			}
			else
			{
				command = conditionCommand == null ? CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping) : CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
			}
			return Fill(dataTable, command, dataTableMapping, startRecord, maxRecords, transaction);
		}

		protected virtual int Fill(DataTable dataTable, object[] primaryKeys, string[] columnNames, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			// Builds a select with key parameters, restricted to columnNames when given.
			IDbCommand command = columnNames == null ? CommandBuilder.GetConditionSelectCommand(out dataTableMapping) : CommandBuilder.GetConditionSelectCommand(columnNames, out dataTableMapping);
			int i = 0;
			// Key values are assigned by position in the order the command enumerates its
			// parameters. For two key parameters, {10, "A"} puts 10 in the first and "A" in the
			// second. Here a null key is passed to the parameter unchanged rather than turned into
			// DBNull.
			foreach (IDbDataParameter dataParameter in command.Parameters)
			{
				dataParameter.Value = primaryKeys[i];
				i++;
			}
			// 0 and 0 mean no paging: every row matching the keys is loaded.
			return Fill(dataTable, command, dataTableMapping, 0, 0, transaction);
		}

		protected internal virtual int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			// The view select comes from the common builder as a CommonCommand, restricted to
			// columnNames when given. conditionCommand may be null on either branch.
			CommonCommand selectCommand = columnNames == null ? CommandBuilder.CommonCommandBuilder.GetViewSelectCommand(conditionCommand, out dataTableMapping) : CommandBuilder.CommonCommandBuilder.GetViewSelectCommand(columnNames, conditionCommand, out dataTableMapping);
			// CreateCommand turns the provider-neutral command into a provider command before the
			// shared Fill runs it.
			return Fill(dataTable, CommandBuilder.CreateCommand(selectCommand), dataTableMapping, startRecord, maxRecords, transaction);
		}

		protected virtual int FillDataTable(DataTable dataTable, CommonCommand selectCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			// A caller-written select is passed through GetMappingCommand before conversion, the
			// same step ExecuteNonQueryCommand and ExecuteReaderCommand apply to caller commands.
			IDbCommand command = CommandBuilder.CreateCommand(CommandBuilder.CommonCommandBuilder.GetMappingCommand(selectCommand));
			// The full default mapping is used whatever columns the select returns. Mapped result
			// columns are renamed, and unmapped ones keep their source names.
			return Fill(dataTable, command, DefaultDataTableMapping, startRecord, maxRecords, transaction);
		}

		protected virtual DataTable GetData(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			// The new table's columns match the requested ones: all mapped columns when
			// columnNames is null, or only those named. The select and the schema therefore agree.
			DataTable dataTable = columnNames == null ? CreateDataTable() : CreateDataTable(columnNames);
			// The row count returned by Fill is dropped; the table itself is the result.
			Fill(dataTable, columnNames, conditionCommand, startRecord, maxRecords, transaction);
			return dataTable;
		}

		protected virtual DataTable GetData(object[] primaryKeys, string[] columnNames, IDbTransaction transaction)
		{
			DataTable dataTable = columnNames == null ? CreateDataTable() : CreateDataTable(columnNames);
			// Loads only the rows matching the key values into the table just built for the chosen
			// columns.
			Fill(dataTable, primaryKeys, columnNames, transaction);
			return dataTable;
		}

		protected virtual DataTable GetViewData(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			// The table is built from the definition even though rows come from the view. Columns
			// the view returns beyond the definition are added by the adapter, whose default
			// MissingSchemaAction is Add.
			DataTable dataTable = columnNames == null ? CreateDataTable() : CreateDataTable(columnNames);
			FillView(dataTable, columnNames, conditionCommand, startRecord, maxRecords, transaction);
			return dataTable;
		}

		protected virtual DataTable ExecuteDataTable(CommonCommand selectCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			// An untyped result starts as an empty table named after the DataSet table, with no
			// columns. The adapter then adds a column for each returned field, so any select shape
			// fits.
			DataTable dataTable = dataTableType != null && dataTableType.IsSubclassOf(typeof(DataTable)) ? CreateDataTable() : new DataTable(DefaultDataTableMapping.DataSetTable);
			FillDataTable(dataTable, selectCommand, startRecord, maxRecords, transaction);
			return dataTable;
		}

		#endregion

		#region core: commands

		protected IDbCommand CreateCommand(CommonCommand commonCommand, IDbTransaction transaction)
		{
			// Converts through the builder and then joins the transaction and logs, in that order,
			// so the logged command is the one actually sent.
			IDbCommand command = CommandBuilder.CreateCommand(commonCommand);
			PrepareCommand(command, transaction);
			return command;
		}

		protected virtual object ExecuteScalar(CommonCommand commonCommand, IDbTransaction transaction)
		{
			// Does not apply GetMappingCommand. The aggregate and count overloads call this with
			// commands already produced by the common builder.
			return Database.ExecuteScalarCommand(CreateCommand(commonCommand, transaction));
		}

		protected virtual int ExecuteNonQueryCommand(CommonCommand commonCommand, IDbTransaction transaction)
		{
			// A caller command is passed through GetMappingCommand before conversion, as at the
			// scalar and reader entry points.
			return Database.ExecuteNonQueryCommand(CreateCommand(CommandBuilder.CommonCommandBuilder.GetMappingCommand(commonCommand), transaction));
		}

		protected virtual IDataReader ExecuteReaderCommand(CommonCommand commonCommand, IDbTransaction transaction)
		{
			// The open reader is handed back as is, and closing it is left to the caller. With a
			// reader open, many providers will not run another command on the same connection.
			return Database.ExecuteReaderCommand(CreateCommand(CommandBuilder.CommonCommandBuilder.GetMappingCommand(commonCommand), transaction));
		}

		protected virtual object ExecuteScalarCommand(CommonCommand commonCommand, IDbTransaction transaction)
		{
			// Applies GetMappingCommand and then runs the plain scalar path, so caller-written
			// scalars are handled like the non-query and reader commands.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMappingCommand(commonCommand), transaction);
		}

		#endregion

		#region core: changes by values

		/// <summary>
		/// Fills a built command's parameters from two sources by DataRowVersion. Parameters of
		/// other versions are left untouched.
		/// </summary>
		protected void SetValues(IDbCommand command, Dictionary<string, object> values, object[] primaryKeys)
		{
			// A separate counter walks primaryKeys, because key parameters can be interleaved with
			// value parameters in the collection.
			int i = 0;
			foreach (IDbDataParameter dataParameter in command.Parameters)
			{
				// Original-version parameters take key values in order. When primaryKeys is null,
				// as in Insert, they are left unset.
				if (dataParameter.SourceVersion == DataRowVersion.Original && primaryKeys != null)
				{
					// Null becomes DBNull.Value, because a parameter whose Value is null is
					// treated by ADO.NET providers as having no value at all rather than as SQL
					// NULL. More Original parameters than keys throws IndexOutOfRangeException.
					dataParameter.Value = primaryKeys[i] == null ? DBNull.Value : primaryKeys[i];
					i++;
				}
				else if (dataParameter.SourceVersion == DataRowVersion.Current)
				{
					// Current-version parameters are looked up by SourceColumn. A column absent
					// from values throws KeyNotFoundException, and null values throws
					// NullReferenceException; this is why Delete and Exists use commands with key
					// parameters. For an update with Name and Price as Current and Id as Original,
					// values {Id:7, Name:"x", Price:2} and keys {7} set Name="x", Price=2 and
					// Id=7.
					object value = values[dataParameter.SourceColumn];
					dataParameter.Value = value == null ? DBNull.Value : value;
				}
			}
		}

		/// <summary>
		/// Reads the key values out of a column dictionary in the order of the definition's
		/// PrimaryKeys. For keys {Id} and values {Id:7, Name:"x"}, the result is {7}. Every key
		/// column must be present in values or KeyNotFoundException is thrown.
		/// </summary>
		protected object[] GetPrimaryKeys(Dictionary<string, object> values)
		{
			List<string> primaryKeyNames = CommandBuilder.CommonCommandBuilder.DataTableDefinition.PrimaryKeys;
			object[] primaryKeys = new object[primaryKeyNames.Count];
			for (int i = 0; i < primaryKeys.Length; i++)
			{
				primaryKeys[i] = values[primaryKeyNames[i]];
			}
			return primaryKeys;
		}

		protected DataTableMapping GetDataTableMapping(Dictionary<string, object> values)
		{
			// Takes the dictionary keys as the column list, so the mapping, and the insert or
			// update built from it, covers only the columns the caller supplied.
			string[] columnNames = new string[values.Count];
			values.Keys.CopyTo(columnNames, 0);
			return CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
		}

		protected virtual int Insert(Dictionary<string, object> values, IDbTransaction transaction)
		{
			// The mapping is limited to the supplied columns, so columns left out get their
			// database default. The flag here is false, whereas the row-saving path passes true
			// and reads the first returned record back.
			IDbCommand command = CommandBuilder.GetInsertCommand(GetDataTableMapping(values), false);
			// No keys are passed, so only Current-version parameters receive values.
			SetValues(command, values, null);
			// Runs after the values are set, so whatever WriteLog records sees the final parameter
			// values, and the command runs in the caller's transaction.
			PrepareCommand(command, transaction);
			return Database.ExecuteNonQueryCommand(command);
		}

		protected virtual int Update(object[] primaryKeys, Dictionary<string, object> values, IDbTransaction transaction)
		{
			// The third argument is the concurrency flag that row saving takes from
			// checkConcurrency. Here it is false, so the row is matched by key alone.
			IDbCommand command = CommandBuilder.GetUpdateCommand(GetDataTableMapping(values), false, false);
			// Without explicit keys, they are taken from values, which then must contain every key
			// column. For example, Update(null, {Id:7, Name:"x"}) finds the row with Id 7.
			SetValues(command, values, primaryKeys == null ? GetPrimaryKeys(values) : primaryKeys);
			PrepareCommand(command, transaction);
			// Returns the database's affected-row count; 0 means no row had the keys.
			return Database.ExecuteNonQueryCommand(command);
		}

		protected virtual int Update(CommonCommand conditionCommand, Dictionary<string, object> values, IDbTransaction transaction)
		{
			// The counter starts at 1 and is passed to the builder by reference along with the
			// mapping for the supplied columns.
			int parameterNo = 1;
			CommonCommand updateCommand = CommandBuilder.CommonCommandBuilder.GetUpdateCommand(GetDataTableMapping(values), false, ref parameterNo);
			foreach (CommonParameter parameter in updateCommand.Parameters)
			{
				// CommonParameters are filled by SourceColumn before the condition is appended.
				// Null becomes DBNull.Value for the same reason as in SetValues.
				object value = values[parameter.SourceColumn];
				parameter.Value = value == null ? DBNull.Value : value;
			}
			// AppendMappingCommand combines the SET part with the caller's condition into one
			// command. For example, values {Price:0} with a condition on Code updates every row
			// the condition matches.
			updateCommand = CommandBuilder.CommonCommandBuilder.AppendMappingCommand(updateCommand, conditionCommand);
			return Database.ExecuteNonQueryCommand(CreateCommand(updateCommand, transaction));
		}

		/// <summary>
		/// Chooses between update and insert from an existence check by key, using the same
		/// transaction for both statements. For values {Id:7, Name:"x"}, an existing row 7 is
		/// updated and otherwise a new row is inserted. The result is the affected-row count of
		/// whichever ran.
		/// </summary>
		protected virtual int Save(Dictionary<string, object> values, IDbTransaction transaction)
		{
			object[] primaryKeys = GetPrimaryKeys(values);
			if (Exists(primaryKeys, transaction))
			{
				return Update(primaryKeys, values, transaction);
			}
			else
			{
				return Insert(values, transaction);
			}
		}

		protected virtual int Delete(CommonCommand conditionCommand, IDbTransaction transaction)
		{
			// A null condition selects the unconditioned delete of the common builder, so the
			// public Delete() overloads with no condition target the whole table.
			CommonCommand deleteCommand = conditionCommand == null ? CommandBuilder.CommonCommandBuilder.GetDeleteCommand() : CommandBuilder.CommonCommandBuilder.GetDeleteCommand(conditionCommand);
			return Database.ExecuteNonQueryCommand(CreateCommand(deleteCommand, transaction));
		}

		protected virtual int Delete(object[] primaryKeys, IDbTransaction transaction)
		{
			// Built from the full default mapping with the concurrency flag false, so the command
			// is matched on its key parameters.
			IDbCommand command = CommandBuilder.GetDeleteCommand(DefaultDataTableMapping, false);
			// No values are passed; the keys fill the Original-version parameters in order, with
			// null keys sent as DBNull.
			SetValues(command, null, primaryKeys);
			PrepareCommand(command, transaction);
			return Database.ExecuteNonQueryCommand(command);
		}

		protected virtual bool Exists(object[] primaryKeys, IDbTransaction transaction)
		{
			// The exists command is built from the default mapping, and its key parameters are
			// filled in order like Delete's.
			IDbCommand command = CommandBuilder.GetExistsCommand(DefaultDataTableMapping);
			SetValues(command, null, primaryKeys);
			PrepareCommand(command, transaction);
			// A scalar of 1 or more gives true, and 0 gives false. Convert.ToInt32 turns a null
			// result into 0, while a DBNull result throws InvalidCastException.
			return Convert.ToInt32(Database.ExecuteScalarCommand(command)) > 0;
		}

		#endregion

		#region core: saving changed rows

		protected internal virtual int Update(DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, IDbTransaction transaction)
		{
			// Without column names the full default mapping is used. Otherwise the mapping, and
			// every generated command, covers only the named columns.
			DataTableMapping dataTableMapping = columnNames == null ? DefaultDataTableMapping : CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
			IDbCommand insertCommand = CommandBuilder.GetInsertCommand(dataTableMapping, true);
			// FirstReturnedRecord makes the adapter copy the first record returned by the insert
			// back into the DataRow. This is how database-generated values, such as the real key
			// behind a temporary -1, can reach the row.
			insertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
			// checkConcurrency goes to the update and delete commands only; the insert has nothing
			// to compare against.
			IDbCommand updateCommand = CommandBuilder.GetUpdateCommand(dataTableMapping, false, checkConcurrency);
			IDbCommand deleteCommand = CommandBuilder.GetDeleteCommand(dataTableMapping, checkConcurrency);
			return Update(dataRows, dataTableMapping, insertCommand, updateCommand, deleteCommand, updateBehavior, transaction);
		}

		protected virtual int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior, IDbTransaction transaction)
		{
			// Caller-supplied commands replace the generated ones, are adapted with the default
			// mapping, and run against a snapshot of every row of the table.
			return Update(GetRows(dataTable), DefaultDataTableMapping, CreateMappedCommand(insertCommand), CreateMappedCommand(updateCommand), CreateMappedCommand(deleteCommand), updateBehavior, transaction);
		}

		private IDbCommand CreateMappedCommand(CommonCommand commonCommand)
		{
			// A null command stays null. The adapter then throws InvalidOperationException when a
			// row needs that kind of statement, for example an Added row with no insert command.
			if (commonCommand == null)
				return null;
			return CommandBuilder.CreateCommand(CommandBuilder.CommonCommandBuilder.GetMappingCommand(commonCommand));
		}

		/// <summary>
		/// Saves the changed rows: Standard stops at the first failing row, Continue goes on past it,
		/// Transactional saves all rows or none (in a transaction of its own when none is given).
		/// </summary>
		protected int Update(DataRow[] dataRows, DataTableMapping dataTableMapping, IDbCommand insertCommand, IDbCommand updateCommand, IDbCommand deleteCommand, UpdateBehavior updateBehavior, IDbTransaction transaction)
		{
			// An empty array returns 0 before any adapter or transaction is created. The check is
			// also needed because the next line reads the first row.
			if (dataRows.Length == 0)
				return 0;
			// The first row's table gives the target name for the mapping, so the rows are
			// expected to come from one table.
			DbDataAdapter dataAdapter = CreateDataAdapter(dataTableMapping, dataRows[0].Table);
			// With Continue, a failing row gets a RowError and the update goes on to the next row.
			// Standard and Transactional leave the flag false, so the first failure throws,
			// typically a DBConcurrencyException when a row affects zero records.
			dataAdapter.ContinueUpdateOnError = updateBehavior == UpdateBehavior.Continue;
			string transactionID = null;
			// An own transaction is started only for Transactional when the caller gave none. With
			// a caller transaction, committing or rolling back is left to the caller.
			if (updateBehavior == UpdateBehavior.Transactional && transaction == null)
			{
				transactionID = this.transactionManager.BeginTransaction();
				transaction = this.transactionManager.GetTransaction(transactionID);
				// Keeps rows in their changed state while the adapter works, so a rollback leaves
				// every row pending and the whole batch can be retried. Rows are accepted only
				// after the commit below.
				dataAdapter.AcceptChangesDuringUpdate = false;
			}
			// Each supplied command joins the transaction and is logged. Null commands are
			// skipped, since PrepareCommand would fail on them.
			foreach (IDbCommand command in new IDbCommand[] { insertCommand, updateCommand, deleteCommand })
			{
				if (command != null)
				{
					PrepareCommand(command, transaction);
				}
			}
			// Assigned even when null, so a kind without a command has no statement on this
			// adapter.
			dataAdapter.InsertCommand = (DbCommand)insertCommand;
			dataAdapter.UpdateCommand = (DbCommand)updateCommand;
			dataAdapter.DeleteCommand = (DbCommand)deleteCommand;
			try
			{
				// Returns the number of rows saved. With Continue and three changed rows of which
				// one fails, the result is 2 and the failing row carries a RowError.
				int count = dataAdapter.Update(dataRows);
				// A non-null ID means this method opened the transaction, so it is also the one to
				// commit it.
				if (transactionID != null)
				{
					// The commit comes before AcceptChanges, so rows are marked unchanged only
					// once the database has kept them.
					this.transactionManager.CommitTransaction(transactionID);
					foreach (DataRow dataRow in dataRows)
					{
						// Detached rows no longer belong to a table and are skipped. On a Deleted
						// row, AcceptChanges removes it from its table, and on Added or Modified
						// rows it clears the pending state.
						if (dataRow.RowState != DataRowState.Detached)
							dataRow.AcceptChanges();
					}
				}
				return count;
			}
			catch
			{
				// Only the transaction opened here is rolled back. The bare throw rethrows the
				// original exception with its stack trace, and the rows keep their pending changes
				// for a retry.
				if (transactionID != null)
					this.transactionManager.RollbackTransaction(transactionID);
				throw;
			}
		}

		#endregion

		// default and base

		public virtual int Delete()
		{
			// Like every overload in this group, it passes TransactionManager.DefaultTransaction.
			// When that is null, PrepareCommand leaves the command outside any transaction. With a
			// null condition this deletes every row of the table.
			return Delete((CommonCommand)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Delete(CommonCommand conditionCommand)
		{
			return Delete(conditionCommand, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Delete(ConditionExpression conditionExpression)
		{
			// The expression is turned into a CommonCommand condition before deleting, so it
			// follows the same path as a caller-written condition.
			return Delete(GetExpressionCommand(conditionExpression), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Delete(Dictionary<string, object> originalValues)
		{
			// Deletes rows whose columns equal the listed values. {Name:"a", Note:null} deletes
			// where Name = 'a' AND Note IS NULL.
			return Delete(GetOriginalValuesCommand(originalValues), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Delete(string[] columnNames, object[] originalValues)
		{
			// Names and values are paired by index, for example {"Code"} with {"X1"} deletes where
			// Code = 'X1'.
			return Delete(GetOriginalValuesCommand(GetValues(columnNames, originalValues)), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Delete(ColumnExpression[] columnExpressions, object[] originalValues)
		{
			// The column names come from the expressions and are paired by index with
			// originalValues.
			return Delete(GetOriginalValuesCommand(GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), originalValues)), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Delete(object[] primaryKeys)
		{
			// Key values go in the order of the delete command's key parameters.
			return Delete(primaryKeys, this.TransactionManager.DefaultTransaction);
		}

		public virtual int DeleteByPrimaryKey(object primaryKey)
		{
			// Wraps the single value for tables with a one-column key, so 5 becomes {5}.
			return Delete(new object[] { primaryKey }, this.TransactionManager.DefaultTransaction);
		}

		public virtual bool Exists(object[] primaryKeys)
		{
			// Runs a count by key in the default transaction; true when at least one row matches.
			return Exists(primaryKeys, this.TransactionManager.DefaultTransaction);
		}

		public virtual bool ExistsByPrimaryKey(object primaryKey)
		{
			// Single-value form of Exists, for one-column keys.
			return Exists(new object[] { primaryKey }, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable ExecuteDataTable(CommonCommand selectCommand)
		{
			// 0 and 0 turn paging off, so every row the select returns is loaded into a new table.
			return ExecuteDataTable(selectCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable ExecuteDataTable(CommonCommand selectCommand, int startRecord, int maxRecords)
		{
			// startRecord 0 and maxRecords 25 keep the first 25 rows; startRecord 25 keeps the
			// next 25.
			return ExecuteDataTable(selectCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int ExecuteNonQueryCommand(CommonCommand commonCommand)
		{
			// Runs a caller command after GetMappingCommand and returns its affected-row count.
			return ExecuteNonQueryCommand(commonCommand, this.TransactionManager.DefaultTransaction);
		}

		public virtual IDataReader ExecuteReaderCommand(CommonCommand commonCommand)
		{
			// The returned reader is still open and tied to the connection; the caller closes it.
			return ExecuteReaderCommand(commonCommand, this.TransactionManager.DefaultTransaction);
		}

		public virtual object ExecuteScalarCommand(CommonCommand commonCommand)
		{
			// Returns the first column of the first row as an object, after GetMappingCommand.
			return ExecuteScalarCommand(commonCommand, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable)
		{
			// Loads every row and mapped column into the caller's table. Fill adds the rows, and
			// when the table has a primary key it refreshes rows with matching keys instead of
			// duplicating them.
			return Fill(dataTable, (string[])null, (CommonCommand)null, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, CommonCommand conditionCommand)
		{
			// Same as loading the whole table, restricted by the condition.
			return Fill(dataTable, (string[])null, conditionCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, string[] columnNames)
		{
			// Selects only the named columns, with the mapping narrowed to match.
			return Fill(dataTable, columnNames, (CommonCommand)null, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand)
		{
			return Fill(dataTable, columnNames, conditionCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			// The fullest form of this group; every other Fill overload here is a narrower version
			// of it.
			return Fill(dataTable, columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, int startRecord, int maxRecords)
		{
			// Pages over the whole table. startRecord 0 and maxRecords 50 load the first 50 rows
			// of the result.
			return Fill(dataTable, (string[])null, (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return Fill(dataTable, (string[])null, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, string[] columnNames, int startRecord, int maxRecords)
		{
			return Fill(dataTable, columnNames, (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, ConditionExpression conditionExpression)
		{
			// The condition expression is converted before the select is built.
			return Fill(dataTable, (string[])null, GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			// Expressions supply both the column list and the filter.
			return Fill(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// Condition with paging; startRecord 10 and maxRecords 10 keep rows 11 to 20 of the
			// filtered result.
			return Fill(dataTable, (string[])null, GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return Fill(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			return Fill(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions)
		{
			// Column names come from the expressions, with no filter and no paging.
			return Fill(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), (CommonCommand)null, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, object[] primaryKeys)
		{
			// Loads the rows matching the key values in key-parameter order, with every mapped
			// column.
			return Fill(dataTable, primaryKeys, (string[])null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, object[] primaryKeys, string[] columnNames)
		{
			// Key lookup limited to the named columns.
			return Fill(dataTable, primaryKeys, columnNames, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataTable dataTable, object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return Fill(dataTable, primaryKeys, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillByPrimaryKey(DataTable dataTable, object primaryKey)
		{
			// Single-value key lookup, for one-column keys.
			return Fill(dataTable, new object[] { primaryKey }, (string[])null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillByPrimaryKey(DataTable dataTable, object primaryKey, ColumnExpression[] columnExpressions)
		{
			return Fill(dataTable, new object[] { primaryKey }, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillDataTable(DataTable dataTable, CommonCommand selectCommand)
		{
			// Loads a caller-written select with the default mapping and no paging.
			return FillDataTable(dataTable, selectCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillView(DataTable dataTable, CommonCommand conditionCommand)
		{
			// Loads from the view with the view's own column choice, since no names are given.
			return FillView(dataTable, (string[])null, conditionCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand)
		{
			// Loads the named columns from the view under the condition.
			return FillView(dataTable, columnNames, conditionCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillView(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return FillView(dataTable, (string[])null, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return FillView(dataTable, columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillView(DataTable dataTable, ConditionExpression conditionExpression)
		{
			// View load with an expression turned into a condition.
			return FillView(dataTable, (string[])null, GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillView(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return FillView(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillView(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return FillView(dataTable, (string[])null, GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillView(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// The fullest expression form of the view load, with paging.
			return FillView(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int GetDataCount()
		{
			// Convert.ToInt32 accepts whatever numeric type the provider returns for a count; for
			// example, a 64-bit 42 becomes 42.
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetDataCountCommand(), this.TransactionManager.DefaultTransaction));
		}

		public virtual int GetDataCount(CommonCommand conditionCommand)
		{
			// Counts only the rows matching the condition.
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetDataCountCommand(conditionCommand), this.TransactionManager.DefaultTransaction));
		}

		public virtual int GetDataCount(ConditionExpression conditionExpression)
		{
			// Counts rows matching the expression once it is converted to a condition.
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetDataCountCommand(GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction));
		}

		public virtual int GetViewDataCount(CommonCommand conditionCommand)
		{
			// Counts rows of the view under the condition.
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewDataCountCommand(conditionCommand), this.TransactionManager.DefaultTransaction));
		}

		public virtual int GetViewDataCount(ConditionExpression conditionExpression)
		{
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewDataCountCommand(GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction));
		}

		public virtual object GetSumData(string columnName)
		{
			// The raw scalar is returned unconverted. Over zero rows SQL SUM yields NULL, which
			// arrives as DBNull.Value, so callers test for it before converting.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetSumDataCommand(columnName), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetSumData(string columnName, CommonCommand conditionCommand)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetSumDataCommand(columnName, conditionCommand), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetSumData(ColumnExpression columnExpression)
		{
			// Only the expression's ColumnName is used.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetSumDataCommand(columnExpression.ColumnName), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetSumData(ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			// Sum of the named column over rows matching the expression.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetSumDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetViewSumData(string columnName, CommonCommand conditionCommand)
		{
			// Sum over the view, restricted by the condition.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewSumDataCommand(columnName, conditionCommand), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetViewSumData(ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewSumDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetAvgData(string columnName)
		{
			// The average comes back as the provider's own numeric type, or DBNull.Value when no
			// row qualifies.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetAvgDataCommand(columnName), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetAvgData(string columnName, CommonCommand conditionCommand)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetAvgDataCommand(columnName, conditionCommand), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetAvgData(ColumnExpression columnExpression)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetAvgDataCommand(columnExpression.ColumnName), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetAvgData(ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			// Average over rows matching the expression, using only the expression's column name.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetAvgDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetViewAvgData(string columnName, CommonCommand conditionCommand)
		{
			// Average over the view under the condition.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewAvgDataCommand(columnName, conditionCommand), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetViewAvgData(ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewAvgDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetMaxData(string columnName)
		{
			// Maximum of the column; DBNull.Value when the table is empty.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMaxDataCommand(columnName), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetMaxData(string columnName, CommonCommand conditionCommand)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMaxDataCommand(columnName, conditionCommand), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetMaxData(ColumnExpression columnExpression)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMaxDataCommand(columnExpression.ColumnName), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetMaxData(ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			// Maximum over rows matching the expression.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMaxDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetViewMaxData(string columnName, CommonCommand conditionCommand)
		{
			// Maximum over the view under the condition.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewMaxDataCommand(columnName, conditionCommand), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetViewMaxData(ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewMaxDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetMinData(string columnName)
		{
			// Minimum of the column; DBNull.Value when the table is empty.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMinDataCommand(columnName), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetMinData(string columnName, CommonCommand conditionCommand)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMinDataCommand(columnName, conditionCommand), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetMinData(ColumnExpression columnExpression)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMinDataCommand(columnExpression.ColumnName), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetMinData(ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			// Minimum over rows matching the expression.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMinDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetViewMinData(string columnName, CommonCommand conditionCommand)
		{
			// Minimum over the view under the condition.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewMinDataCommand(columnName, conditionCommand), this.TransactionManager.DefaultTransaction);
		}

		public virtual object GetViewMinData(ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewMinDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData()
		{
			// A new table with every mapped column, or a typed table, filled with every row.
			return GetData((string[])null, (CommonCommand)null, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(CommonCommand conditionCommand)
		{
			// A new table of every row matching the condition.
			return GetData((string[])null, conditionCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(string[] columnNames)
		{
			// A new table holding only the named columns, filled with every row.
			return GetData(columnNames, (CommonCommand)null, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(string[] columnNames, CommonCommand conditionCommand)
		{
			return GetData(columnNames, conditionCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			// A new table with one page of the filtered rows.
			return GetData((string[])null, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return GetData(columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(string[] columnNames, int startRecord, int maxRecords)
		{
			// One page of the named columns across the whole table.
			return GetData(columnNames, (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(int startRecord, int maxRecords)
		{
			// One page of every column, for example rows 101 to 150 with startRecord 100 and
			// maxRecords 50.
			return GetData((string[])null, (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(ConditionExpression conditionExpression)
		{
			// A new table of rows matching the expression.
			return GetData((string[])null, GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(ColumnExpression[] columnExpressions)
		{
			// A new table with the columns named by the expressions.
			return GetData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), (CommonCommand)null, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return GetData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return GetData((string[])null, GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			return GetData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return GetData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(object[] primaryKeys)
		{
			// A new table holding the rows with the given key values.
			return GetData(primaryKeys, (string[])null, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(object[] primaryKeys, string[] columnNames)
		{
			// A new table of the named columns for the rows with the given keys.
			return GetData(primaryKeys, columnNames, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetData(object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return GetData(primaryKeys, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetDataByPrimaryKey(object primaryKey)
		{
			// One-column key lookup into a new table; empty when no row has that key.
			return GetData(new object[] { primaryKey }, (string[])null, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions)
		{
			return GetData(new object[] { primaryKey }, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetViewData(CommonCommand conditionCommand)
		{
			// A new table built from the definition, filled from the view under the condition.
			return GetViewData((string[])null, conditionCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetViewData(string[] columnNames, CommonCommand conditionCommand)
		{
			// View rows with the named columns only.
			return GetViewData(columnNames, conditionCommand, 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetViewData(CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			// One page of view rows under the condition.
			return GetViewData((string[])null, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetViewData(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return GetViewData(columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetViewData(ConditionExpression conditionExpression)
		{
			// View rows matching the expression.
			return GetViewData((string[])null, GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetViewData(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return GetViewData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetViewData(ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return GetViewData((string[])null, GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataTable GetViewData(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// The fullest expression form of the view read, with paging.
			return GetViewData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Insert(object[] values)
		{
			// Positional insert. {1, "a", 2.5} fills the first three columns of AllColumnNames in
			// order. The array must be at least as long as the column list.
			return Insert(GetValues(AllColumnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Insert(Dictionary<string, object> values)
		{
			// Inserts only the dictionary's columns, leaving the others to database defaults.
			return Insert(values, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Insert(string[] columnNames, object[] values)
		{
			// Names and values are zipped by index before inserting.
			return Insert(GetValues(columnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Insert(ColumnExpression[] columnExpressions, object[] values)
		{
			// Column names come from the expressions and are zipped with values.
			return Insert(GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Save(object[] values)
		{
			// Positional upsert. The values must include every key column, because the keys are
			// read from them to decide between update and insert.
			return Save(GetValues(AllColumnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(object[] values)
		{
			// Positional update by the keys found among the values, with every mapped column set.
			return Update((object[])null, GetValues(AllColumnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(Dictionary<string, object> values)
		{
			// Updates only the dictionary's columns, finding the row by the key columns it
			// contains.
			return Update((object[])null, values, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(string[] columnNames, object[] values)
		{
			// Zipped names and values; the key columns must be among the names.
			return Update((object[])null, GetValues(columnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(ColumnExpression[] columnExpressions, object[] values)
		{
			return Update((object[])null, GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(object[] primaryKeys, object[] values)
		{
			// The explicit keys select the row, separately from any key columns in values.
			return Update(primaryKeys, GetValues(AllColumnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(object[] primaryKeys, Dictionary<string, object> values)
		{
			// Explicit keys with a column dictionary; only the supplied columns are set.
			return Update(primaryKeys, values, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(object[] primaryKeys, string[] columnNames, object[] values)
		{
			// Explicit keys with zipped names and values.
			return Update(primaryKeys, GetValues(columnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(object[] primaryKeys, ColumnExpression[] columnExpressions, object[] values)
		{
			return Update(primaryKeys, GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, object[] values)
		{
			// Single-value key with positional values over every mapped column.
			return Update(new object[] { primaryKey }, GetValues(AllColumnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions, object[] values)
		{
			// Single-value key, with columns from the expressions.
			return Update(new object[] { primaryKey }, GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, Dictionary<string, object> values)
		{
			// Single-value key with a column dictionary.
			return Update(new object[] { primaryKey }, values, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(CommonCommand conditionCommand, object[] values)
		{
			// Sets every mapped column from the positional values on each row matching the
			// condition.
			return Update(conditionCommand, GetValues(AllColumnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(CommonCommand conditionCommand, Dictionary<string, object> values)
		{
			// Sets the dictionary's columns on each row matching the condition.
			return Update(conditionCommand, values, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(CommonCommand conditionCommand, string[] columnNames, object[] values)
		{
			// Zipped names and values applied to each row matching the condition.
			return Update(conditionCommand, GetValues(columnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(ConditionExpression conditionExpression, object[] values)
		{
			// Positional values applied to each row matching the expression.
			return Update(GetExpressionCommand(conditionExpression), GetValues(AllColumnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(ConditionExpression conditionExpression, ColumnExpression[] columnExpressions, object[] values)
		{
			return Update(GetExpressionCommand(conditionExpression), GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(ConditionExpression conditionExpression, Dictionary<string, object> values)
		{
			// The dictionary's columns applied to each row matching the expression.
			return Update(GetExpressionCommand(conditionExpression), values, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(Dictionary<string, object> originalValues, Dictionary<string, object> values)
		{
			// Optimistic update. Original {Name:"a"} with new {Name:"b"} sets Name to 'b' where
			// Name = 'a'. A result of 0 shows that no row still held the original values.
			return Update(GetOriginalValuesCommand(originalValues), values, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(string[] columnNames, object[] originalValues, object[] values)
		{
			// The same names serve both arrays, so originalValues[i] and values[i] refer to the
			// same column.
			return Update(GetOriginalValuesCommand(GetValues(columnNames, originalValues)), GetValues(columnNames, values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(ColumnExpression[] columnExpressions, object[] originalValues, object[] values)
		{
			// The expression names are converted twice, once for the original values and once for
			// the new ones, with the same index pairing.
			return Update(GetOriginalValuesCommand(GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), originalValues)), GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable)
		{
			// Saves every changed row of the table with generated commands, no concurrency flag
			// and Standard behavior, so the first failing row throws.
			return Update(GetRows(dataTable), (string[])null, false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, UpdateBehavior updateBehavior)
		{
			// Same as the previous overload, but the behavior is chosen by the caller.
			// Transactional in the default context opens its own transaction only when
			// DefaultTransaction is null.
			return Update(GetRows(dataTable), (string[])null, false, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, bool checkConcurrency)
		{
			// The concurrency flag goes to the generated update and delete commands.
			return Update(GetRows(dataTable), (string[])null, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return Update(GetRows(dataTable), (string[])null, checkConcurrency, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, string[] columnNames)
		{
			// Generated commands cover only the named columns.
			return Update(GetRows(dataTable), columnNames, false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior)
		{
			return Update(GetRows(dataTable), columnNames, false, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, string[] columnNames, bool checkConcurrency)
		{
			return Update(GetRows(dataTable), columnNames, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			// The fullest string-name form for a table.
			return Update(GetRows(dataTable), columnNames, checkConcurrency, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions)
		{
			// Generated commands cover the columns named by the expressions.
			return Update(GetRows(dataTable), ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior)
		{
			return Update(GetRows(dataTable), ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency)
		{
			return Update(GetRows(dataTable), ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return Update(GetRows(dataTable), ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows)
		{
			// Saves just the given rows, which are expected to come from one table, with Standard
			// behavior.
			return Update(dataRows, (string[])null, false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, UpdateBehavior updateBehavior)
		{
			// Rows with a chosen behavior; Continue records row errors instead of throwing.
			return Update(dataRows, (string[])null, false, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, bool checkConcurrency)
		{
			return Update(dataRows, (string[])null, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			// Rows with both the concurrency flag and a behavior.
			return Update(dataRows, (string[])null, checkConcurrency, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, string[] columnNames)
		{
			return Update(dataRows, columnNames, false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, string[] columnNames, UpdateBehavior updateBehavior)
		{
			return Update(dataRows, columnNames, false, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, string[] columnNames, bool checkConcurrency)
		{
			return Update(dataRows, columnNames, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			// The fullest form for a row array with string names.
			return Update(dataRows, columnNames, checkConcurrency, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, ColumnExpression[] columnExpressions)
		{
			return Update(dataRows, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior)
		{
			return Update(dataRows, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency)
		{
			return Update(dataRows, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			// The fullest form for a row array with expression names.
			return Update(dataRows, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow dataRow)
		{
			// Saves a single row, wrapped in a one-element array.
			return Update(new DataRow[] { dataRow }, (string[])null, false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow dataRow, bool checkConcurrency)
		{
			return Update(new DataRow[] { dataRow }, (string[])null, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow dataRow, string[] columnNames)
		{
			return Update(new DataRow[] { dataRow }, columnNames, false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow dataRow, string[] columnNames, bool checkConcurrency)
		{
			// Single row with named columns and the concurrency flag.
			return Update(new DataRow[] { dataRow }, columnNames, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow dataRow, ColumnExpression[] columnExpressions)
		{
			return Update(new DataRow[] { dataRow }, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataRow dataRow, ColumnExpression[] columnExpressions, bool checkConcurrency)
		{
			// Single row with expression columns and the concurrency flag.
			return Update(new DataRow[] { dataRow }, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand)
		{
			// Saves the table with the caller's three commands and Standard behavior; a null
			// command means that kind of change cannot be saved.
			return UpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand, UpdateBehavior.Standard, this.TransactionManager.DefaultTransaction);
		}

		public virtual int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior)
		{
			// Caller commands with a chosen behavior in the default transaction.
			return UpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand, updateBehavior, this.TransactionManager.DefaultTransaction);
		}

		// by transactionID

		public virtual int Delete(string transactionID)
		{
			// From here on, each overload resolves the ID from BeginTransaction with
			// GetTransaction and otherwise matches its default-transaction counterpart. This one
			// deletes every row of the table within that transaction.
			return Delete((CommonCommand)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Delete(CommonCommand conditionCommand, string transactionID)
		{
			// Conditional delete inside the identified transaction, undone if that transaction is
			// rolled back.
			return Delete(conditionCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Delete(ConditionExpression conditionExpression, string transactionID)
		{
			// Expression delete inside the identified transaction.
			return Delete(GetExpressionCommand(conditionExpression), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Delete(Dictionary<string, object> originalValues, string transactionID)
		{
			// Original-value delete inside the identified transaction.
			return Delete(GetOriginalValuesCommand(originalValues), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Delete(string[] columnNames, object[] originalValues, string transactionID)
		{
			return Delete(GetOriginalValuesCommand(GetValues(columnNames, originalValues)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Delete(ColumnExpression[] columnExpressions, object[] originalValues, string transactionID)
		{
			return Delete(GetOriginalValuesCommand(GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), originalValues)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Delete(object[] primaryKeys, string transactionID)
		{
			// Key delete inside the identified transaction.
			return Delete(primaryKeys, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int DeleteByPrimaryKey(object primaryKey, string transactionID)
		{
			return Delete(new object[] { primaryKey }, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual bool Exists(object[] primaryKeys, string transactionID)
		{
			// The count runs inside the identified transaction, so rows it has inserted but not
			// yet committed are visible to the check.
			return Exists(primaryKeys, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual bool ExistsByPrimaryKey(object primaryKey, string transactionID)
		{
			return Exists(new object[] { primaryKey }, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable ExecuteDataTable(CommonCommand selectCommand, string transactionID)
		{
			// The select runs inside the identified transaction without paging.
			return ExecuteDataTable(selectCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int ExecuteNonQueryCommand(CommonCommand commonCommand, string transactionID)
		{
			// Caller command after GetMappingCommand, inside the identified transaction.
			return ExecuteNonQueryCommand(commonCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual IDataReader ExecuteReaderCommand(CommonCommand commonCommand, string transactionID)
		{
			// The reader stays open on the transaction's connection until the caller closes it.
			return ExecuteReaderCommand(commonCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object ExecuteScalarCommand(CommonCommand commonCommand, string transactionID)
		{
			// Caller scalar inside the identified transaction.
			return ExecuteScalarCommand(commonCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, string transactionID)
		{
			// Whole-table load inside the identified transaction.
			return Fill(dataTable, (string[])null, (CommonCommand)null, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, CommonCommand conditionCommand, string transactionID)
		{
			return Fill(dataTable, (string[])null, conditionCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, string[] columnNames, string transactionID)
		{
			return Fill(dataTable, columnNames, (CommonCommand)null, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return Fill(dataTable, columnNames, conditionCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			// The fullest Fill form for the transactionID set.
			return Fill(dataTable, columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, int startRecord, int maxRecords, string transactionID)
		{
			return Fill(dataTable, (string[])null, (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return Fill(dataTable, (string[])null, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return Fill(dataTable, columnNames, (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, ConditionExpression conditionExpression, string transactionID)
		{
			// Expression-filtered load inside the identified transaction.
			return Fill(dataTable, (string[])null, GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return Fill(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return Fill(dataTable, (string[])null, GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return Fill(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return Fill(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, string transactionID)
		{
			return Fill(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), (CommonCommand)null, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, object[] primaryKeys, string transactionID)
		{
			// Key lookup inside the identified transaction.
			return Fill(dataTable, primaryKeys, (string[])null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return Fill(dataTable, primaryKeys, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataTable dataTable, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			return Fill(dataTable, primaryKeys, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillByPrimaryKey(DataTable dataTable, object primaryKey, string transactionID)
		{
			// One-column key lookup inside the identified transaction.
			return Fill(dataTable, new object[] { primaryKey }, (string[])null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillByPrimaryKey(DataTable dataTable, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			return Fill(dataTable, new object[] { primaryKey }, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillDataTable(DataTable dataTable, CommonCommand selectCommand, string transactionID)
		{
			// Caller select with the default mapping inside the identified transaction.
			return FillDataTable(dataTable, selectCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillView(DataTable dataTable, CommonCommand conditionCommand, string transactionID)
		{
			// View load inside the identified transaction.
			return FillView(dataTable, (string[])null, conditionCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return FillView(dataTable, columnNames, conditionCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillView(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return FillView(dataTable, (string[])null, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			// The fullest view Fill form for the transactionID set.
			return FillView(dataTable, columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillView(DataTable dataTable, ConditionExpression conditionExpression, string transactionID)
		{
			return FillView(dataTable, (string[])null, GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillView(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return FillView(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillView(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return FillView(dataTable, (string[])null, GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillView(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return FillView(dataTable, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int GetDataCount(string transactionID)
		{
			// Whole-table count inside the identified transaction.
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetDataCountCommand(), this.TransactionManager.GetTransaction(transactionID)));
		}

		public virtual int GetDataCount(CommonCommand conditionCommand, string transactionID)
		{
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetDataCountCommand(conditionCommand), this.TransactionManager.GetTransaction(transactionID)));
		}

		public virtual int GetDataCount(ConditionExpression conditionExpression, string transactionID)
		{
			// Expression-filtered count inside the identified transaction.
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetDataCountCommand(GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID)));
		}

		public virtual int GetViewDataCount(CommonCommand conditionCommand, string transactionID)
		{
			// View count inside the identified transaction.
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewDataCountCommand(conditionCommand), this.TransactionManager.GetTransaction(transactionID)));
		}

		public virtual int GetViewDataCount(ConditionExpression conditionExpression, string transactionID)
		{
			return Convert.ToInt32(ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewDataCountCommand(GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID)));
		}

		public virtual object GetSumData(string columnName, string transactionID)
		{
			// Sum inside the identified transaction; DBNull.Value when no row qualifies.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetSumDataCommand(columnName), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetSumData(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetSumDataCommand(columnName, conditionCommand), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetSumData(ColumnExpression columnExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetSumDataCommand(columnExpression.ColumnName), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetSumData(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetSumDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetViewSumData(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewSumDataCommand(columnName, conditionCommand), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetViewSumData(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewSumDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetAvgData(string columnName, string transactionID)
		{
			// Average inside the identified transaction.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetAvgDataCommand(columnName), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetAvgData(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetAvgDataCommand(columnName, conditionCommand), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetAvgData(ColumnExpression columnExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetAvgDataCommand(columnExpression.ColumnName), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetAvgData(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetAvgDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetViewAvgData(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewAvgDataCommand(columnName, conditionCommand), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetViewAvgData(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewAvgDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetMaxData(string columnName, string transactionID)
		{
			// Maximum inside the identified transaction.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMaxDataCommand(columnName), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetMaxData(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMaxDataCommand(columnName, conditionCommand), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetMaxData(ColumnExpression columnExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMaxDataCommand(columnExpression.ColumnName), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetMaxData(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMaxDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetViewMaxData(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewMaxDataCommand(columnName, conditionCommand), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetViewMaxData(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewMaxDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetMinData(string columnName, string transactionID)
		{
			// Minimum inside the identified transaction.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMinDataCommand(columnName), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetMinData(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMinDataCommand(columnName, conditionCommand), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetMinData(ColumnExpression columnExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMinDataCommand(columnExpression.ColumnName), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetMinData(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetMinDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetViewMinData(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			// View minimum inside the identified transaction.
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewMinDataCommand(columnName, conditionCommand), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object GetViewMinData(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return ExecuteScalar(CommandBuilder.CommonCommandBuilder.GetViewMinDataCommand(columnExpression.ColumnName, GetExpressionCommand(conditionExpression)), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(string transactionID)
		{
			// A new table of every row, read inside the identified transaction.
			return GetData((string[])null, (CommonCommand)null, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(CommonCommand conditionCommand, string transactionID)
		{
			return GetData((string[])null, conditionCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(string[] columnNames, string transactionID)
		{
			return GetData(columnNames, (CommonCommand)null, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return GetData(columnNames, conditionCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return GetData((string[])null, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			// The fullest GetData form with string names for the transactionID set.
			return GetData(columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return GetData(columnNames, (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(int startRecord, int maxRecords, string transactionID)
		{
			return GetData((string[])null, (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(ConditionExpression conditionExpression, string transactionID)
		{
			return GetData((string[])null, GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(ColumnExpression[] columnExpressions, string transactionID)
		{
			return GetData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), (CommonCommand)null, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return GetData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return GetData((string[])null, GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return GetData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), (CommonCommand)null, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return GetData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(object[] primaryKeys, string transactionID)
		{
			// Key lookup into a new table inside the identified transaction.
			return GetData(primaryKeys, (string[])null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return GetData(primaryKeys, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetData(object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			return GetData(primaryKeys, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetDataByPrimaryKey(object primaryKey, string transactionID)
		{
			// One-column key lookup into a new table inside the identified transaction.
			return GetData(new object[] { primaryKey }, (string[])null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			return GetData(new object[] { primaryKey }, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetViewData(CommonCommand conditionCommand, string transactionID)
		{
			// View rows into a new table inside the identified transaction.
			return GetViewData((string[])null, conditionCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetViewData(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return GetViewData(columnNames, conditionCommand, 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetViewData(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return GetViewData((string[])null, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetViewData(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return GetViewData(columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetViewData(ConditionExpression conditionExpression, string transactionID)
		{
			return GetViewData((string[])null, GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetViewData(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return GetViewData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), 0, 0, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetViewData(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return GetViewData((string[])null, GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataTable GetViewData(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return GetViewData(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), GetExpressionCommand(conditionExpression), startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Insert(object[] values, string transactionID)
		{
			// Positional insert inside the identified transaction.
			return Insert(GetValues(AllColumnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Insert(Dictionary<string, object> values, string transactionID)
		{
			// Dictionary insert inside the identified transaction.
			return Insert(values, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Insert(string[] columnNames, object[] values, string transactionID)
		{
			return Insert(GetValues(columnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Insert(ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return Insert(GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Save(object[] values, string transactionID)
		{
			// The existence check and the chosen insert or update both run in the identified
			// transaction.
			return Save(GetValues(AllColumnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(object[] values, string transactionID)
		{
			// Positional update by embedded keys inside the identified transaction.
			return Update((object[])null, GetValues(AllColumnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(Dictionary<string, object> values, string transactionID)
		{
			return Update((object[])null, values, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(string[] columnNames, object[] values, string transactionID)
		{
			return Update((object[])null, GetValues(columnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return Update((object[])null, GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(object[] primaryKeys, object[] values, string transactionID)
		{
			// Explicit keys with positional values inside the identified transaction.
			return Update(primaryKeys, GetValues(AllColumnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(object[] primaryKeys, Dictionary<string, object> values, string transactionID)
		{
			return Update(primaryKeys, values, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(object[] primaryKeys, string[] columnNames, object[] values, string transactionID)
		{
			return Update(primaryKeys, GetValues(columnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(object[] primaryKeys, ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return Update(primaryKeys, GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, object[] values, string transactionID)
		{
			// One-column key update inside the identified transaction.
			return Update(new object[] { primaryKey }, GetValues(AllColumnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return Update(new object[] { primaryKey }, GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, Dictionary<string, object> values, string transactionID)
		{
			return Update(new object[] { primaryKey }, values, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(CommonCommand conditionCommand, object[] values, string transactionID)
		{
			// Conditional positional update inside the identified transaction.
			return Update(conditionCommand, GetValues(AllColumnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(CommonCommand conditionCommand, Dictionary<string, object> values, string transactionID)
		{
			return Update(conditionCommand, values, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(CommonCommand conditionCommand, string[] columnNames, object[] values, string transactionID)
		{
			return Update(conditionCommand, GetValues(columnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(ConditionExpression conditionExpression, object[] values, string transactionID)
		{
			return Update(GetExpressionCommand(conditionExpression), GetValues(AllColumnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(ConditionExpression conditionExpression, ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return Update(GetExpressionCommand(conditionExpression), GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(ConditionExpression conditionExpression, Dictionary<string, object> values, string transactionID)
		{
			return Update(GetExpressionCommand(conditionExpression), values, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(Dictionary<string, object> originalValues, Dictionary<string, object> values, string transactionID)
		{
			// Optimistic update inside the identified transaction; 0 shows the original values no
			// longer matched.
			return Update(GetOriginalValuesCommand(originalValues), values, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(string[] columnNames, object[] originalValues, object[] values, string transactionID)
		{
			return Update(GetOriginalValuesCommand(GetValues(columnNames, originalValues)), GetValues(columnNames, values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(ColumnExpression[] columnExpressions, object[] originalValues, object[] values, string transactionID)
		{
			return Update(GetOriginalValuesCommand(GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), originalValues)), GetValues(ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), values), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, string transactionID)
		{
			// Table save inside the identified transaction. Rows are accepted as they succeed, and
			// the outcome in the database depends on the caller's commit or rollback.
			return Update(GetRows(dataTable), (string[])null, false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, UpdateBehavior updateBehavior, string transactionID)
		{
			// With Transactional and a resolved transaction, no own transaction is opened and
			// AcceptChangesDuringUpdate keeps its default. A later rollback by the caller does not
			// restore the accepted rows' pending state.
			return Update(GetRows(dataTable), (string[])null, false, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, bool checkConcurrency, string transactionID)
		{
			return Update(GetRows(dataTable), (string[])null, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return Update(GetRows(dataTable), (string[])null, checkConcurrency, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, string[] columnNames, string transactionID)
		{
			return Update(GetRows(dataTable), columnNames, false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
		{
			return Update(GetRows(dataTable), columnNames, false, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return Update(GetRows(dataTable), columnNames, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			// The fullest string-name table save for the transactionID set.
			return Update(GetRows(dataTable), columnNames, checkConcurrency, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, string transactionID)
		{
			return Update(GetRows(dataTable), ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior, string transactionID)
		{
			return Update(GetRows(dataTable), ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
		{
			return Update(GetRows(dataTable), ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			// The fullest expression-name table save for the transactionID set.
			return Update(GetRows(dataTable), ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, string transactionID)
		{
			// Row-array save inside the identified transaction.
			return Update(dataRows, (string[])null, false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, UpdateBehavior updateBehavior, string transactionID)
		{
			return Update(dataRows, (string[])null, false, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, bool checkConcurrency, string transactionID)
		{
			return Update(dataRows, (string[])null, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return Update(dataRows, (string[])null, checkConcurrency, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, string[] columnNames, string transactionID)
		{
			return Update(dataRows, columnNames, false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
		{
			return Update(dataRows, columnNames, false, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return Update(dataRows, columnNames, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			// The fullest string-name row-array save for the transactionID set.
			return Update(dataRows, columnNames, checkConcurrency, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, ColumnExpression[] columnExpressions, string transactionID)
		{
			return Update(dataRows, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior, string transactionID)
		{
			return Update(dataRows, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
		{
			return Update(dataRows, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			// The fullest expression-name row-array save for the transactionID set.
			return Update(dataRows, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow dataRow, string transactionID)
		{
			// Single-row save inside the identified transaction.
			return Update(new DataRow[] { dataRow }, (string[])null, false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow dataRow, bool checkConcurrency, string transactionID)
		{
			return Update(new DataRow[] { dataRow }, (string[])null, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow dataRow, string[] columnNames, string transactionID)
		{
			return Update(new DataRow[] { dataRow }, columnNames, false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow dataRow, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return Update(new DataRow[] { dataRow }, columnNames, checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow dataRow, ColumnExpression[] columnExpressions, string transactionID)
		{
			return Update(new DataRow[] { dataRow }, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), false, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataRow dataRow, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
		{
			// Single row with expression columns and the concurrency flag, inside the identified
			// transaction.
			return Update(new DataRow[] { dataRow }, ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions), checkConcurrency, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, string transactionID)
		{
			// Caller commands with Standard behavior inside the identified transaction.
			return UpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand, UpdateBehavior.Standard, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior, string transactionID)
		{
			// Caller commands with a chosen behavior inside the identified transaction.
			return UpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand, updateBehavior, this.TransactionManager.GetTransaction(transactionID));
		}
	}
}
