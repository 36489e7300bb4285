/*
 * Reads and writes a typed DataSet through per-table adapters built from a definition, loaded
 * lazily, for the DataSet type or a named definition. Each public overload turns table and column
 * expressions into names, picks a transaction (the newest open one, or the one named by ID), and
 * calls a protected core method. The core methods order tables parent-first using the DataSet
 * type's relations. Fill and Update walk that order, with deletes in reverse; FillByRelation
 * recurses from a table's rows into its child tables; DeleteByRelation loads such a tree and
 * deletes it. Table adapters are cached by name and share this adapter's transaction manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BriteLio.Data.Common;
using BriteLio.Data.Common.Builders;
using BriteLio.Data.Common.Factories;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers.Adapters
{
	/// <summary>
	/// Loads and saves the tables of a typed DataSet, one DataTableAdapter per defined table, following its relations.
	/// </summary>
	public class DataSetAdapter : DataAdapterBase, IDataSetAdapter
	{
		protected Type dataSetType;
		public Type DataSetType
		{
			get
			{
				return dataSetType;
			}
		}

		protected string definitionName;
		public string DefinitionName
		{
			get
			{
				return definitionName;
			}
		}

		/// <summary>
		/// Built on first use rather than in the constructors, because the constructors that take
		/// definitionName assign it only after the chained constructor has run. A null name loads
		/// the type's default definition.
		/// </summary>
		protected DataSetCommandBuilder commandBuilder;
		public DataSetCommandBuilder CommandBuilder
		{
			get
			{
				if (commandBuilder == null)
				{
					commandBuilder = definitionName == null ? new DataSetCommandBuilder(dataSetType) : new DataSetCommandBuilder(dataSetType, definitionName);
				}
				return commandBuilder;
			}
		}

		/// <summary>
		/// Table adapters cached by table name, so each table's command builder is made once per
		/// DataSetAdapter.
		/// </summary>
		private Dictionary<string, DataTableAdapter> dataTableAdapters = new Dictionary<string, DataTableAdapter>();
		/// <summary>
		/// Holds the tables whose child relations the current FillByRelation recursion is
		/// following; a relation into a table on this path is not followed, which ends cycles. It
		/// lives on the instance, and the finally block of each step empties it again.
		/// </summary>
		private List<string> relationPathTableNames = new List<string>();

		/// <summary>
		/// Makes its own connection from ConnectionFactory and reads the database type and provider
		/// name from its settings.
		/// </summary>
		public DataSetAdapter(Type dataSetType)
		{
			this.dataSetType = dataSetType;
			connection = ConnectionFactory.CreateConnection();
			DatabaseType databaseType;
			string providerName;
			ConnectionFactory.GetConnectionSetting(out databaseType, out providerName);
			_databaseType = databaseType;
			_providerName = providerName;
			transactionManager = TransactionManagerFactory.CreateTransactionManager(connection);
		}

		public DataSetAdapter(Type dataSetType, IDbConnection connection)
		{
			this.dataSetType = dataSetType;
			this.connection = connection;
			transactionManager = TransactionManagerFactory.CreateTransactionManager(this.connection);
		}

		/// <summary>
		/// Uses the transaction manager's connection, so commands from this adapter run on the same
		/// connection as its transactions.
		/// </summary>
		public DataSetAdapter(Type dataSetType, TransactionManager transactionManager, ILogManager logManager)
		{
			this.dataSetType = dataSetType;
			this.transactionManager = transactionManager;
			connection = transactionManager.Connection;
			_logManager = logManager;
		}

		/// <summary>
		/// Same as the constructor it chains to, plus the database type and provider name that are
		/// passed on to each table's command builder and adapter.
		/// </summary>
		public DataSetAdapter(Type dataSetType, TransactionManager transactionManager, DatabaseType databaseType, string providerName, ILogManager logManager)
			: this(dataSetType, transactionManager, logManager)
		{
			_databaseType = databaseType;
			_providerName = providerName;
		}

		/// <summary>
		/// definitionName picks a named definition instead of the type's default; it is read when
		/// CommandBuilder is first used.
		/// </summary>
		public DataSetAdapter(Type dataSetType, string definitionName)
			: this(dataSetType)
		{
			this.definitionName = definitionName;
		}

		public DataSetAdapter(Type dataSetType, string definitionName, IDbConnection connection)
			: this(dataSetType, connection)
		{
			this.definitionName = definitionName;
		}

		public DataSetAdapter(Type dataSetType, string definitionName, TransactionManager transactionManager, ILogManager logManager)
			: this(dataSetType, transactionManager, logManager)
		{
			this.definitionName = definitionName;
		}

		/// <summary>
		/// The transaction methods forward to the shared transaction manager; the overloads without
		/// an ID commit or roll back the newest open transaction.
		/// </summary>
		public virtual string BeginTransaction()
		{
			return this.transactionManager.BeginTransaction();
		}

		public virtual string BeginTransaction(IsolationLevel isolationLevel)
		{
			return this.transactionManager.BeginTransaction(isolationLevel);
		}

		public virtual void CommitTransaction()
		{
			this.transactionManager.CommitTransaction();
		}

		public virtual void CommitTransaction(string transactionID)
		{
			this.transactionManager.CommitTransaction(transactionID);
		}

		public virtual void RollbackTransaction()
		{
			this.transactionManager.RollbackTransaction();
		}

		public virtual void RollbackTransaction(string transactionID)
		{
			this.transactionManager.RollbackTransaction(transactionID);
		}

		public virtual DataSet CreateDataSet()
		{
			// The type needs a public parameterless constructor and must derive from DataSet;
			// otherwise the cast gives null and the next line throws.
			DataSet dataSet = Activator.CreateInstance(dataSetType) as DataSet;
			// Constraints are off so rows can be loaded in any table order, and child rows can
			// stay without their parent rows, as when only some tables are filled.
			dataSet.EnforceConstraints = false;
			return dataSet;
		}

		/// <summary>
		/// The adapter of one defined table, sharing this adapter's connection and transactions.
		/// </summary>
		public DataTableAdapter GetDataTableAdapter(string tableName)
		{
			DataTableAdapter dataTableAdapter;
			if (!dataTableAdapters.TryGetValue(tableName, out dataTableAdapter))
			{
				// The table's builder is looked up in the definition by name, so an undefined
				// table name throws KeyNotFoundException here.
				CommandBuilder tableCommandBuilder = new CommandBuilder(connection, _databaseType, _providerName, CommandBuilder.GetTableCommandBuilder(tableName));
				// Each table adapter gets this adapter's transaction manager, so both work with
				// the same open transactions.
				dataTableAdapter = new DataTableAdapter(tableCommandBuilder, transactionManager, _databaseType, _providerName, _logManager);
				dataTableAdapters.Add(tableName, dataTableAdapter);
			}
			return dataTableAdapter;
		}

		protected static string[] GetTableNames(TableExpression[] tableExpressions)
		{
			// tableExpressions must not be null. The order is kept here, but the core methods
			// re-sort by relation.
			string[] tableNames = new string[tableExpressions.Length];
			for (int i = 0; i < tableNames.Length; i++)
			{
				tableNames[i] = tableExpressions[i].TableName;
			}
			return tableNames;
		}

		protected static Dictionary<string, string[]> GetColumnNamesDictionary(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			// Null stays null, which downstream means every column of every table.
			if (columnExpressionsDictionary == null)
				return null;
			Dictionary<string, string[]> columnNamesDictionary = new Dictionary<string, string[]>();
			foreach (KeyValuePair<TableExpression, ColumnExpression[]> pair in columnExpressionsDictionary)
			{
				// TableExpression keys are equal by name, so the source holds each table name once
				// and Add cannot collide.
				columnNamesDictionary.Add(pair.Key.TableName, BriteLio.Data.Common.Builders.Expressions.ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(pair.Value));
			}
			return columnNamesDictionary;
		}

		protected static string[] GetColumnNames(Dictionary<string, string[]> columnNamesDictionary, string tableName)
		{
			string[] columnNames = null;
			// A missing dictionary or a missing table entry gives null, and null column names mean
			// the table's full column set.
			if (columnNamesDictionary != null)
				columnNamesDictionary.TryGetValue(tableName, out columnNames);
			return columnNames;
		}

		protected CommonCommand GetExpressionCommand(string tableName, ConditionExpression conditionExpression)
		{
			// Builds the condition command through the table's adapter, creating and caching that
			// adapter if needed.
			return GetDataTableAdapter(tableName).CreateConditionExpressionCommandBuilder(conditionExpression).GetExpressionCommand();
		}

		protected DataTable GetDataTable(DataSet dataSet, string tableName, string[] columnNames)
		{
			// A table already in the DataSet, as a typed DataSet's own tables are, is reused as it
			// is; columnNames only shape a table created here.
			if (!dataSet.Tables.Contains(tableName))
				dataSet.Tables.Add(columnNames == null ? GetDataTableAdapter(tableName).CreateDataTable() : GetDataTableAdapter(tableName).CreateDataTable(columnNames));
			return dataSet.Tables[tableName];
		}

		/// <summary>
		/// The defined tables, each after the tables it is a child of; where relations form a cycle, the first
		/// remaining table of the cycle goes first.
		/// </summary>
		protected string[] GetParentFirstTableNames(string[] tableNames)
		{
			List<string> ordered = new List<string>();
			// A null list means all defined tables, in definition order.
			List<string> remaining = new List<string>(tableNames == null ? CommandBuilder.TableNames : tableNames);
			// Each pass places one table whose parents are all placed or are outside the list.
			// Example: for the list [Orders, Customers] with a relation from Customers to Orders,
			// pass 1 skips Orders, whose parent Customers remains, and places Customers; pass 2
			// places Orders, giving [Customers, Orders].
			while (remaining.Count > 0)
			{
				int remainingCount = remaining.Count;
				foreach (string tableName in remaining)
				{
					bool parentsPlaced = true;
					// Relations come from one instance of the DataSet type, created on first use,
					// so the order follows the typed DataSet's relations rather than the
					// definition.
					foreach (DataRelation relation in CommandBuilder.Relations)
					{
						string parentName = relation.ParentTable.TableName;
						// A self-relation is ignored so a table that is its own parent can still
						// be placed, and parents outside the list do not hold a table back.
						if (relation.ChildTable.TableName == tableName && parentName != tableName && remaining.Contains(parentName))
							parentsPlaced = false;
					}
					if (parentsPlaced)
					{
						ordered.Add(tableName);
						remaining.Remove(tableName);
						// Leaving the loop right after Remove avoids changing the list while it is
						// being enumerated, and restarts the scan from the front.
						break;
					}
				}
				// No table was placed, so every remaining table waits on another, which means a
				// cycle. Example: with A parent of B, B parent of A and the list [A, B], neither
				// can be placed, so A is taken first and B follows on the next pass.
				if (remaining.Count == remainingCount)
				{
					ordered.Add(remaining[0]);
					remaining.RemoveAt(0);
				}
			}
			return ordered.ToArray();
		}

		#region core

		protected virtual int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, IDbTransaction transaction)
		{
			int count = 0;
			// Tables are filled parent-first, each into its existing or newly created table, with
			// no condition command, so whole tables are read.
			foreach (string tableName in GetParentFirstTableNames(tableNames))
			{
				string[] columnNames = GetColumnNames(columnNamesDictionary, tableName);
				count += GetDataTableAdapter(tableName).Fill(GetDataTable(dataSet, tableName, columnNames), columnNames, null, 0, 0, transaction);
			}
			// The result is the sum of the table adapters' Fill results.
			return count;
		}

		/// <summary>
		/// Fills a fresh DataSet with constraints off and returns it; the Fill count is dropped.
		/// </summary>
		protected virtual DataSet GetData(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, IDbTransaction transaction)
		{
			DataSet dataSet = CreateDataSet();
			Fill(dataSet, tableNames, columnNamesDictionary, transaction);
			return dataSet;
		}

		/// <summary>
		/// Saves the changed rows: added and modified rows parents first, deleted rows children first.
		/// </summary>
		protected virtual int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, IDbTransaction transaction)
		{
			string[] parentFirst = GetParentFirstTableNames(tableNames);
			int count = 0;
			foreach (string tableName in parentFirst)
			{
				// Only added and modified rows go in this first pass, parent tables first, so an
				// inserted child row finds its parent row already saved.
				DataRow[] dataRows = dataSet.Tables[tableName].Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent);
				count += GetDataTableAdapter(tableName).Update(dataRows, GetColumnNames(columnNamesDictionary, tableName), false, UpdateBehavior.Standard, transaction);
			}
			// Deleted rows go in a second pass in reverse order, children first, so no parent row
			// is deleted while child rows still refer to it.
			for (int i = parentFirst.Length - 1; i >= 0; i--)
			{
				// Each table named in tableNames must be in the DataSet, or Tables returns null
				// and Select throws.
				DataRow[] dataRows = dataSet.Tables[parentFirst[i]].Select(null, null, DataViewRowState.Deleted);
				count += GetDataTableAdapter(parentFirst[i]).Update(dataRows, GetColumnNames(columnNamesDictionary, parentFirst[i]), false, UpdateBehavior.Standard, transaction);
			}
			return count;
		}

		/// <summary>
		/// Loads the rows of a table by keys or by condition and, following the relations, their child rows
		/// (never back into a table on the way there).
		/// </summary>
		protected virtual int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, IDbTransaction transaction)
		{
			// Keys replace conditionCommand: key values are matched by index to the definition's
			// primary key columns and joined with AND. Example: key columns OrderID and LineNo
			// with the values {7, 2} give OrderID = 7 AND LineNo = 2. primaryKeys needs a value
			// for each key column.
			if (primaryKeys != null)
			{
				List<string> primaryKeyNames = CommandBuilder.GetTableCommandBuilder(tableName).DataTableDefinition.PrimaryKeys;
				ConditionExpression keysExpression = null;
				for (int i = 0; i < primaryKeyNames.Count; i++)
				{
					ConditionExpression keyExpression = new ConditionExpression(primaryKeyNames[i], "=", primaryKeys[i]);
					keysExpression = keysExpression == null ? keyExpression : ConditionExpression.And(keysExpression, keyExpression);
				}
				conditionCommand = GetExpressionCommand(tableName, keysExpression);
			}
			string[] columnNames = GetColumnNames(columnNamesDictionary, tableName);
			// The table is created in the DataSet when it is missing, using the requested columns.
			DataTable dataTable = GetDataTable(dataSet, tableName, columnNames);
			DataTableAdapter dataTableAdapter = GetDataTableAdapter(tableName);
			// viewMode picks the table adapter's FillView over Fill, and the same mode is passed
			// down to every child table.
			int count = viewMode ? dataTableAdapter.FillView(dataTable, columnNames, conditionCommand, 0, 0, transaction) : dataTableAdapter.Fill(dataTable, columnNames, conditionCommand, 0, 0, transaction);
			foreach (DataRelation relation in CommandBuilder.Relations)
			{
				// Follows only relations out of this table, skipping self-relations and children
				// already on the recursion path.
				if (relation.ParentTable.TableName != tableName || relation.ChildTable.TableName == tableName || relationPathTableNames.Contains(relation.ChildTable.TableName))
					continue;
				ConditionExpression childExpression = null;
				// Builds one OR of per-row ANDs over every row now in the table, including rows
				// loaded earlier. Example: parent rows with CustomerID 1 and 2 and the relation
				// column CustomerID give CustomerID = 1 OR CustomerID = 2.
				foreach (DataRow parentRow in dataTable.Rows)
				{
					// Deleted rows have no current values to read, so they add no condition.
					if (parentRow.RowState == DataRowState.Deleted)
						continue;
					ConditionExpression rowExpression = null;
					for (int i = 0; i < relation.ChildColumns.Length; i++)
					{
						// Child and parent columns pair by their position in the relation.
						ConditionExpression columnExpression = new ConditionExpression(relation.ChildColumns[i].ColumnName, "=", parentRow[relation.ParentColumns[i].ColumnName]);
						rowExpression = rowExpression == null ? columnExpression : ConditionExpression.And(rowExpression, columnExpression);
					}
					childExpression = childExpression == null ? rowExpression : ConditionExpression.Or(childExpression, rowExpression);
				}
				// An empty parent table gives no condition, so no child query runs and this branch
				// ends.
				if (childExpression != null)
				{
					string childName = relation.ChildTable.TableName;
					// The parent stays on the path only while its children are filled. The finally
					// block removes it even on failure, so later calls start with an empty path.
					// Example: with relations A to B and B to A, filling A puts A on the path, B
					// is filled, and B's relation back to A is skipped.
					relationPathTableNames.Add(tableName);
					try
					{
						// The child is filled by the condition alone and its own children follow
						// recursively; the count adds up the rows from every level.
						count += FillByRelation(dataSet, childName, null, columnNamesDictionary, GetExpressionCommand(childName, childExpression), viewMode, transaction);
					}
					finally
					{
						relationPathTableNames.Remove(tableName);
					}
				}
			}
			return count;
		}

		protected virtual DataSet GetDataByRelation(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, IDbTransaction transaction)
		{
			// Always a fresh DataSet from CreateDataSet, so constraints are off.
			DataSet dataSet = CreateDataSet();
			FillByRelation(dataSet, tableName, primaryKeys, columnNamesDictionary, conditionCommand, viewMode, transaction);
			return dataSet;
		}

		/// <summary>
		/// Deletes the rows of a table by keys or by condition and, following the relations, their child rows.
		/// </summary>
		protected virtual int DeleteByRelation(string tableName, object[] primaryKeys, CommonCommand conditionCommand, IDbTransaction transaction)
		{
			// Loads the target rows and every row reachable through child relations into a fresh
			// DataSet, with all columns and not in view mode.
			DataSet dataSet = GetDataByRelation(tableName, primaryKeys, null, conditionCommand, false, transaction);
			// Every loaded row of every defined table is marked deleted, walking from children to
			// parents.
			string[] parentFirst = GetParentFirstTableNames(null);
			for (int i = parentFirst.Length - 1; i >= 0; i--)
			{
				// Select() returns the current rows as an array, so deleting inside the loop does
				// not change what is being enumerated.
				foreach (DataRow dataRow in dataSet.Tables[parentFirst[i]].Select())
				{
					dataRow.Delete();
				}
			}
			// Update sends the deletes children first over all tables, and its result, the rows
			// the table adapters report, is returned.
			return Update(dataSet, null, null, transaction);
		}

		/// <summary>
		/// A command with the [ColumnName] and .[TableName] tokens of every defined table mapped to source names,
		/// first by the tables the command names, then by the others.
		/// </summary>
		protected CommonCommand GetMappingCommand(CommonCommand commonCommand)
		{
			string commandText = commonCommand.CommandText;
			// Two passes: first the tables whose .[TableName] token appears in the text, then the
			// rest. The test reads the text as passed in, not as rewritten by earlier builders, so
			// the split depends only on the caller's text. Example: text naming .[Orders] is
			// mapped by the Orders builder first, then by every other table's builder.
			foreach (bool named in new bool[] { true, false })
			{
				foreach (string tableName in CommandBuilder.TableNames)
				{
					if (commandText.Contains(string.Format(".[{0}]", tableName)) == named)
						commonCommand = CommandBuilder.GetTableCommandBuilder(tableName).GetMappingCommand(commonCommand);
				}
			}
			return commonCommand;
		}

		protected IDbCommand CreateCommand(CommonCommand commonCommand, IDbTransaction transaction)
		{
			// The text is mapped to source names before the provider command is made.
			IDbCommand command = BriteLio.Data.Common.Builders.CommandBuilder.CreateCommand(connection, GetMappingCommand(commonCommand));
			// A null transaction leaves the command's transaction as it was created.
			if (transaction != null)
				command.Transaction = transaction;
			// WriteLog gets the command before it is executed.
			WriteLog(command);
			return command;
		}

		protected virtual int ExecuteNonQueryCommand(CommonCommand commonCommand, IDbTransaction transaction)
		{
			// The protected execute methods run the mapped command through Database, with the
			// given transaction when one is passed.
			return Database.ExecuteNonQueryCommand(CreateCommand(commonCommand, transaction));
		}

		protected virtual IDataReader ExecuteReaderCommand(CommonCommand commonCommand, IDbTransaction transaction)
		{
			return Database.ExecuteReaderCommand(CreateCommand(commonCommand, transaction));
		}

		protected virtual object ExecuteScalarCommand(CommonCommand commonCommand, IDbTransaction transaction)
		{
			return Database.ExecuteScalarCommand(CreateCommand(commonCommand, transaction));
		}

		#endregion

		// default and base

		public virtual int DeleteByRelation(string tableName, object[] primaryKeys)
		{
			// The overloads below use the newest open transaction, or null when none is open.
			return DeleteByRelation(tableName, primaryKeys, (CommonCommand)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int DeleteByRelation(string tableName, CommonCommand conditionCommand)
		{
			return DeleteByRelation(tableName, (object[])null, conditionCommand, this.TransactionManager.DefaultTransaction);
		}

		public virtual int DeleteByRelation(TableExpression tableExpression, object[] primaryKeys)
		{
			return DeleteByRelation(tableExpression.TableName, primaryKeys, (CommonCommand)null, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// Suits a one-column primary key, because FillByRelation reads one key value per key
		/// column.
		/// </summary>
		public virtual int DeleteByRelationByPrimaryKey(TableExpression tableExpression, object primaryKey)
		{
			return DeleteByRelation(tableExpression.TableName, new object[] { primaryKey }, (CommonCommand)null, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// The table's adapter builds the condition, and the deletes then follow the relations like
		/// the key overloads.
		/// </summary>
		public virtual int DeleteByRelation(TableExpression tableExpression, ConditionExpression conditionExpression)
		{
			return DeleteByRelation(tableExpression.TableName, (object[])null, GetExpressionCommand(tableExpression.TableName, conditionExpression), this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// Execute overloads map the table and column tokens before running, in the newest open
		/// transaction.
		/// </summary>
		public virtual int ExecuteNonQueryCommand(CommonCommand commonCommand)
		{
			return ExecuteNonQueryCommand(commonCommand, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// The reader is returned open, and its command is not disposed here.
		/// </summary>
		public virtual IDataReader ExecuteReaderCommand(CommonCommand commonCommand)
		{
			return ExecuteReaderCommand(commonCommand, this.TransactionManager.DefaultTransaction);
		}

		public virtual object ExecuteScalarCommand(CommonCommand commonCommand)
		{
			return ExecuteScalarCommand(commonCommand, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// Table and column expressions become names before the core Fill; a null table list means
		/// all defined tables.
		/// </summary>
		public virtual int Fill(DataSet dataSet)
		{
			return Fill(dataSet, (string[])null, (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataSet dataSet, string[] tableNames)
		{
			return Fill(dataSet, tableNames, (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return Fill(dataSet, (string[])null, columnNamesDictionary, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return Fill(dataSet, tableNames, columnNamesDictionary, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// A null TableExpression array throws in GetTableNames; to mean all tables, call a
		/// string[] overload with null.
		/// </summary>
		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions)
		{
			return Fill(dataSet, GetTableNames(tableExpressions), (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// Column lists are given per table; tables missing from the dictionary get all their
		/// columns.
		/// </summary>
		public virtual int Fill(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return Fill(dataSet, (string[])null, GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return Fill(dataSet, GetTableNames(tableExpressions), GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// Each GetData overload returns a new DataSet from CreateDataSet, filled like the matching
		/// Fill overload.
		/// </summary>
		public virtual DataSet GetData()
		{
			return GetData((string[])null, (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataSet GetData(string[] tableNames)
		{
			return GetData(tableNames, (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataSet GetData(Dictionary<string, string[]> columnNamesDictionary)
		{
			return GetData((string[])null, columnNamesDictionary, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataSet GetData(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return GetData(tableNames, columnNamesDictionary, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataSet GetData(TableExpression[] tableExpressions)
		{
			return GetData(GetTableNames(tableExpressions), (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataSet GetData(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return GetData((string[])null, GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.DefaultTransaction);
		}

		public virtual DataSet GetData(TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return GetData(GetTableNames(tableExpressions), GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// Update overloads save each table's added, modified and deleted rows in relation order.
		/// </summary>
		public virtual int Update(DataSet dataSet)
		{
			return Update(dataSet, (string[])null, (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataSet dataSet, string[] tableNames)
		{
			return Update(dataSet, tableNames, (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return Update(dataSet, (string[])null, columnNamesDictionary, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return Update(dataSet, tableNames, columnNamesDictionary, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions)
		{
			return Update(dataSet, GetTableNames(tableExpressions), (Dictionary<string, string[]>)null, this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return Update(dataSet, (string[])null, GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.DefaultTransaction);
		}

		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return Update(dataSet, GetTableNames(tableExpressions), GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// The FillByRelation and GetDataByRelation overloads start from a table by condition, by
		/// keys or by one key, then follow its child relations.
		/// </summary>
		public virtual int FillByRelation(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode)
		{
			return FillByRelation(dataSet, tableName, (object[])null, columnNamesDictionary, conditionCommand, viewMode, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode)
		{
			return FillByRelation(dataSet, tableName, primaryKeys, columnNamesDictionary, (CommonCommand)null, viewMode, this.TransactionManager.DefaultTransaction);
		}

		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
		{
			return FillByRelation(dataSet, tableExpression.TableName, primaryKeys, GetColumnNamesDictionary(columnExpressionsDictionary), (CommonCommand)null, viewMode, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// primaryKey is wrapped in a one-element array, so this suits single-column keys.
		/// </summary>
		public virtual int FillByRelationByPrimaryKey(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
		{
			return FillByRelation(dataSet, tableExpression.TableName, new object[] { primaryKey }, GetColumnNamesDictionary(columnExpressionsDictionary), (CommonCommand)null, viewMode, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// The table's adapter turns the ConditionExpression into a command before the fill.
		/// </summary>
		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode)
		{
			return FillByRelation(dataSet, tableExpression.TableName, (object[])null, GetColumnNamesDictionary(columnExpressionsDictionary), GetExpressionCommand(tableExpression.TableName, conditionExpression), viewMode, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// Returns a new DataSet with the starting rows and every child row that can be reached
		/// from them.
		/// </summary>
		public virtual DataSet GetDataByRelation(string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode)
		{
			return GetDataByRelation(tableName, (object[])null, columnNamesDictionary, conditionCommand, viewMode, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataSet GetDataByRelation(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode)
		{
			return GetDataByRelation(tableName, primaryKeys, columnNamesDictionary, (CommonCommand)null, viewMode, this.TransactionManager.DefaultTransaction);
		}

		public virtual DataSet GetDataByRelation(TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
		{
			return GetDataByRelation(tableExpression.TableName, primaryKeys, GetColumnNamesDictionary(columnExpressionsDictionary), (CommonCommand)null, viewMode, this.TransactionManager.DefaultTransaction);
		}

		/// <summary>
		/// The condition is built for the starting table only; child tables are matched by relation
		/// values.
		/// </summary>
		public virtual DataSet GetDataByRelation(TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode)
		{
			return GetDataByRelation(tableExpression.TableName, (object[])null, GetColumnNamesDictionary(columnExpressionsDictionary), GetExpressionCommand(tableExpression.TableName, conditionExpression), viewMode, this.TransactionManager.DefaultTransaction);
		}

		// by transactionID

		public virtual int DeleteByRelation(string tableName, object[] primaryKeys, string transactionID)
		{
			// The overloads below look up the transaction by ID; an unknown or null ID throws
			// ArgumentException before any command is executed.
			return DeleteByRelation(tableName, primaryKeys, (CommonCommand)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int DeleteByRelation(string tableName, CommonCommand conditionCommand, string transactionID)
		{
			return DeleteByRelation(tableName, (object[])null, conditionCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int DeleteByRelation(TableExpression tableExpression, object[] primaryKeys, string transactionID)
		{
			return DeleteByRelation(tableExpression.TableName, primaryKeys, (CommonCommand)null, this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// Single-value key form, deleting within the named transaction.
		/// </summary>
		public virtual int DeleteByRelationByPrimaryKey(TableExpression tableExpression, object primaryKey, string transactionID)
		{
			return DeleteByRelation(tableExpression.TableName, new object[] { primaryKey }, (CommonCommand)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int DeleteByRelation(TableExpression tableExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return DeleteByRelation(tableExpression.TableName, (object[])null, GetExpressionCommand(tableExpression.TableName, conditionExpression), this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// Commands here run inside the named transaction rather than the newest one.
		/// </summary>
		public virtual int ExecuteNonQueryCommand(CommonCommand commonCommand, string transactionID)
		{
			return ExecuteNonQueryCommand(commonCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual IDataReader ExecuteReaderCommand(CommonCommand commonCommand, string transactionID)
		{
			return ExecuteReaderCommand(commonCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual object ExecuteScalarCommand(CommonCommand commonCommand, string transactionID)
		{
			return ExecuteScalarCommand(commonCommand, this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// Fill, GetData and Update by ID match the default overloads above except for the
		/// transaction they use.
		/// </summary>
		public virtual int Fill(DataSet dataSet, string transactionID)
		{
			return Fill(dataSet, (string[])null, (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataSet dataSet, string[] tableNames, string transactionID)
		{
			return Fill(dataSet, tableNames, (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return Fill(dataSet, (string[])null, columnNamesDictionary, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return Fill(dataSet, tableNames, columnNamesDictionary, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
		{
			return Fill(dataSet, GetTableNames(tableExpressions), (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return Fill(dataSet, (string[])null, GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return Fill(dataSet, GetTableNames(tableExpressions), GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetData(string transactionID)
		{
			return GetData((string[])null, (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// Returns a new DataSet filled from the named tables, parent tables first.
		/// </summary>
		public virtual DataSet GetData(string[] tableNames, string transactionID)
		{
			return GetData(tableNames, (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetData(Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return GetData((string[])null, columnNamesDictionary, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetData(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return GetData(tableNames, columnNamesDictionary, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetData(TableExpression[] tableExpressions, string transactionID)
		{
			return GetData(GetTableNames(tableExpressions), (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetData(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return GetData((string[])null, GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetData(TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return GetData(GetTableNames(tableExpressions), GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// Saves within the named transaction; commit or roll back by the same ID afterwards.
		/// </summary>
		public virtual int Update(DataSet dataSet, string transactionID)
		{
			return Update(dataSet, (string[])null, (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataSet dataSet, string[] tableNames, string transactionID)
		{
			return Update(dataSet, tableNames, (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return Update(dataSet, (string[])null, columnNamesDictionary, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return Update(dataSet, tableNames, columnNamesDictionary, this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// The tables are saved in relation order within the named transaction.
		/// </summary>
		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
		{
			return Update(dataSet, GetTableNames(tableExpressions), (Dictionary<string, string[]>)null, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return Update(dataSet, (string[])null, GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return Update(dataSet, GetTableNames(tableExpressions), GetColumnNamesDictionary(columnExpressionsDictionary), this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// Relation fills by ID use the named transaction for the starting table and for every
		/// child table.
		/// </summary>
		public virtual int FillByRelation(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID)
		{
			return FillByRelation(dataSet, tableName, (object[])null, columnNamesDictionary, conditionCommand, viewMode, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID)
		{
			return FillByRelation(dataSet, tableName, primaryKeys, columnNamesDictionary, (CommonCommand)null, viewMode, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return FillByRelation(dataSet, tableExpression.TableName, primaryKeys, GetColumnNamesDictionary(columnExpressionsDictionary), (CommonCommand)null, viewMode, this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// One-value key form, as above, within the named transaction.
		/// </summary>
		public virtual int FillByRelationByPrimaryKey(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return FillByRelation(dataSet, tableExpression.TableName, new object[] { primaryKey }, GetColumnNamesDictionary(columnExpressionsDictionary), (CommonCommand)null, viewMode, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID)
		{
			return FillByRelation(dataSet, tableExpression.TableName, (object[])null, GetColumnNamesDictionary(columnExpressionsDictionary), GetExpressionCommand(tableExpression.TableName, conditionExpression), viewMode, this.TransactionManager.GetTransaction(transactionID));
		}

		/// <summary>
		/// Returns a new DataSet holding the starting rows and their relation tree, read within the
		/// named transaction.
		/// </summary>
		public virtual DataSet GetDataByRelation(string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID)
		{
			return GetDataByRelation(tableName, (object[])null, columnNamesDictionary, conditionCommand, viewMode, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetDataByRelation(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID)
		{
			return GetDataByRelation(tableName, primaryKeys, columnNamesDictionary, (CommonCommand)null, viewMode, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetDataByRelation(TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return GetDataByRelation(tableExpression.TableName, primaryKeys, GetColumnNamesDictionary(columnExpressionsDictionary), (CommonCommand)null, viewMode, this.TransactionManager.GetTransaction(transactionID));
		}

		public virtual DataSet GetDataByRelation(TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID)
		{
			return GetDataByRelation(tableExpression.TableName, (object[])null, GetColumnNamesDictionary(columnExpressionsDictionary), GetExpressionCommand(tableExpression.TableName, conditionExpression), viewMode, this.TransactionManager.GetTransaction(transactionID));
		}
	}
}
