/*
 * Maps rows of one database table to DataItem objects and back for a single item type, using the
 * connection, transaction manager and logging held by DataAdapterBase. Each read or write gets its
 * SQL from a lazily created CommandBuilder. It then fills the command's parameters from
 * primary-key arrays or item values, attaches a transaction when one is given, calls WriteLog and
 * runs the command through Database. The public overloads only resolve a transaction (the
 * manager's default, or one looked up by ID), wrap a single key in an array, or turn column and
 * condition expressions into names and commands. They then call the protected core methods that
 * take an IDbTransaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BriteLio.Data;
using BriteLio.Data.Common;
using BriteLio.Data.Common.Builders;
using BriteLio.Data.Common.Builders.Expressions;
using BriteLio.Data.Common.Factories;
using BriteLio.Data.Common.Managers;
using BriteLio.Data.Expressions;
using System.Data.Common;

namespace BriteLio.Data.Providers.Adapters
{
	/// <summary>
	/// Keeps three pieces of state that are built on first use and then cached: the CommandBuilder,
	/// the full-table mapping and a prototype item used for cloning. None of them is rebuilt after
	/// creation, so assigning definitionName, the connection or the database type later does not
	/// reach commands or items that are already built.
	/// </summary>
	public class DataItemAdapter : DataAdapterBase, IDataItemAdapter
	{
		/// <summary>
		/// Reads one column of the reader's current row by its source name and converts it to the
		/// CLR type that matches the column's DbType. The caller must already have called Read
		/// successfully. A database NULL comes back as DBNull.Value, not null, and no conversion is
		/// tried for it.
		/// </summary>
		public static object GetDataReaderValue(IDataReader dataReader, string sourceName, DbType dbType)
		{
			// The ordinal is resolved on every call. A source name the reader does not contain
			// makes GetOrdinal throw rather than return a default value.
			int index = dataReader.GetOrdinal(sourceName);
			if (dataReader.IsDBNull(index)) return DBNull.Value;
			object value = dataReader.GetValue(index);
			// Each Convert call turns the provider's value into the exact type expected. For
			// example, a long 42 read for an Int32 column becomes an int 42, and a decimal 2.5
			// passed to Convert.ToInt32 rounds to even and gives 2. A value outside the target
			// type's range throws OverflowException.
			switch (dbType)
			{
				case DbType.String:
					return Convert.ToString(value);
				case DbType.Int32:
					return Convert.ToInt32(value);
				case DbType.Boolean:
					return Convert.ToBoolean(value);
				case DbType.Decimal:
					return Convert.ToDecimal(value);
				case DbType.DateTime:
					return Convert.ToDateTime(value);
				// Guids may be stored as text or as raw bytes. A string must parse as a Guid and a
				// byte array must hold exactly 16 bytes, or the Guid constructor throws. Any other
				// value, such as a Guid the provider already returns, passes through unchanged.
				case DbType.Guid:
					if (value is string) return new Guid(value as string);
					if (value is byte[])return new Guid(value as byte[]);
					return value;
				case DbType.Single:
					return Convert.ToSingle(value);
				case DbType.Double:
					return Convert.ToDouble(value);
				case DbType.Byte:
					return Convert.ToByte(value);
				case DbType.Int16:
					return Convert.ToInt16(value);
				case DbType.Int64:
					return Convert.ToInt64(value);
				// Binary, Object and every DbType without its own case are returned exactly as the
				// reader gave them.
				case DbType.Binary:
					return value;
				case DbType.Object:
					return value;
				default:
					return value;
			}
		}
		
		/// <summary>
		/// Item type handled by this adapter. A DataItem subclass is instantiated directly; any
		/// other type is wrapped by a plain DataItem.
		/// </summary>
		protected Type dataItemType;
		public Type DataItemType
		{
			get
			{
				return dataItemType;
			}
		}
		
		/// <summary>
		/// When non-null, this name is passed to both the CommandBuilder constructor and the plain
		/// DataItem constructor. When null, the overloads without it are used.
		/// </summary>
		protected string definitionName;
		public string DefinitionName
		{
			get
			{
				return definitionName;
			}
		}
		
		protected CommandBuilder commandBuilder;
		/// <summary>
		/// Built on first access by the virtual CreateCommandBuilder and reused by every command
		/// afterwards. The definitionName and database type in effect at that moment are fixed into
		/// it.
		/// </summary>
		public CommandBuilder CommandBuilder
		{
			get
			{
				if (commandBuilder == null)
				{
					commandBuilder = CreateCommandBuilder();
				}
				return commandBuilder;
			}
		}
		
		protected DataTableMapping defaultDataTableMapping;
		/// <summary>
		/// Mapping for every column, fetched once from the builder. Insert, Delete, the item-based
		/// and key-based Update, Exists and the table expression use it. The column-restricted
		/// overloads request their own narrower mapping on each call instead.
		/// </summary>
		public DataTableMapping DefaultDataTableMapping
		{
			get
			{
				if (defaultDataTableMapping == null)
				{
					defaultDataTableMapping = this.CommandBuilder.CommonCommandBuilder.GetDataTableMapping();
				}
				return defaultDataTableMapping;
			}
		}

		/// <summary>
		/// When true, CreateDataItem clones the cached prototype instead of constructing each item.
		/// This class never assigns the field after initialization, so a subclass changes the
		/// behaviour through the protected field.
		/// </summary>
		protected bool cloneDataItem = true; // default : true
		public bool CloneDataItem
		{
			get
			{
				return cloneDataItem;
			}
		}

		protected DataItem defaultDataItem;
		/// <summary>
		/// Prototype built once by CreateDataItemInternal. CreateDataItem hands out clones of it
		/// while cloneDataItem is true.
		/// </summary>
		public DataItem DefaultDataItem
		{
			get
			{
				if (defaultDataItem == null)
				{
					defaultDataItem = CreateDataItemInternal();
				}
				return defaultDataItem;
			}
		}
		
		/// <summary>
		/// Creates its own connection from ConnectionFactory and records the database type and
		/// provider name of the configured setting, so GetDatabaseType can return them without
		/// probing the connection. The transaction manager is then created over that new
		/// connection, so it has to come after the connection assignment.
		/// </summary>
		public DataItemAdapter(Type dataItemType)
		{
			this.dataItemType = dataItemType;
			connection = ConnectionFactory.CreateConnection();
			DatabaseType databaseType;
			string providerName;
			ConnectionFactory.GetConnectionSetting(out databaseType, out providerName);
			_databaseType = databaseType;
			_providerName = providerName;
			transactionManager = TransactionManagerFactory.CreateTransactionManager(connection);
		}
		
		/// <summary>
		/// Uses the caller's connection and creates a new transaction manager over it. The database
		/// type and provider name are not assigned here, so whatever values those fields already
		/// hold decide what GetDatabaseType returns.
		/// </summary>
		public DataItemAdapter(Type dataItemType, IDbConnection connection)
		{
			this.dataItemType = dataItemType;
			this.connection = connection;
			transactionManager = TransactionManagerFactory.CreateTransactionManager(this.connection);
		}
		
		/// <summary>
		/// The chained constructor runs first; the explicit database type and provider name then
		/// overwrite whatever it left.
		/// </summary>
		public DataItemAdapter(Type dataItemType, IDbConnection connection, DatabaseType databaseType, string providerName)
			:this(dataItemType, connection)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}
		
		/// <summary>
		/// Shares an existing transaction manager and takes the connection from it. Transaction IDs
		/// issued by that manager can therefore be passed to this adapter's transactionID
		/// overloads. The database type and provider name are not assigned here.
		/// </summary>
		public DataItemAdapter(Type dataItemType, TransactionManager transactionManager, ILogManager logManager)
		{
			this.dataItemType = dataItemType;
			this.transactionManager = transactionManager;
			connection = transactionManager.Connection;
			_logManager = logManager;
		}
		
		/// <summary>
		/// Runs the manager-based constructor first, then fixes the database type and provider
		/// name.
		/// </summary>
		public DataItemAdapter(Type dataItemType, TransactionManager transactionManager, DatabaseType databaseType, string providerName, ILogManager logManager)
			:this(dataItemType, transactionManager, logManager)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}
		
		/// <summary>
		/// Chains to the factory-connection constructor, so the configured setting's type and
		/// provider are recorded, and then sets the definition name before any lazy builder exists.
		/// </summary>
		public DataItemAdapter(Type dataItemType, string definitionName)
			:this(dataItemType)
		{
			this.definitionName = definitionName;
		}
		
		/// <summary>
		/// The explicit type and provider override the ones just read from the configured
		/// connection setting.
		/// </summary>
		public DataItemAdapter(Type dataItemType, string definitionName, DatabaseType databaseType, string providerName)
			:this(dataItemType, definitionName)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}
		
		/// <summary>
		/// The connection constructor runs first; the definition name is set afterwards but still
		/// before CommandBuilder is first read.
		/// </summary>
		public DataItemAdapter(Type dataItemType, string definitionName, IDbConnection connection)
			:this(dataItemType, connection)
		{
			this.definitionName = definitionName;
		}
		
		/// <summary>
		/// Chain order: connection, then definition name, then the explicit database type and
		/// provider name.
		/// </summary>
		public DataItemAdapter(Type dataItemType, string definitionName, IDbConnection connection, DatabaseType databaseType, string providerName)
			:this(dataItemType, definitionName, connection)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}
		
		/// <summary>
		/// Shares the manager's connection and transactions, and adds a definition name before
		/// anything lazy is built.
		/// </summary>
		public DataItemAdapter(Type dataItemType, string definitionName, TransactionManager transactionManager, ILogManager logManager)
			:this(dataItemType, transactionManager, logManager)
		{
			this.definitionName = definitionName;
		}
		
		/// <summary>
		/// Chain order: manager and log manager, then definition name, then the explicit database
		/// type and provider name.
		/// </summary>
		public DataItemAdapter(Type dataItemType, string definitionName, TransactionManager transactionManager, DatabaseType databaseType, string providerName, ILogManager logManager)
			:this(dataItemType, definitionName, transactionManager, logManager)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}

		/// <summary>
		/// Virtual, so a subclass can return its own builder. It is called once, by the
		/// CommandBuilder property, and the database type is resolved through GetDatabaseType at
		/// that point.
		/// </summary>
		public virtual CommandBuilder CreateCommandBuilder()
		{
			DatabaseType databaseType = GetDatabaseType();
			if (definitionName != null)
			{
				return new CommandBuilder(connection, databaseType, _providerName, dataItemType, definitionName);
			}
			else
			{
				return new CommandBuilder(connection, databaseType, _providerName, dataItemType);
			}
		}

		public virtual DatabaseType GetDatabaseType()
		{
			// The connection is asked for its type only when no type is stored (Unknown) and
			// ProviderManager does not know the provider name. A known provider name keeps the
			// stored value, even Unknown, without probing the connection.
			if (_databaseType == DatabaseType.Unknown && !ProviderManager.Instance.ProviderExists(_providerName))
			{
				return ConnectionFactory.GetDatabaseType(connection);
			}
			else
			{
				return _databaseType;
			}
		}

		/// <summary>
		/// A DataItem subclass is created through its public parameterless constructor by
		/// Activator, which throws MissingMethodException if the subclass has none. Any other type
		/// is wrapped in a plain DataItem together with the definition name.
		/// </summary>
		DataItem CreateDataItemInternal()
		{
			if (dataItemType.IsSubclassOf(typeof(DataItem)))
			{
				return Activator.CreateInstance(dataItemType) as DataItem;
			}
			else
			{
				return new DataItem(dataItemType, definitionName);
			}
		}
		
		/// <summary>
		/// Every item produced by the read methods comes from here. With cloning on, each one
		/// starts as a copy of the prototype's state rather than whatever a constructor would set.
		/// </summary>
		public virtual DataItem CreateDataItem()
		{
			if (cloneDataItem)
			{
				return DefaultDataItem.Clone();
			}
			else
			{
				return CreateDataItemInternal();
			}
		}
		
		/// <summary>
		/// For a DataItem subclass T the list is built by reflection as List&lt;T&gt;, so callers
		/// may cast the returned IList to List&lt;T&gt;; for other types it is
		/// List&lt;DataItem&gt;. Adding an object that is not a T to the typed list through
		/// IList.Add throws ArgumentException.
		/// </summary>
		public virtual IList CreateDataItemList()
		{
			if (dataItemType.IsSubclassOf(typeof(DataItem)))
			{
				Type listType = typeof(List<>);
				Type type = listType.MakeGenericType(dataItemType);
				return Activator.CreateInstance(type) as IList;
			}
			else
			{
				return new List<DataItem>();
			}
		}

		/// <summary>
		/// Matches key values to parameters by column name rather than by position. For key name i
		/// it asks CommandBuilder.GetOriginalMappingParameterByColumn for that column's parameter
		/// and assigns primaryKeys[i]; a name with no matching parameter is skipped. Example: names
		/// {OrderId, LineNo} with keys {7, 2} set OrderId's parameter to 7 and LineNo's to 2,
		/// whatever order the parameters have in the command.
		/// </summary>
		public static void SetPrimaryKeyValue(string[] primaryKeyNames, object[] primaryKeys, IDbCommand command)
		{
			int i = 0;
			// primaryKeys must have at least as many entries as primaryKeyNames, or indexing
			// throws IndexOutOfRangeException.
			while (i < primaryKeyNames.Length)
			{
				string primaryKeyName = primaryKeyNames[i];
				IDbDataParameter dataParameter = CommandBuilder.GetOriginalMappingParameterByColumn(command.Parameters, primaryKeyName);
				if (dataParameter != null)
				{
					dataParameter.Value = primaryKeys[i];
				}
				i++;
			}
		}
		
		protected virtual void SetPrimaryKeyValue(object[] primaryKeys, IDbCommand command)
		{
			// The key names come from the builder's table definition, so primaryKeys must follow
			// that column order.
			string[] primaryKeyNames = CommandBuilder.CommonCommandBuilder.GetPrimaryKeyNames();
			SetPrimaryKeyValue(primaryKeyNames, primaryKeys, command);
		}

		/// <summary>
		/// Begins a transaction on the shared manager. The returned ID is the value the string
		/// transactionID overloads of this class accept.
		/// </summary>
		public virtual string BeginTransaction()
		{
			return this.transactionManager.BeginTransaction();
		}
		
		/// <summary>
		/// Same as the parameterless form, but with the caller's isolation level.
		/// </summary>
		public virtual string BeginTransaction(IsolationLevel isolationLevel)
		{
			return this.transactionManager.BeginTransaction(isolationLevel);
		}
		
		/// <summary>
		/// The overloads without an ID leave the choice of transaction to the manager.
		/// </summary>
		public virtual void CommitTransaction()
		{
			this.transactionManager.CommitTransaction();
		}
		
		/// <summary>
		/// Commits the transaction the manager has registered under this ID.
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
		/// Rolls back the transaction the manager has registered under this ID.
		/// </summary>
		public virtual void RollbackTransaction(string transactionID)
		{
			this.transactionManager.RollbackTransaction(transactionID);
		}
		
		/// <summary>
		/// Reads every column: the condition select is built for the full column list, and the
		/// item's own ColumnNames decide which values are copied.
		/// </summary>
		protected virtual int Fill(DataItem dataItem, object[] primaryKeys, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetConditionSelectCommand(out dataTableMapping);
			string[] columnNames = dataItem.ColumnNames; //Define them all
			return Fill(command, dataTableMapping, dataItem, primaryKeys, columnNames, transaction);
		}
		
		/// <summary>
		/// Refreshes an item from the row matching its current key values.
		/// </summary>
		protected virtual int Fill(DataItem dataItem, IDbTransaction transaction)
		{
			return Fill(dataItem, dataItem.PrimaryKeys, transaction);
		}
		
		/// <summary>
		/// The argument must be an IDbDataParameter. Any other object makes the as-cast yield null,
		/// and the assignment then throws NullReferenceException.
		/// </summary>
		public void SetParameterValue(object parameter, object value)
		{
			(parameter as IDbDataParameter).Value = value;
		}
		
		/// <summary>
		/// Binds by position: parameter i receives primaryKeys[i], so the key array must follow the
		/// order of the condition select's parameters and be at least as long as that list, or
		/// indexing throws. Only the first returned row is read. It returns 1 when a row was copied
		/// into the item, and 0 when none matched, in which case the item keeps its previous
		/// values.
		/// </summary>
		protected int Fill(IDbCommand command, DataTableMapping dataTableMapping, DataItem dataItem, object[] primaryKeys, string[] columnNames, IDbTransaction transaction)
		{
			int i = 0;
			while (i < command.Parameters.Count)
			{
				SetParameterValue(command.Parameters[i], primaryKeys[i]);
				i++;
			}
			// A transaction is attached only when non-null; otherwise the command's Transaction
			// property is left as the builder produced it.
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			WriteLog(command);
			int recordCount = 0;
			// The reader is closed in finally, so a failed conversion inside the loop does not
			// leave it open on the connection, where it could block later commands.
			IDataReader dataReader = Database.ExecuteReaderCommand(command);
			try
			{
				if (dataReader.Read())
				{
					recordCount = 1;
					foreach (string columnName in columnNames)
					{
						// The DbType comes from the table definition and the source name from the
						// mapping, so a column mapped to a differently named field is still read
						// from the right reader column.
						DataColumnDefinition dataColumnDefinition = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[columnName];
						string sourceName = CommonCommandBuilder.GetDataColumnSourceColumn(dataTableMapping, columnName);
						DbType dbType = dataColumnDefinition.DbType;
						dataItem[columnName] = GetDataReaderValue(dataReader, sourceName, dbType);
					}
				}
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}
			return recordCount;
		}
		
		/// <summary>
		/// Column-restricted read: the select lists only columnNames and only those values are
		/// copied, so the item's other values keep what they held before.
		/// </summary>
		protected virtual int Fill(DataItem dataItem, object[] primaryKeys, string[] columnNames, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetConditionSelectCommand(columnNames, out dataTableMapping);
			return Fill(command, dataTableMapping, dataItem, primaryKeys, columnNames, transaction);
		}
		
		/// <summary>
		/// Uses the item's own current key values with the restricted column list.
		/// </summary>
		protected virtual int Fill(DataItem dataItem, string[] columnNames, IDbTransaction transaction)
		{
			return Fill(dataItem, dataItem.PrimaryKeys, columnNames, transaction);
		}
		
		/// <summary>
		/// The fill count is ignored. When no row matches, the caller still gets a new item, not
		/// null, holding only the prototype or constructor values.
		/// </summary>
		protected virtual DataItem GetData(object[] primaryKeys, IDbTransaction transaction)
		{
			DataItem dataItem = CreateDataItem();
			Fill(dataItem, primaryKeys, transaction);
			return dataItem;
		}
		
		/// <summary>
		/// Fills the instance passed in, keyed by its own PrimaryKeys, and returns that same
		/// instance.
		/// </summary>
		protected virtual DataItem GetData(DataItem dataItem, IDbTransaction transaction)
		{
			Fill(dataItem, transaction);
			return dataItem;
		}
		
		/// <summary>
		/// Like the full-column GetData, this returns a non-null item even when no row matched;
		/// only columnNames are filled.
		/// </summary>
		protected virtual DataItem GetData(object[] primaryKeys, string[] columnNames, IDbTransaction transaction)
		{
			DataItem dataItem = CreateDataItem();
			Fill(dataItem, primaryKeys, columnNames, transaction);
			return dataItem;
		}
		
		/// <summary>
		/// Refreshes only columnNames on the caller's instance.
		/// </summary>
		protected virtual DataItem GetData(DataItem dataItem, string[] columnNames, IDbTransaction transaction)
		{
			Fill(dataItem, columnNames, transaction);
			return dataItem;
		}

        /// <summary>
        /// Insert and Update skip a parameter for which this returns true and leave its Value
        /// untouched.
        /// </summary>
        public static bool GetSourceColumnNullMapping(IDbDataParameter parameter)
        {
            return DataParameterManager.GetSourceColumnNullMapping(parameter);
        }
		
		/// <summary>
		/// Builds the insert from the full default mapping. Each Current-version parameter gets the
		/// item value named by its SourceColumn; parameters with a null mapping or another source
		/// version keep whatever value they already had. Returns the affected-row count from
		/// ExecuteNonQueryCommand.
		/// </summary>
		protected virtual int Insert(DataItem dataItem, IDbTransaction transaction)
		{
			IDbCommand command = CommandBuilder.GetInsertCommand(DefaultDataTableMapping, false);
			foreach (IDbDataParameter dataParameter in command.Parameters)
			{
			    if (!GetSourceColumnNullMapping(dataParameter) && dataParameter.SourceVersion == DataRowVersion.Current)
				{
					object value = dataItem[dataParameter.SourceColumn];
					// A null item value is sent as DBNull.Value, because ADO.NET providers treat a
					// null parameter Value as not supplied rather than as SQL NULL.
					if (value == null)
					{
						dataParameter.Value = DBNull.Value;
					}
					else
					{
						dataParameter.Value = value;
					}
				}
			}
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			WriteLog(command);
			return Database.ExecuteNonQueryCommand(command);
		}
		
		protected virtual int Insert(DataItem dataItem, string[] columnNames, IDbTransaction transaction)
		{
			// Same binding rules as the full insert, but the mapping is limited to columnNames, so
			// the command only carries parameters for those columns.
			DataTableMapping dataTableMapping = CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
			IDbCommand command = CommandBuilder.GetInsertCommand(dataTableMapping, false);
			foreach (IDbDataParameter dataParameter in command.Parameters)
			{
			    if (!GetSourceColumnNullMapping(dataParameter) && dataParameter.SourceVersion == DataRowVersion.Current)
				{
					string columnName = dataParameter.SourceColumn;
					object value = dataItem[columnName];
					if (value == null)
					{
						dataParameter.Value = DBNull.Value;
					}
					else
					{
						dataParameter.Value = value;
					}
				}
			}
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			WriteLog(command);
			return Database.ExecuteNonQueryCommand(command);
		}
		
		/// <summary>
		/// Deletes by the item's current key values.
		/// </summary>
		protected virtual int Delete(DataItem dataItem, IDbTransaction transaction)
		{
			object[] primaryKeys = dataItem.PrimaryKeys;
			return Delete(primaryKeys, transaction);
		}
		
		/// <summary>
		/// Every parameter of the delete command takes the next key value in order, with no name
		/// matching. primaryKeys must therefore follow the builder's key order and supply one value
		/// per parameter. Returns the number of rows removed, for example 0 when the key no longer
		/// exists.
		/// </summary>
		protected virtual int Delete(object[] primaryKeys, IDbTransaction transaction)
		{
			IDbCommand command = CommandBuilder.GetDeleteCommand(DefaultDataTableMapping, false);
			int i = 0;
			foreach (IDbDataParameter dataParameter in command.Parameters)
			{
				dataParameter.Value = primaryKeys[i];
				i++;
			}
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			WriteLog(command);
			return Database.ExecuteNonQueryCommand(command);
		}
		
		/// <summary>
		/// Every parameter not flagged by a null mapping is filled from the item by SourceColumn,
		/// whatever its source version. Parameters bound to original values therefore receive the
		/// item's current values too, so the row is identified by what the item holds now. Null
		/// item values become DBNull.Value.
		/// </summary>
		protected virtual int Update(DataTableMapping dataTableMapping, DataItem dataItem, IDbTransaction transaction)
		{
			IDbCommand command = CommandBuilder.GetUpdateCommand(dataTableMapping, false, false);
			foreach (IDbDataParameter dataParameter in command.Parameters)
			{
				if (!GetSourceColumnNullMapping(dataParameter))
				{
					object value = dataItem[dataParameter.SourceColumn];
					if (value == null)
					{
						dataParameter.Value = DBNull.Value;
					}
					else
					{
						dataParameter.Value = value;
					}
				}
			}
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			WriteLog(command);
			return Database.ExecuteNonQueryCommand(command);
		}
		
		/// <summary>
		/// Parameters with SourceVersion Original take the explicit keys in order, one key per such
		/// parameter; all other parameters take the item's current values. An item can thus be
		/// written over the row identified by primaryKeys even when its own key columns hold other
		/// values. Example: keys {5} and an item whose key column holds 7 bind 5 to the
		/// original-version parameter and 7 to the current-version one.
		/// </summary>
		protected virtual int Update(DataTableMapping dataTableMapping, object[] primaryKeys, DataItem dataItem, IDbTransaction transaction)
		{
			IDbCommand command = CommandBuilder.GetUpdateCommand(dataTableMapping, false, false);
			int i = 0;
			foreach (IDbDataParameter dataParameter in command.Parameters)
			{
				if (!GetSourceColumnNullMapping(dataParameter))
				{
					if (dataParameter.SourceVersion == DataRowVersion.Original)
					{
						// The key index advances only on original-version parameters, so
						// current-version parameters between them do not consume keys.
						dataParameter.Value = primaryKeys[i];
						i++;
					}
					else
					{
						object value = dataItem[dataParameter.SourceColumn];
						if (value == null)
						{
							dataParameter.Value = DBNull.Value;
						}
						else
						{
							dataParameter.Value = value;
						}
					}
				}
			}
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			WriteLog(command);
			return Database.ExecuteNonQueryCommand(command);
		}
		
		/// <summary>
		/// Uses the full default mapping, so every mapped column is written from the item.
		/// </summary>
		protected virtual int Update(DataItem dataItem, IDbTransaction transaction)
		{
			return Update(DefaultDataTableMapping, dataItem, transaction);
		}
		
		/// <summary>
		/// Full-column update of the row identified by the explicit keys.
		/// </summary>
		protected virtual int Update(object[] primaryKeys, DataItem dataItem, IDbTransaction transaction)
		{
			return Update(DefaultDataTableMapping, primaryKeys, dataItem, transaction);
		}
		
		/// <summary>
		/// Narrows the mapping to columnNames before building the update, so only those columns are
		/// written. A new mapping is requested on every call instead of being cached.
		/// </summary>
		protected virtual int Update(DataItem dataItem, string[] columnNames, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping = CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
			return Update(dataTableMapping, dataItem, transaction);
		}
		
		/// <summary>
		/// Restricted-column update of the row identified by the explicit keys, with the same
		/// positional key binding.
		/// </summary>
		protected virtual int Update(object[] primaryKeys, DataItem dataItem, string[] columnNames, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping = CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
			return Update(dataTableMapping, primaryKeys, dataItem, transaction);
		}
		
		/// <summary>
		/// Checks existence by the item's current key values.
		/// </summary>
		protected virtual bool Exists(DataItem dataItem, IDbTransaction transaction)
		{
			object[] primaryKeys = dataItem.PrimaryKeys;
			return Exists(primaryKeys, transaction);
		}
		
		/// <summary>
		/// The exists command's parameters are filled positionally from primaryKeys, as in Delete.
		/// The scalar result is converted to an int and any count above zero means the row exists.
		/// A null scalar converts to 0 and reads as absent.
		/// </summary>
		protected virtual bool Exists(object[] primaryKeys, IDbTransaction transaction)
		{
			IDbCommand command = CommandBuilder.GetExistsCommand(DefaultDataTableMapping);
			int i = 0;
			foreach (IDbDataParameter dataParameter in command.Parameters)
			{
				dataParameter.Value = primaryKeys[i];
				i++;
			}
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			WriteLog(command);
			int count = Convert.ToInt32(Database.ExecuteScalarCommand(command));
			return count > 0;
		}
		
		/// <summary>
		/// Chooses between Update and Insert with a separate Exists query, so each save costs two
		/// commands. Both receive the same transaction argument, so passing a transaction keeps the
		/// check and the write inside it. The return value is the row count from whichever write
		/// ran.
		/// </summary>
		protected virtual int Save(DataItem dataItem, IDbTransaction transaction)
		{
			if (Exists(dataItem, transaction))
			{
				return Update(dataItem, transaction);
			}
			else
			{
				return Insert(dataItem, transaction);
			}
		}
		
		/// <summary>
		/// The existence check still uses the full default mapping and the item's keys; only the
		/// update or insert is limited to columnNames.
		/// </summary>
		protected virtual int Save(DataItem dataItem, string[] columnNames, IDbTransaction transaction)
		{
			if (Exists(dataItem, transaction))
			{
				return Update(dataItem, columnNames, transaction);
			}
			else
			{
				return Insert(dataItem, columnNames, transaction);
			}
		}
		
		/// <summary>
		/// Resolves each column's reader field name and DbType once per query, so the row loops
		/// only do dictionary lookups. Duplicate names in columnNames make Dictionary.Add throw
		/// ArgumentException before the command runs.
		/// </summary>
		void GetSourceNames(DataTableMapping dataTableMapping, string[] columnNames, out Dictionary<string, string> sourceNames, out Dictionary<string, DbType> dbTypes)
		{
			sourceNames = new Dictionary<string, string>();
			dbTypes = new Dictionary<string, DbType>();
			foreach (string columnName in columnNames)
			{
				DataColumnDefinition dataColumnDefinition = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[columnName];
				string sourceName = CommonCommandBuilder.GetDataColumnSourceColumn(dataTableMapping, columnName);
				DbType dbType = dataColumnDefinition.DbType;
				sourceNames.Add(columnName, sourceName);
				dbTypes.Add(columnName, dbType);
			}
		}
		
		/// <summary>
		/// Builds one item per row with all of the item type's columns. The first item is created
		/// before the loop both to supply the column names and to receive the first row. A fresh
		/// item is created after each row, so when the reader ends one extra item has been made and
		/// is dropped. Returns the number of rows added; the list is empty, not null, when no row
		/// came back.
		/// </summary>
		protected int FillDataItemList(IDbCommand command, DataTableMapping dataTableMapping, out IList dataItemList)
		{
			dataItemList = CreateDataItemList();
			DataItem dataItem = CreateDataItem();
			string[] columnNames = dataItem.ColumnNames;
			Dictionary<string, string> sourceNames;
			Dictionary<string, DbType> dbTypes;
			GetSourceNames(dataTableMapping, columnNames, out sourceNames, out dbTypes);
			WriteLog(command);
			IDataReader dataReader = Database.ExecuteReaderCommand(command);
			int count = 0;
			try
			{
				while (dataReader.Read())
				{
					foreach (string columnName in columnNames)
					{
						dataItem[columnName] = GetDataReaderValue(dataReader, sourceNames[columnName], dbTypes[columnName]);
					}
					dataItemList.Add(dataItem);
					count++;
					dataItem = CreateDataItem();
				}
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}
			return count;
		}
		
		/// <summary>
		/// Each item is created inside the loop, so no spare item is made. Only columnNames are
		/// copied; an item's other values are whatever CreateDataItem gave it.
		/// </summary>
		protected int FillDataItemList(IDbCommand command, DataTableMapping dataTableMapping, string[] columnNames, out IList dataItemList)
		{
			dataItemList = CreateDataItemList();
			Dictionary<string, string> sourceNames;
			Dictionary<string, DbType> dbTypes;
			GetSourceNames(dataTableMapping, columnNames, out sourceNames, out dbTypes);
			WriteLog(command);
			IDataReader dataReader = Database.ExecuteReaderCommand(command);
			int count = 0;
			try
			{
				while (dataReader.Read())
				{
					DataItem dataItem = CreateDataItem();
					foreach (string columnName in columnNames)
					{
						dataItem[columnName] = GetDataReaderValue(dataReader, sourceNames[columnName], dbTypes[columnName]);
					}
					dataItemList.Add(dataItem);
					count++;
				}
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}
			return count;
		}
		
		/// <summary>
		/// Whole-table read with the full mapping. The result is a list with one item per row,
		/// empty but not null when there are none.
		/// </summary>
		protected virtual IList GetDataList(IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			IList dataItemList;
			FillDataItemList(command, dataTableMapping, out dataItemList);
			return dataItemList;
		}
		
		/// <summary>
		/// The select lists only columnNames, and the same names drive the copy into each item.
		/// </summary>
		protected virtual IList GetDataList(string[] columnNames, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			IList dataItemList;
			FillDataItemList(command, dataTableMapping, columnNames, out dataItemList);
			return dataItemList;
		}
		
		/// <summary>
		/// The condition command is handed to the builder, which returns the select and the mapping
		/// used to read its rows. All columns are copied.
		/// </summary>
		protected virtual IList GetDataList(CommonCommand conditionCommand, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			IList dataItemList;
			FillDataItemList(command, dataTableMapping, out dataItemList);
			return dataItemList;
		}
		
		/// <summary>
		/// Combines a column restriction with a condition command; the same columnNames array
		/// drives both the select and the copy.
		/// </summary>
		protected virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			IList dataItemList;
			FillDataItemList(command, dataTableMapping, columnNames, out dataItemList);
			return dataItemList;
		}
		
		/// <summary>
		/// Paging happens on the client: rows before startRecord are read and skipped, and reading
		/// stops once maxRecords items have been added, so the database still sends the skipped
		/// rows. Example: startRecord 10 and maxRecords 5 over 30 rows skip rows 0 to 9, copy rows
		/// 10 to 14, and return 5. maxRecords 0 reads one row and returns an empty list.
		/// </summary>
		protected int FillDataItemList(IDbCommand command, DataTableMapping dataTableMapping, out IList dataItemList, int startRecord, int maxRecords)
		{
			dataItemList = CreateDataItemList();
			DataItem dataItem = CreateDataItem();
			string[] columnNames = dataItem.ColumnNames;
			Dictionary<string, string> sourceNames;
			Dictionary<string, DbType> dbTypes;
			GetSourceNames(dataTableMapping, columnNames, out sourceNames, out dbTypes);
			WriteLog(command);
			IDataReader dataReader = Database.ExecuteReaderCommand(command);
			int index = 0;
			int count = 0;
			try
			{
				// Read is evaluated before the count test, so one row past the page is fetched
				// before the loop ends.
				while (dataReader.Read() && count < maxRecords)
				{
					if (index >= startRecord)
					{
						foreach (string columnName in columnNames)
						{
							dataItem[columnName] = GetDataReaderValue(dataReader, sourceNames[columnName], dbTypes[columnName]);
						}
						dataItemList.Add(dataItem);
						count++;
						// A new item is created only while another row may still be added, so the
						// last filled item is not followed by an unused one.
						if (count < maxRecords)
						{
							dataItem = CreateDataItem();
						}
					}
					index++;
				}
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}
			return count;
		}
		
		/// <summary>
		/// Column-restricted paging with the same skip and stop rules; each item is created only
		/// for a row that falls inside the page.
		/// </summary>
		protected int FillDataItemList(IDbCommand command, DataTableMapping dataTableMapping, string[] columnNames, out IList dataItemList, int startRecord, int maxRecords)
		{
			dataItemList = CreateDataItemList();
			Dictionary<string, string> sourceNames;
			Dictionary<string, DbType> dbTypes;
			GetSourceNames(dataTableMapping, columnNames, out sourceNames, out dbTypes);
			WriteLog(command);
			IDataReader dataReader = Database.ExecuteReaderCommand(command);
			int index = 0;
			int count = 0;
			try
			{
				while (dataReader.Read() && count < maxRecords)
				{
					if (index >= startRecord)
					{
						DataItem dataItem = CreateDataItem();
						foreach (string columnName in columnNames)
						{
							dataItem[columnName] = GetDataReaderValue(dataReader, sourceNames[columnName], dbTypes[columnName]);
						}
						dataItemList.Add(dataItem);
						count++;
					}
					index++;
				}
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}
			return count;
		}
		
		/// <summary>
		/// Page over the whole table. Both arguments pass straight to the client-side paging fill,
		/// so rows come in whatever order the select returns them.
		/// </summary>
		protected virtual IList GetDataList(int startRecord, int maxRecords, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			IList dataItemList;
			FillDataItemList(command, dataTableMapping, out dataItemList, startRecord, maxRecords);
			return dataItemList;
		}
		
		/// <summary>
		/// Page over the whole table with only columnNames selected and copied.
		/// </summary>
		protected virtual IList GetDataList(string[] columnNames, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			IList dataItemList;
			FillDataItemList(command, dataTableMapping, columnNames, out dataItemList, startRecord, maxRecords);
			return dataItemList;
		}
		
		/// <summary>
		/// Page over the rows selected by the condition command. GetDataByCondition relies on this
		/// with startRecord 0 and maxRecords 1.
		/// </summary>
		protected virtual IList GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			IList dataItemList;
			FillDataItemList(command, dataTableMapping, out dataItemList, startRecord, maxRecords);
			return dataItemList;
		}
		
		/// <summary>
		/// Page over conditioned rows with a column restriction.
		/// </summary>
		protected virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			IList dataItemList;
			FillDataItemList(command, dataTableMapping, columnNames, out dataItemList, startRecord, maxRecords);
			return dataItemList;
		}
		
		/// <summary>
		/// Creates a throwaway item only to learn the item type's full column list; with cloning
		/// on, this clones the prototype.
		/// </summary>
		protected virtual string[] GetDataItemColumnNames()
		{
			DataItem dataItem = this.CreateDataItem();
			return dataItem.ColumnNames;
		}
		
		/// <summary>
		/// Iterator: nothing runs until the caller first advances it. The command then executes and
		/// rows become fresh items one at a time as the caller moves on. The reader stays open
		/// between items and is closed in finally when rows run out or the enumerator is disposed,
		/// as foreach does on early exit. Enumerating the result twice executes the command twice.
		/// </summary>
		IEnumerable GetEnumerator(IDbCommand command, DataTableMapping dataTableMapping, string[] columnNames)
		{
			Dictionary<string, string> sourceNames;
			Dictionary<string, DbType> dbTypes;
			GetSourceNames(dataTableMapping, columnNames, out sourceNames, out dbTypes);
			WriteLog(command);
			IDataReader dataReader = Database.ExecuteReaderCommand(command);
			try
			{
				while (dataReader.Read())
				{
					DataItem dataItem = CreateDataItem();
					foreach (string columnName in columnNames)
					{
						dataItem[columnName] = GetDataReaderValue(dataReader, sourceNames[columnName], dbTypes[columnName]);
					}
					yield return dataItem;
				}
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}
		}

		/// <summary>
		/// The command and transaction are fixed when this is called, but the query runs only when
		/// enumeration starts. The column list comes from a throwaway item.
		/// </summary>
		protected virtual IEnumerable GetEnumerator(IDbTransaction transaction)
		{
			string[] columnNames = this.GetDataItemColumnNames();
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			return GetEnumerator(command, dataTableMapping, columnNames);
		}
		
		/// <summary>
		/// The caller's columnNames drive both the select and the copy into each yielded item.
		/// </summary>
		protected virtual IEnumerable GetEnumerator(string[] columnNames, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			return GetEnumerator(command, dataTableMapping, columnNames);
		}
		
		/// <summary>
		/// Conditioned, lazy read of all columns; the condition command is turned into a select
		/// now, and rows are read later.
		/// </summary>
		protected virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, IDbTransaction transaction)
		{
			string[] columnNames = this.GetDataItemColumnNames();
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			return GetEnumerator(command, dataTableMapping, columnNames);
		}
		
		/// <summary>
		/// Conditioned, lazy read limited to columnNames.
		/// </summary>
		protected virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			return GetEnumerator(command, dataTableMapping, columnNames);
		}
		
		/// <summary>
		/// The same client-side paging as the paged list fill, but lazy. count is raised only after
		/// the consumer asks for the next item, so the loop ends on the read that follows the last
		/// yielded item. Example: startRecord 0 and maxRecords 2 yield rows 0 and 1, and a third
		/// Read happens before the count test stops the loop.
		/// </summary>
		IEnumerable GetEnumerator(IDbCommand command, DataTableMapping dataTableMapping, string[] columnNames, int startRecord, int maxRecords)
		{
			Dictionary<string, string> sourceNames;
			Dictionary<string, DbType> dbTypes;
			GetSourceNames(dataTableMapping, columnNames, out sourceNames, out dbTypes);
			WriteLog(command);
			IDataReader dataReader = Database.ExecuteReaderCommand(command);
			int index = 0;
			int count = 0;
			try
			{
				while (dataReader.Read() && count < maxRecords)
				{
					if (index >= startRecord)
					{
						DataItem dataItem = CreateDataItem();
						foreach (string columnName in columnNames)
						{
							dataItem[columnName] = GetDataReaderValue(dataReader, sourceNames[columnName], dbTypes[columnName]);
						}
						yield return dataItem;
						count++;
					}
					index++;
				}
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
				}
			}
		}

		/// <summary>
		/// Lazy page over all columns of the whole table.
		/// </summary>
		protected virtual IEnumerable GetEnumerator(int startRecord, int maxRecords, IDbTransaction transaction)
		{
			string[] columnNames = this.GetDataItemColumnNames();
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			return GetEnumerator(command, dataTableMapping, columnNames, startRecord, maxRecords);
		}
		
		/// <summary>
		/// Lazy page over the whole table restricted to columnNames.
		/// </summary>
		protected virtual IEnumerable GetEnumerator(string[] columnNames, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			return GetEnumerator(command, dataTableMapping, columnNames, startRecord, maxRecords);
		}
		
		/// <summary>
		/// Lazy page over conditioned rows with every column.
		/// </summary>
		protected virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			string[] columnNames = this.GetDataItemColumnNames();
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			return GetEnumerator(command, dataTableMapping, columnNames, startRecord, maxRecords);
		}
		
		/// <summary>
		/// Lazy page combining a column restriction and a condition command.
		/// </summary>
		protected virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
		{
			DataTableMapping dataTableMapping;
			IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
			if (transaction != null)
			{
				command.Transaction = transaction;
			}
			return GetEnumerator(command, dataTableMapping, columnNames, startRecord, maxRecords);
		}

		// default and base

		public virtual int Fill(DataItem dataItem, object[] primaryKeys)
		{
			// Overloads without a transaction argument pass the manager's DefaultTransaction. When
			// that is null, the core methods attach nothing and the commands run without a
			// transaction.
			return this.Fill(dataItem, primaryKeys, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Fill(DataItem dataItem)
		{
			// The key values come from the item itself.
			return this.Fill(dataItem, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Fill(DataItem dataItem, object[] primaryKeys, string[] columnNames)
		{
			// The keys and column list are passed through unchanged to the restricted fill.
			return this.Fill(dataItem, primaryKeys, columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Fill(DataItem dataItem, string[] columnNames)
		{
			// Restricted fill keyed by the item's own key values.
			return Fill(dataItem, columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual DataItem GetData(object[] primaryKeys)
		{
			// Returns a new item, which is non-null even when no row matches.
			return GetData(primaryKeys, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual DataItem GetData(DataItem dataItem)
		{
			// Returns the same instance that was passed in, after refreshing it.
			return GetData(dataItem, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual DataItem GetData(object[] primaryKeys, string[] columnNames)
		{
			return GetData(primaryKeys, columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual DataItem GetData(DataItem dataItem, string[] columnNames)
		{
			return GetData(dataItem, columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Insert(DataItem dataItem)
		{
			// Returns the affected-row count of the full insert.
			return Insert(dataItem, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Insert(DataItem dataItem, string[] columnNames)
		{
			// Inserts only columnNames.
			return Insert(dataItem, columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Delete(DataItem dataItem)
		{
			// Deletes by the item's own keys.
			return Delete(dataItem, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Delete(object[] primaryKeys)
		{
			// Deletes by the explicit keys, in the builder's key order.
			return Delete(primaryKeys, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Update(DataItem dataItem)
		{
			// The row is located by the item's current values.
			return Update(dataItem, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Update(object[] primaryKeys, DataItem dataItem)
		{
			// The row is located by the explicit keys, and its values come from the item.
			return Update(primaryKeys, dataItem, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Update(DataItem dataItem, string[] columnNames)
		{
			// Writes only columnNames, locating the row by the item's current values.
			return Update(dataItem, columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Update(object[] primaryKeys, DataItem dataItem, string[] columnNames)
		{
			return Update(primaryKeys, dataItem, columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual bool Exists(DataItem dataItem)
		{
			// Existence check by the item's own keys.
			return Exists(dataItem, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual bool Exists(object[] primaryKeys)
		{
			return Exists(primaryKeys, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Save(DataItem dataItem)
		{
			// Exists followed by Update or Insert, both under the default transaction.
			return Save(dataItem, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual int Save(DataItem dataItem, string[] columnNames)
		{
			// Column-restricted upsert under the default transaction.
			return Save(dataItem, columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IList GetDataList()
		{
			// Reads the whole table into a list.
			return GetDataList(this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IList GetDataList(string[] columnNames)
		{
			return GetDataList(columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IList GetDataList(CommonCommand conditionCommand)
		{
			return GetDataList(conditionCommand, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand)
		{
			return GetDataList(columnNames, conditionCommand, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IList GetDataList(int startRecord, int maxRecords)
		{
			// Client-side page of the whole table.
			return GetDataList(startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IList GetDataList(string[] columnNames, int startRecord, int maxRecords)
		{
			return GetDataList(columnNames, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IList GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return GetDataList(conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return GetDataList(columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		public virtual IEnumerable GetEnumerator()
		{
			// Returns a lazy sequence. Note that DefaultTransaction is read now, not when
			// enumeration starts.
			return GetEnumerator(this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames)
		{
			return GetEnumerator(columnNames, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IEnumerable GetEnumerator(CommonCommand conditionCommand)
		{
			return GetEnumerator(conditionCommand, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand)
		{
			return GetEnumerator(columnNames, conditionCommand, this.TransactionManager.DefaultTransaction);
		}

		public virtual IEnumerable GetEnumerator(int startRecord, int maxRecords)
		{
			// Lazy client-side page under the default transaction as it stands at call time.
			return GetEnumerator(startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, int startRecord, int maxRecords)
		{
			return GetEnumerator(columnNames, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return GetEnumerator(conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.DefaultTransaction);
		}

		// by transactionID
		
		public virtual int Fill(DataItem dataItem, object[] primaryKeys, string transactionID)
		{
			// The transactionID overloads look the transaction up by the ID that BeginTransaction
			// returned, and then call the same core methods as the default forms.
			return this.Fill(dataItem, primaryKeys, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Fill(DataItem dataItem, string transactionID)
		{
			// Refreshes the item by its own keys inside the named transaction.
			return this.Fill(dataItem, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Fill(DataItem dataItem, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.Fill(dataItem, primaryKeys, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Fill(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return Fill(dataItem, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual DataItem GetData(object[] primaryKeys, string transactionID)
		{
			// Returns a new item even when no row matches within the transaction.
			return GetData(primaryKeys, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual DataItem GetData(DataItem dataItem, string transactionID)
		{
			return GetData(dataItem, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual DataItem GetData(object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return GetData(primaryKeys, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual DataItem GetData(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return GetData(dataItem, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Insert(DataItem dataItem, string transactionID)
		{
			// Inserts inside the named transaction. A rollback of that transaction undoes the
			// insert.
			return Insert(dataItem, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Insert(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return Insert(dataItem, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Delete(DataItem dataItem, string transactionID)
		{
			return Delete(dataItem, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Delete(object[] primaryKeys, string transactionID)
		{
			// Positional-key delete inside the named transaction.
			return Delete(primaryKeys, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Update(DataItem dataItem, string transactionID)
		{
			return Update(dataItem, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Update(object[] primaryKeys, DataItem dataItem, string transactionID)
		{
			// The explicit keys locate the row and the item supplies the values, inside the named
			// transaction.
			return Update(primaryKeys, dataItem, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Update(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return Update(dataItem, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Update(object[] primaryKeys, DataItem dataItem, string[] columnNames, string transactionID)
		{
			return Update(primaryKeys, dataItem, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual bool Exists(DataItem dataItem, string transactionID)
		{
			return Exists(dataItem, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual bool Exists(object[] primaryKeys, string transactionID)
		{
			// Key-based existence check inside the named transaction.
			return Exists(primaryKeys, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Save(DataItem dataItem, string transactionID)
		{
			// Both the existence check and the write run in the named transaction.
			return Save(dataItem, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual int Save(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return Save(dataItem, columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IList GetDataList(string transactionID)
		{
			// Whole-table list read inside the named transaction.
			return GetDataList(this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IList GetDataList(string[] columnNames, string transactionID)
		{
			return GetDataList(columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IList GetDataList(CommonCommand conditionCommand, string transactionID)
		{
			return GetDataList(conditionCommand, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return GetDataList(columnNames, conditionCommand, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IList GetDataList(int startRecord, int maxRecords, string transactionID)
		{
			// Client-side page inside the named transaction.
			return GetDataList(startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IList GetDataList(string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return GetDataList(columnNames, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IList GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return GetDataList(conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return GetDataList(columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual IEnumerable GetEnumerator(string transactionID)
		{
			// The transaction is looked up now, and the rows are read later while the sequence is
			// enumerated.
			return GetEnumerator(this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, string transactionID)
		{
			return GetEnumerator(columnNames, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, string transactionID)
		{
			return GetEnumerator(conditionCommand, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return GetEnumerator(columnNames, conditionCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual IEnumerable GetEnumerator(int startRecord, int maxRecords, string transactionID)
		{
			// Lazy page bound to the transaction resolved at call time.
			return GetEnumerator(startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return GetEnumerator(columnNames, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return GetEnumerator(conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords, this.TransactionManager.GetTransaction(transactionID));
		}

		// by Primary Key
		
		public virtual int FillByPrimaryKey(DataItem dataItem, object primaryKey)
		{
			// Convenience for tables with a one-column key: the value is wrapped in a one-element
			// array. If the condition select has more than one parameter, indexing that array
			// throws.
			return this.Fill(dataItem, new object[] { primaryKey });
		}
		
		public virtual int FillByPrimaryKey(DataItem dataItem, object primaryKey, string[] columnNames)
		{
			// Single-key fill limited to columnNames.
			return this.Fill(dataItem, new object[] { primaryKey }, columnNames);
		}
		
		public virtual DataItem GetDataByPrimaryKey(object primaryKey)
		{
			// Returns a new item even when no row has this key.
			return GetData(new object[] { primaryKey });
		}
		
		public virtual DataItem GetDataByPrimaryKey(object primaryKey, string[] columnNames)
		{
			return GetData(new object[] { primaryKey }, columnNames);
		}
		
		public virtual int DeleteByPrimaryKey(object primaryKey)
		{
			// The single value is bound to the delete command's first parameter.
			return Delete(new object[] { primaryKey });
		}
		
		public virtual int UpdateByPrimaryKey(object primaryKey, DataItem dataItem)
		{
			// The given key selects the row to overwrite through the original-version parameters,
			// and the item supplies the new values.
			return Update(new object[] { primaryKey }, dataItem);
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string[] columnNames)
		{
			// Same key rule, but only columnNames are written.
			return Update(new object[] { primaryKey }, dataItem, columnNames);
		}
		
		public virtual bool ExistsByPrimaryKey(object primaryKey)
		{
			// Single-key existence check.
			return Exists(new object[] { primaryKey });
		}

		// by Condition

		public virtual DataItem GetDataByCondition(CommonCommand conditionCommand)
		{
			// Fetches at most the first row through the paged list (startRecord 0, maxRecords 1).
			// Which row counts as first depends on the order the select returns.
			IList dataItemList = GetDataList(conditionCommand, 0, 1);
			if (dataItemList.Count > 0)
			{
				return dataItemList[0] as DataItem;
			}
			else
			{
				// Unlike GetData, a miss here gives null rather than an empty item.
				return null;
			}
		}
		
		public virtual DataItem GetDataByCondition(string[] columnNames, CommonCommand conditionCommand)
		{
			// First-row lookup limited to columnNames; returns null when nothing matches.
			IList dataItemList = GetDataList(columnNames, conditionCommand, 0, 1);
			if (dataItemList.Count > 0)
			{
				return dataItemList[0] as DataItem;
			}
			else
			{
				return null;
			}
		}

		public virtual DataItem GetDataByCondition(ConditionExpression conditionExpression)
		{
			// The condition expression is compiled into a CommonCommand by a new builder that
			// knows the columns' DbTypes and the table, and is then handled like a condition
			// command.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataByCondition(expressionCommand);
		}
		
		/// <summary>
		/// Creates a new builder on every call, combining the expression with the table's column
		/// DbTypes and a table expression named after the default mapping's DataSet table.
		/// </summary>
		public ConditionExpressionCommandBuilder CreateConditionExpressionCommandBuilder(ConditionExpression conditionExpression)
		{
			Dictionary<string, DbType> columnsDbTypes = GetColumnsDbTypes();
			TableExpression tableExpression = GetTableExpression();
			return new ConditionExpressionCommandBuilder(conditionExpression, columnsDbTypes, tableExpression);
		}

		Dictionary<string, DbType> GetColumnsDbTypes()
		{
			// The DbTypes dictionary comes from the builder's cached state, so it reflects the
			// definition the CommandBuilder was created with.
			return CommandBuilder.CommonCommandBuilder.DbTypes;
		}

		TableExpression GetTableExpression()
		{
			// Uses DataSetTable, the DataSet-side table name of the default mapping, rather than
			// the source table name.
			return new TableExpression(this.DefaultDataTableMapping.DataSetTable);
		}
		
		public virtual DataItem GetDataByCondition(string[] columnNames, ConditionExpression conditionExpression)
		{
			// Compiles the expression, then takes the first matching row limited to columnNames.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataByCondition(columnNames, expressionCommand);
		}

		public virtual IList GetDataList(ConditionExpression conditionExpression)
		{
			// Compiles the expression into a condition command and reads every matching row.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataList(expressionCommand);
		}
		
		public virtual IList GetDataList(string[] columnNames, ConditionExpression conditionExpression)
		{
			// Compiles the expression and reads only columnNames of each matching row.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataList(columnNames, expressionCommand);
		}
		
		public virtual IList GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// Compiles the expression, then pages on the client as the paged fill does.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataList(expressionCommand, startRecord, maxRecords);
		}
		
		public virtual IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// Compiled condition, column restriction and client-side paging combined.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataList(columnNames, expressionCommand, startRecord, maxRecords);
		}
		
		public virtual IEnumerable GetEnumerator(ConditionExpression conditionExpression)
		{
			// The expression is compiled immediately, while the query runs lazily.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetEnumerator(expressionCommand);
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression)
		{
			// Compiled condition and column restriction, read lazily.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetEnumerator(columnNames, expressionCommand);
		}

		public virtual IEnumerable GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// Compiled condition with lazy client-side paging.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetEnumerator(expressionCommand, startRecord, maxRecords);
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// Compiled condition, column restriction and lazy paging.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetEnumerator(columnNames, expressionCommand, startRecord, maxRecords);
		}

		// by ColumnExpressions
		
		public virtual int Fill(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			// Column expressions are reduced to plain column names by the static helper, and the
			// call goes on through the name-based overload, so the same rules on key order and
			// column lists apply.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Fill(dataItem, primaryKeys, columnNames);
		}
		
		public virtual int Fill(DataItem dataItem, ColumnExpression[] columnExpressions)
		{
			// Restricted fill by the item's own keys, after converting the expressions to names.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Fill(dataItem, columnNames);
		}
		
		public virtual DataItem GetData(object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			// Returns a new item even on a miss, with only the named columns filled.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetData(primaryKeys, columnNames);
		}
		
		public virtual DataItem GetData(DataItem dataItem, ColumnExpression[] columnExpressions)
		{
			// Refreshes only the named columns of the caller's instance.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetData(dataItem, columnNames);
		}
		
		public virtual int Insert(DataItem dataItem, ColumnExpression[] columnExpressions)
		{
			// Inserts only the columns named by the expressions.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Insert(dataItem, columnNames);
		}
		
		public virtual int Update(DataItem dataItem, ColumnExpression[] columnExpressions)
		{
			// Writes only the named columns, locating the row by the item's current values.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Update(dataItem, columnNames);
		}
		
		public virtual int Update(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions)
		{
			// Writes only the named columns to the row identified by the explicit keys.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Update(primaryKeys, dataItem, columnNames);
		}
		
		public virtual int Save(DataItem dataItem, ColumnExpression[] columnExpressions)
		{
			// The existence check still uses all key columns; only the write is restricted.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Save(dataItem, columnNames);
		}
		
		public virtual IList GetDataList(ColumnExpression[] columnExpressions)
		{
			// Whole-table read limited to the named columns.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetDataList(columnNames);
		}
		
		public virtual IList GetDataList(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			// Client-side page limited to the named columns.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetDataList(columnNames, startRecord, maxRecords);
		}
		
		public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions)
		{
			// Lazy read limited to the named columns.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetEnumerator(columnNames);
		}
		
		public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			// Lazy page limited to the named columns.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetEnumerator(columnNames, startRecord, maxRecords);
		}

		public virtual int FillByPrimaryKey(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions)
		{
			// One-element key array, so this also assumes a single-column key.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return this.Fill(dataItem, new object[] { primaryKey }, columnNames);
		}
		
		public virtual DataItem GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions)
		{
			// Single-key read of the named columns; never null.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetData(new object[] { primaryKey }, columnNames);
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions)
		{
			// The single key selects the row, and only the named columns are written from the
			// item.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Update(new object[] { primaryKey }, dataItem, columnNames);
		}

		public virtual DataItem GetDataByCondition(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			// Converts the columns, then compiles the condition and returns the first matching row
			// or null.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetDataByCondition(columnNames, conditionExpression);
		}
		
		public virtual IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			// Converted columns with a compiled condition, read into a list.
			return GetDataList(columnNames, conditionExpression);
		}
		
		public virtual IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			// Converted columns, compiled condition and client-side paging.
			return GetDataList(columnNames, conditionExpression, startRecord, maxRecords);
		}
		
		public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			// Converted columns with a compiled condition, read lazily.
			return GetEnumerator(columnNames, conditionExpression);
		}
		
		public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// Converted columns, compiled condition and lazy paging.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetEnumerator(columnNames, conditionExpression, startRecord, maxRecords);
		}

		// by Primary Key & transaction ID
		
		public virtual int FillByPrimaryKey(DataItem dataItem, object primaryKey, string transactionID)
		{
			// Single-key fill inside the named transaction; the key is wrapped in a one-element
			// array.
			return this.Fill(dataItem, new object[] { primaryKey }, transactionID);
		}
		
		public virtual int FillByPrimaryKey(DataItem dataItem, object primaryKey, string[] columnNames, string transactionID)
		{
			// Single-key restricted fill inside the named transaction.
			return this.Fill(dataItem, new object[] { primaryKey }, columnNames, transactionID);
		}
		
		public virtual DataItem GetDataByPrimaryKey(object primaryKey, string transactionID)
		{
			// Single-key read inside the named transaction; returns an item even on a miss.
			return GetData(new object[] { primaryKey }, transactionID);
		}
		
		public virtual DataItem GetDataByPrimaryKey(object primaryKey, string[] columnNames, string transactionID)
		{
			// Single-key read of columnNames inside the named transaction.
			return GetData(new object[] { primaryKey }, columnNames, transactionID);
		}
		
		public virtual int DeleteByPrimaryKey(object primaryKey, string transactionID)
		{
			// Single-key delete inside the named transaction.
			return Delete(new object[] { primaryKey }, transactionID);
		}
		
		public virtual int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string transactionID)
		{
			// The key selects the row to overwrite inside the named transaction.
			return Update(new object[] { primaryKey }, dataItem, transactionID);
		}
		
		public virtual int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string[] columnNames, string transactionID)
		{
			// Single-key restricted update inside the named transaction.
			return Update(new object[] { primaryKey }, dataItem, columnNames, transactionID);
		}
		
		public virtual bool ExistsByPrimaryKey(object primaryKey, string transactionID)
		{
			// Single-key existence check inside the named transaction.
			return Exists(new object[] { primaryKey }, transactionID);
		}

		// by Condition & transaction ID

		public virtual DataItem GetDataByCondition(CommonCommand conditionCommand, string transactionID)
		{
			// Same first-row lookup as the default form, but the paged read runs under the
			// transaction registered for transactionID. Returns null when nothing matches.
			IList dataItemList = GetDataList(conditionCommand, 0, 1, transactionID);
			if (dataItemList.Count > 0)
			{
				return dataItemList[0] as DataItem;
			}
			else
			{
				return null;
			}
		}
		
		public virtual DataItem GetDataByCondition(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			// First-row lookup limited to columnNames inside the named transaction.
			IList dataItemList = GetDataList(columnNames, conditionCommand, 0, 1, transactionID);
			if (dataItemList.Count > 0)
			{
				return dataItemList[0] as DataItem;
			}
			else
			{
				return null;
			}
		}

		public virtual DataItem GetDataByCondition(ConditionExpression conditionExpression, string transactionID)
		{
			// The expression is compiled with the default mapping's table, then looked up inside
			// the named transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataByCondition(expressionCommand, transactionID);
		}
		
		public virtual DataItem GetDataByCondition(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
		{
			// Compiled condition and column restriction, first row only, inside the named
			// transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataByCondition(columnNames, expressionCommand, transactionID);
		}

		public virtual IList GetDataList(ConditionExpression conditionExpression, string transactionID)
		{
			// Compiled condition, list read inside the named transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataList(expressionCommand, transactionID);
		}
		
		public virtual IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
		{
			// Compiled condition with restricted columns, list read inside the named transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataList(columnNames, expressionCommand, transactionID);
		}
		
		public virtual IList GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Compiled condition with client-side paging inside the named transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataList(expressionCommand, startRecord, maxRecords, transactionID);
		}
		
		public virtual IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Compiled condition, restricted columns and paging inside the named transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetDataList(columnNames, expressionCommand, startRecord, maxRecords, transactionID);
		}
		
		public virtual IEnumerable GetEnumerator(ConditionExpression conditionExpression, string transactionID)
		{
			// The transaction is resolved now, while the rows are read during enumeration.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetEnumerator(expressionCommand, transactionID);
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
		{
			// Lazy restricted read of the compiled condition inside the named transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetEnumerator(columnNames, expressionCommand, transactionID);
		}

		public virtual IEnumerable GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Lazy page of the compiled condition inside the named transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetEnumerator(expressionCommand, startRecord, maxRecords, transactionID);
		}
		
		public virtual IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Lazy restricted page of the compiled condition inside the named transaction.
			ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
			CommonCommand expressionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
			return GetEnumerator(columnNames, expressionCommand, startRecord, maxRecords, transactionID);
		}

		// by ColumnExpressions & transaction ID
		
		public virtual int Fill(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Converts the column expressions to names, then fills by the explicit keys inside the
			// named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Fill(dataItem, primaryKeys, columnNames, transactionID);
		}
		
		public virtual int Fill(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Restricted fill by the item's own keys inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Fill(dataItem, columnNames, transactionID);
		}
		
		public virtual DataItem GetData(object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Restricted read by the explicit keys inside the named transaction; returns an item
			// even on a miss.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetData(primaryKeys, columnNames, transactionID);
		}
		
		public virtual DataItem GetData(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Refreshes the named columns of the caller's instance inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetData(dataItem, columnNames, transactionID);
		}
		
		public virtual int Insert(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Inserts only the named columns inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Insert(dataItem, columnNames, transactionID);
		}
		
		public virtual int Update(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Restricted update located by the item's current values, inside the named
			// transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Update(dataItem, columnNames, transactionID);
		}
		
		public virtual int Update(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Restricted update of the row identified by the explicit keys, inside the named
			// transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Update(primaryKeys, dataItem, columnNames, transactionID);
		}
		
		public virtual int Save(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Full-key existence check, then a restricted write, both in the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Save(dataItem, columnNames, transactionID);
		}
		
		public virtual IList GetDataList(ColumnExpression[] columnExpressions, string transactionID)
		{
			// Restricted list read inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetDataList(columnNames, transactionID);
		}
		
		public virtual IList GetDataList(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			// Restricted client-side page inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetDataList(columnNames, startRecord, maxRecords, transactionID);
		}
		
		public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, string transactionID)
		{
			// Restricted lazy read inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetEnumerator(columnNames, transactionID);
		}
		
		public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			// Restricted lazy page inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetEnumerator(columnNames, startRecord, maxRecords, transactionID);
		}

		public virtual int FillByPrimaryKey(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Single-key restricted fill inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return this.Fill(dataItem, new object[] { primaryKey }, columnNames, transactionID);
		}
		
		public virtual DataItem GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Single-key restricted read inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetData(new object[] { primaryKey }, columnNames, transactionID);
		}

		public virtual int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Single-key restricted update inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return Update(new object[] { primaryKey }, dataItem, columnNames, transactionID);
		}

		public virtual DataItem GetDataByCondition(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			// Converted columns and compiled condition, first row or null, inside the named
			// transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetDataByCondition(columnNames, conditionExpression, transactionID);
		}
		
		public virtual IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			// Converted columns and compiled condition, list read inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetDataList(columnNames, conditionExpression, transactionID);
		}
		
		public virtual IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Converted columns, compiled condition and paging inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetDataList(columnNames, conditionExpression, startRecord, maxRecords, transactionID);
		}
		
		public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			// Converted columns and compiled condition, read lazily inside the named transaction.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetEnumerator(columnNames, conditionExpression, transactionID);
		}
		
		public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Converted columns, compiled condition and lazy paging inside the transaction
			// resolved at call time.
			string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
			return GetEnumerator(columnNames, conditionExpression, startRecord, maxRecords, transactionID);
		}
	}
}
