/*
 * Routes the provider's data operations to an adapter chosen by type. Table and row updates go to
 * the adapter from GetDataTableAdapter. Delete, exists, fill, get, list, enumerate, insert, save
 * and update calls for plain objects and DataItem instances go to GetDataObjectAdapter or
 * GetDataItemAdapter. Each Type-taking overload fetches the adapter for that type on every call,
 * passes its other arguments through unchanged and returns the adapter's result as is. Each
 * overload without a Type reads the runtime type of its table, row's table, object or item and
 * calls the Type-taking overload with the same arguments. No state is kept here, so calls need no
 * set order.
 */
namespace BriteLio.Data.Providers
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;

	using BriteLio.Data;
	using BriteLio.Data.Common;

	partial class DataProvider : IDataProvider, IGenericDataProvider
	{
		#region IDataProvider Members

		/// <summary>
		/// Table family: the adapter for type does the work and its int result is returned
		/// unaltered. checkConcurrency is only handed along, so any concurrency check it turns on
		/// happens inside the adapter, not here.
		/// </summary>
		public int Update(Type type, DataTable dataTable, bool checkConcurrency)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, checkConcurrency);
		}

		/// <summary>
		/// Same as the overload above with a transactionID passed to the adapter; the ID is neither
		/// checked nor parsed here, so a null or unknown ID reaches the adapter exactly as given.
		/// </summary>
		public int Update(Type type, DataTable dataTable, bool checkConcurrency, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, checkConcurrency, transactionID);
		}

		/// <summary>
		/// columnNames is passed as the same array reference, not a copy. A null or empty array
		/// gets no special treatment in this layer and is left to the adapter's matching overload.
		/// </summary>
		public int Update(Type type, DataTable dataTable, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnNames, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Condition-based update: target rows are picked by conditionCommand rather than by a
		/// DataTable, and values holds new contents keyed by column name. The dictionary cannot
		/// hold duplicate keys, but an empty one still reaches the adapter unchanged.
		/// </summary>
		public int Update(Type type, CommonCommand conditionCommand, Dictionary<string, object> values)
		{
			return this.GetDataTableAdapter(type).Update(conditionCommand, values);
		}

		/// <summary>
		/// Parallel-array form of the condition update. No check is made here that columnNames and
		/// values have equal lengths, so a mismatch such as two names against three values is
		/// handled only by the adapter.
		/// </summary>
		public int Update(Type type, CommonCommand conditionCommand, string[] columnNames, object[] values)
		{
			return this.GetDataTableAdapter(type).Update(conditionCommand, columnNames, values);
		}

		/// <summary>
		/// Parallel-array condition update with the transactionID passed through as the last
		/// adapter argument.
		/// </summary>
		public int Update(Type type, CommonCommand conditionCommand, string[] columnNames, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(conditionCommand, columnNames, values, transactionID);
		}

		/// <summary>
		/// No column names accompany values in this form; the adapter's overload with the same
		/// shape decides how the values map to columns.
		/// </summary>
		public int Update(Type type, CommonCommand conditionCommand, object[] values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(conditionCommand, values, transactionID);
		}

		/// <summary>
		/// Target rows are identified by originalValues instead of a command, and values supplies
		/// the new contents. Both dictionaries go to the adapter untouched, and nothing here checks
		/// that they share keys.
		/// </summary>
		public int Update(Type type, Dictionary<string, object> originalValues, Dictionary<string, object> values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(originalValues, values, transactionID);
		}

		/// <summary>
		/// Transaction-bearing twin of the dictionary condition update; arguments keep the same
		/// order when forwarded.
		/// </summary>
		public int Update(Type type, CommonCommand conditionCommand, Dictionary<string, object> values, string transactionID)
		{
			return this.GetDataTableAdapter(type).Update(conditionCommand, values, transactionID);
		}

		/// <summary>
		/// Updates a single DataRow via the adapter for the given type. Because type is supplied
		/// explicitly, it need not equal the runtime type of dataRow.Table, unlike the Type-less
		/// row overloads that derive it from the table.
		/// </summary>
		public int Update(Type type, DataRow dataRow, string[] columnNames, bool checkConcurrency)
		{
			return this.GetDataTableAdapter(type).Update(dataRow, columnNames, checkConcurrency);
		}

		/// <summary>
		/// Takes an UpdateBehavior in place of a checkConcurrency flag and passes it straight to
		/// the adapter; the two options are separate parameters on separate overloads in this
		/// group.
		/// </summary>
		public int Update(Type type, DataTable dataTable, UpdateBehavior updateBehavior)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, updateBehavior);
		}

		/// <summary>
		/// Column-restricted variant of the UpdateBehavior overload; columnNames precedes
		/// updateBehavior in both this signature and the adapter call.
		/// </summary>
		public int Update(Type type, DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior)
		{
			return this.GetDataTableAdapter(type).Update(dataTable, columnNames, updateBehavior);
		}

		/// <summary>
		/// From here on the table and row overloads take no Type: each derives it and calls the
		/// matching Type-first overload. dataTable.GetType() is the runtime class, so a strongly
		/// typed DataTable subclass selects its own adapter while a plain DataTable selects the
		/// adapter for DataTable itself. A null dataTable throws NullReferenceException on this
		/// line, before any adapter lookup.
		/// </summary>
		public int Update(DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// Same derivation of the type from the table, keeping columnNames, the concurrency flag,
		/// the behavior and the transaction in their original order.
		/// </summary>
		public int Update(DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, columnNames, checkConcurrency, updateBehavior, transactionID);
		}

		/// <summary>
		/// Rows take their adapter type from dataRow.Table, not from the row, so two rows of the
		/// same table pass the same type on. A null dataRow throws NullReferenceException on this
		/// line.
		/// </summary>
		public int Update(DataRow dataRow, bool checkConcurrency, string transactionID)
		{
			return this.Update(dataRow.Table.GetType(), dataRow, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Type comes from the table's runtime class; columnNames, updateBehavior and transactionID
		/// follow unchanged.
		/// </summary>
		public int Update(DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, columnNames, updateBehavior, transactionID);
		}

		/// <summary>
		/// Type from the table, then the behavior-and-transaction overload with nothing altered.
		/// </summary>
		public int Update(DataTable dataTable, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, updateBehavior, transactionID);
		}

		/// <summary>
		/// Row with column restriction, concurrency flag and transaction; the type again comes from
		/// the row's table.
		/// </summary>
		public int Update(DataRow dataRow, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return this.Update(dataRow.Table.GetType(), dataRow, columnNames, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Update(table, null) does not compile, because a null literal fits both this string[]
		/// parameter and the transactionID string of the two-argument transaction overload and
		/// neither is a better match; a cast such as (string[])null selects this one.
		/// </summary>
		public int Update(DataTable dataTable, string[] columnNames)
		{
			return this.Update(dataTable.GetType(), dataTable, columnNames);
		}

		/// <summary>
		/// Shortest table form: passes only the type and the table, leaving every option to the
		/// two-argument Type-taking overload it calls.
		/// </summary>
		public int Update(DataTable dataTable)
		{
			return this.Update(dataTable.GetType(), dataTable);
		}

		/// <summary>
		/// The same null ambiguity applies to rows: Update(row, null) matches both this string[]
		/// overload and the row overload taking a transactionID string, so callers must cast.
		/// </summary>
		public int Update(DataRow dataRow, string[] columnNames)
		{
			return this.Update(dataRow.Table.GetType(), dataRow, columnNames);
		}

		/// <summary>
		/// Single-row update with all options left to the Type-taking overload; the type is the
		/// runtime class of the row's table.
		/// </summary>
		public int Update(DataRow dataRow)
		{
			return this.Update(dataRow.Table.GetType(), dataRow);
		}

		/// <summary>
		/// Concurrency flag plus behavior without a transaction; the type is read from the table.
		/// </summary>
		public int Update(DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.Update(dataTable.GetType(), dataTable, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Column restriction with a transaction; the type is read from the table, and both arrays
		/// and strings are passed by reference.
		/// </summary>
		public int Update(DataTable dataTable, string[] columnNames, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, columnNames, transactionID);
		}

		/// <summary>
		/// transactionID is a plain string; because a string[] overload with the same position
		/// exists, a null passed here needs a (string) cast.
		/// </summary>
		public int Update(DataTable dataTable, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, transactionID);
		}

		/// <summary>
		/// Column restriction, concurrency flag and behavior, no transaction; forwarded in the same
		/// order.
		/// </summary>
		public int Update(DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
		{
			return this.Update(dataTable.GetType(), dataTable, columnNames, checkConcurrency, updateBehavior);
		}

		/// <summary>
		/// Row with transaction only; the row's table supplies the type.
		/// </summary>
		public int Update(DataRow dataRow, string transactionID)
		{
			return this.Update(dataRow.Table.GetType(), dataRow, transactionID);
		}

		/// <summary>
		/// Row with columns and transaction; dataRow.Table supplies the type.
		/// </summary>
		public int Update(DataRow dataRow, string[] columnNames, string transactionID)
		{
			return this.Update(dataRow.Table.GetType(), dataRow, columnNames, transactionID);
		}

		/// <summary>
		/// Table with columns and concurrency flag; the runtime class of the table is the type
		/// passed on.
		/// </summary>
		public int Update(DataTable dataTable, string[] columnNames, bool checkConcurrency)
		{
			return this.Update(dataTable.GetType(), dataTable, columnNames, checkConcurrency);
		}

		/// <summary>
		/// Row with only the concurrency flag; dataRow.Table supplies the type.
		/// </summary>
		public int Update(DataRow dataRow, bool checkConcurrency)
		{
			return this.Update(dataRow.Table.GetType(), dataRow, checkConcurrency);
		}

		/// <summary>
		/// Table with only the concurrency flag; the runtime table type is passed on.
		/// </summary>
		public int Update(DataTable dataTable, bool checkConcurrency)
		{
			return this.Update(dataTable.GetType(), dataTable, checkConcurrency);
		}

		/// <summary>
		/// Table with concurrency flag and transaction; the runtime table type is passed on.
		/// </summary>
		public int Update(DataTable dataTable, bool checkConcurrency, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Table with columns, concurrency flag and transaction, all forwarded in order.
		/// </summary>
		public int Update(DataTable dataTable, string[] columnNames, bool checkConcurrency, string transactionID)
		{
			return this.Update(dataTable.GetType(), dataTable, columnNames, checkConcurrency, transactionID);
		}

		/// <summary>
		/// Row with columns and concurrency flag, no transaction.
		/// </summary>
		public int Update(DataRow dataRow, string[] columnNames, bool checkConcurrency)
		{
			return this.Update(dataRow.Table.GetType(), dataRow, columnNames, checkConcurrency);
		}

		/// <summary>
		/// Table with behavior only; the runtime class of the table picks the adapter.
		/// </summary>
		public int Update(DataTable dataTable, UpdateBehavior updateBehavior)
		{
			return this.Update(dataTable.GetType(), dataTable, updateBehavior);
		}

		/// <summary>
		/// Table with columns and behavior, no transaction.
		/// </summary>
		public int Update(DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior)
		{
			return this.Update(dataTable.GetType(), dataTable, columnNames, updateBehavior);
		}

		/// <summary>
		/// Explicit-command table update: insertCommand, updateCommand and deleteCommand come from
		/// the caller and all three go to the adapter's UpdateDataTable as given. A null command is
		/// not rejected in this layer.
		/// </summary>
		public int UpdateDataTable(Type type, DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior)
		{
			return this.GetDataTableAdapter(type).UpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand, updateBehavior);
		}

		/// <summary>
		/// Explicit-command update without an UpdateBehavior; the three commands are forwarded in
		/// insert, update, delete order.
		/// </summary>
		public int UpdateDataTable(Type type, DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand)
		{
			return this.GetDataTableAdapter(type).UpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand);
		}

		/// <summary>
		/// Explicit-command update with both a behavior and a transaction, passed through in the
		/// same order.
		/// </summary>
		public int UpdateDataTable(Type type, DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.GetDataTableAdapter(type).UpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand, updateBehavior, transactionID);
		}

		/// <summary>
		/// Explicit-command update with a transaction but no behavior.
		/// </summary>
		public int UpdateDataTable(Type type, DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, string transactionID)
		{
			return this.GetDataTableAdapter(type).UpdateDataTable(dataTable, insertCommand, updateCommand, deleteCommand, transactionID);
		}

		/// <summary>
		/// Type-less UpdateDataTable forms take the table's runtime type exactly as the Update
		/// overloads do; a null dataTable throws here.
		/// </summary>
		public int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior)
		{
			return this.UpdateDataTable(dataTable.GetType(), dataTable, insertCommand, updateCommand, deleteCommand, updateBehavior);
		}

		/// <summary>
		/// Type-less explicit-command update without behavior or transaction.
		/// </summary>
		public int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand)
		{
			return this.UpdateDataTable(dataTable.GetType(), dataTable, insertCommand, updateCommand, deleteCommand);
		}

		/// <summary>
		/// Type-less explicit-command update with behavior and transaction.
		/// </summary>
		public int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, UpdateBehavior updateBehavior, string transactionID)
		{
			return this.UpdateDataTable(dataTable.GetType(), dataTable, insertCommand, updateCommand, deleteCommand, updateBehavior, transactionID);
		}

		/// <summary>
		/// Type-less explicit-command update with a transaction only.
		/// </summary>
		public int UpdateDataTable(DataTable dataTable, CommonCommand insertCommand, CommonCommand updateCommand, CommonCommand deleteCommand, string transactionID)
		{
			return this.UpdateDataTable(dataTable.GetType(), dataTable, insertCommand, updateCommand, deleteCommand, transactionID);
		}

		/// <summary>
		/// Object family: plain objects go through GetDataObjectAdapter, looked up by type on each
		/// call, and the adapter's int result is returned unchanged.
		/// </summary>
		public int DeleteDataObject(Type type, object dataObject)
		{
			return this.GetDataObjectAdapter(type).Delete(dataObject);
		}

		/// <summary>
		/// Delete with a transactionID passed to the adapter unchecked.
		/// </summary>
		public int DeleteDataObject(Type type, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Delete(dataObject, transactionID);
		}

		/// <summary>
		/// The runtime type of dataObject picks the adapter, so an instance of a derived class uses
		/// the derived class's adapter even when the caller holds it as a base type. A null
		/// dataObject throws NullReferenceException on this line.
		/// </summary>
		public int DeleteDataObject(object dataObject)
		{
			return this.DeleteDataObject(dataObject.GetType(), dataObject);
		}

		/// <summary>
		/// A call with a Type-typed first argument and a string second, such as
		/// DeleteDataObject(someType, "text"), is ambiguous between this overload and the
		/// Type-taking two-argument one, since each is the better match for one parameter; a cast
		/// settles it.
		/// </summary>
		public int DeleteDataObject(object dataObject, string transactionID)
		{
			return this.DeleteDataObject(dataObject.GetType(), dataObject, transactionID);
		}

		/// <summary>
		/// Returns the adapter's bool unchanged; what counts as existing is decided entirely by the
		/// adapter.
		/// </summary>
		public bool ExistsDataObject(Type type, object dataObject)
		{
			return this.GetDataObjectAdapter(type).Exists(dataObject);
		}

		public bool ExistsDataObject(Type type, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Exists(dataObject, transactionID);
		}

		/// <summary>
		/// Type from the object's runtime class, as in the delete wrappers; null throws before the
		/// lookup.
		/// </summary>
		public bool ExistsDataObject(object dataObject)
		{
			return this.ExistsDataObject(dataObject.GetType(), dataObject);
		}

		public bool ExistsDataObject(object dataObject, string transactionID)
		{
			return this.ExistsDataObject(dataObject.GetType(), dataObject, transactionID);
		}

		/// <summary>
		/// Fill variants differ only in which of primaryKeys, columnNames and transactionID they
		/// carry, and each maps onto the adapter's Fill with the same argument order minus the
		/// type.
		/// </summary>
		public int FillDataObject(Type type, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, transactionID);
		}

		/// <summary>
		/// primaryKeys is an object[] passed by reference; its order and count are not checked here
		/// and must suit the adapter.
		/// </summary>
		public int FillDataObject(Type type, object dataObject, object[] primaryKeys, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, primaryKeys, transactionID);
		}

		public int FillDataObject(Type type, object dataObject, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, columnNames, transactionID);
		}

		public int FillDataObject(Type type, object dataObject, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, primaryKeys, columnNames, transactionID);
		}

		public int FillDataObject(Type type, object dataObject, object[] primaryKeys, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, primaryKeys, columnNames);
		}

		public int FillDataObject(Type type, object dataObject, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, columnNames);
		}

		/// <summary>
		/// FillDataObject(t, obj, null) does not compile: string[] beats object[] for a null, but
		/// string[] and the transactionID string tie. Passing keys as (object[])null or a real
		/// object[] selects this overload.
		/// </summary>
		public int FillDataObject(Type type, object dataObject, object[] primaryKeys)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, primaryKeys);
		}

		/// <summary>
		/// Fill with only the type and object; the adapter's parameterless-option Fill runs.
		/// </summary>
		public int FillDataObject(Type type, object dataObject)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject);
		}

		public int FillDataObject(object dataObject, string transactionID)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, transactionID);
		}

		public int FillDataObject(object dataObject, object[] primaryKeys, string transactionID)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, primaryKeys, transactionID);
		}

		public int FillDataObject(object dataObject, string[] columnNames, string transactionID)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, columnNames, transactionID);
		}

		public int FillDataObject(object dataObject, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, primaryKeys, columnNames, transactionID);
		}

		public int FillDataObject(object dataObject, object[] primaryKeys, string[] columnNames)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, primaryKeys, columnNames);
		}

		public int FillDataObject(object dataObject, string[] columnNames)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, columnNames);
		}

		/// <summary>
		/// With a string[] argument this overload is not chosen: the columnNames overload below
		/// binds instead because string[] is the more specific match. String-valued keys must be
		/// passed as an object[], e.g. new object[] { "A1" }, to reach this one.
		/// </summary>
		public int FillDataObject(object dataObject, object[] primaryKeys)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, primaryKeys);
		}

		/// <summary>
		/// Fill with only the object; the type is its runtime class.
		/// </summary>
		public int FillDataObject(object dataObject)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject);
		}

		/// <summary>
		/// GetDataObject returns object, so callers cast the result themselves; the adapter decides
		/// which instance comes back.
		/// </summary>
		public object GetDataObject(Type type, object dataObject, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetData(dataObject, columnNames, transactionID);
		}

		/// <summary>
		/// An argument whose static type is object[] binds to this primaryKeys overload rather than
		/// to the dataObject overload, because object[] is the more specific match.
		/// </summary>
		public object GetDataObject(Type type, object[] primaryKeys)
		{
			return this.GetDataObjectAdapter(type).GetData(primaryKeys);
		}

		public object GetDataObject(Type type, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetData(primaryKeys, columnNames, transactionID);
		}

		public object GetDataObject(Type type, object[] primaryKeys, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetData(primaryKeys, transactionID);
		}

		public object GetDataObject(Type type, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetData(dataObject, transactionID);
		}

		public object GetDataObject(Type type, object[] primaryKeys, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).GetData(primaryKeys, columnNames);
		}

		public object GetDataObject(Type type, object dataObject, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).GetData(dataObject, columnNames);
		}

		/// <summary>
		/// Lookup by an existing object; a key array held in a variable typed object lands here
		/// rather than in the key overload unless cast to object[].
		/// </summary>
		public object GetDataObject(Type type, object dataObject)
		{
			return this.GetDataObjectAdapter(type).GetData(dataObject);
		}

		public object GetDataObject(object dataObject, string[] columnNames, string transactionID)
		{
			return this.GetDataObject(dataObject.GetType(), dataObject, columnNames, transactionID);
		}

		public object GetDataObject(object dataObject, string transactionID)
		{
			return this.GetDataObject(dataObject.GetType(), dataObject, transactionID);
		}

		public object GetDataObject(object dataObject, string[] columnNames)
		{
			return this.GetDataObject(dataObject.GetType(), dataObject, columnNames);
		}

		/// <summary>
		/// Type-less forms: dataObject.GetType() chooses the adapter; a null dataObject throws
		/// here.
		/// </summary>
		public object GetDataObject(object dataObject)
		{
			return this.GetDataObject(dataObject.GetType(), dataObject);
		}

		/// <summary>
		/// List overloads pass startRecord and maxRecords on unchecked, so zero or negative values
		/// reach the adapter; a call with 20 and 10 is handed over as exactly 20 and 10.
		/// </summary>
		public IList GetDataObjectList(Type type, string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnNames, startRecord, maxRecords, transactionID);
		}

		public IList GetDataObjectList(Type type, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// conditionCommand is passed by reference and not inspected here; the adapter applies it.
		/// </summary>
		public IList GetDataObjectList(Type type, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(conditionCommand, transactionID);
		}

		public IList GetDataObjectList(Type type, string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnNames, conditionCommand, transactionID);
		}

		public IList GetDataObjectList(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		public IList GetDataObjectList(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(conditionCommand, startRecord, maxRecords, transactionID);
		}

		public IList GetDataObjectList(Type type, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnNames, transactionID);
		}

		public IList GetDataObjectList(Type type, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(transactionID);
		}

		public IList GetDataObjectList(Type type, string[] columnNames, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnNames, startRecord, maxRecords);
		}

		public IList GetDataObjectList(Type type, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetDataList(startRecord, maxRecords);
		}

		public IList GetDataObjectList(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnNames, conditionCommand, startRecord, maxRecords);
		}

		public IList GetDataObjectList(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetDataList(conditionCommand, startRecord, maxRecords);
		}

		public IList GetDataObjectList(Type type, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnNames);
		}

		/// <summary>
		/// No filter, columns or paging: calls the adapter's parameterless GetDataList.
		/// </summary>
		public IList GetDataObjectList(Type type)
		{
			return this.GetDataObjectAdapter(type).GetDataList();
		}

		public IList GetDataObjectList(Type type, string[] columnNames, CommonCommand conditionCommand)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnNames, conditionCommand);
		}

		/// <summary>
		/// Condition only, no columns, paging or transaction.
		/// </summary>
		public IList GetDataObjectList(Type type, CommonCommand conditionCommand)
		{
			return this.GetDataObjectAdapter(type).GetDataList(conditionCommand);
		}

		/// <summary>
		/// Enumerator overloads mirror the list overloads argument for argument but return the
		/// adapter's IEnumerable from GetEnumerator; when rows are actually read depends on that
		/// adapter, not on this call.
		/// </summary>
		public IEnumerable GetDataObjectEnumerator(Type type, string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnNames, startRecord, maxRecords, transactionID);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(startRecord, maxRecords, transactionID);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(conditionCommand, startRecord, maxRecords, transactionID);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnNames, transactionID);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(transactionID);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnNames, conditionCommand, transactionID);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(conditionCommand, transactionID);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, string[] columnNames, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnNames, startRecord, maxRecords);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(startRecord, maxRecords);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(conditionCommand, startRecord, maxRecords);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnNames);
		}

		/// <summary>
		/// Whole-type enumeration with no options.
		/// </summary>
		public IEnumerable GetDataObjectEnumerator(Type type)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator();
		}

		public IEnumerable GetDataObjectEnumerator(Type type, string[] columnNames, CommonCommand conditionCommand)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnNames, conditionCommand);
		}

		public IEnumerable GetDataObjectEnumerator(Type type, CommonCommand conditionCommand)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(conditionCommand);
		}

		/// <summary>
		/// Insert returns the adapter's int; columnNames is passed through as the same array
		/// instance.
		/// </summary>
		public int InsertDataObject(Type type, object dataObject, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).Insert(dataObject, columnNames);
		}

		public int InsertDataObject(Type type, object dataObject)
		{
			return this.GetDataObjectAdapter(type).Insert(dataObject);
		}

		public int InsertDataObject(Type type, object dataObject, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Insert(dataObject, columnNames, transactionID);
		}

		public int InsertDataObject(Type type, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Insert(dataObject, transactionID);
		}

		public int InsertDataObject(object dataObject, string[] columnNames)
		{
			return this.InsertDataObject(dataObject.GetType(), dataObject, columnNames);
		}

		/// <summary>
		/// Type from the runtime class; a null dataObject throws before any insert is attempted.
		/// </summary>
		public int InsertDataObject(object dataObject)
		{
			return this.InsertDataObject(dataObject.GetType(), dataObject);
		}

		public int InsertDataObject(object dataObject, string[] columnNames, string transactionID)
		{
			return this.InsertDataObject(dataObject.GetType(), dataObject, columnNames, transactionID);
		}

		/// <summary>
		/// InsertDataObject(someType, "text") is ambiguous between this overload and the
		/// Type-taking two-argument one, by the same rule as for delete.
		/// </summary>
		public int InsertDataObject(object dataObject, string transactionID)
		{
			return this.InsertDataObject(dataObject.GetType(), dataObject, transactionID);
		}

		/// <summary>
		/// Save forwards to the adapter's Save; nothing in this layer chooses between inserting and
		/// updating.
		/// </summary>
		public int SaveDataObject(Type type, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Save(dataObject, transactionID);
		}

		public int SaveDataObject(Type type, object dataObject, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).Save(dataObject, columnNames);
		}

		public int SaveDataObject(Type type, object dataObject, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Save(dataObject, columnNames, transactionID);
		}

		public int SaveDataObject(Type type, object dataObject)
		{
			return this.GetDataObjectAdapter(type).Save(dataObject);
		}

		public int SaveDataObject(object dataObject, string transactionID)
		{
			return this.SaveDataObject(dataObject.GetType(), dataObject, transactionID);
		}

		public int SaveDataObject(object dataObject, string[] columnNames)
		{
			return this.SaveDataObject(dataObject.GetType(), dataObject, columnNames);
		}

		public int SaveDataObject(object dataObject, string[] columnNames, string transactionID)
		{
			return this.SaveDataObject(dataObject.GetType(), dataObject, columnNames, transactionID);
		}

		/// <summary>
		/// Type from the runtime class of dataObject; null throws here.
		/// </summary>
		public int SaveDataObject(object dataObject)
		{
			return this.SaveDataObject(dataObject.GetType(), dataObject);
		}

		/// <summary>
		/// Object update with a transaction passed through unchecked.
		/// </summary>
		public int UpdateDataObject(Type type, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Update(dataObject, transactionID);
		}

		/// <summary>
		/// primaryKeys lets the caller give keys separately from dataObject; both, plus
		/// columnNames, are forwarded as given.
		/// </summary>
		public int UpdateDataObject(Type type, object[] primaryKeys, object dataObject, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).Update(primaryKeys, dataObject, columnNames);
		}

		public int UpdateDataObject(Type type, object dataObject, string[] columnNames)
		{
			return this.GetDataObjectAdapter(type).Update(dataObject, columnNames);
		}

		/// <summary>
		/// Keys plus object, no column restriction or transaction.
		/// </summary>
		public int UpdateDataObject(Type type, object[] primaryKeys, object dataObject)
		{
			return this.GetDataObjectAdapter(type).Update(primaryKeys, dataObject);
		}

		public int UpdateDataObject(Type type, object dataObject)
		{
			return this.GetDataObjectAdapter(type).Update(dataObject);
		}

		public int UpdateDataObject(Type type, object[] primaryKeys, object dataObject, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Update(primaryKeys, dataObject, columnNames, transactionID);
		}

		public int UpdateDataObject(Type type, object[] primaryKeys, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Update(primaryKeys, dataObject, transactionID);
		}

		public int UpdateDataObject(Type type, object dataObject, string[] columnNames, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Update(dataObject, columnNames, transactionID);
		}

		public int UpdateDataObject(object dataObject, string transactionID)
		{
			return this.UpdateDataObject(dataObject.GetType(), dataObject, transactionID);
		}

		public int UpdateDataObject(object dataObject, string[] columnNames)
		{
			return this.UpdateDataObject(dataObject.GetType(), dataObject, columnNames);
		}

		/// <summary>
		/// Type from the runtime class of dataObject.
		/// </summary>
		public int UpdateDataObject(object dataObject)
		{
			return this.UpdateDataObject(dataObject.GetType(), dataObject);
		}

		public int UpdateDataObject(object dataObject, string[] columnNames, string transactionID)
		{
			return this.UpdateDataObject(dataObject.GetType(), dataObject, columnNames, transactionID);
		}

		/// <summary>
		/// DataItem family: same pattern as the object family but through GetDataItemAdapter, with
		/// parameters typed DataItem.
		/// </summary>
		public int DeleteDataItem(Type type, DataItem dataItem)
		{
			return this.GetDataItemAdapter(type).Delete(dataItem);
		}

		public int DeleteDataItem(Type type, DataItem dataItem, string transactionID)
		{
			return this.GetDataItemAdapter(type).Delete(dataItem, transactionID);
		}

		/// <summary>
		/// dataItem.GetType() yields the concrete subclass, so a derived DataItem picks its own
		/// adapter even when passed as DataItem; a null dataItem throws NullReferenceException
		/// here.
		/// </summary>
		public int DeleteDataItem(DataItem dataItem)
		{
			return this.DeleteDataItem(dataItem.GetType(), dataItem);
		}

		public int DeleteDataItem(DataItem dataItem, string transactionID)
		{
			return this.DeleteDataItem(dataItem.GetType(), dataItem, transactionID);
		}

		/// <summary>
		/// Returns the adapter's bool unchanged; the transactionID goes through unchecked.
		/// </summary>
		public bool ExistsDataItem(Type type, DataItem dataItem, string transactionID)
		{
			return this.GetDataItemAdapter(type).Exists(dataItem, transactionID);
		}

		public bool ExistsDataItem(Type type, DataItem dataItem)
		{
			return this.GetDataItemAdapter(type).Exists(dataItem);
		}

		public bool ExistsDataItem(DataItem dataItem, string transactionID)
		{
			return this.ExistsDataItem(dataItem.GetType(), dataItem, transactionID);
		}

		public bool ExistsDataItem(DataItem dataItem)
		{
			return this.ExistsDataItem(dataItem.GetType(), dataItem);
		}

		/// <summary>
		/// primaryKeys as object[]; order and count are left to the adapter.
		/// </summary>
		public int FillDataItem(Type type, DataItem dataItem, object[] primaryKeys)
		{
			return this.GetDataItemAdapter(type).Fill(dataItem, primaryKeys);
		}

		public int FillDataItem(Type type, DataItem dataItem, string transactionID)
		{
			return this.GetDataItemAdapter(type).Fill(dataItem, transactionID);
		}

		public int FillDataItem(Type type, DataItem dataItem, object[] primaryKeys, string transactionID)
		{
			return this.GetDataItemAdapter(type).Fill(dataItem, primaryKeys, transactionID);
		}

		public int FillDataItem(Type type, DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.GetDataItemAdapter(type).Fill(dataItem, columnNames, transactionID);
		}

		public int FillDataItem(Type type, DataItem dataItem, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.GetDataItemAdapter(type).Fill(dataItem, primaryKeys, columnNames, transactionID);
		}

		public int FillDataItem(Type type, DataItem dataItem, string[] columnNames)
		{
			return this.GetDataItemAdapter(type).Fill(dataItem, columnNames);
		}

		public int FillDataItem(Type type, DataItem dataItem, object[] primaryKeys, string[] columnNames)
		{
			return this.GetDataItemAdapter(type).Fill(dataItem, primaryKeys, columnNames);
		}

		public int FillDataItem(Type type, DataItem dataItem)
		{
			return this.GetDataItemAdapter(type).Fill(dataItem);
		}

		/// <summary>
		/// A string[] argument binds to the columnNames wrapper below, not this one, because
		/// string[] is the more specific match; string keys must be passed as object[].
		/// </summary>
		public int FillDataItem(DataItem dataItem, object[] primaryKeys)
		{
			return this.FillDataItem(dataItem.GetType(), dataItem, primaryKeys);
		}

		public int FillDataItem(DataItem dataItem, string transactionID)
		{
			return this.FillDataItem(dataItem.GetType(), dataItem, transactionID);
		}

		public int FillDataItem(DataItem dataItem, object[] primaryKeys, string transactionID)
		{
			return this.FillDataItem(dataItem.GetType(), dataItem, primaryKeys, transactionID);
		}

		public int FillDataItem(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.FillDataItem(dataItem.GetType(), dataItem, columnNames, transactionID);
		}

		public int FillDataItem(DataItem dataItem, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.FillDataItem(dataItem.GetType(), dataItem, primaryKeys, columnNames, transactionID);
		}

		public int FillDataItem(DataItem dataItem, string[] columnNames)
		{
			return this.FillDataItem(dataItem.GetType(), dataItem, columnNames);
		}

		public int FillDataItem(DataItem dataItem, object[] primaryKeys, string[] columnNames)
		{
			return this.FillDataItem(dataItem.GetType(), dataItem, primaryKeys, columnNames);
		}

		/// <summary>
		/// Fill with only the item; its runtime type picks the adapter.
		/// </summary>
		public int FillDataItem(DataItem dataItem)
		{
			return this.FillDataItem(dataItem.GetType(), dataItem);
		}

		/// <summary>
		/// GetDataItem returns a DataItem produced by the adapter, unlike GetDataObject which
		/// returns object.
		/// </summary>
		public DataItem GetDataItem(Type type, object[] primaryKeys, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetData(primaryKeys, transactionID);
		}

		public DataItem GetDataItem(Type type, object[] primaryKeys)
		{
			return this.GetDataItemAdapter(type).GetData(primaryKeys);
		}

		/// <summary>
		/// dataItem is the lookup source here; columnNames and transactionID go to the adapter as
		/// given.
		/// </summary>
		public DataItem GetDataItem(Type type, DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetData(dataItem, columnNames, transactionID);
		}

		public DataItem GetDataItem(Type type, DataItem dataItem, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetData(dataItem, transactionID);
		}

		public DataItem GetDataItem(Type type, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetData(primaryKeys, columnNames, transactionID);
		}

		/// <summary>
		/// Lookup by an existing item with no columns or transaction.
		/// </summary>
		public DataItem GetDataItem(Type type, DataItem dataItem)
		{
			return this.GetDataItemAdapter(type).GetData(dataItem);
		}

		#endregion
	}
}
