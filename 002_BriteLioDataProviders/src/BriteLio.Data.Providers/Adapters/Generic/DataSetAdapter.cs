/*
 * Wraps a non-generic DataSetAdapter so that callers working with one typed DataSet class get
 * results already cast to that class. Each constructor builds the wrapped adapter with typeof(T),
 * or takes one the caller already has. Every method forwards its arguments unchanged to the
 * wrapped instance. GetData and GetDataByRelation cast the returned object to T, and every other
 * call passes its result straight through. Transactions run through string IDs: BeginTransaction
 * returns one, and the overloads that end in a transactionID parameter hand it back to the wrapped
 * adapter.
 */
using System;
using System.Data;
using System.Collections.Generic;

using BriteLio.Data.Common;
using BriteLio.Data.Common.Builders;
using BriteLio.Data.Providers.Adapters;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers.Adapters.Generic
{
	/// <summary>
	/// Composition rather than inheritance: the class holds a DataSetAdapter instead of deriving
	/// from it. Because every operation is virtual, a subclass can intercept any single call, for
	/// logging or for argument checks, and still reach the shared inner adapter through the
	/// protected field.
	/// </summary>
	public class DataSetAdapter<T> where T : DataSet
	{
		/// <summary>
		/// Each constructor assigns this once, and no public member changes it. Only a subclass can
		/// reassign it. All the forwarding methods read this field, while the properties read it
		/// through Adapter, so both paths always reach the same instance.
		/// </summary>
		protected DataSetAdapter adapter;
		/// <summary>
		/// Exposes the wrapped non-generic adapter for code that needs members this wrapper does
		/// not forward.
		/// </summary>
		public DataSetAdapter Adapter
		{
			get
			{
				return adapter;
			}
		}
		/// <summary>
		/// Read from the wrapped adapter rather than computed from typeof(T). The two can differ
		/// when the instance was built with the constructor that takes an existing adapter.
		/// </summary>
		public Type DataSetType
		{
			get
			{
				return Adapter.DataSetType;
			}
		}
		/// <summary>
		/// Forwarded, so this is whatever connection the wrapped adapter was built with or has
		/// chosen itself.
		/// </summary>
		public IDbConnection Connection
		{
			get
			{
				return Adapter.Connection;
			}
		}
		/// <summary>
		/// Forwarded from the wrapped adapter; the transaction-taking constructor passes its
		/// manager straight into that adapter.
		/// </summary>
		public TransactionManager TransactionManager
		{
			get
			{
				return Adapter.TransactionManager;
			}
		}
		/// <summary>
		/// Forwarded from the wrapped adapter, so the builder belongs to that adapter and not to
		/// this wrapper.
		/// </summary>
		public DataSetCommandBuilder CommandBuilder
		{
			get
			{
				return Adapter.CommandBuilder;
			}
		}
		/// <summary>
		/// Stores the given adapter without any check. If it is null, every later member access
		/// throws NullReferenceException. If it produces a DataSet that is not a T, the GetData
		/// casts throw InvalidCastException, although a null result still casts to null.
		/// </summary>
		public DataSetAdapter(DataSetAdapter adapter)
		{
			this.adapter = adapter;
		}
		/// <summary>
		/// typeof(T) is the only input here, so the wrapped adapter must work out everything else
		/// from the DataSet type alone.
		/// </summary>
		public DataSetAdapter()
		{
			adapter = new DataSetAdapter(typeof(T));
		}
		/// <summary>
		/// Same as the parameterless form, but the wrapped adapter is given this connection.
		/// </summary>
		public DataSetAdapter(IDbConnection connection)
		{
			adapter = new DataSetAdapter(typeof(T), connection);
		}
		/// <summary>
		/// Passes the transaction and log managers on, so transaction calls go through the given
		/// manager.
		/// </summary>
		public DataSetAdapter(TransactionManager transactionManager, ILogManager logManager)
		{
			adapter = new DataSetAdapter(typeof(T), transactionManager, logManager);
		}
		/// <summary>
		/// The definition name is handed to the wrapped adapter together with typeof(T), which lets
		/// one DataSet type be used with more than one definition.
		/// </summary>
		public DataSetAdapter(string definitionName)
		{
			adapter = new DataSetAdapter(typeof(T), definitionName);
		}
		/// <summary>
		/// Combines a named definition with an explicit connection.
		/// </summary>
		public DataSetAdapter(string definitionName, IDbConnection connection)
		{
			adapter = new DataSetAdapter(typeof(T), definitionName, connection);
		}
		/// <summary>
		/// Combines a named definition with the given transaction and log managers.
		/// </summary>
		public DataSetAdapter(string definitionName, TransactionManager transactionManager, ILogManager logManager)
		{
			adapter = new DataSetAdapter(typeof(T), definitionName, transactionManager, logManager);
		}
		/// <summary>
		/// Returns the ID the wrapped adapter assigns. Keep it and pass it to the transactionID
		/// overloads, and to CommitTransaction or RollbackTransaction, so that those calls join
		/// this transaction.
		/// </summary>
		public virtual string BeginTransaction()
		{
			return adapter.BeginTransaction();
		}
		/// <summary>
		/// Same as above, with the isolation level passed through to the wrapped adapter.
		/// </summary>
		public virtual string BeginTransaction(IsolationLevel isolationLevel)
		{
			return adapter.BeginTransaction(isolationLevel);
		}
		/// <summary>
		/// With no ID given, the wrapped adapter decides which transaction to commit.
		/// </summary>
		public virtual void CommitTransaction()
		{
			adapter.CommitTransaction();
		}
		/// <summary>
		/// Commits the transaction whose ID came from BeginTransaction.
		/// </summary>
		public virtual void CommitTransaction(string transactionID)
		{
			adapter.CommitTransaction(transactionID);
		}
		/// <summary>
		/// With no ID given, the wrapped adapter decides which transaction to roll back.
		/// </summary>
		public virtual void RollbackTransaction()
		{
			adapter.RollbackTransaction();
		}
		/// <summary>
		/// Rolls back the transaction whose ID came from BeginTransaction.
		/// </summary>
		public virtual void RollbackTransaction(string transactionID)
		{
			adapter.RollbackTransaction(transactionID);
		}
		/// <summary>
		/// Raw command path that skips the DataSet entirely; the int result is whatever the wrapped
		/// adapter returns.
		/// </summary>
		public virtual int ExecuteNonQueryCommand(CommonCommand commonCommand)
		{
			return adapter.ExecuteNonQueryCommand(commonCommand);
		}
		/// <summary>
		/// Returns the wrapped adapter's result as an untyped object, so the caller must cast it.
		/// </summary>
		public virtual object ExecuteScalarCommand(CommonCommand commonCommand)
		{
			return adapter.ExecuteScalarCommand(commonCommand);
		}
		/// <summary>
		/// The reader is handed back open. Nothing in this wrapper closes or disposes it, so that
		/// is left to the caller.
		/// </summary>
		public virtual IDataReader ExecuteReaderCommand(CommonCommand commonCommand)
		{
			return adapter.ExecuteReaderCommand(commonCommand);
		}
		/// <summary>
		/// The wrapped adapter returns a plain DataSet, and the cast here is what gives callers a
		/// T. It throws InvalidCastException if the object is not a T.
		/// </summary>
		public virtual T GetData()
		{
			return (T)adapter.GetData();
		}
		/// <summary>
		/// Takes any DataSet, not only a T, because the argument goes straight to the non-generic
		/// adapter.
		/// </summary>
		public virtual int Fill(DataSet dataSet)
		{
			return adapter.Fill(dataSet);
		}
		/// <summary>
		/// As with Fill, the DataSet passed in need not be a T.
		/// </summary>
		public virtual int Update(DataSet dataSet)
		{
			return adapter.Update(dataSet);
		}
		/// <summary>
		/// The table-name array goes through unchanged; this wrapper neither checks nor copies it.
		/// </summary>
		public virtual T GetData(string[] tableNames)
		{
			return (T)adapter.GetData(tableNames);
		}
		/// <summary>
		/// Same table selection as GetData(string[]), but it loads into a DataSet the caller
		/// supplies.
		/// </summary>
		public virtual int Fill(DataSet dataSet, string[] tableNames)
		{
			return adapter.Fill(dataSet, tableNames);
		}
		public virtual int Update(DataSet dataSet, string[] tableNames)
		{
			return adapter.Update(dataSet, tableNames);
		}
		/// <summary>
		/// The dictionary maps a table name to an array of column names and goes through as given.
		/// </summary>
		public virtual T GetData(Dictionary<string, string[]> columnNamesDictionary)
		{
			return (T)adapter.GetData(columnNamesDictionary);
		}
		public virtual int Fill(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return adapter.Fill(dataSet, columnNamesDictionary);
		}
		public virtual int Update(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return adapter.Update(dataSet, columnNamesDictionary);
		}
		/// <summary>
		/// Table list and column dictionary together, both forwarded as given.
		/// </summary>
		public virtual T GetData(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return (T)adapter.GetData(tableNames, columnNamesDictionary);
		}
		public virtual int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return adapter.Fill(dataSet, tableNames, columnNamesDictionary);
		}
		public virtual int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return adapter.Update(dataSet, tableNames, columnNamesDictionary);
		}
		/// <summary>
		/// Reads starting from one table and the given primary-key values. viewMode is passed
		/// through without interpretation here, and the result is cast to T.
		/// </summary>
		public virtual T GetDataByRelation(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode)
		{
			return (T)adapter.GetDataByRelation(tableName, primaryKeys, columnNamesDictionary, viewMode);
		}
		public virtual int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode)
		{
			return adapter.FillByRelation(dataSet, tableName, primaryKeys, columnNamesDictionary, viewMode);
		}
		/// <summary>
		/// Same as the primary-key form, but rows are chosen by a condition command instead of key
		/// values.
		/// </summary>
		public virtual T GetDataByRelation(string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode)
		{
			return (T)adapter.GetDataByRelation(tableName, columnNamesDictionary, conditionCommand, viewMode);
		}
		public virtual int FillByRelation(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode)
		{
			return adapter.FillByRelation(dataSet, tableName, columnNamesDictionary, conditionCommand, viewMode);
		}
		/// <summary>
		/// Delete counterpart of the relation reads; the int comes from the wrapped adapter.
		/// </summary>
		public virtual int DeleteByRelation(string tableName, object[] primaryKeys)
		{
			return adapter.DeleteByRelation(tableName, primaryKeys);
		}
		/// <summary>
		/// Deletes by condition command rather than by key values.
		/// </summary>
		public virtual int DeleteByRelation(string tableName, CommonCommand conditionCommand)
		{
			return adapter.DeleteByRelation(tableName, conditionCommand);
		}
		/// <summary>
		/// From here to the expression section, each overload repeats one above with a trailing
		/// transactionID, usually an ID returned by BeginTransaction. A literal null for that last
		/// argument can make overload resolution ambiguous, so cast it to string.
		/// </summary>
		public virtual int ExecuteNonQueryCommand(CommonCommand commonCommand, string transactionID)
		{
			return adapter.ExecuteNonQueryCommand(commonCommand, transactionID);
		}
		public virtual object ExecuteScalarCommand(CommonCommand commonCommand, string transactionID)
		{
			return adapter.ExecuteScalarCommand(commonCommand, transactionID);
		}
		public virtual IDataReader ExecuteReaderCommand(CommonCommand commonCommand, string transactionID)
		{
			return adapter.ExecuteReaderCommand(commonCommand, transactionID);
		}
		/// <summary>
		/// Calling GetData(null) does not compile, because string, string[], both dictionary types
		/// and TableExpression[] all accept null. A cast is needed to choose this overload.
		/// </summary>
		public virtual T GetData(string transactionID)
		{
			return (T)adapter.GetData(transactionID);
		}
		public virtual int Fill(DataSet dataSet, string transactionID)
		{
			return adapter.Fill(dataSet, transactionID);
		}
		public virtual int Update(DataSet dataSet, string transactionID)
		{
			return adapter.Update(dataSet, transactionID);
		}
		/// <summary>
		/// Combines the table list with a transaction ID.
		/// </summary>
		public virtual T GetData(string[] tableNames, string transactionID)
		{
			return (T)adapter.GetData(tableNames, transactionID);
		}
		public virtual int Fill(DataSet dataSet, string[] tableNames, string transactionID)
		{
			return adapter.Fill(dataSet, tableNames, transactionID);
		}
		public virtual int Update(DataSet dataSet, string[] tableNames, string transactionID)
		{
			return adapter.Update(dataSet, tableNames, transactionID);
		}
		public virtual T GetData(Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return (T)adapter.GetData(columnNamesDictionary, transactionID);
		}
		public virtual int Fill(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return adapter.Fill(dataSet, columnNamesDictionary, transactionID);
		}
		public virtual int Update(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return adapter.Update(dataSet, columnNamesDictionary, transactionID);
		}
		public virtual T GetData(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return (T)adapter.GetData(tableNames, columnNamesDictionary, transactionID);
		}
		public virtual int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return adapter.Fill(dataSet, tableNames, columnNamesDictionary, transactionID);
		}
		public virtual int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return adapter.Update(dataSet, tableNames, columnNamesDictionary, transactionID);
		}
		/// <summary>
		/// Relation read by key values inside the given transaction.
		/// </summary>
		public virtual T GetDataByRelation(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID)
		{
			return (T)adapter.GetDataByRelation(tableName, primaryKeys, columnNamesDictionary, viewMode, transactionID);
		}
		public virtual int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID)
		{
			return adapter.FillByRelation(dataSet, tableName, primaryKeys, columnNamesDictionary, viewMode, transactionID);
		}
		public virtual T GetDataByRelation(string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID)
		{
			return (T)adapter.GetDataByRelation(tableName, columnNamesDictionary, conditionCommand, viewMode, transactionID);
		}
		public virtual int FillByRelation(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID)
		{
			return adapter.FillByRelation(dataSet, tableName, columnNamesDictionary, conditionCommand, viewMode, transactionID);
		}
		/// <summary>
		/// Relation delete by key values inside the given transaction.
		/// </summary>
		public virtual int DeleteByRelation(string tableName, object[] primaryKeys, string transactionID)
		{
			return adapter.DeleteByRelation(tableName, primaryKeys, transactionID);
		}
		public virtual int DeleteByRelation(string tableName, CommonCommand conditionCommand, string transactionID)
		{
			return adapter.DeleteByRelation(tableName, conditionCommand, transactionID);
		}
		// By Expression API
		public virtual T GetData(TableExpression[] tableExpressions)
		{
			// Expression-based counterparts of the string-based overloads above. Tables and
			// columns are given as TableExpression and ColumnExpression objects instead of names,
			// and the forwarding and casting rules are the same.
			return (T)adapter.GetData(tableExpressions);
		}
		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions)
		{
			return adapter.Fill(dataSet, tableExpressions);
		}
		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions)
		{
			return adapter.Update(dataSet, tableExpressions);
		}
		/// <summary>
		/// The dictionary is keyed by TableExpression, so lookups depend on how that type defines
		/// equality.
		/// </summary>
		public virtual T GetData(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return (T)adapter.GetData(columnExpressionsDictionary);
		}
		public virtual int Fill(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return adapter.Fill(dataSet, columnExpressionsDictionary);
		}
		public virtual int Update(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return adapter.Update(dataSet, columnExpressionsDictionary);
		}
		public virtual T GetData(TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return (T)adapter.GetData(tableExpressions, columnExpressionsDictionary);
		}
		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return adapter.Fill(dataSet, tableExpressions, columnExpressionsDictionary);
		}
		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return adapter.Update(dataSet, tableExpressions, columnExpressionsDictionary);
		}
		/// <summary>
		/// Expression form of the relation read by key-value array.
		/// </summary>
		public virtual T GetDataByRelation(TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
		{
			return (T)adapter.GetDataByRelation(tableExpression, primaryKeys, columnExpressionsDictionary, viewMode);
		}
		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
		{
			return adapter.FillByRelation(dataSet, tableExpression, primaryKeys, columnExpressionsDictionary, viewMode);
		}
		/// <summary>
		/// Takes a single primaryKey object rather than an array. It returns an int after filling
		/// the given DataSet, and no GetData form with a single key is offered.
		/// </summary>
		public virtual int FillByRelationByPrimaryKey(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
		{
			return adapter.FillByRelationByPrimaryKey(dataSet, tableExpression, primaryKey, columnExpressionsDictionary, viewMode);
		}
		/// <summary>
		/// Rows are chosen by a ConditionExpression rather than a CommonCommand.
		/// </summary>
		public virtual T GetDataByRelation(TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode)
		{
			return (T)adapter.GetDataByRelation(tableExpression, columnExpressionsDictionary, conditionExpression, viewMode);
		}
		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode)
		{
			return adapter.FillByRelation(dataSet, tableExpression, columnExpressionsDictionary, conditionExpression, viewMode);
		}
		/// <summary>
		/// Expression form of the delete by key-value array.
		/// </summary>
		public virtual int DeleteByRelation(TableExpression tableExpression, object[] primaryKeys)
		{
			return adapter.DeleteByRelation(tableExpression, primaryKeys);
		}
		/// <summary>
		/// Single-key form of the delete, matching FillByRelationByPrimaryKey.
		/// </summary>
		public virtual int DeleteByRelationByPrimaryKey(TableExpression tableExpression, object primaryKey)
		{
			return adapter.DeleteByRelationByPrimaryKey(tableExpression, primaryKey);
		}
		/// <summary>
		/// Expression form of the delete by condition.
		/// </summary>
		public virtual int DeleteByRelation(TableExpression tableExpression, ConditionExpression conditionExpression)
		{
			return adapter.DeleteByRelation(tableExpression, conditionExpression);
		}
		/// <summary>
		/// Transaction-scoped versions of the expression overloads follow, each adding a trailing
		/// transactionID.
		/// </summary>
		public virtual T GetData(TableExpression[] tableExpressions, string transactionID)
		{
			return (T)adapter.GetData(tableExpressions, transactionID);
		}
		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
		{
			return adapter.Fill(dataSet, tableExpressions, transactionID);
		}
		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
		{
			return adapter.Update(dataSet, tableExpressions, transactionID);
		}
		public virtual T GetData(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return (T)adapter.GetData(columnExpressionsDictionary, transactionID);
		}
		public virtual int Fill(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return adapter.Fill(dataSet, columnExpressionsDictionary, transactionID);
		}
		public virtual int Update(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return adapter.Update(dataSet, columnExpressionsDictionary, transactionID);
		}
		public virtual T GetData(TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return (T)adapter.GetData(tableExpressions, columnExpressionsDictionary, transactionID);
		}
		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return adapter.Fill(dataSet, tableExpressions, columnExpressionsDictionary, transactionID);
		}
		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return adapter.Update(dataSet, tableExpressions, columnExpressionsDictionary, transactionID);
		}
		public virtual T GetDataByRelation(TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return (T)adapter.GetDataByRelation(tableExpression, primaryKeys, columnExpressionsDictionary, viewMode, transactionID);
		}
		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return adapter.FillByRelation(dataSet, tableExpression, primaryKeys, columnExpressionsDictionary, viewMode, transactionID);
		}
		/// <summary>
		/// Single-key fill inside the given transaction.
		/// </summary>
		public virtual int FillByRelationByPrimaryKey(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return adapter.FillByRelationByPrimaryKey(dataSet, tableExpression, primaryKey, columnExpressionsDictionary, viewMode, transactionID);
		}
		public virtual T GetDataByRelation(TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID)
		{
			return (T)adapter.GetDataByRelation(tableExpression, columnExpressionsDictionary, conditionExpression, viewMode, transactionID);
		}
		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID)
		{
			return adapter.FillByRelation(dataSet, tableExpression, columnExpressionsDictionary, conditionExpression, viewMode, transactionID);
		}
		public virtual int DeleteByRelation(TableExpression tableExpression, object[] primaryKeys, string transactionID)
		{
			return adapter.DeleteByRelation(tableExpression, primaryKeys, transactionID);
		}
		/// <summary>
		/// Single-key delete inside the given transaction.
		/// </summary>
		public virtual int DeleteByRelationByPrimaryKey(TableExpression tableExpression, object primaryKey, string transactionID)
		{
			return adapter.DeleteByRelationByPrimaryKey(tableExpression, primaryKey, transactionID);
		}
		public virtual int DeleteByRelation(TableExpression tableExpression, ConditionExpression conditionExpression, string transactionID)
		{
			// Last forwarding call; like every other method it adds nothing beyond passing the
			// arguments to the wrapped adapter.
			return adapter.DeleteByRelation(tableExpression, conditionExpression, transactionID);
		}
	}
}
