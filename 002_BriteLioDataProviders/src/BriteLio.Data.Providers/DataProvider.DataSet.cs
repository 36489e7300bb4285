/*
 * Exposes DataSet-oriented data access (deleting by relation, running commands, filling, fetching
 * and updating DataSets) by handing each call to a DataSet adapter looked up from a Type. The
 * public entry points come in three layers: overloads taking an explicit Type, overloads taking
 * only a DataSet that use its runtime type, and generic overloads that use typeof(T). The first
 * two layers reach GetDataSetAdapter in the same call, while the generic layer first goes through
 * a Type-taking overload with the same remaining arguments. No layer keeps state, validates
 * arguments, opens transactions or changes results; each passes values through unchanged and
 * returns what the adapter returns. Transaction identifiers are plain strings carried to the
 * adapter, so grouping calls into one transaction depends entirely on the caller passing the same
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BriteLio.Data.Common;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers
{
	partial class DataProvider
	{
		#region IDataProvider Members

		/// <summary>
		/// Each Type-taking method calls GetDataSetAdapter(type) on every call and returns the
		/// adapter's result as is. The type only chooses the adapter. Table names, keys and
		/// conditions are not checked here, so a wrong table name or a null key array surfaces only
		/// from the adapter.
		/// </summary>
		public virtual int DeleteByRelation(Type type, string tableName, object[] primaryKeys)
		{
			return this.GetDataSetAdapter(type).DeleteByRelation(tableName, primaryKeys);
		}

		/// <summary>
		/// Selects the rows to delete with a CommonCommand condition instead of a primary key
		/// array. Both forms reach the adapter's DeleteByRelation of the same name.
		/// </summary>
		public virtual int DeleteByRelation(Type type, string tableName, CommonCommand conditionCommand)
		{
			return this.GetDataSetAdapter(type).DeleteByRelation(tableName, conditionCommand);
		}

		/// <summary>
		/// The transaction variants take the same arguments plus a transactionID string, which is
		/// forwarded as the last argument without any lookup or check at this level.
		/// </summary>
		public virtual int DeleteByRelation(Type type, string tableName, object[] primaryKeys, string transactionID)
		{
			return this.GetDataSetAdapter(type).DeleteByRelation(tableName, primaryKeys, transactionID);
		}

		public virtual int DeleteByRelation(Type type, string tableName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataSetAdapter(type).DeleteByRelation(tableName, conditionCommand, transactionID);
		}

		/// <summary>
		/// The expression-based delete takes a TableExpression instead of a table name string. The
		/// adapter receives the expression object itself, not a name derived from it.
		/// </summary>
		public virtual int DeleteByRelation(Type type, TableExpression tableExpression, object[] primaryKeys, string transactionID)
		{
			return this.GetDataSetAdapter(type).DeleteByRelation(tableExpression, primaryKeys, transactionID);
		}

		/// <summary>
		/// Pairs the TableExpression form with a ConditionExpression, the expression counterpart of
		/// the CommonCommand condition used by the name-based overloads.
		/// </summary>
		public virtual int DeleteByRelation(Type type, TableExpression tableExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataSetAdapter(type).DeleteByRelation(tableExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// Takes a single primary key object rather than an object array and calls the adapter's
		/// separate DeleteByRelationByPrimaryKey method. Wrapping one key in a one-element array
		/// would instead select the object[] overload above, which reaches a different adapter
		/// method.
		/// </summary>
		public virtual int DeleteByRelationByPrimaryKey(Type type, TableExpression tableExpression, object primaryKey, string transactionID)
		{
			return this.GetDataSetAdapter(type).DeleteByRelationByPrimaryKey(tableExpression, primaryKey, transactionID);
		}

		/// <summary>
		/// Runs an arbitrary CommonCommand through the adapter chosen for the type. The int result
		/// is the adapter's return value, handed back unchanged.
		/// </summary>
		public virtual int ExecuteDataSetNonQueryCommand(Type type, CommonCommand commonCommand)
		{
			return this.GetDataSetAdapter(type).ExecuteNonQueryCommand(commonCommand);
		}

		public virtual int ExecuteDataSetNonQueryCommand(Type type, CommonCommand commonCommand, string transactionID)
		{
			return this.GetDataSetAdapter(type).ExecuteNonQueryCommand(commonCommand, transactionID);
		}

		/// <summary>
		/// The IDataReader comes straight from the adapter and is not closed or disposed here, so
		/// the caller takes responsibility for disposing it.
		/// </summary>
		public virtual IDataReader ExecuteDataSetReaderCommand(Type type, CommonCommand commonCommand)
		{
			return this.GetDataSetAdapter(type).ExecuteReaderCommand(commonCommand);
		}

		public virtual IDataReader ExecuteDataSetReaderCommand(Type type, CommonCommand commonCommand, string transactionID)
		{
			return this.GetDataSetAdapter(type).ExecuteReaderCommand(commonCommand, transactionID);
		}

		/// <summary>
		/// Returns the adapter's scalar as a plain object with no conversion or null handling. The
		/// caller must cast the value and handle whatever the adapter yields for an empty result.
		/// </summary>
		public virtual object ExecuteDataSetScalarCommand(Type type, CommonCommand commonCommand)
		{
			return this.GetDataSetAdapter(type).ExecuteScalarCommand(commonCommand);
		}

		public virtual object ExecuteDataSetScalarCommand(Type type, CommonCommand commonCommand, string transactionID)
		{
			return this.GetDataSetAdapter(type).ExecuteScalarCommand(commonCommand, transactionID);
		}

		/// <summary>
		/// The Fill overloads load data into a DataSet the caller already owns, unlike GetDataSet,
		/// which returns a DataSet produced by the adapter. The int result is whatever the
		/// adapter's Fill returns.
		/// </summary>
		public virtual int Fill(Type type, DataSet dataSet)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet);
		}

		/// <summary>
		/// columnNamesDictionary is keyed by table name and holds column names for each key. It is
		/// forwarded as is, so a null or partial dictionary is left to the adapter to interpret.
		/// </summary>
		public virtual int Fill(Type type, DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet, columnNamesDictionary);
		}

		public virtual int Fill(Type type, DataSet dataSet, string transactionID)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet, transactionID);
		}

		/// <summary>
		/// tableNames restricts the fill to the listed tables. An empty array is passed on
		/// unchanged rather than being treated as meaning all tables.
		/// </summary>
		public virtual int Fill(Type type, DataSet dataSet, string[] tableNames)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet, tableNames);
		}

		public virtual int Fill(Type type, DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet, tableNames, columnNamesDictionary);
		}

		public virtual int Fill(Type type, DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet, columnNamesDictionary, transactionID);
		}

		public virtual int Fill(Type type, DataSet dataSet, string[] tableNames, string transactionID)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet, tableNames, transactionID);
		}

		public virtual int Fill(Type type, DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet, tableNames, columnNamesDictionary, transactionID);
		}

		/// <summary>
		/// The expression-based Fill uses TableExpression objects for tables and a dictionary keyed
		/// by TableExpression for columns. Lookups in that dictionary depend on how TableExpression
		/// defines equality.
		/// </summary>
		public virtual int Fill(Type type, DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).Fill(dataSet, tableExpressions, columnExpressionsDictionary, transactionID);
		}

		/// <summary>
		/// The overloads without a Type use dataSet.GetType(), the runtime type, to choose the
		/// adapter. A typed subclass such as OrdersDataSet held in a DataSet variable still
		/// resolves the OrdersDataSet adapter. A null dataSet throws NullReferenceException before
		/// any adapter is looked up.
		/// </summary>
		public virtual int Fill(DataSet dataSet)
		{
			return this.Fill(dataSet.GetType(), dataSet);
		}

		public virtual int Fill(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.Fill(dataSet.GetType(), dataSet, columnNamesDictionary);
		}

		/// <summary>
		/// In this overload the single string is the transaction identifier, not a table name. To
		/// fill one table, pass it as a one-element string[] so the tableNames overload is chosen.
		/// </summary>
		public virtual int Fill(DataSet dataSet, string transactionID)
		{
			return this.Fill(dataSet.GetType(), dataSet, transactionID);
		}

		public virtual int Fill(DataSet dataSet, string[] tableNames)
		{
			return this.Fill(dataSet.GetType(), dataSet, tableNames);
		}

		public virtual int Fill(DataSet dataSet, string[] tableNames, string transactionID)
		{
			return this.Fill(dataSet.GetType(), dataSet, tableNames, transactionID);
		}

		/// <summary>
		/// Combines a table filter with per-table column lists. Both are forwarded to the
		/// Type-taking overload with the same argument order.
		/// </summary>
		public virtual int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.Fill(dataSet.GetType(), dataSet, tableNames, columnNamesDictionary);
		}

		public virtual int Fill(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.Fill(dataSet.GetType(), dataSet, columnNamesDictionary, transactionID);
		}

		/// <summary>
		/// Routes to a Type-taking Fill that receives the expression column dictionary and
		/// transactionID but no TableExpression array, leaving table selection to that overload.
		/// </summary>
		public virtual int Fill(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.Fill(dataSet.GetType(), dataSet, columnExpressionsDictionary, transactionID);
		}

		public virtual int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.Fill(dataSet.GetType(), dataSet, tableNames, columnNamesDictionary, transactionID);
		}

		/// <summary>
		/// This is the most specific DataSet-only Fill. It adds nothing beyond deriving the Type
		/// from the DataSet before delegating.
		/// </summary>
		public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.Fill(dataSet.GetType(), dataSet, tableExpressions, columnExpressionsDictionary, transactionID);
		}

		/// <summary>
		/// FillByRelation fills the caller's DataSet starting from one table. The rows are chosen
		/// either by a CommonCommand condition, as here, or by a primary key array. viewMode is a
		/// bool forwarded untouched, so its effect is decided by the adapter alone.
		/// </summary>
		public virtual int FillByRelation(Type type, DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode)
		{
			return this.GetDataSetAdapter(type).FillByRelation(dataSet, tableName, columnNamesDictionary, conditionCommand, viewMode);
		}

		/// <summary>
		/// The primary key form places primaryKeys before the column dictionary, while the
		/// condition form places the dictionary before the condition. Keep this order in mind when
		/// switching between the two overloads.
		/// </summary>
		public virtual int FillByRelation(Type type, DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode)
		{
			return this.GetDataSetAdapter(type).FillByRelation(dataSet, tableName, primaryKeys, columnNamesDictionary, viewMode);
		}

		public virtual int FillByRelation(Type type, DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).FillByRelation(dataSet, tableName, primaryKeys, columnNamesDictionary, viewMode, transactionID);
		}

		public virtual int FillByRelation(Type type, DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).FillByRelation(dataSet, tableName, columnNamesDictionary, conditionCommand, viewMode, transactionID);
		}

		/// <summary>
		/// The expression-based form takes a TableExpression root and a dictionary keyed by
		/// TableExpression. It always requires a transactionID, and null is forwarded as is.
		/// </summary>
		public virtual int FillByRelation(Type type, DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).FillByRelation(dataSet, tableExpression, primaryKeys, columnExpressionsDictionary, viewMode, transactionID);
		}

		public virtual int FillByRelation(Type type, DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).FillByRelation(dataSet, tableExpression, columnExpressionsDictionary, conditionExpression, viewMode, transactionID);
		}

		/// <summary>
		/// As with Fill, these overloads use the DataSet's runtime type to choose the adapter, so a
		/// null dataSet fails before delegation.
		/// </summary>
		public virtual int FillByRelation(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode)
		{
			return this.FillByRelation(dataSet.GetType(), dataSet, tableName, columnNamesDictionary, conditionCommand, viewMode);
		}

		public virtual int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode)
		{
			return this.FillByRelation(dataSet.GetType(), dataSet, tableName, primaryKeys, columnNamesDictionary, viewMode);
		}

		public virtual int FillByRelation(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID)
		{
			return this.FillByRelation(dataSet.GetType(), dataSet, tableName, columnNamesDictionary, conditionCommand, viewMode, transactionID);
		}

		/// <summary>
		/// Identical to the Type-taking primary key form except that the Type is taken from the
		/// DataSet. Callers that need an adapter other than the DataSet's own type must use the
		/// Type-taking overload.
		/// </summary>
		public virtual int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID)
		{
			return this.FillByRelation(dataSet.GetType(), dataSet, tableName, primaryKeys, columnNamesDictionary, viewMode, transactionID);
		}

		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return this.FillByRelation(dataSet.GetType(), dataSet, tableExpression, primaryKeys, columnExpressionsDictionary, viewMode, transactionID);
		}

		public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID)
		{
			return this.FillByRelation(dataSet.GetType(), dataSet, tableExpression, columnExpressionsDictionary, conditionExpression, viewMode, transactionID);
		}

		/// <summary>
		/// Takes a single primary key object and reaches the adapter's FillByRelationByPrimaryKey,
		/// kept separate from the object[] form of FillByRelation.
		/// </summary>
		public virtual int FillByRelationByPrimaryKey(Type type, DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).FillByRelationByPrimaryKey(dataSet, tableExpression, primaryKey, columnExpressionsDictionary, viewMode, transactionID);
		}

		/// <summary>
		/// Derives the Type from the DataSet's runtime type before calling the Type-taking
		/// FillByRelationByPrimaryKey.
		/// </summary>
		public virtual int FillByRelationByPrimaryKey(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return this.FillByRelationByPrimaryKey(dataSet.GetType(), dataSet, tableExpression, primaryKey, columnExpressionsDictionary, viewMode, transactionID);
		}

		/// <summary>
		/// GetDataByRelation returns a DataSet produced by the adapter instead of filling one the
		/// caller supplies. Its parameters otherwise match FillByRelation without the dataSet
		/// argument.
		/// </summary>
		public virtual DataSet GetDataByRelation(Type type, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode)
		{
			return this.GetDataSetAdapter(type).GetDataByRelation(tableName, columnNamesDictionary, conditionCommand, viewMode);
		}

		public virtual DataSet GetDataByRelation(Type type, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode)
		{
			return this.GetDataSetAdapter(type).GetDataByRelation(tableName, primaryKeys, columnNamesDictionary, viewMode);
		}

		public virtual DataSet GetDataByRelation(Type type, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetDataByRelation(tableName, columnNamesDictionary, conditionCommand, viewMode, transactionID);
		}

		public virtual DataSet GetDataByRelation(Type type, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetDataByRelation(tableName, primaryKeys, columnNamesDictionary, viewMode, transactionID);
		}

		/// <summary>
		/// The expression forms of GetDataByRelation follow the same argument order as their
		/// FillByRelation counterparts, minus the DataSet.
		/// </summary>
		public virtual DataSet GetDataByRelation(Type type, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetDataByRelation(tableExpression, primaryKeys, columnExpressionsDictionary, viewMode, transactionID);
		}

		public virtual DataSet GetDataByRelation(Type type, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetDataByRelation(tableExpression, columnExpressionsDictionary, conditionExpression, viewMode, transactionID);
		}

		/// <summary>
		/// GetDataSet returns the adapter's DataSet typed as the base DataSet class. The generic
		/// GetDataSet&lt;T&gt; overloads below cast it to the requested type.
		/// </summary>
		public virtual DataSet GetDataSet(Type type)
		{
			return this.GetDataSetAdapter(type).GetData();
		}

		public virtual DataSet GetDataSet(Type type, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.GetDataSetAdapter(type).GetData(columnNamesDictionary);
		}

		/// <summary>
		/// The lone string here is a transactionID. A single table must be requested through the
		/// string[] overload that follows.
		/// </summary>
		public virtual DataSet GetDataSet(Type type, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetData(transactionID);
		}

		public virtual DataSet GetDataSet(Type type, string[] tableNames)
		{
			return this.GetDataSetAdapter(type).GetData(tableNames);
		}

		public virtual DataSet GetDataSet(Type type, string[] tableNames, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetData(tableNames, transactionID);
		}

		public virtual DataSet GetDataSet(Type type, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.GetDataSetAdapter(type).GetData(tableNames, columnNamesDictionary);
		}

		public virtual DataSet GetDataSet(Type type, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetData(columnNamesDictionary, transactionID);
		}

		/// <summary>
		/// Combines the table filter, per-table column lists and transaction identifier, forwarding
		/// all three to the adapter's GetData in the same order.
		/// </summary>
		public virtual DataSet GetDataSet(Type type, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetData(tableNames, columnNamesDictionary, transactionID);
		}

		public virtual DataSet GetDataSet(Type type, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).GetData(tableExpressions, columnExpressionsDictionary, transactionID);
		}

		/// <summary>
		/// Update hands the caller's DataSet to the adapter chosen by type. This layer neither
		/// inspects nor accepts row changes, so any change tracking after the call depends on the
		/// adapter.
		/// </summary>
		public virtual int Update(Type type, DataSet dataSet)
		{
			return this.GetDataSetAdapter(type).Update(dataSet);
		}

		public virtual int Update(Type type, DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, columnNamesDictionary);
		}

		/// <summary>
		/// tableNames restricts which tables of the DataSet are passed on for update. The array is
		/// forwarded without checking that those tables exist in the DataSet.
		/// </summary>
		public virtual int Update(Type type, DataSet dataSet, string[] tableNames)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, tableNames);
		}

		public virtual int Update(Type type, DataSet dataSet, string transactionID)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, transactionID);
		}

		public virtual int Update(Type type, DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, columnNamesDictionary, transactionID);
		}

		public virtual int Update(Type type, DataSet dataSet, string[] tableNames, string transactionID)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, tableNames, transactionID);
		}

		public virtual int Update(Type type, DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, tableNames, columnNamesDictionary);
		}

		/// <summary>
		/// Unlike the other expression-based Update, this one takes the column expression
		/// dictionary without a TableExpression array.
		/// </summary>
		public virtual int Update(Type type, DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, columnExpressionsDictionary, transactionID);
		}

		public virtual int Update(Type type, DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, tableNames, columnNamesDictionary, transactionID);
		}

		/// <summary>
		/// This is the fullest Update form: table expressions, column expressions per table, and a
		/// transaction identifier, all forwarded in the same order.
		/// </summary>
		public virtual int Update(Type type, DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.GetDataSetAdapter(type).Update(dataSet, tableExpressions, columnExpressionsDictionary, transactionID);
		}

		/// <summary>
		/// The DataSet-only Update overloads use dataSet.GetType() to pick the adapter, so a typed
		/// DataSet is saved through the adapter registered for its own class.
		/// </summary>
		public virtual int Update(DataSet dataSet)
		{
			return this.Update(dataSet.GetType(), dataSet);
		}

		/// <summary>
		/// Here the string is the transaction identifier. A single table to update must be passed
		/// as string[] to reach the tableNames overload.
		/// </summary>
		public virtual int Update(DataSet dataSet, string transactionID)
		{
			return this.Update(dataSet.GetType(), dataSet, transactionID);
		}

		public virtual int Update(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.Update(dataSet.GetType(), dataSet, columnNamesDictionary);
		}

		public virtual int Update(DataSet dataSet, string[] tableNames)
		{
			return this.Update(dataSet.GetType(), dataSet, tableNames);
		}

		public virtual int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.Update(dataSet.GetType(), dataSet, tableNames, columnNamesDictionary);
		}

		public virtual int Update(DataSet dataSet, string[] tableNames, string transactionID)
		{
			return this.Update(dataSet.GetType(), dataSet, tableNames, transactionID);
		}

		public virtual int Update(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.Update(dataSet.GetType(), dataSet, columnNamesDictionary, transactionID);
		}

		public virtual int Update(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.Update(dataSet.GetType(), dataSet, columnExpressionsDictionary, transactionID);
		}

		public virtual int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.Update(dataSet.GetType(), dataSet, tableNames, columnNamesDictionary, transactionID);
		}

		/// <summary>
		/// This is the last DataSet-only Update. It only supplies the runtime type and forwards the
		/// four remaining arguments.
		/// </summary>
		public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.Update(dataSet.GetType(), dataSet, tableExpressions, columnExpressionsDictionary, transactionID);
		}

		#endregion

		#region IGenericDataProvider Members

		/// <summary>
		/// The generic members turn the type argument into typeof(T) and call a Type-taking
		/// overload. For delete, command and fill members T is unconstrained, so any type can serve
		/// as the key for the adapter lookup.
		/// </summary>
		public virtual int DeleteByRelation<T>(string tableName, object[] primaryKeys)
		{
			return this.DeleteByRelation(typeof(T), tableName, primaryKeys);
		}

		public virtual int DeleteByRelation<T>(string tableName, CommonCommand conditionCommand)
		{
			return this.DeleteByRelation(typeof(T), tableName, conditionCommand);
		}

		/// <summary>
		/// Forwards the expression delete with no transaction identifier argument. The call goes to
		/// the Type-taking overload that accepts exactly these three arguments.
		/// </summary>
		public virtual int DeleteByRelation<T>(TableExpression tableExpression, object[] primaryKeys)
		{
			return this.DeleteByRelation(typeof(T), tableExpression, primaryKeys);
		}

		public virtual int DeleteByRelation<T>(TableExpression tableExpression, ConditionExpression conditionExpression)
		{
			return this.DeleteByRelation(typeof(T), tableExpression, conditionExpression);
		}

		/// <summary>
		/// Name-based generic deletes with a transaction map directly onto the four-argument
		/// Type-taking overloads shown above.
		/// </summary>
		public virtual int DeleteByRelation<T>(string tableName, object[] primaryKeys, string transactionID)
		{
			return this.DeleteByRelation(typeof(T), tableName, primaryKeys, transactionID);
		}

		public virtual int DeleteByRelation<T>(string tableName, CommonCommand conditionCommand, string transactionID)
		{
			return this.DeleteByRelation(typeof(T), tableName, conditionCommand, transactionID);
		}

		public virtual int DeleteByRelation<T>(TableExpression tableExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.DeleteByRelation(typeof(T), tableExpression, conditionExpression, transactionID);
		}

		public virtual int DeleteByRelation<T>(TableExpression tableExpression, object[] primaryKeys, string transactionID)
		{
			return this.DeleteByRelation(typeof(T), tableExpression, primaryKeys, transactionID);
		}

		/// <summary>
		/// Takes a single key object and goes through DeleteByRelationByPrimaryKey rather than the
		/// primary key array path.
		/// </summary>
		public virtual int DeleteByRelationByPrimaryKey<T>(TableExpression tableExpression, object primaryKey)
		{
			return this.DeleteByRelationByPrimaryKey(typeof(T), tableExpression, primaryKey);
		}

		public virtual int DeleteByRelationByPrimaryKey<T>(TableExpression tableExpression, object primaryKey, string transactionID)
		{
			return this.DeleteByRelationByPrimaryKey(typeof(T), tableExpression, primaryKey, transactionID);
		}

		/// <summary>
		/// Command execution with T only chooses the adapter. The CommonCommand and transactionID
		/// are forwarded unchanged.
		/// </summary>
		public virtual int ExecuteDataSetNonQueryCommand<T>(CommonCommand commonCommand)
		{
			return this.ExecuteDataSetNonQueryCommand(typeof(T), commonCommand);
		}

		public virtual int ExecuteDataSetNonQueryCommand<T>(CommonCommand commonCommand, string transactionID)
		{
			return this.ExecuteDataSetNonQueryCommand(typeof(T), commonCommand, transactionID);
		}

		/// <summary>
		/// As with the Type-taking form, the returned reader is not disposed here, so the caller
		/// must close it.
		/// </summary>
		public virtual IDataReader ExecuteDataSetReaderCommand<T>(CommonCommand commonCommand)
		{
			return this.ExecuteDataSetReaderCommand(typeof(T), commonCommand);
		}

		public virtual IDataReader ExecuteDataSetReaderCommand<T>(CommonCommand commonCommand, string transactionID)
		{
			return this.ExecuteDataSetReaderCommand(typeof(T), commonCommand, transactionID);
		}

		/// <summary>
		/// The scalar is returned as object without conversion, even though a type argument is
		/// supplied. T chooses the adapter and does not shape the result.
		/// </summary>
		public virtual object ExecuteDataSetScalarCommand<T>(CommonCommand commonCommand)
		{
			return this.ExecuteDataSetScalarCommand(typeof(T), commonCommand);
		}

		public virtual object ExecuteDataSetScalarCommand<T>(CommonCommand commonCommand, string transactionID)
		{
			return this.ExecuteDataSetScalarCommand(typeof(T), commonCommand, transactionID);
		}

		/// <summary>
		/// Fill&lt;T&gt; chooses the adapter by typeof(T), not by the DataSet's runtime type.
		/// Calling Fill&lt;OrdersDataSet&gt;(new DataSet(), ...) therefore uses the OrdersDataSet
		/// adapter while filling a plain DataSet.
		/// </summary>
		public virtual int Fill<T>(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.Fill(typeof(T), dataSet, columnNamesDictionary);
		}

		public virtual int Fill<T>(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return this.Fill(typeof(T), dataSet, columnExpressionsDictionary);
		}

		/// <summary>
		/// Passes a TableExpression array and no column dictionary to a three-argument Type-taking
		/// Fill.
		/// </summary>
		public virtual int Fill<T>(DataSet dataSet, TableExpression[] tableExpressions)
		{
			return this.Fill(typeof(T), dataSet, tableExpressions);
		}

		public virtual int Fill<T>(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
		{
			return this.Fill(typeof(T), dataSet, columnNamesDictionary, transactionID);
		}

		public virtual int Fill<T>(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
		{
			return this.Fill(typeof(T), dataSet, tableNames, columnNamesDictionary);
		}

		public virtual int Fill<T>(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.Fill(typeof(T), dataSet, columnExpressionsDictionary, transactionID);
		}

		public virtual int Fill<T>(DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
		{
			return this.Fill(typeof(T), dataSet, tableExpressions, transactionID);
		}

		/// <summary>
		/// This is the fullest generic Fill. It forwards table expressions, column expressions and
		/// the transaction identifier behind typeof(T).
		/// </summary>
		public virtual int Fill<T>(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.Fill(typeof(T), dataSet, tableExpressions, columnExpressionsDictionary, transactionID);
		}

		/// <summary>
		/// These FillByRelation&lt;T&gt; overloads are expression-based only. The ones without a
		/// transaction identifier end in viewMode, and the rest end in transactionID.
		/// </summary>
		public virtual int FillByRelation<T>(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode)
		{
			return this.FillByRelation(typeof(T), dataSet, tableExpression, columnExpressionsDictionary, conditionExpression, viewMode);
		}

		public virtual int FillByRelation<T>(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
		{
			return this.FillByRelation(typeof(T), dataSet, tableExpression, primaryKeys, columnExpressionsDictionary, viewMode);
		}

		public virtual int FillByRelation<T>(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID)
		{
			return this.FillByRelation(typeof(T), dataSet, tableExpression, columnExpressionsDictionary, conditionExpression, viewMode, transactionID);
		}

		public virtual int FillByRelation<T>(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return this.FillByRelation(typeof(T), dataSet, tableExpression, primaryKeys, columnExpressionsDictionary, viewMode, transactionID);
		}

		/// <summary>
		/// Takes a single key object and forwards through FillByRelationByPrimaryKey, with T
		/// choosing the adapter whatever the DataSet's runtime type.
		/// </summary>
		public virtual int FillByRelationByPrimaryKey<T>(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
		{
			return this.FillByRelationByPrimaryKey(typeof(T), dataSet, tableExpression, primaryKey, columnExpressionsDictionary, viewMode);
		}

		public virtual int FillByRelationByPrimaryKey<T>(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID)
		{
			return this.FillByRelationByPrimaryKey(typeof(T), dataSet, tableExpression, primaryKey, columnExpressionsDictionary, viewMode, transactionID);
		}

		/// <summary>
		/// GetDataByRelation&lt;T&gt; requires T to be a DataSet and casts the adapter's result to
		/// T. A DataSet of another class raises InvalidCastException, while a null result passes
		/// through the cast as null.
		/// </summary>
		public virtual T GetDataByRelation<T>(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode) where T : DataSet
		{
			return (T)this.GetDataByRelation(typeof(T), tableName, primaryKeys, columnNamesDictionary, viewMode);
		}

		public virtual T GetDataByRelation<T>(string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode) where T : DataSet
		{
			return (T)this.GetDataByRelation(typeof(T), tableName, columnNamesDictionary, conditionCommand, viewMode);
		}

		/// <summary>
		/// Expression-based form without a transaction identifier. It forwards five arguments to
		/// the Type-taking overload and casts the result to T.
		/// </summary>
		public virtual T GetDataByRelation<T>(TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode) where T : DataSet
		{
			return (T)this.GetDataByRelation(typeof(T), tableExpression, primaryKeys, columnExpressionsDictionary, viewMode);
		}

		public virtual T GetDataByRelation<T>(TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode) where T : DataSet
		{
			return (T)this.GetDataByRelation(typeof(T), tableExpression, columnExpressionsDictionary, conditionExpression, viewMode);
		}

		public virtual T GetDataByRelation<T>(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID) where T : DataSet
		{
			return (T)this.GetDataByRelation(typeof(T), tableName, primaryKeys, columnNamesDictionary, viewMode, transactionID);
		}

		public virtual T GetDataByRelation<T>(string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID) where T : DataSet
		{
			return (T)this.GetDataByRelation(typeof(T), tableName, columnNamesDictionary, conditionCommand, viewMode, transactionID);
		}

		/// <summary>
		/// The transaction variants follow the same cast rule. The adapter must produce an instance
		/// of T or a subclass of it, or the call fails after the data has already been retrieved.
		/// </summary>
		public virtual T GetDataByRelation<T>(TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID) where T : DataSet
		{
			return (T)this.GetDataByRelation(typeof(T), tableExpression, columnExpressionsDictionary, conditionExpression, viewMode, transactionID);
		}

		public virtual T GetDataByRelation<T>(TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID) where T : DataSet
		{
			return (T)this.GetDataByRelation(typeof(T), tableExpression, primaryKeys, columnExpressionsDictionary, viewMode, transactionID);
		}

		/// <summary>
		/// GetDataSet&lt;T&gt; resolves the adapter from typeof(T) and casts the returned DataSet
		/// to T. Both steps depend on the adapter registered for T producing that class.
		/// </summary>
		public virtual T GetDataSet<T>() where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T));
		}

		public virtual T GetDataSet<T>(string[] tableNames) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), tableNames);
		}

		public virtual T GetDataSet<T>(Dictionary<string, string[]> columnNamesDictionary) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), columnNamesDictionary);
		}

		/// <summary>
		/// A lone string argument resolves to this transactionID overload, while a string[]
		/// resolves to the tableNames overload above.
		/// </summary>
		public virtual T GetDataSet<T>(string transactionID) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), transactionID);
		}

		/// <summary>
		/// Forwards a TableExpression array with no column dictionary or transaction identifier and
		/// casts the result to T.
		/// </summary>
		public virtual T GetDataSet<T>(TableExpression[] tableExpressions) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), tableExpressions);
		}

		public virtual T GetDataSet<T>(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), columnExpressionsDictionary);
		}

		public virtual T GetDataSet<T>(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), tableNames, columnNamesDictionary);
		}

		public virtual T GetDataSet<T>(Dictionary<string, string[]> columnNamesDictionary, string transactionID) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), columnNamesDictionary, transactionID);
		}

		public virtual T GetDataSet<T>(string[] tableNames, string transactionID) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), tableNames, transactionID);
		}

		public virtual T GetDataSet<T>(TableExpression[] tableExpressions, string transactionID) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), tableExpressions, transactionID);
		}

		public virtual T GetDataSet<T>(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), columnExpressionsDictionary, transactionID);
		}

		/// <summary>
		/// Forwards table expressions with their column expressions and no transaction identifier,
		/// then casts the adapter's DataSet to T.
		/// </summary>
		public virtual T GetDataSet<T>(TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), tableExpressions, columnExpressionsDictionary);
		}

		public virtual T GetDataSet<T>(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), tableNames, columnNamesDictionary, transactionID);
		}

		/// <summary>
		/// This is the fullest GetDataSet&lt;T&gt;. It is equivalent to calling the Type-taking
		/// GetDataSet with typeof(T) and casting the result.
		/// </summary>
		public virtual T GetDataSet<T>(TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID) where T : DataSet
		{
			return (T)this.GetDataSet(typeof(T), tableExpressions, columnExpressionsDictionary, transactionID);
		}

		/// <summary>
		/// Update&lt;T&gt; chooses the adapter by T, not by the DataSet's runtime type. T is
		/// unconstrained here, unlike GetDataSet&lt;T&gt;.
		/// </summary>
		public virtual int Update<T>(DataSet dataSet, TableExpression[] tableExpressions)
		{
			return this.Update(typeof(T), dataSet, tableExpressions);
		}

		public virtual int Update<T>(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return this.Update(typeof(T), dataSet, columnExpressionsDictionary);
		}

		public virtual int Update<T>(DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
		{
			return this.Update(typeof(T), dataSet, tableExpressions, transactionID);
		}

		/// <summary>
		/// Forwards the column expression dictionary with a transaction identifier and no
		/// TableExpression array. It reaches the matching four-argument Type-taking Update.
		/// </summary>
		public virtual int Update<T>(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.Update(typeof(T), dataSet, columnExpressionsDictionary, transactionID);
		}

		public virtual int Update<T>(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
		{
			return this.Update(typeof(T), dataSet, tableExpressions, columnExpressionsDictionary);
		}

		/// <summary>
		/// This is the fullest generic Update. It forwards every argument behind typeof(T) and
		/// returns the adapter's int result unchanged.
		/// </summary>
		public virtual int Update<T>(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
		{
			return this.Update(typeof(T), dataSet, tableExpressions, columnExpressionsDictionary, transactionID);
		}

		#endregion
	}
}
