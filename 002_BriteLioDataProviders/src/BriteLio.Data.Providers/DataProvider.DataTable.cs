/*
 * Routes the provider's DataTable operations to a table adapter chosen by type. Each overload that
 * takes a Type calls GetDataTableAdapter for that type, calls the matching adapter method and
 * returns its result unchanged. Overloads that take a DataTable but no Type use the table's
 * runtime type as the key. Generic overloads use typeof(T) as the key. Both kinds then call back
 * into the Type-taking overloads through virtual dispatch on this, so a subclass that overrides
 * one Type overload also changes every convenience overload that leads to it. No argument is
 * checked, copied or defaulted on the way.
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
		/// Passes no filter, key or transaction, so the rows this affects are decided entirely by
		/// the adapter's parameterless Delete. Its int result comes back untouched.
		/// </summary>
		public virtual int Delete(Type type)
		{
			return this.GetDataTableAdapter(type).Delete();
		}

		/// <summary>
		/// Hands the dictionary of original values to the adapter as it is. How its keys match
		/// columns, and what an empty dictionary does, are both left to the adapter's Delete.
		/// </summary>
		public virtual int Delete(Type type, Dictionary<string, object> originalValues)
		{
			return this.GetDataTableAdapter(type).Delete(originalValues);
		}

		/// <summary>
		/// Takes the filter as a ready-made CommonCommand rather than a ConditionExpression. The
		/// command is neither inspected nor rebuilt before the adapter receives it.
		/// </summary>
		public virtual int Delete(Type type, CommonCommand conditionCommand)
		{
			return this.GetDataTableAdapter(type).Delete(conditionCommand);
		}

		/// <summary>
		/// The key array reaches the adapter in the caller's order. With a composite key, the
		/// element order must match what the adapter expects, because nothing here reorders or
		/// counts the values.
		/// </summary>
		public virtual int Delete(Type type, object[] primaryKeys)
		{
			return this.GetDataTableAdapter(type).Delete(primaryKeys);
		}

		/// <summary>
		/// The only argument besides the type is the transaction ID, which makes this the
		/// transactional form of Delete(Type). It adds no filter of its own.
		/// </summary>
		public virtual int Delete(Type type, string transactionID)
		{
			return this.GetDataTableAdapter(type).Delete(transactionID);
		}

		/// <summary>
		/// Expression-based filter, as opposed to the CommonCommand overload above. The
		/// ConditionExpression object goes to the adapter as the same reference the caller passed.
		/// </summary>
		public virtual int Delete(Type type, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).Delete(conditionExpression);
		}

		/// <summary>
		/// Original-values delete with the transaction ID appended last. This keeps the adapter's
		/// own parameter order, so the arguments map across one to one.
		/// </summary>
		public virtual int Delete(Type type, Dictionary<string, object> originalValues, string transactionID)
		{
			return this.GetDataTableAdapter(type).Delete(originalValues, transactionID);
		}

		/// <summary>
		/// Transactional form of the command-based delete. The command and the transaction ID are
		/// forwarded in the order received.
		/// </summary>
		public virtual int Delete(Type type, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataTableAdapter(type).Delete(conditionCommand, transactionID);
		}

		/// <summary>
		/// Transactional form of the composite-key delete. As with the non-transactional version,
		/// the key array is not validated or reordered here.
		/// </summary>
		public virtual int Delete(Type type, object[] primaryKeys, string transactionID)
		{
			return this.GetDataTableAdapter(type).Delete(primaryKeys, transactionID);
		}

		/// <summary>
		/// Parallel arrays: columnNames[i] is paired with originalValues[i]. Nothing here compares
		/// the lengths, so for example two names with three values reach the adapter as given.
		/// </summary>
		public virtual int Delete(Type type, string[] columnNames, object[] originalValues)
		{
			return this.GetDataTableAdapter(type).Delete(columnNames, originalValues);
		}

		/// <summary>
		/// Transactional form of the ConditionExpression delete. The transaction ID is simply the
		/// trailing argument.
		/// </summary>
		public virtual int Delete(Type type, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).Delete(conditionExpression, transactionID);
		}

		/// <summary>
		/// Same index pairing as the string-name overload, but each column is a ColumnExpression.
		/// columnExpressions[0] goes with originalValues[0], and so on.
		/// </summary>
		public virtual int Delete(Type type, ColumnExpression[] columnExpressions, object[] originalValues)
		{
			return this.GetDataTableAdapter(type).Delete(columnExpressions, originalValues);
		}

		/// <summary>
		/// Name-and-value delete inside a transaction. Both arrays and the ID pass through without
		/// any length check.
		/// </summary>
		public virtual int Delete(Type type, string[] columnNames, object[] originalValues, string transactionID)
		{
			return this.GetDataTableAdapter(type).Delete(columnNames, originalValues, transactionID);
		}

		/// <summary>
		/// ColumnExpression-and-value delete inside a transaction. The index pairing of the two
		/// arrays is kept exactly as the caller built it.
		/// </summary>
		public virtual int Delete(Type type, ColumnExpression[] columnExpressions, object[] originalValues, string transactionID)
		{
			return this.GetDataTableAdapter(type).Delete(columnExpressions, originalValues, transactionID);
		}

		/// <summary>
		/// Takes a single key value typed as object, whereas Delete(Type, object[]) takes an array.
		/// Each forwards to its own adapter method.
		/// </summary>
		public virtual int DeleteByPrimaryKey(Type type, object primaryKey)
		{
			return this.GetDataTableAdapter(type).DeleteByPrimaryKey(primaryKey);
		}

		/// <summary>
		/// Single-key delete with a transaction ID. The key goes through as the same object, with
		/// no unwrapping or conversion.
		/// </summary>
		public virtual int DeleteByPrimaryKey(Type type, object primaryKey, string transactionID)
		{
			return this.GetDataTableAdapter(type).DeleteByPrimaryKey(primaryKey, transactionID);
		}

		/// <summary>
		/// Runs a caller-built select command through the adapter chosen by type and returns the
		/// adapter's DataTable. ExecuteDataTable&lt;T&gt; further down casts this result to T.
		/// </summary>
		public virtual DataTable ExecuteDataTable(Type type, CommonCommand selectCommand)
		{
			return this.GetDataTableAdapter(type).ExecuteDataTable(selectCommand);
		}

		/// <summary>
		/// Transactional form of ExecuteDataTable. The returned table comes straight from the
		/// adapter, with nothing added or removed here.
		/// </summary>
		public virtual DataTable ExecuteDataTable(Type type, CommonCommand selectCommand, string transactionID)
		{
			return this.GetDataTableAdapter(type).ExecuteDataTable(selectCommand, transactionID);
		}

		/// <summary>
		/// The public name carries a DataTable prefix, but the adapter method it forwards to is
		/// ExecuteNonQueryCommand; use that name when following the call into the adapter. The int
		/// result is not reinterpreted.
		/// </summary>
		public virtual int ExecuteDataTableNonQueryCommand(Type type, CommonCommand commonCommand)
		{
			return this.GetDataTableAdapter(type).ExecuteNonQueryCommand(commonCommand);
		}

		/// <summary>
		/// Non-query command inside a transaction. It forwards to the adapter's
		/// ExecuteNonQueryCommand with the ID last.
		/// </summary>
		public virtual int ExecuteDataTableNonQueryCommand(Type type, CommonCommand commonCommand, string transactionID)
		{
			return this.GetDataTableAdapter(type).ExecuteNonQueryCommand(commonCommand, transactionID);
		}

		/// <summary>
		/// Returns the adapter's IDataReader as is. Nothing here closes or disposes it, so the
		/// caller owns the reader once this returns.
		/// </summary>
		public virtual IDataReader ExecuteDataTableReaderCommand(Type type, CommonCommand commonCommand)
		{
			return this.GetDataTableAdapter(type).ExecuteReaderCommand(commonCommand);
		}

		/// <summary>
		/// Reader command inside a transaction. As with the overload above, the open reader passes
		/// straight back to the caller.
		/// </summary>
		public virtual IDataReader ExecuteDataTableReaderCommand(Type type, CommonCommand commonCommand, string transactionID)
		{
			return this.GetDataTableAdapter(type).ExecuteReaderCommand(commonCommand, transactionID);
		}

		/// <summary>
		/// The scalar comes back as a plain object. No type conversion or DBNull handling happens
		/// at this level.
		/// </summary>
		public virtual object ExecuteDataTableScalarCommand(Type type, CommonCommand commonCommand)
		{
			return this.GetDataTableAdapter(type).ExecuteScalarCommand(commonCommand);
		}

		/// <summary>
		/// Scalar command inside a transaction. The result object is returned without being
		/// unboxed.
		/// </summary>
		public virtual object ExecuteDataTableScalarCommand(Type type, CommonCommand commonCommand, string transactionID)
		{
			return this.GetDataTableAdapter(type).ExecuteScalarCommand(commonCommand, transactionID);
		}

		/// <summary>
		/// Existence check for a composite key given as an array. The bool is whatever the adapter
		/// computes.
		/// </summary>
		public virtual bool Exists(Type type, object[] primaryKeys)
		{
			return this.GetDataTableAdapter(type).Exists(primaryKeys);
		}

		/// <summary>
		/// Array-key existence check with a transaction ID appended.
		/// </summary>
		public virtual bool Exists(Type type, object[] primaryKeys, string transactionID)
		{
			return this.GetDataTableAdapter(type).Exists(primaryKeys, transactionID);
		}

		/// <summary>
		/// Single-key existence check. The key is passed as object to the adapter's
		/// ExistsByPrimaryKey rather than wrapped into an array here.
		/// </summary>
		public virtual bool ExistsByPrimaryKey(Type type, object primaryKey)
		{
			return this.GetDataTableAdapter(type).ExistsByPrimaryKey(primaryKey);
		}

		/// <summary>
		/// Single-key existence check inside a transaction.
		/// </summary>
		public virtual bool ExistsByPrimaryKey(Type type, object primaryKey, string transactionID)
		{
			return this.GetDataTableAdapter(type).ExistsByPrimaryKey(primaryKey, transactionID);
		}

		/// <summary>
		/// Fills the caller's table instead of returning a new one. The type argument picks the
		/// adapter and can differ from the table's runtime type, unlike the DataTable-only Fill
		/// overloads further down, which take the type from the table itself.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, conditionExpression);
		}

		/// <summary>
		/// Fills only the listed columns. The ColumnExpression array is not checked for emptiness
		/// or duplicates before the adapter sees it.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, columnExpressions);
		}

		/// <summary>
		/// Condition-filtered fill with a transaction ID. The table, the condition and the ID keep
		/// their order when forwarded.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, conditionExpression, transactionID);
		}

		/// <summary>
		/// Column-restricted fill with a transaction ID.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, columnExpressions, transactionID);
		}

		/// <summary>
		/// Combines a column list and a row filter in one call. Both go to the adapter unchanged,
		/// in the order columns then condition.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, columnExpressions, conditionExpression);
		}

		/// <summary>
		/// Restricts the fill to the rows named by primaryKeys and the columns in
		/// columnExpressions. Neither array is validated here.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys, columnExpressions);
		}

		/// <summary>
		/// Columns plus condition, inside a transaction.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, columnExpressions, conditionExpression, transactionID);
		}

		/// <summary>
		/// Key-and-column fill inside a transaction. The key array precedes the column array, as in
		/// the overload it extends.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys, columnExpressions, transactionID);
		}

		/// <summary>
		/// Paging variant: startRecord and maxRecords reach the adapter exactly as given. For
		/// example, startRecord 20 with maxRecords 10 is not range-checked here, and neither would
		/// a negative value be.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, columnExpressions, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged fill filtered by a condition. The two paging numbers follow the condition in the
		/// argument list.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged, condition-filtered fill inside a transaction. The ID comes after the paging
		/// numbers.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged, column-restricted fill inside a transaction.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, columnExpressions, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged fill with both a column list and a condition. The arguments stay in the adapter's
		/// order: columns, condition, start, max.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, columnExpressions, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// The fullest Fill form: columns, condition, paging and transaction, each forwarded
		/// unchanged.
		/// </summary>
		public virtual int Fill(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).Fill(dataTable, columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// First overload that takes no Type. The adapter key is dataTable.GetType(), the table's
		/// runtime type. A typed table subclass therefore selects its own adapter, and a plain new
		/// DataTable() yields typeof(DataTable) as the key. A null table throws
		/// NullReferenceException at GetType() before anything is forwarded.
		/// </summary>
		public virtual int Fill(DataTable dataTable, object[] primaryKeys)
		{
			return this.Fill(dataTable.GetType(), dataTable, primaryKeys);
		}

		/// <summary>
		/// Key taken from the table's runtime type. The string is the transaction ID and selects
		/// the Type overload taking (Type, DataTable, string).
		/// </summary>
		public virtual int Fill(DataTable dataTable, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, transactionID);
		}

		/// <summary>
		/// Condition-filtered fill whose adapter follows from the table's own class. It forwards
		/// through the virtual Fill(Type, DataTable, ConditionExpression).
		/// </summary>
		public virtual int Fill(DataTable dataTable, ConditionExpression conditionExpression)
		{
			return this.Fill(dataTable.GetType(), dataTable, conditionExpression);
		}

		/// <summary>
		/// Column-restricted fill keyed by the table's runtime type. The expression array is
		/// untouched.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnExpressions);
		}

		/// <summary>
		/// Passes a CommonCommand condition and a transaction ID to the Type-taking Fill with the
		/// same parameter shape.
		/// </summary>
		public virtual int Fill(DataTable dataTable, CommonCommand conditionCommand, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, conditionCommand, transactionID);
		}

		/// <summary>
		/// Columns named by plain strings here. The string array goes to the Type overload that
		/// takes string[] and a transaction ID.
		/// </summary>
		public virtual int Fill(DataTable dataTable, string[] columnNames, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnNames, transactionID);
		}

		/// <summary>
		/// Rows chosen by key and columns by name. The type is derived from the table before
		/// forwarding.
		/// </summary>
		public virtual int Fill(DataTable dataTable, object[] primaryKeys, string[] columnNames)
		{
			return this.Fill(dataTable.GetType(), dataTable, primaryKeys, columnNames);
		}

		/// <summary>
		/// Paging without any filter. startRecord and maxRecords pass straight through after the
		/// type is read from the table.
		/// </summary>
		public virtual int Fill(DataTable dataTable, int startRecord, int maxRecords)
		{
			return this.Fill(dataTable.GetType(), dataTable, startRecord, maxRecords);
		}

		/// <summary>
		/// Column-restricted fill in a transaction, with the type taken from the table.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnExpressions, transactionID);
		}

		/// <summary>
		/// Condition-filtered fill in a transaction. The type comes from the table, so a null table
		/// fails here rather than in the adapter.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ConditionExpression conditionExpression, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, conditionExpression, transactionID);
		}

		/// <summary>
		/// Column list and condition, keyed by the table's runtime type.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnExpressions, conditionExpression);
		}

		/// <summary>
		/// Key-and-column fill whose adapter follows from the table's class.
		/// </summary>
		public virtual int Fill(DataTable dataTable, object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return this.Fill(dataTable.GetType(), dataTable, primaryKeys, columnExpressions);
		}

		/// <summary>
		/// Paged fill in a transaction, with no column list or condition.
		/// </summary>
		public virtual int Fill(DataTable dataTable, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged fill restricted to the named columns.
		/// </summary>
		public virtual int Fill(DataTable dataTable, string[] columnNames, int startRecord, int maxRecords)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnNames, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged fill filtered by a CommonCommand, keyed by the table's class.
		/// </summary>
		public virtual int Fill(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.Fill(dataTable.GetType(), dataTable, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged, column-restricted fill. The runtime type of the table selects the adapter.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnExpressions, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged, condition-filtered fill with the type read from the table.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.Fill(dataTable.GetType(), dataTable, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Key-and-column fill in a transaction. All four remaining arguments keep their order.
		/// </summary>
		public virtual int Fill(DataTable dataTable, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, primaryKeys, columnExpressions, transactionID);
		}

		/// <summary>
		/// Columns and condition in a transaction, with the type derived from the table.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnExpressions, conditionExpression, transactionID);
		}

		/// <summary>
		/// Paged CommonCommand fill in a transaction.
		/// </summary>
		public virtual int Fill(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged fill of named columns in a transaction.
		/// </summary>
		public virtual int Fill(DataTable dataTable, string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnNames, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Named columns, a command filter and paging. It forwards to the six-argument Type
		/// overload.
		/// </summary>
		public virtual int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnNames, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged, column-restricted fill in a transaction.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnExpressions, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Columns, condition and paging, keyed by the table's runtime type.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnExpressions, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged, condition-filtered fill in a transaction.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Named columns, command filter, paging and transaction. This is the longest string-name
		/// form.
		/// </summary>
		public virtual int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Expression-based counterpart of the overload above: columns, condition, paging and
		/// transaction, with the type taken from the table.
		/// </summary>
		public virtual int Fill(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(dataTable.GetType(), dataTable, columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Fills the caller's table with the row for one key value. The key is an object, not an
		/// array.
		/// </summary>
		public virtual int FillByPrimaryKey(Type type, DataTable dataTable, object primaryKey)
		{
			return this.GetDataTableAdapter(type).FillByPrimaryKey(dataTable, primaryKey);
		}

		/// <summary>
		/// Single-key fill inside a transaction.
		/// </summary>
		public virtual int FillByPrimaryKey(Type type, DataTable dataTable, object primaryKey, string transactionID)
		{
			return this.GetDataTableAdapter(type).FillByPrimaryKey(dataTable, primaryKey, transactionID);
		}

		/// <summary>
		/// Single-key fill limited to the listed columns.
		/// </summary>
		public virtual int FillByPrimaryKey(Type type, DataTable dataTable, object primaryKey, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).FillByPrimaryKey(dataTable, primaryKey, columnExpressions);
		}

		/// <summary>
		/// Single-key, column-limited fill inside a transaction.
		/// </summary>
		public virtual int FillByPrimaryKey(Type type, DataTable dataTable, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).FillByPrimaryKey(dataTable, primaryKey, columnExpressions, transactionID);
		}

		/// <summary>
		/// Derives the type from the table and then uses the virtual FillByPrimaryKey(Type, ...).
		/// An override of that Type overload therefore also applies here.
		/// </summary>
		public virtual int FillByPrimaryKey(DataTable dataTable, object primaryKey)
		{
			return this.FillByPrimaryKey(dataTable.GetType(), dataTable, primaryKey);
		}

		/// <summary>
		/// Column-limited key fill keyed by the table's runtime type.
		/// </summary>
		public virtual int FillByPrimaryKey(DataTable dataTable, object primaryKey, ColumnExpression[] columnExpressions)
		{
			return this.FillByPrimaryKey(dataTable.GetType(), dataTable, primaryKey, columnExpressions);
		}

		/// <summary>
		/// Key fill in a transaction, with the type taken from dataTable.GetType().
		/// </summary>
		public virtual int FillByPrimaryKey(DataTable dataTable, object primaryKey, string transactionID)
		{
			return this.FillByPrimaryKey(dataTable.GetType(), dataTable, primaryKey, transactionID);
		}

		/// <summary>
		/// Column-limited key fill in a transaction, keyed by the table's class.
		/// </summary>
		public virtual int FillByPrimaryKey(DataTable dataTable, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.FillByPrimaryKey(dataTable.GetType(), dataTable, primaryKey, columnExpressions, transactionID);
		}

		/// <summary>
		/// View counterpart of Fill. It forwards to the adapter's FillView, a separate adapter
		/// method from Fill. Every view fill here takes a condition.
		/// </summary>
		public virtual int FillView(Type type, DataTable dataTable, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).FillView(dataTable, conditionExpression);
		}

		/// <summary>
		/// View fill with a column list ahead of the condition.
		/// </summary>
		public virtual int FillView(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).FillView(dataTable, columnExpressions, conditionExpression);
		}

		/// <summary>
		/// Condition-filtered view fill inside a transaction.
		/// </summary>
		public virtual int FillView(Type type, DataTable dataTable, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).FillView(dataTable, conditionExpression, transactionID);
		}

		/// <summary>
		/// View fill with columns and condition inside a transaction.
		/// </summary>
		public virtual int FillView(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).FillView(dataTable, columnExpressions, conditionExpression, transactionID);
		}

		/// <summary>
		/// Paged view fill. The paging numbers are not validated before reaching the adapter.
		/// </summary>
		public virtual int FillView(Type type, DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).FillView(dataTable, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged view fill inside a transaction.
		/// </summary>
		public virtual int FillView(Type type, DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).FillView(dataTable, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged view fill with a column list.
		/// </summary>
		public virtual int FillView(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).FillView(dataTable, columnExpressions, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Fullest FillView form: columns, condition, paging and transaction.
		/// </summary>
		public virtual int FillView(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).FillView(dataTable, columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// View fill whose adapter is chosen by the table's runtime type.
		/// </summary>
		public virtual int FillView(DataTable dataTable, ConditionExpression conditionExpression)
		{
			return this.FillView(dataTable.GetType(), dataTable, conditionExpression);
		}

		/// <summary>
		/// View fill in a transaction, with the type derived from the table.
		/// </summary>
		public virtual int FillView(DataTable dataTable, ConditionExpression conditionExpression, string transactionID)
		{
			return this.FillView(dataTable.GetType(), dataTable, conditionExpression, transactionID);
		}

		/// <summary>
		/// Column-limited view fill keyed by the table's class.
		/// </summary>
		public virtual int FillView(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.FillView(dataTable.GetType(), dataTable, columnExpressions, conditionExpression);
		}

		/// <summary>
		/// Column-limited view fill in a transaction, keyed by the table's class.
		/// </summary>
		public virtual int FillView(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.FillView(dataTable.GetType(), dataTable, columnExpressions, conditionExpression, transactionID);
		}

		/// <summary>
		/// Paged view fill with the type taken from the table.
		/// </summary>
		public virtual int FillView(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.FillView(dataTable.GetType(), dataTable, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged view fill in a transaction, with the type taken from the table.
		/// </summary>
		public virtual int FillView(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.FillView(dataTable.GetType(), dataTable, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged, column-limited view fill keyed by the table's runtime type.
		/// </summary>
		public virtual int FillView(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.FillView(dataTable.GetType(), dataTable, columnExpressions, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// All view-fill options plus the derived type, forwarded to the seven-argument Type
		/// overload.
		/// </summary>
		public virtual int FillView(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.FillView(dataTable.GetType(), dataTable, columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// The aggregate comes back as an object. Its runtime type, and the value reported when no
		/// rows qualify, are whatever the adapter's GetAvgData produces.
		/// </summary>
		public virtual object GetAvgData(Type type, ColumnExpression columnExpression)
		{
			return this.GetDataTableAdapter(type).GetAvgData(columnExpression);
		}

		/// <summary>
		/// Average over one column inside a transaction.
		/// </summary>
		public virtual object GetAvgData(Type type, ColumnExpression columnExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetAvgData(columnExpression, transactionID);
		}

		/// <summary>
		/// Average restricted by a condition.
		/// </summary>
		public virtual object GetAvgData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetAvgData(columnExpression, conditionExpression);
		}

		/// <summary>
		/// Conditional average inside a transaction.
		/// </summary>
		public virtual object GetAvgData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetAvgData(columnExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// Returns the adapter's row count for the condition as an int, with no caching or
		/// adjustment here.
		/// </summary>
		public virtual int GetDataCount(Type type, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetDataCount(conditionExpression);
		}

		/// <summary>
		/// Conditional count inside a transaction.
		/// </summary>
		public virtual int GetDataCount(Type type, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetDataCount(conditionExpression, transactionID);
		}

		/// <summary>
		/// The public name GetDataTable maps onto the adapter's GetData. Unlike Fill, the adapter
		/// produces the table instead of filling one the caller supplies.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetData(conditionExpression);
		}

		/// <summary>
		/// New table limited to the listed columns.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).GetData(columnExpressions);
		}

		/// <summary>
		/// New table with the rows for the given keys and the listed columns.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).GetData(primaryKeys, columnExpressions);
		}

		/// <summary>
		/// Column-limited read inside a transaction.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetData(columnExpressions, transactionID);
		}

		/// <summary>
		/// New table filtered by a condition and limited to columns.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetData(columnExpressions, conditionExpression);
		}

		/// <summary>
		/// Condition-filtered read inside a transaction.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetData(conditionExpression, transactionID);
		}

		/// <summary>
		/// Key-and-column read inside a transaction.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetData(primaryKeys, columnExpressions, transactionID);
		}

		/// <summary>
		/// Paged read filtered by a condition. The paging values pass through unchanged.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).GetData(conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged read of the listed columns.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).GetData(columnExpressions, startRecord, maxRecords);
		}

		/// <summary>
		/// Columns and condition inside a transaction.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetData(columnExpressions, conditionExpression, transactionID);
		}

		/// <summary>
		/// Paged, condition-filtered read inside a transaction.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetData(conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged, column-limited read inside a transaction.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetData(columnExpressions, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged read with columns and condition.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).GetData(columnExpressions, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Fullest GetData form: columns, condition, paging and transaction.
		/// </summary>
		public virtual DataTable GetDataTable(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetData(columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Maps onto the adapter's GetDataByPrimaryKey. The single key is an object and is not
		/// wrapped into an array here.
		/// </summary>
		public virtual DataTable GetDataTableByPrimaryKey(Type type, object primaryKey)
		{
			return this.GetDataTableAdapter(type).GetDataByPrimaryKey(primaryKey);
		}

		/// <summary>
		/// Single-key read limited to the listed columns.
		/// </summary>
		public virtual DataTable GetDataTableByPrimaryKey(Type type, object primaryKey, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).GetDataByPrimaryKey(primaryKey, columnExpressions);
		}

		/// <summary>
		/// Single-key read inside a transaction.
		/// </summary>
		public virtual DataTable GetDataTableByPrimaryKey(Type type, object primaryKey, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetDataByPrimaryKey(primaryKey, transactionID);
		}

		/// <summary>
		/// Single-key, column-limited read inside a transaction.
		/// </summary>
		public virtual DataTable GetDataTableByPrimaryKey(Type type, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetDataByPrimaryKey(primaryKey, columnExpressions, transactionID);
		}

		/// <summary>
		/// Maximum of one column, returned as an untyped object from the adapter's GetMaxData.
		/// </summary>
		public virtual object GetMaxData(Type type, ColumnExpression columnExpression)
		{
			return this.GetDataTableAdapter(type).GetMaxData(columnExpression);
		}

		/// <summary>
		/// Maximum inside a transaction.
		/// </summary>
		public virtual object GetMaxData(Type type, ColumnExpression columnExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetMaxData(columnExpression, transactionID);
		}

		/// <summary>
		/// Maximum over the rows matching a condition.
		/// </summary>
		public virtual object GetMaxData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetMaxData(columnExpression, conditionExpression);
		}

		/// <summary>
		/// Conditional maximum inside a transaction.
		/// </summary>
		public virtual object GetMaxData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetMaxData(columnExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// Minimum of one column. As with the other aggregates, the result type is set by the
		/// adapter.
		/// </summary>
		public virtual object GetMinData(Type type, ColumnExpression columnExpression)
		{
			return this.GetDataTableAdapter(type).GetMinData(columnExpression);
		}

		/// <summary>
		/// Conditional minimum. Note that this group declares the condition overload before the
		/// transaction one, the reverse of the Max group; only overload binding depends on the
		/// parameter types.
		/// </summary>
		public virtual object GetMinData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetMinData(columnExpression, conditionExpression);
		}

		/// <summary>
		/// Minimum inside a transaction.
		/// </summary>
		public virtual object GetMinData(Type type, ColumnExpression columnExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetMinData(columnExpression, transactionID);
		}

		/// <summary>
		/// Conditional minimum inside a transaction.
		/// </summary>
		public virtual object GetMinData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetMinData(columnExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// Sum of one column, returned as an object.
		/// </summary>
		public virtual object GetSumData(Type type, ColumnExpression columnExpression)
		{
			return this.GetDataTableAdapter(type).GetSumData(columnExpression);
		}

		/// <summary>
		/// Conditional sum.
		/// </summary>
		public virtual object GetSumData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetSumData(columnExpression, conditionExpression);
		}

		/// <summary>
		/// Sum inside a transaction.
		/// </summary>
		public virtual object GetSumData(Type type, ColumnExpression columnExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetSumData(columnExpression, transactionID);
		}

		/// <summary>
		/// Conditional sum inside a transaction.
		/// </summary>
		public virtual object GetSumData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetSumData(columnExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// View aggregate. Both view-average overloads here require a condition; neither omits it.
		/// </summary>
		public virtual object GetViewAvgData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetViewAvgData(columnExpression, conditionExpression);
		}

		/// <summary>
		/// Conditional view average inside a transaction.
		/// </summary>
		public virtual object GetViewAvgData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewAvgData(columnExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// New table read from the view side through the adapter's GetViewData.
		/// </summary>
		public virtual DataTable GetViewData(Type type, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetViewData(conditionExpression);
		}

		/// <summary>
		/// View read limited to the listed columns.
		/// </summary>
		public virtual DataTable GetViewData(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetViewData(columnExpressions, conditionExpression);
		}

		/// <summary>
		/// View read inside a transaction.
		/// </summary>
		public virtual DataTable GetViewData(Type type, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewData(conditionExpression, transactionID);
		}

		/// <summary>
		/// Column-limited view read inside a transaction.
		/// </summary>
		public virtual DataTable GetViewData(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewData(columnExpressions, conditionExpression, transactionID);
		}

		/// <summary>
		/// Paged view read.
		/// </summary>
		public virtual DataTable GetViewData(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).GetViewData(conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged view read inside a transaction.
		/// </summary>
		public virtual DataTable GetViewData(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewData(conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged, column-limited view read.
		/// </summary>
		public virtual DataTable GetViewData(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataTableAdapter(type).GetViewData(columnExpressions, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// Fullest GetViewData form, forwarded in the adapter's argument order.
		/// </summary>
		public virtual DataTable GetViewData(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewData(columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Count of the view rows matching the condition.
		/// </summary>
		public virtual int GetViewDataCount(Type type, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetViewDataCount(conditionExpression);
		}

		/// <summary>
		/// View count inside a transaction.
		/// </summary>
		public virtual int GetViewDataCount(Type type, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewDataCount(conditionExpression, transactionID);
		}

		/// <summary>
		/// View maximum over the rows matching the condition.
		/// </summary>
		public virtual object GetViewMaxData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetViewMaxData(columnExpression, conditionExpression);
		}

		/// <summary>
		/// View maximum inside a transaction.
		/// </summary>
		public virtual object GetViewMaxData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewMaxData(columnExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// View minimum over the rows matching the condition.
		/// </summary>
		public virtual object GetViewMinData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetViewMinData(columnExpression, conditionExpression);
		}

		/// <summary>
		/// View minimum inside a transaction.
		/// </summary>
		public virtual object GetViewMinData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewMinData(columnExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// View sum over the rows matching the condition.
		/// </summary>
		public virtual object GetViewSumData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression)
		{
			return this.GetDataTableAdapter(type).GetViewSumData(columnExpression, conditionExpression);
		}

		/// <summary>
		/// View sum inside a transaction.
		/// </summary>
		public virtual object GetViewSumData(Type type, ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataTableAdapter(type).GetViewSumData(columnExpression, conditionExpression, transactionID);
		}

		/// <summary>
		/// Parallel arrays again: values[i] is meant for columnExpressions[i]. Mismatched lengths
		/// are not caught here, and the adapter's int result is returned as is.
		/// </summary>
		public virtual int Insert(Type type, ColumnExpression[] columnExpressions, object[] values)
		{
			return this.GetDataTableAdapter(type).Insert(columnExpressions, values);
		}

		/// <summary>
		/// Insert inside a transaction, with the same index pairing of columns and values.
		/// </summary>
		public virtual int Insert(Type type, ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Insert(columnExpressions, values, transactionID);
		}

		/// <summary>
		/// Writes the table's changes back through the adapter, limited to the listed columns.
		/// </summary>
		public virtual int Update(Type type, DataTable dataTable, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnExpressions);
		}

		/// <summary>
		/// Update for a set of rows, which may come from any table. The type argument, not the
		/// rows, decides the adapter.
		/// </summary>
		public virtual int Update(Type type, DataRow[] dataRows, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).Update(dataRows, columnExpressions);
		}

		/// <summary>
		/// Conditional update whose new values come as an array without column names. Their mapping
		/// to columns is left to the adapter.
		/// </summary>
		public virtual int Update(Type type, ConditionExpression conditionExpression, object[] values)
		{
			return this.GetDataTableAdapter(type).Update(conditionExpression, values);
		}

		/// <summary>
		/// Conditional update with values keyed by column name in a dictionary.
		/// </summary>
		public virtual int Update(Type type, ConditionExpression conditionExpression, Dictionary<string, object> values)
		{
			return this.GetDataTableAdapter(type).Update(conditionExpression, values);
		}

		/// <summary>
		/// Update for one row. It goes to a separate adapter overload rather than being wrapped
		/// into a one-element array.
		/// </summary>
		public virtual int Update(Type type, DataRow dataRow, ColumnExpression[] columnExpressions)
		{
			return this.GetDataTableAdapter(type).Update(dataRow, columnExpressions);
		}

		/// <summary>
		/// Update with columns and values paired by index and no condition argument. Which rows it
		/// affects is decided by the adapter.
		/// </summary>
		public virtual int Update(Type type, ColumnExpression[] columnExpressions, object[] values)
		{
			return this.GetDataTableAdapter(type).Update(columnExpressions, values);
		}

		/// <summary>
		/// Conditional update that sets columnExpressions[i] to values[i].
		/// </summary>
		public virtual int Update(Type type, ConditionExpression conditionExpression, ColumnExpression[] columnExpressions, object[] values)
		{
			return this.GetDataTableAdapter(type).Update(conditionExpression, columnExpressions, values);
		}

		/// <summary>
		/// Three arrays paired by index: the columns, the values to match on and the new values.
		/// For example, with two columns each array needs two entries for the pairing to line up.
		/// </summary>
		public virtual int Update(Type type, ColumnExpression[] columnExpressions, object[] originalValues, object[] values)
		{
			return this.GetDataTableAdapter(type).Update(columnExpressions, originalValues, values);
		}

		/// <summary>
		/// Update of the rows named by primaryKeys, setting the listed columns to the given values.
		/// </summary>
		public virtual int Update(Type type, object[] primaryKeys, ColumnExpression[] columnExpressions, object[] values)
		{
			return this.GetDataTableAdapter(type).Update(primaryKeys, columnExpressions, values);
		}

		/// <summary>
		/// Row-array update that also passes an UpdateBehavior. The enum value goes to the adapter
		/// without interpretation.
		/// </summary>
		public virtual int Update(Type type, DataRow[] dataRows, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior)
		{
			return this.GetDataTableAdapter(type).Update(dataRows, columnExpressions, updateBehavior);
		}

		/// <summary>
		/// Table update with an UpdateBehavior.
		/// </summary>
		public virtual int Update(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnExpressions, updateBehavior);
		}

		/// <summary>
		/// Row-array update inside a transaction.
		/// </summary>
		public virtual int Update(Type type, DataRow[] dataRows, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataRows, columnExpressions, transactionID);
		}

		/// <summary>
		/// Table update inside a transaction.
		/// </summary>
		public virtual int Update(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnExpressions, transactionID);
		}

		/// <summary>
		/// Column-and-value update inside a transaction.
		/// </summary>
		public virtual int Update(Type type, ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(columnExpressions, values, transactionID);
		}

		/// <summary>
		/// Single-row update inside a transaction.
		/// </summary>
		public virtual int Update(Type type, DataRow dataRow, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataRow, columnExpressions, transactionID);
		}

		/// <summary>
		/// Row-array update with the checkConcurrency flag. The flag is forwarded as given, and
		/// what true changes is up to the adapter.
		/// </summary>
		public virtual int Update(Type type, DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency)
		{
			return this.GetDataTableAdapter(type).Update(dataRows, columnExpressions, checkConcurrency);
		}

		/// <summary>
		/// Dictionary-valued conditional update inside a transaction.
		/// </summary>
		public virtual int Update(Type type, ConditionExpression conditionExpression, Dictionary<string, object> values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(conditionExpression, values, transactionID);
		}

		/// <summary>
		/// Single-row update with the checkConcurrency flag.
		/// </summary>
		public virtual int Update(Type type, DataRow dataRow, ColumnExpression[] columnExpressions, bool checkConcurrency)
		{
			return this.GetDataTableAdapter(type).Update(dataRow, columnExpressions, checkConcurrency);
		}

		/// <summary>
		/// Array-valued conditional update inside a transaction.
		/// </summary>
		public virtual int Update(Type type, ConditionExpression conditionExpression, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(conditionExpression, values, transactionID);
		}

		/// <summary>
		/// Table update with the checkConcurrency flag.
		/// </summary>
		public virtual int Update(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnExpressions, checkConcurrency);
		}

		/// <summary>
		/// Row-array update with both the concurrency flag and an UpdateBehavior.
		/// </summary>
		public virtual int Update(Type type, DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.GetDataTableAdapter(type).Update(dataRows, columnExpressions, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Table update with both the concurrency flag and an UpdateBehavior.
		/// </summary>
		public virtual int Update(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnExpressions, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Original-and-new-value update inside a transaction. The three arrays keep their index
		/// pairing.
		/// </summary>
		public virtual int Update(Type type, ColumnExpression[] columnExpressions, object[] originalValues, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(columnExpressions, originalValues, values, transactionID);
		}

		/// <summary>
		/// Table update with the concurrency flag inside a transaction.
		/// </summary>
		public virtual int Update(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnExpressions, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Key-based update inside a transaction.
		/// </summary>
		public virtual int Update(Type type, object[] primaryKeys, ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(primaryKeys, columnExpressions, values, transactionID);
		}

		/// <summary>
		/// Row-array update with an UpdateBehavior inside a transaction.
		/// </summary>
		public virtual int Update(Type type, DataRow[] dataRows, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataRows, columnExpressions, updateBehavior, transactionID);
		}

		/// <summary>
		/// Single-row update with the concurrency flag inside a transaction.
		/// </summary>
		public virtual int Update(Type type, DataRow dataRow, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataRow, columnExpressions, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Row-array update with the concurrency flag inside a transaction.
		/// </summary>
		public virtual int Update(Type type, DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataRows, columnExpressions, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Table update with an UpdateBehavior inside a transaction.
		/// </summary>
		public virtual int Update(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnExpressions, updateBehavior, transactionID);
		}

		/// <summary>
		/// Conditional column-and-value update inside a transaction.
		/// </summary>
		public virtual int Update(Type type, ConditionExpression conditionExpression, ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(conditionExpression, columnExpressions, values, transactionID);
		}

		/// <summary>
		/// Fullest table-update form: columns, concurrency flag, behaviour and transaction.
		/// </summary>
		public virtual int Update(Type type, DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnExpressions, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// Fullest row-array update form, matching the table form above argument for argument.
		/// </summary>
		public virtual int Update(Type type, DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataRows, columnExpressions, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// Takes the type from dataTable.GetType() before forwarding, so a typed table selects its
		/// own adapter. A null table fails at that call.
		/// </summary>
		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior)
		{
			return this.Update(dataTable.GetType(), dataTable, columnExpressions, updateBehavior);
		}

		/// <summary>
		/// Table update with the concurrency flag, keyed by the table's runtime type.
		/// </summary>
		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency)
		{
			return this.Update(dataTable.GetType(), dataTable, columnExpressions, checkConcurrency);
		}

		/// <summary>
		/// Concurrency flag and UpdateBehavior, with the type derived from the table.
		/// </summary>
		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.Update(dataTable.GetType(), dataTable, columnExpressions, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Concurrency flag and transaction, with the type derived from the table.
		/// </summary>
		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, columnExpressions, checkConcurrency, transactionID);
		}

		/// <summary>
		/// UpdateBehavior and transaction, with the type derived from the table.
		/// </summary>
		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, columnExpressions, updateBehavior, transactionID);
		}

		/// <summary>
		/// Every table-update option, keyed by the table's class and forwarded to the six-argument
		/// Type overload.
		/// </summary>
		public virtual int Update(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, columnExpressions, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// Updates the row for one key. The values are keyed by column name in a dictionary.
		/// </summary>
		public virtual int UpdateByPrimaryKey(Type type, object primaryKey, Dictionary<string, object> values)
		{
			return this.GetDataTableAdapter(type).UpdateByPrimaryKey(primaryKey, values);
		}

		/// <summary>
		/// Single-key update with the values as an array and no column list. The column mapping
		/// belongs to the adapter.
		/// </summary>
		public virtual int UpdateByPrimaryKey(Type type, object primaryKey, object[] values)
		{
			return this.GetDataTableAdapter(type).UpdateByPrimaryKey(primaryKey, values);
		}

		/// <summary>
		/// Single-key update that sets columnExpressions[i] to values[i].
		/// </summary>
		public virtual int UpdateByPrimaryKey(Type type, object primaryKey, ColumnExpression[] columnExpressions, object[] values)
		{
			return this.GetDataTableAdapter(type).UpdateByPrimaryKey(primaryKey, columnExpressions, values);
		}

		/// <summary>
		/// Dictionary-valued single-key update inside a transaction.
		/// </summary>
		public virtual int UpdateByPrimaryKey(Type type, object primaryKey, Dictionary<string, object> values, string transactionID)
		{
			return this.GetDataTableAdapter(type).UpdateByPrimaryKey(primaryKey, values, transactionID);
		}

		/// <summary>
		/// Array-valued single-key update inside a transaction.
		/// </summary>
		public virtual int UpdateByPrimaryKey(Type type, object primaryKey, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).UpdateByPrimaryKey(primaryKey, values, transactionID);
		}

		/// <summary>
		/// Single-key update with columns and values paired by index inside a transaction.
		/// </summary>
		public virtual int UpdateByPrimaryKey(Type type, object primaryKey, ColumnExpression[] columnExpressions, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).UpdateByPrimaryKey(primaryKey, columnExpressions, values, transactionID);
		}

		#endregion

		#region IGenericDataProvider Members

		/// <summary>
		/// Generic entry point. T serves only as the adapter key through typeof(T), and it has no
		/// constraint, so any type argument compiles. Whether an adapter exists for it is settled
		/// inside GetDataTableAdapter at run time.
		/// </summary>
		public virtual int Delete<T>()
		{
			return this.Delete(typeof(T));
		}

		/// <summary>
		/// Key-array delete keyed by typeof(T). It goes through the virtual Delete(Type, object[]).
		/// </summary>
		public virtual int Delete<T>(object[] primaryKeys)
		{
			return this.Delete(typeof(T), primaryKeys);
		}

		/// <summary>
		/// Command-filtered delete keyed by T.
		/// </summary>
		public virtual int Delete<T>(CommonCommand conditionCommand)
		{
			return this.Delete(typeof(T), conditionCommand);
		}

		/// <summary>
		/// Original-values delete keyed by T.
		/// </summary>
		public virtual int Delete<T>(Dictionary<string, object> originalValues)
		{
			return this.Delete(typeof(T), originalValues);
		}

		/// <summary>
		/// The string is the transaction ID, so this is the transactional form of Delete&lt;T&gt;()
		/// with no filter.
		/// </summary>
		public virtual int Delete<T>(string transactionID)
		{
			return this.Delete(typeof(T), transactionID);
		}

		/// <summary>
		/// Name-and-value delete keyed by T, with the two arrays paired by index.
		/// </summary>
		public virtual int Delete<T>(string[] columnNames, object[] originalValues)
		{
			return this.Delete(typeof(T), columnNames, originalValues);
		}

		/// <summary>
		/// Key-array delete inside a transaction.
		/// </summary>
		public virtual int Delete<T>(object[] primaryKeys, string transactionID)
		{
			return this.Delete(typeof(T), primaryKeys, transactionID);
		}

		/// <summary>
		/// Original-values delete inside a transaction.
		/// </summary>
		public virtual int Delete<T>(Dictionary<string, object> originalValues, string transactionID)
		{
			return this.Delete(typeof(T), originalValues, transactionID);
		}

		/// <summary>
		/// Command-filtered delete inside a transaction.
		/// </summary>
		public virtual int Delete<T>(CommonCommand conditionCommand, string transactionID)
		{
			return this.Delete(typeof(T), conditionCommand, transactionID);
		}

		/// <summary>
		/// Name-and-value delete inside a transaction.
		/// </summary>
		public virtual int Delete<T>(string[] columnNames, object[] originalValues, string transactionID)
		{
			return this.Delete(typeof(T), columnNames, originalValues, transactionID);
		}

		/// <summary>
		/// The (T) cast throws InvalidCastException when the adapter's table is not a T, for
		/// example a plain DataTable where a subclass was asked for. A null result passes through
		/// as null.
		/// </summary>
		public virtual T ExecuteDataTable<T>(CommonCommand selectCommand) where T : DataTable
		{
			return (T)this.ExecuteDataTable(typeof(T), selectCommand);
		}

		/// <summary>
		/// Transactional ExecuteDataTable with the same cast rule on the result.
		/// </summary>
		public virtual T ExecuteDataTable<T>(CommonCommand selectCommand, string transactionID) where T : DataTable
		{
			return (T)this.ExecuteDataTable(typeof(T), selectCommand, transactionID);
		}

		/// <summary>
		/// No constraint on T here, because the result is an int rather than a table.
		/// </summary>
		public virtual int ExecuteDataTableNonQueryCommand<T>(CommonCommand commonCommand)
		{
			return this.ExecuteDataTableNonQueryCommand(typeof(T), commonCommand);
		}

		/// <summary>
		/// Non-query command inside a transaction, keyed by T.
		/// </summary>
		public virtual int ExecuteDataTableNonQueryCommand<T>(CommonCommand commonCommand, string transactionID)
		{
			return this.ExecuteDataTableNonQueryCommand(typeof(T), commonCommand, transactionID);
		}

		/// <summary>
		/// The reader is returned to the caller, who must close it.
		/// </summary>
		public virtual IDataReader ExecuteDataTableReaderCommand<T>(CommonCommand commonCommand)
		{
			return this.ExecuteDataTableReaderCommand(typeof(T), commonCommand);
		}

		/// <summary>
		/// Reader command inside a transaction. It is also caller-owned.
		/// </summary>
		public virtual IDataReader ExecuteDataTableReaderCommand<T>(CommonCommand commonCommand, string transactionID)
		{
			return this.ExecuteDataTableReaderCommand(typeof(T), commonCommand, transactionID);
		}

		/// <summary>
		/// Scalar command keyed by T, returned as an object.
		/// </summary>
		public virtual object ExecuteDataTableScalarCommand<T>(CommonCommand commonCommand)
		{
			return this.ExecuteDataTableScalarCommand(typeof(T), commonCommand);
		}

		/// <summary>
		/// Scalar command inside a transaction, keyed by T.
		/// </summary>
		public virtual object ExecuteDataTableScalarCommand<T>(CommonCommand commonCommand, string transactionID)
		{
			return this.ExecuteDataTableScalarCommand(typeof(T), commonCommand, transactionID);
		}

		/// <summary>
		/// Key-array existence check keyed by T.
		/// </summary>
		public virtual bool Exists<T>(object[] primaryKeys)
		{
			return this.Exists(typeof(T), primaryKeys);
		}

		/// <summary>
		/// Key-array existence check inside a transaction.
		/// </summary>
		public virtual bool Exists<T>(object[] primaryKeys, string transactionID)
		{
			return this.Exists(typeof(T), primaryKeys, transactionID);
		}

		/// <summary>
		/// The key is typeof(T), not dataTable.GetType(), so Fill&lt;MyTable&gt;(anyTable) uses the
		/// adapter for MyTable whatever the table's own class. The table is never dereferenced
		/// here, unlike in the DataTable-only Fill overloads.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable)
		{
			return this.Fill(typeof(T), dataTable);
		}

		/// <summary>
		/// Key-array fill keyed by T.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, object[] primaryKeys)
		{
			return this.Fill(typeof(T), dataTable, primaryKeys);
		}

		/// <summary>
		/// Unfiltered fill inside a transaction, keyed by T.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, transactionID);
		}

		/// <summary>
		/// Command-filtered fill keyed by T.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, CommonCommand conditionCommand)
		{
			return this.Fill(typeof(T), dataTable, conditionCommand);
		}

		/// <summary>
		/// Fill of the columns named by the string array.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string[] columnNames)
		{
			return this.Fill(typeof(T), dataTable, columnNames);
		}

		/// <summary>
		/// Fill of the given keys and named columns.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, object[] primaryKeys, string[] columnNames)
		{
			return this.Fill(typeof(T), dataTable, primaryKeys, columnNames);
		}

		/// <summary>
		/// Paged fill keyed by T. The two numbers are not range-checked.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, int startRecord, int maxRecords)
		{
			return this.Fill(typeof(T), dataTable, startRecord, maxRecords);
		}

		/// <summary>
		/// Named-column fill inside a transaction.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string[] columnNames, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, columnNames, transactionID);
		}

		/// <summary>
		/// Command-filtered fill inside a transaction.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, CommonCommand conditionCommand, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, conditionCommand, transactionID);
		}

		/// <summary>
		/// Key-array fill inside a transaction.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, object[] primaryKeys, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, primaryKeys, transactionID);
		}

		/// <summary>
		/// Named columns with a command filter.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand)
		{
			return this.Fill(typeof(T), dataTable, columnNames, conditionCommand);
		}

		/// <summary>
		/// Paged fill of named columns.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string[] columnNames, int startRecord, int maxRecords)
		{
			return this.Fill(typeof(T), dataTable, columnNames, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged fill inside a transaction.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged, command-filtered fill.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.Fill(typeof(T), dataTable, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Key-and-name fill inside a transaction.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, primaryKeys, columnNames, transactionID);
		}

		/// <summary>
		/// Named columns and command filter inside a transaction.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, columnNames, conditionCommand, transactionID);
		}

		/// <summary>
		/// Paged named-column fill inside a transaction.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, columnNames, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged, command-filtered fill inside a transaction.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Named columns, command filter and paging.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.Fill(typeof(T), dataTable, columnNames, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Fullest generic Fill form, with every argument forwarded in order.
		/// </summary>
		public virtual int Fill<T>(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.Fill(typeof(T), dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Fills the caller's table from a caller-built select command. It forwards to
		/// FillDataTable with typeof(T) as the key.
		/// </summary>
		public virtual int FillDataTable<T>(DataTable dataTable, CommonCommand selectCommand)
		{
			return this.FillDataTable(typeof(T), dataTable, selectCommand);
		}

		/// <summary>
		/// Command-driven fill inside a transaction.
		/// </summary>
		public virtual int FillDataTable<T>(DataTable dataTable, CommonCommand selectCommand, string transactionID)
		{
			return this.FillDataTable(typeof(T), dataTable, selectCommand, transactionID);
		}

		/// <summary>
		/// View fill keyed by T, filtered by a CommonCommand.
		/// </summary>
		public virtual int FillView<T>(DataTable dataTable, CommonCommand conditionCommand)
		{
			return this.FillView(typeof(T), dataTable, conditionCommand);
		}

		/// <summary>
		/// View fill of named columns with a command filter.
		/// </summary>
		public virtual int FillView<T>(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand)
		{
			return this.FillView(typeof(T), dataTable, columnNames, conditionCommand);
		}

		/// <summary>
		/// Command-filtered view fill inside a transaction.
		/// </summary>
		public virtual int FillView<T>(DataTable dataTable, CommonCommand conditionCommand, string transactionID)
		{
			return this.FillView(typeof(T), dataTable, conditionCommand, transactionID);
		}

		/// <summary>
		/// Paged, command-filtered view fill.
		/// </summary>
		public virtual int FillView<T>(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.FillView(typeof(T), dataTable, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Named-column view fill inside a transaction.
		/// </summary>
		public virtual int FillView<T>(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return this.FillView(typeof(T), dataTable, columnNames, conditionCommand, transactionID);
		}

		/// <summary>
		/// Paged view fill of named columns.
		/// </summary>
		public virtual int FillView<T>(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.FillView(typeof(T), dataTable, columnNames, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged view fill inside a transaction.
		/// </summary>
		public virtual int FillView<T>(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.FillView(typeof(T), dataTable, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Fullest generic view-fill form.
		/// </summary>
		public virtual int FillView<T>(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.FillView(typeof(T), dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Names the column with a string, whereas the non-generic GetAvgData overloads above take
		/// a ColumnExpression. The string goes to the Type overload with the same parameter shape.
		/// </summary>
		public virtual object GetAvgData<T>(string columnName)
		{
			return this.GetAvgData(typeof(T), columnName);
		}

		/// <summary>
		/// Command-filtered average keyed by T.
		/// </summary>
		public virtual object GetAvgData<T>(string columnName, CommonCommand conditionCommand)
		{
			return this.GetAvgData(typeof(T), columnName, conditionCommand);
		}

		/// <summary>
		/// Average inside a transaction. Both arguments are strings, so order matters: the column
		/// name comes first and the transaction ID second.
		/// </summary>
		public virtual object GetAvgData<T>(string columnName, string transactionID)
		{
			return this.GetAvgData(typeof(T), columnName, transactionID);
		}

		/// <summary>
		/// Command-filtered average inside a transaction.
		/// </summary>
		public virtual object GetAvgData<T>(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetAvgData(typeof(T), columnName, conditionCommand, transactionID);
		}

		/// <summary>
		/// Count with no filter, keyed by T.
		/// </summary>
		public virtual int GetDataCount<T>()
		{
			return this.GetDataCount(typeof(T));
		}

		/// <summary>
		/// Command-filtered count.
		/// </summary>
		public virtual int GetDataCount<T>(CommonCommand conditionCommand)
		{
			return this.GetDataCount(typeof(T), conditionCommand);
		}

		/// <summary>
		/// Unfiltered count inside a transaction.
		/// </summary>
		public virtual int GetDataCount<T>(string transactionID)
		{
			return this.GetDataCount(typeof(T), transactionID);
		}

		/// <summary>
		/// Command-filtered count inside a transaction.
		/// </summary>
		public virtual int GetDataCount<T>(CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataCount(typeof(T), conditionCommand, transactionID);
		}

		/// <summary>
		/// Reads a new table and casts it to T. The cast fails with InvalidCastException if the
		/// adapter returns some other DataTable subclass.
		/// </summary>
		public virtual T GetDataTable<T>() where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T));
		}

		/// <summary>
		/// Named-column read cast to T.
		/// </summary>
		public virtual T GetDataTable<T>(string[] columnNames) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), columnNames);
		}

		/// <summary>
		/// Command-filtered read cast to T.
		/// </summary>
		public virtual T GetDataTable<T>(CommonCommand conditionCommand) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), conditionCommand);
		}

		/// <summary>
		/// Key-array read cast to T.
		/// </summary>
		public virtual T GetDataTable<T>(object[] primaryKeys) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), primaryKeys);
		}

		/// <summary>
		/// Unfiltered read inside a transaction, cast to T.
		/// </summary>
		public virtual T GetDataTable<T>(string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), transactionID);
		}

		/// <summary>
		/// Named columns with a command filter, cast to T.
		/// </summary>
		public virtual T GetDataTable<T>(string[] columnNames, CommonCommand conditionCommand) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), columnNames, conditionCommand);
		}

		/// <summary>
		/// Keys and named columns, cast to T.
		/// </summary>
		public virtual T GetDataTable<T>(object[] primaryKeys, string[] columnNames) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), primaryKeys, columnNames);
		}

		/// <summary>
		/// Paged read cast to T. The paging values are unchecked.
		/// </summary>
		public virtual T GetDataTable<T>(int startRecord, int maxRecords) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), startRecord, maxRecords);
		}

		/// <summary>
		/// Named-column read inside a transaction.
		/// </summary>
		public virtual T GetDataTable<T>(string[] columnNames, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), columnNames, transactionID);
		}

		/// <summary>
		/// Command-filtered read inside a transaction.
		/// </summary>
		public virtual T GetDataTable<T>(CommonCommand conditionCommand, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), conditionCommand, transactionID);
		}

		/// <summary>
		/// Key-array read inside a transaction.
		/// </summary>
		public virtual T GetDataTable<T>(object[] primaryKeys, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), primaryKeys, transactionID);
		}

		/// <summary>
		/// Named columns and command inside a transaction.
		/// </summary>
		public virtual T GetDataTable<T>(string[] columnNames, CommonCommand conditionCommand, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), columnNames, conditionCommand, transactionID);
		}

		/// <summary>
		/// Paged named-column read.
		/// </summary>
		public virtual T GetDataTable<T>(string[] columnNames, int startRecord, int maxRecords) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), columnNames, startRecord, maxRecords);
		}

		/// <summary>
		/// Paged, command-filtered read.
		/// </summary>
		public virtual T GetDataTable<T>(CommonCommand conditionCommand, int startRecord, int maxRecords) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Keys and names inside a transaction.
		/// </summary>
		public virtual T GetDataTable<T>(object[] primaryKeys, string[] columnNames, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), primaryKeys, columnNames, transactionID);
		}

		/// <summary>
		/// Paged read inside a transaction.
		/// </summary>
		public virtual T GetDataTable<T>(int startRecord, int maxRecords, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged, command-filtered read inside a transaction.
		/// </summary>
		public virtual T GetDataTable<T>(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged named-column read inside a transaction.
		/// </summary>
		public virtual T GetDataTable<T>(string[] columnNames, int startRecord, int maxRecords, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), columnNames, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Named columns, command and paging, cast to T.
		/// </summary>
		public virtual T GetDataTable<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), columnNames, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Fullest generic read form, cast to T like the rest.
		/// </summary>
		public virtual T GetDataTable<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID) where T : DataTable
		{
			return (T)this.GetDataTable(typeof(T), columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Maximum of a column named by string, keyed by T.
		/// </summary>
		public virtual object GetMaxData<T>(string columnName)
		{
			return this.GetMaxData(typeof(T), columnName);
		}

		/// <summary>
		/// Command-filtered maximum.
		/// </summary>
		public virtual object GetMaxData<T>(string columnName, CommonCommand conditionCommand)
		{
			return this.GetMaxData(typeof(T), columnName, conditionCommand);
		}

		/// <summary>
		/// Maximum inside a transaction. The column name precedes the ID, and both are strings.
		/// </summary>
		public virtual object GetMaxData<T>(string columnName, string transactionID)
		{
			return this.GetMaxData(typeof(T), columnName, transactionID);
		}

		/// <summary>
		/// Command-filtered maximum inside a transaction.
		/// </summary>
		public virtual object GetMaxData<T>(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetMaxData(typeof(T), columnName, conditionCommand, transactionID);
		}

		/// <summary>
		/// Minimum of a column named by string.
		/// </summary>
		public virtual object GetMinData<T>(string columnName)
		{
			return this.GetMinData(typeof(T), columnName);
		}

		/// <summary>
		/// Command-filtered minimum.
		/// </summary>
		public virtual object GetMinData<T>(string columnName, CommonCommand conditionCommand)
		{
			return this.GetMinData(typeof(T), columnName, conditionCommand);
		}

		/// <summary>
		/// Minimum inside a transaction, with the same two-string ordering as the Max overload.
		/// </summary>
		public virtual object GetMinData<T>(string columnName, string transactionID)
		{
			return this.GetMinData(typeof(T), columnName, transactionID);
		}

		/// <summary>
		/// Command-filtered minimum inside a transaction.
		/// </summary>
		public virtual object GetMinData<T>(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetMinData(typeof(T), columnName, conditionCommand, transactionID);
		}

		/// <summary>
		/// Sum of a column named by string.
		/// </summary>
		public virtual object GetSumData<T>(string columnName)
		{
			return this.GetSumData(typeof(T), columnName);
		}

		/// <summary>
		/// Sum inside a transaction. Swapping the two string arguments would still compile.
		/// </summary>
		public virtual object GetSumData<T>(string columnName, string transactionID)
		{
			return this.GetSumData(typeof(T), columnName, transactionID);
		}

		/// <summary>
		/// Command-filtered sum.
		/// </summary>
		public virtual object GetSumData<T>(string columnName, CommonCommand conditionCommand)
		{
			return this.GetSumData(typeof(T), columnName, conditionCommand);
		}

		/// <summary>
		/// Command-filtered sum inside a transaction.
		/// </summary>
		public virtual object GetSumData<T>(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetSumData(typeof(T), columnName, conditionCommand, transactionID);
		}

		/// <summary>
		/// View average keyed by T. A command filter is required in every generic view aggregate.
		/// </summary>
		public virtual object GetViewAvgData<T>(string columnName, CommonCommand conditionCommand)
		{
			return this.GetViewAvgData(typeof(T), columnName, conditionCommand);
		}

		/// <summary>
		/// View average inside a transaction.
		/// </summary>
		public virtual object GetViewAvgData<T>(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetViewAvgData(typeof(T), columnName, conditionCommand, transactionID);
		}

		/// <summary>
		/// View read cast to T, under the same InvalidCastException rule as GetDataTable&lt;T&gt;.
		/// </summary>
		public virtual T GetViewData<T>(CommonCommand conditionCommand) where T : DataTable
		{
			return (T)this.GetViewData(typeof(T), conditionCommand);
		}

		/// <summary>
		/// View read inside a transaction.
		/// </summary>
		public virtual T GetViewData<T>(CommonCommand conditionCommand, string transactionID) where T : DataTable
		{
			return (T)this.GetViewData(typeof(T), conditionCommand, transactionID);
		}

		/// <summary>
		/// Named-column view read.
		/// </summary>
		public virtual T GetViewData<T>(string[] columnNames, CommonCommand conditionCommand) where T : DataTable
		{
			return (T)this.GetViewData(typeof(T), columnNames, conditionCommand);
		}

		/// <summary>
		/// Paged view read.
		/// </summary>
		public virtual T GetViewData<T>(CommonCommand conditionCommand, int startRecord, int maxRecords) where T : DataTable
		{
			return (T)this.GetViewData(typeof(T), conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Named-column view read inside a transaction.
		/// </summary>
		public virtual T GetViewData<T>(string[] columnNames, CommonCommand conditionCommand, string transactionID) where T : DataTable
		{
			return (T)this.GetViewData(typeof(T), columnNames, conditionCommand, transactionID);
		}

		/// <summary>
		/// Paged view read inside a transaction.
		/// </summary>
		public virtual T GetViewData<T>(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID) where T : DataTable
		{
			return (T)this.GetViewData(typeof(T), conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Paged named-column view read.
		/// </summary>
		public virtual T GetViewData<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords) where T : DataTable
		{
			return (T)this.GetViewData(typeof(T), columnNames, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// Fullest generic view read, cast to T.
		/// </summary>
		public virtual T GetViewData<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID) where T : DataTable
		{
			return (T)this.GetViewData(typeof(T), columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// View row count for the command filter.
		/// </summary>
		public virtual int GetViewDataCount<T>(CommonCommand conditionCommand)
		{
			return this.GetViewDataCount(typeof(T), conditionCommand);
		}

		/// <summary>
		/// View row count inside a transaction.
		/// </summary>
		public virtual int GetViewDataCount<T>(CommonCommand conditionCommand, string transactionID)
		{
			return this.GetViewDataCount(typeof(T), conditionCommand, transactionID);
		}

		/// <summary>
		/// View maximum keyed by T.
		/// </summary>
		public virtual object GetViewMaxData<T>(string columnName, CommonCommand conditionCommand)
		{
			return this.GetViewMaxData(typeof(T), columnName, conditionCommand);
		}

		/// <summary>
		/// View maximum inside a transaction.
		/// </summary>
		public virtual object GetViewMaxData<T>(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetViewMaxData(typeof(T), columnName, conditionCommand, transactionID);
		}

		/// <summary>
		/// View minimum keyed by T.
		/// </summary>
		public virtual object GetViewMinData<T>(string columnName, CommonCommand conditionCommand)
		{
			return this.GetViewMinData(typeof(T), columnName, conditionCommand);
		}

		/// <summary>
		/// View minimum inside a transaction.
		/// </summary>
		public virtual object GetViewMinData<T>(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetViewMinData(typeof(T), columnName, conditionCommand, transactionID);
		}

		/// <summary>
		/// View sum keyed by T.
		/// </summary>
		public virtual object GetViewSumData<T>(string columnName, CommonCommand conditionCommand)
		{
			return this.GetViewSumData(typeof(T), columnName, conditionCommand);
		}

		/// <summary>
		/// View sum inside a transaction.
		/// </summary>
		public virtual object GetViewSumData<T>(string columnName, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetViewSumData(typeof(T), columnName, conditionCommand, transactionID);
		}

		/// <summary>
		/// Only values are given. How they line up with columns is left to the Type overload this
		/// calls.
		/// </summary>
		public virtual int Insert<T>(object[] values)
		{
			return this.Insert(typeof(T), values);
		}

		/// <summary>
		/// Values keyed by column name. An empty dictionary is forwarded like any other.
		/// </summary>
		public virtual int Insert<T>(Dictionary<string, object> values)
		{
			return this.Insert(typeof(T), values);
		}

		/// <summary>
		/// Dictionary insert inside a transaction.
		/// </summary>
		public virtual int Insert<T>(Dictionary<string, object> values, string transactionID)
		{
			return this.Insert(typeof(T), values, transactionID);
		}

		/// <summary>
		/// Insert with names and values paired by index.
		/// </summary>
		public virtual int Insert<T>(string[] columnNames, object[] values)
		{
			return this.Insert(typeof(T), columnNames, values);
		}

		/// <summary>
		/// Value-array insert inside a transaction.
		/// </summary>
		public virtual int Insert<T>(object[] values, string transactionID)
		{
			return this.Insert(typeof(T), values, transactionID);
		}

		/// <summary>
		/// Name-and-value insert inside a transaction.
		/// </summary>
		public virtual int Insert<T>(string[] columnNames, object[] values, string transactionID)
		{
			return this.Insert(typeof(T), columnNames, values, transactionID);
		}

		/// <summary>
		/// Forwards to Save with typeof(T). The choice between inserting and updating is made
		/// there, not here.
		/// </summary>
		public virtual int Save<T>(object[] values)
		{
			return this.Save(typeof(T), values);
		}

		/// <summary>
		/// Save inside a transaction.
		/// </summary>
		public virtual int Save<T>(object[] values, string transactionID)
		{
			return this.Save(typeof(T), values, transactionID);
		}

		/// <summary>
		/// Update with values keyed by column name and no condition.
		/// </summary>
		public virtual int Update<T>(Dictionary<string, object> values)
		{
			return this.Update(typeof(T), values);
		}

		/// <summary>
		/// Row-array update keyed by T rather than by the rows' table.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows)
		{
			return this.Update(typeof(T), dataRows);
		}

		/// <summary>
		/// Table update keyed by T rather than by the table's runtime type.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable)
		{
			return this.Update(typeof(T), dataTable);
		}

		/// <summary>
		/// Value-array update with no condition.
		/// </summary>
		public virtual int Update<T>(object[] values)
		{
			return this.Update(typeof(T), values);
		}

		/// <summary>
		/// Single-row update keyed by T.
		/// </summary>
		public virtual int Update<T>(DataRow dataRow)
		{
			return this.Update(typeof(T), dataRow);
		}

		/// <summary>
		/// Row-array update inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string transactionID)
		{
			return this.Update(typeof(T), dataRows, transactionID);
		}

		/// <summary>
		/// Table update inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string transactionID)
		{
			return this.Update(typeof(T), dataTable, transactionID);
		}

		/// <summary>
		/// Dictionary update inside a transaction.
		/// </summary>
		public virtual int Update<T>(Dictionary<string, object> values, string transactionID)
		{
			return this.Update(typeof(T), values, transactionID);
		}

		/// <summary>
		/// Table update with the concurrency flag.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, bool checkConcurrency)
		{
			return this.Update(typeof(T), dataTable, checkConcurrency);
		}

		/// <summary>
		/// Command-filtered update with dictionary values.
		/// </summary>
		public virtual int Update<T>(CommonCommand conditionCommand, Dictionary<string, object> values)
		{
			return this.Update(typeof(T), conditionCommand, values);
		}

		/// <summary>
		/// Single-row update inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow dataRow, string transactionID)
		{
			return this.Update(typeof(T), dataRow, transactionID);
		}

		/// <summary>
		/// Row-array update with the concurrency flag.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, bool checkConcurrency)
		{
			return this.Update(typeof(T), dataRows, checkConcurrency);
		}

		/// <summary>
		/// Single-row update with the concurrency flag.
		/// </summary>
		public virtual int Update<T>(DataRow dataRow, bool checkConcurrency)
		{
			return this.Update(typeof(T), dataRow, checkConcurrency);
		}

		/// <summary>
		/// Value-array update inside a transaction.
		/// </summary>
		public virtual int Update<T>(object[] values, string transactionID)
		{
			return this.Update(typeof(T), values, transactionID);
		}

		/// <summary>
		/// Table update limited to the named columns.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string[] columnNames)
		{
			return this.Update(typeof(T), dataTable, columnNames);
		}

		/// <summary>
		/// Command-filtered update with array values.
		/// </summary>
		public virtual int Update<T>(CommonCommand conditionCommand, object[] values)
		{
			return this.Update(typeof(T), conditionCommand, values);
		}

		/// <summary>
		/// Two dictionaries: the first holds the values to match on and the second the new values.
		/// </summary>
		public virtual int Update<T>(Dictionary<string, object> originalValues, Dictionary<string, object> values)
		{
			return this.Update(typeof(T), originalValues, values);
		}

		/// <summary>
		/// Names and values paired by index.
		/// </summary>
		public virtual int Update<T>(string[] columnNames, object[] values)
		{
			return this.Update(typeof(T), columnNames, values);
		}

		/// <summary>
		/// Row-array update with an UpdateBehavior.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, UpdateBehavior updateBehavior)
		{
			return this.Update(typeof(T), dataRows, updateBehavior);
		}

		/// <summary>
		/// Key-array update. The first array holds keys and the second the new values, and both
		/// share the type object[], so swapping them still compiles.
		/// </summary>
		public virtual int Update<T>(object[] primaryKeys, object[] values)
		{
			return this.Update(typeof(T), primaryKeys, values);
		}

		/// <summary>
		/// Single-row update limited to the named columns.
		/// </summary>
		public virtual int Update<T>(DataRow dataRow, string[] columnNames)
		{
			return this.Update(typeof(T), dataRow, columnNames);
		}

		/// <summary>
		/// Row-array update limited to the named columns.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string[] columnNames)
		{
			return this.Update(typeof(T), dataRows, columnNames);
		}

		/// <summary>
		/// Key-array update with dictionary values.
		/// </summary>
		public virtual int Update<T>(object[] primaryKeys, Dictionary<string, object> values)
		{
			return this.Update(typeof(T), primaryKeys, values);
		}

		/// <summary>
		/// Table update with an UpdateBehavior.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, UpdateBehavior updateBehavior)
		{
			return this.Update(typeof(T), dataTable, updateBehavior);
		}

		/// <summary>
		/// Named-column table update inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string[] columnNames, string transactionID)
		{
			return this.Update(typeof(T), dataTable, columnNames, transactionID);
		}

		/// <summary>
		/// Row-array update with the concurrency flag and behaviour.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.Update(typeof(T), dataRows, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Named-column row-array update inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string[] columnNames, string transactionID)
		{
			return this.Update(typeof(T), dataRows, columnNames, transactionID);
		}

		/// <summary>
		/// Name-and-value update inside a transaction.
		/// </summary>
		public virtual int Update<T>(string[] columnNames, object[] values, string transactionID)
		{
			return this.Update(typeof(T), columnNames, values, transactionID);
		}

		/// <summary>
		/// Named-column row-array update with a behaviour.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string[] columnNames, UpdateBehavior updateBehavior)
		{
			return this.Update(typeof(T), dataRows, columnNames, updateBehavior);
		}

		/// <summary>
		/// Table update with the concurrency flag and behaviour.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.Update(typeof(T), dataTable, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Key-array update inside a transaction.
		/// </summary>
		public virtual int Update<T>(object[] primaryKeys, object[] values, string transactionID)
		{
			return this.Update(typeof(T), primaryKeys, values, transactionID);
		}

		/// <summary>
		/// Key-array update with dictionary values inside a transaction.
		/// </summary>
		public virtual int Update<T>(object[] primaryKeys, Dictionary<string, object> values, string transactionID)
		{
			return this.Update(typeof(T), primaryKeys, values, transactionID);
		}

		/// <summary>
		/// Table update with the concurrency flag inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, bool checkConcurrency, string transactionID)
		{
			return this.Update(typeof(T), dataTable, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Command-filtered array update inside a transaction.
		/// </summary>
		public virtual int Update<T>(CommonCommand conditionCommand, object[] values, string transactionID)
		{
			return this.Update(typeof(T), conditionCommand, values, transactionID);
		}

		/// <summary>
		/// Command-filtered update setting the named columns.
		/// </summary>
		public virtual int Update<T>(CommonCommand conditionCommand, string[] columnNames, object[] values)
		{
			return this.Update(typeof(T), conditionCommand, columnNames, values);
		}

		/// <summary>
		/// Named-column single-row update inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow dataRow, string[] columnNames, string transactionID)
		{
			return this.Update(typeof(T), dataRow, columnNames, transactionID);
		}

		/// <summary>
		/// Named-column row-array update with the concurrency flag.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string[] columnNames, bool checkConcurrency)
		{
			return this.Update(typeof(T), dataRows, columnNames, checkConcurrency);
		}

		/// <summary>
		/// Named-column table update with the concurrency flag.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string[] columnNames, bool checkConcurrency)
		{
			return this.Update(typeof(T), dataTable, columnNames, checkConcurrency);
		}

		/// <summary>
		/// Row-array update with the concurrency flag inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, bool checkConcurrency, string transactionID)
		{
			return this.Update(typeof(T), dataRows, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Single-row update with the concurrency flag inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow dataRow, bool checkConcurrency, string transactionID)
		{
			return this.Update(typeof(T), dataRow, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Table update with a behaviour inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(typeof(T), dataTable, updateBehavior, transactionID);
		}

		/// <summary>
		/// Row-array update with a behaviour inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(typeof(T), dataRows, updateBehavior, transactionID);
		}

		/// <summary>
		/// Key-array update setting the named columns.
		/// </summary>
		public virtual int Update<T>(object[] primaryKeys, string[] columnNames, object[] values)
		{
			return this.Update(typeof(T), primaryKeys, columnNames, values);
		}

		/// <summary>
		/// Names, values to match on and new values, all paired by index.
		/// </summary>
		public virtual int Update<T>(string[] columnNames, object[] originalValues, object[] values)
		{
			return this.Update(typeof(T), columnNames, originalValues, values);
		}

		/// <summary>
		/// Named-column table update with a behaviour.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior)
		{
			return this.Update(typeof(T), dataTable, columnNames, updateBehavior);
		}

		/// <summary>
		/// Two-dictionary update inside a transaction.
		/// </summary>
		public virtual int Update<T>(Dictionary<string, object> originalValues, Dictionary<string, object> values, string transactionID)
		{
			return this.Update(typeof(T), originalValues, values, transactionID);
		}

		/// <summary>
		/// Command-filtered dictionary update inside a transaction.
		/// </summary>
		public virtual int Update<T>(CommonCommand conditionCommand, Dictionary<string, object> values, string transactionID)
		{
			return this.Update(typeof(T), conditionCommand, values, transactionID);
		}

		/// <summary>
		/// Named-column single-row update with the concurrency flag.
		/// </summary>
		public virtual int Update<T>(DataRow dataRow, string[] columnNames, bool checkConcurrency)
		{
			return this.Update(typeof(T), dataRow, columnNames, checkConcurrency);
		}

		/// <summary>
		/// Named-column row-array update with the flag and a behaviour.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.Update(typeof(T), dataRows, columnNames, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Named-column table update with the flag and a behaviour.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.Update(typeof(T), dataTable, columnNames, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Key-array named-column update inside a transaction.
		/// </summary>
		public virtual int Update<T>(object[] primaryKeys, string[] columnNames, object[] values, string transactionID)
		{
			return this.Update(typeof(T), primaryKeys, columnNames, values, transactionID);
		}

		/// <summary>
		/// Named-column table update with the flag inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return this.Update(typeof(T), dataTable, columnNames, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Command-filtered named-column update inside a transaction.
		/// </summary>
		public virtual int Update<T>(CommonCommand conditionCommand, string[] columnNames, object[] values, string transactionID)
		{
			return this.Update(typeof(T), conditionCommand, columnNames, values, transactionID);
		}

		/// <summary>
		/// Original-and-new-value update inside a transaction.
		/// </summary>
		public virtual int Update<T>(string[] columnNames, object[] originalValues, object[] values, string transactionID)
		{
			return this.Update(typeof(T), columnNames, originalValues, values, transactionID);
		}

		/// <summary>
		/// Named-column row-array update with the flag inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return this.Update(typeof(T), dataRows, columnNames, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Named-column table update with a behaviour inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(typeof(T), dataTable, columnNames, updateBehavior, transactionID);
		}

		/// <summary>
		/// Named-column single-row update with the flag inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow dataRow, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return this.Update(typeof(T), dataRow, columnNames, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Table update with the flag and a behaviour inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(typeof(T), dataTable, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// Named-column row-array update with a behaviour inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(typeof(T), dataRows, columnNames, updateBehavior, transactionID);
		}

		/// <summary>
		/// Row-array update with the flag and a behaviour inside a transaction.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(typeof(T), dataRows, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// Fullest generic row-array update form.
		/// </summary>
		public virtual int Update<T>(DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(typeof(T), dataRows, columnNames, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// Fullest generic table update form.
		/// </summary>
		public virtual int Update<T>(DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(typeof(T), dataTable, columnNames, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// The caller supplies all three commands, passed in insert, update, delete order. All
		/// three are CommonCommand, so swapping two would compile and silently run the wrong
		/// command for those row changes.
		/// </summary>
		public virtual int UpdateDataTable<T>(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand)
		{
			return this.UpdateDataTable(typeof(T), dataTable, insertCommand, updateCommand, deleteCommand);
		}

		/// <summary>
		/// Command-driven table update with an UpdateBehavior.
		/// </summary>
		public virtual int UpdateDataTable<T>(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior)
		{
			return this.UpdateDataTable(typeof(T), dataTable, insertCommand, updateCommand, deleteCommand, updateBehavior);
		}

		/// <summary>
		/// Command-driven table update inside a transaction.
		/// </summary>
		public virtual int UpdateDataTable<T>(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, string transactionID)
		{
			return this.UpdateDataTable(typeof(T), dataTable, insertCommand, updateCommand, deleteCommand, transactionID);
		}

		/// <summary>
		/// Fullest UpdateDataTable form: three commands, behaviour and transaction, keyed by
		/// typeof(T).
		/// </summary>
		public virtual int UpdateDataTable<T>(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.UpdateDataTable(typeof(T), dataTable, insertCommand, updateCommand, deleteCommand, updateBehavior, transactionID);
		}

		#endregion
	}
}
