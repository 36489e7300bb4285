/*
 * Exposes data item operations on the provider as thin forwarders: each picks the cached adapter
 * for a Type through GetDataItemAdapter, which creates it on first use, and passes its arguments
 * through unchanged. Overloads without a Type take it from dataItem.GetType(), and the generic
 * ones use typeof(T); both then call an overload that takes a Type. Options combine freely:
 * columns as names or ColumnExpression array, a condition as CommonCommand or ConditionExpression,
 * paging by startRecord and maxRecords, and a transaction ID. Results come back as the adapter
 * returns them, except GetDataItem<T>, which casts to T.
 */
using System;
using System.Collections;
using System.Data;

using BriteLio.Data.Common;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers
{
	partial class DataProvider
	{
		#region IDataProvider Members

		/// <summary>
		/// Takes one key value rather than a key array and returns the adapter's int unchanged; the
		/// first call for a type makes GetDataItemAdapter create and cache that type's adapter, and
		/// later calls reuse it.
		/// </summary>
		public virtual int DeleteDataItemByPrimaryKey(Type type, object primaryKey)
		{
			return this.GetDataItemAdapter(type).DeleteByPrimaryKey(primaryKey);
		}

		/// <summary>
		/// Same single-key form, answered with the adapter's bool; no DataItem is needed to ask.
		/// </summary>
		public virtual bool ExistsDataItemByPrimaryKey(Type type, object primaryKey)
		{
			return this.GetDataItemAdapter(type).ExistsByPrimaryKey(primaryKey);
		}

		/// <summary>
		/// The caller supplies dataItem for the adapter to fill; type alone picks the adapter and
		/// is never compared with dataItem's own type, so a mismatch is not caught here.
		/// </summary>
		public virtual int FillDataItemByPrimaryKey(Type type, DataItem dataItem, object primaryKey)
		{
			return this.GetDataItemAdapter(type).FillByPrimaryKey(dataItem, primaryKey);
		}

		public virtual int FillDataItemByPrimaryKey(Type type, DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions)
		{
			// columnExpressions is forwarded as given; a null array is not checked here.
			return this.GetDataItemAdapter(type).FillByPrimaryKey(dataItem, primaryKey, columnExpressions);
		}

		public virtual int FillDataItemByPrimaryKey(DataItem dataItem, object primaryKey)
		{
			// dataItem.GetType() is the runtime class: a subclass selects its own adapter, but a
			// record made with new DataItem(someType) is of class DataItem, so the adapter for
			// DataItem is used, not the one for its DataItemType.
			return this.FillDataItemByPrimaryKey(dataItem.GetType(), dataItem, primaryKey);
		}

		public virtual int FillDataItemByPrimaryKey(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions)
		{
			// Same type choice as the overload above, with columnExpressions passed through.
			return this.FillDataItemByPrimaryKey(dataItem.GetType(), dataItem, primaryKey, columnExpressions);
		}

		public virtual DataItem GetDataItem(Type type, DataItem dataItem, string[] columnNames)
		{
			// Here the columns are named by plain strings; the ColumnExpression overloads express
			// the same choice as objects.
			return this.GetDataItemAdapter(type).GetData(dataItem, columnNames);
		}

		public virtual DataItem GetDataItem(Type type, object[] primaryKeys, string[] columnNames)
		{
			// primaryKeys picks the row and columnNames the columns; both arrays reach the adapter
			// unchecked, so their length and order are the adapter's concern.
			return this.GetDataItemAdapter(type).GetData(primaryKeys, columnNames);
		}

		public virtual DataItem GetDataItem(DataItem dataItem)
		{
			// Takes the type from the record and hands off to the GetDataItem overload taking a
			// Type and a DataItem, so the runtime-type rule above applies.
			return this.GetDataItem(dataItem.GetType(), dataItem);
		}

		public virtual DataItem GetDataItem(DataItem dataItem, string transactionID)
		{
			// transactionID travels unchanged to the Type-taking overload; nothing here checks it.
			return this.GetDataItem(dataItem.GetType(), dataItem, transactionID);
		}

		public virtual DataItem GetDataItem(DataItem dataItem, string[] columnNames)
		{
			return this.GetDataItem(dataItem.GetType(), dataItem, columnNames);
		}

		public virtual DataItem GetDataItem(DataItem dataItem, string[] columnNames, string transactionID)
		{
			// Combines the record's runtime type, a column list and a transaction ID in one hop.
			return this.GetDataItem(dataItem.GetType(), dataItem, columnNames, transactionID);
		}

		public virtual DataItem GetDataItemByPrimaryKey(Type type, object primaryKey)
		{
			// Returns the adapter's DataItem instead of filling one the caller passes in, unlike
			// FillDataItemByPrimaryKey.
			return this.GetDataItemAdapter(type).GetDataByPrimaryKey(primaryKey);
		}

		public virtual DataItem GetDataItemByPrimaryKey(Type type, object primaryKey, ColumnExpression[] columnExpressions)
		{
			return this.GetDataItemAdapter(type).GetDataByPrimaryKey(primaryKey, columnExpressions);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type)
		{
			// The adapter's sequence comes back as a non-generic IEnumerable, so callers cast each
			// item themselves.
			return this.GetDataItemAdapter(type).GetEnumerator();
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string transactionID)
		{
			// With only a string after the Type, that string is the transaction ID; column lists
			// always come as string[].
			return this.GetDataItemAdapter(type).GetEnumerator(transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, CommonCommand conditionCommand)
		{
			// conditionCommand is a CommonCommand; the generic overloads further down can take a
			// ConditionExpression tree instead.
			return this.GetDataItemAdapter(type).GetEnumerator(conditionCommand);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string[] columnNames)
		{
			return this.GetDataItemAdapter(type).GetEnumerator(columnNames);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string[] columnNames, string transactionID)
		{
			// Column names plus transaction ID with no condition; the adapter receives both
			// exactly as given.
			return this.GetDataItemAdapter(type).GetEnumerator(columnNames, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string[] columnNames, CommonCommand conditionCommand)
		{
			return this.GetDataItemAdapter(type).GetEnumerator(columnNames, conditionCommand);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, int startRecord, int maxRecords)
		{
			// startRecord and maxRecords reach the adapter as given; nothing here checks that they
			// are non-negative or that maxRecords is above zero.
			return this.GetDataItemAdapter(type).GetEnumerator(startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetEnumerator(conditionCommand, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, int startRecord, int maxRecords, string transactionID)
		{
			// The transaction ID comes last in every overload, after columns, condition and
			// paging.
			return this.GetDataItemAdapter(type).GetEnumerator(startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			// Column names, condition command and transaction ID together, still without paging.
			return this.GetDataItemAdapter(type).GetEnumerator(columnNames, conditionCommand, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataItemAdapter(type).GetEnumerator(conditionCommand, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string[] columnNames, int startRecord, int maxRecords)
		{
			return this.GetDataItemAdapter(type).GetEnumerator(columnNames, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetEnumerator(conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			// Columns, paging and transaction without a condition, forwarded in the order the
			// adapter takes them.
			return this.GetDataItemAdapter(type).GetEnumerator(columnNames, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataItemAdapter(type).GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataItemEnumerator(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			// The widest form carries columns, condition, paging and transaction together; each
			// narrower overload calls the adapter's matching overload directly rather than filling
			// defaults into this one.
			return this.GetDataItemAdapter(type).GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList(Type type)
		{
			// The list overloads mirror the enumerator ones argument for argument, but return the
			// adapter's IList.
			return this.GetDataItemAdapter(type).GetDataList();
		}

		public virtual IList GetDataItemList(Type type, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetDataList(transactionID);
		}

		public virtual IList GetDataItemList(Type type, string[] columnNames)
		{
			// Column-limited list; an empty array is not special-cased here, the adapter sees it
			// as is.
			return this.GetDataItemAdapter(type).GetDataList(columnNames);
		}

		public virtual IList GetDataItemList(Type type, CommonCommand conditionCommand)
		{
			return this.GetDataItemAdapter(type).GetDataList(conditionCommand);
		}

		public virtual IList GetDataItemList(Type type, string[] columnNames, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetDataList(columnNames, transactionID);
		}

		public virtual IList GetDataItemList(Type type, CommonCommand conditionCommand, string transactionID)
		{
			// Condition command plus transaction ID, sent in the adapter's argument order.
			return this.GetDataItemAdapter(type).GetDataList(conditionCommand, transactionID);
		}

		public virtual IList GetDataItemList(Type type, string[] columnNames, CommonCommand conditionCommand)
		{
			return this.GetDataItemAdapter(type).GetDataList(columnNames, conditionCommand);
		}

		public virtual IList GetDataItemList(Type type, int startRecord, int maxRecords)
		{
			// Paging applies to lists too; for example startRecord 20 and maxRecords 10 are handed
			// on as those two numbers, and how they map to rows is decided by the adapter.
			return this.GetDataItemAdapter(type).GetDataList(startRecord, maxRecords);
		}

		public virtual IList GetDataItemList(Type type, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetDataList(startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList(Type type, string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetDataList(columnNames, conditionCommand, transactionID);
		}

		public virtual IList GetDataItemList(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataItemAdapter(type).GetDataList(conditionCommand, startRecord, maxRecords);
		}

		public virtual IList GetDataItemList(Type type, string[] columnNames, int startRecord, int maxRecords)
		{
			return this.GetDataItemAdapter(type).GetDataList(columnNames, startRecord, maxRecords);
		}

		public virtual IList GetDataItemList(Type type, string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			// Columns, paging and transaction, with the list built by the adapter.
			return this.GetDataItemAdapter(type).GetDataList(columnNames, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemAdapter(type).GetDataList(conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataItemAdapter(type).GetDataList(columnNames, conditionCommand, startRecord, maxRecords);
		}

		public virtual IList GetDataItemList(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			// Six-argument list form, again a straight pass to the adapter with every option.
			return this.GetDataItemAdapter(type).GetDataList(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual int InsertDataItem(Type type, DataItem dataItem)
		{
			// Returns the adapter's int for the insert; the record is passed as is, and the
			// overloads with columnNames add a column list.
			return this.GetDataItemAdapter(type).Insert(dataItem);
		}

		public virtual int InsertDataItem(Type type, DataItem dataItem, string[] columnNames)
		{
			return this.GetDataItemAdapter(type).Insert(dataItem, columnNames);
		}

		public virtual int InsertDataItem(Type type, DataItem dataItem, string transactionID)
		{
			// Transaction form of insert: after a DataItem, a string is read as this ID, while a
			// string[] would be column names.
			return this.GetDataItemAdapter(type).Insert(dataItem, transactionID);
		}

		public virtual int InsertDataItem(Type type, DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.GetDataItemAdapter(type).Insert(dataItem, columnNames, transactionID);
		}

		public virtual int InsertDataItem(DataItem dataItem)
		{
			// Uses dataItem.GetType(), so a plain DataItem built for another type is inserted
			// through the adapter for DataItem.
			return this.InsertDataItem(dataItem.GetType(), dataItem);
		}

		public virtual int InsertDataItem(DataItem dataItem, string[] columnNames)
		{
			return this.InsertDataItem(dataItem.GetType(), dataItem, columnNames);
		}

		public virtual int InsertDataItem(DataItem dataItem, string transactionID)
		{
			return this.InsertDataItem(dataItem.GetType(), dataItem, transactionID);
		}

		public virtual int InsertDataItem(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.InsertDataItem(dataItem.GetType(), dataItem, columnNames, transactionID);
		}

		public virtual int SaveDataItem(Type type, DataItem dataItem)
		{
			// Save forwards exactly as Insert does, differing only in the adapter method called.
			return this.GetDataItemAdapter(type).Save(dataItem);
		}

		public virtual int SaveDataItem(Type type, DataItem dataItem, string[] columnNames)
		{
			return this.GetDataItemAdapter(type).Save(dataItem, columnNames);
		}

		public virtual int SaveDataItem(Type type, DataItem dataItem, string transactionID)
		{
			return this.GetDataItemAdapter(type).Save(dataItem, transactionID);
		}

		public virtual int SaveDataItem(Type type, DataItem dataItem, string[] columnNames, string transactionID)
		{
			// Full Save form: record, column names and transaction ID.
			return this.GetDataItemAdapter(type).Save(dataItem, columnNames, transactionID);
		}

		public virtual int SaveDataItem(DataItem dataItem)
		{
			// Runtime-type form of Save; the same rule about plain DataItem records applies.
			return this.SaveDataItem(dataItem.GetType(), dataItem);
		}

		public virtual int SaveDataItem(DataItem dataItem, string[] columnNames)
		{
			return this.SaveDataItem(dataItem.GetType(), dataItem, columnNames);
		}

		public virtual int SaveDataItem(DataItem dataItem, string transactionID)
		{
			return this.SaveDataItem(dataItem.GetType(), dataItem, transactionID);
		}

		public virtual int SaveDataItem(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.SaveDataItem(dataItem.GetType(), dataItem, columnNames, transactionID);
		}

		public virtual int UpdateDataItem(Type type, DataItem dataItem)
		{
			// Passes only the record; the overloads with primaryKeys hand the keys over
			// separately.
			return this.GetDataItemAdapter(type).Update(dataItem);
		}

		public virtual int UpdateDataItem(Type type, DataItem dataItem, string transactionID)
		{
			return this.GetDataItemAdapter(type).Update(dataItem, transactionID);
		}

		public virtual int UpdateDataItem(Type type, DataItem dataItem, string[] columnNames)
		{
			return this.GetDataItemAdapter(type).Update(dataItem, columnNames);
		}

		public virtual int UpdateDataItem(Type type, object[] primaryKeys, DataItem dataItem)
		{
			// primaryKeys go as a separate array before dataItem, in the adapter's argument order.
			return this.GetDataItemAdapter(type).Update(primaryKeys, dataItem);
		}

		public virtual int UpdateDataItem(Type type, DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.GetDataItemAdapter(type).Update(dataItem, columnNames, transactionID);
		}

		public virtual int UpdateDataItem(Type type, object[] primaryKeys, DataItem dataItem, string[] columnNames)
		{
			// Keys, record and column names, with no transaction ID.
			return this.GetDataItemAdapter(type).Update(primaryKeys, dataItem, columnNames);
		}

		public virtual int UpdateDataItem(Type type, object[] primaryKeys, DataItem dataItem, string transactionID)
		{
			return this.GetDataItemAdapter(type).Update(primaryKeys, dataItem, transactionID);
		}

		public virtual int UpdateDataItem(Type type, object[] primaryKeys, DataItem dataItem, string[] columnNames, string transactionID)
		{
			// The full Update form: keys, record, columns and transaction in the adapter's order.
			return this.GetDataItemAdapter(type).Update(primaryKeys, dataItem, columnNames, transactionID);
		}

		public virtual int UpdateDataItem(DataItem dataItem)
		{
			// Runtime-type Update; the type comes from dataItem.GetType(), not from its
			// DataItemType.
			return this.UpdateDataItem(dataItem.GetType(), dataItem);
		}

		public virtual int UpdateDataItem(DataItem dataItem, string transactionID)
		{
			return this.UpdateDataItem(dataItem.GetType(), dataItem, transactionID);
		}

		public virtual int UpdateDataItem(DataItem dataItem, string[] columnNames)
		{
			return this.UpdateDataItem(dataItem.GetType(), dataItem, columnNames);
		}

		public virtual int UpdateDataItem(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.UpdateDataItem(dataItem.GetType(), dataItem, columnNames, transactionID);
		}

		public virtual int UpdateDataItemByPrimaryKey(Type type, object primaryKey, DataItem dataItem)
		{
			// The single key comes before the record here, the reverse of
			// FillDataItemByPrimaryKey, where the record comes first.
			return this.GetDataItemAdapter(type).UpdateByPrimaryKey(primaryKey, dataItem);
		}

		public virtual int UpdateDataItemByPrimaryKey(Type type, object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions)
		{
			// Same, with columnExpressions passed through to the adapter.
			return this.GetDataItemAdapter(type).UpdateByPrimaryKey(primaryKey, dataItem, columnExpressions);
		}

		#endregion

		#region IGenericDataProvider Members

		public virtual int DeleteDataItem<T>(DataItem dataItem)
		{
			// The generic forwarders key the adapter on typeof(T), whatever dataItem's runtime
			// type is; T has no constraint here, so any type can select an adapter.
			return this.DeleteDataItem(typeof(T), dataItem);
		}

		public virtual int DeleteDataItem<T>(DataItem dataItem, string transactionID)
		{
			return this.DeleteDataItem(typeof(T), dataItem, transactionID);
		}

		public virtual bool ExistsDataItem<T>(DataItem dataItem)
		{
			// Goes to the Type-taking overload with typeof(T) and returns its bool unchanged.
			return this.ExistsDataItem(typeof(T), dataItem);
		}

		public virtual bool ExistsDataItem<T>(DataItem dataItem, string transactionID)
		{
			return this.ExistsDataItem(typeof(T), dataItem, transactionID);
		}

		public virtual int FillDataItem<T>(DataItem dataItem)
		{
			// Fills the given record through the adapter for T, so T and dataItem may describe
			// different types without a check here.
			return this.FillDataItem(typeof(T), dataItem);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, string[] columnNames)
		{
			return this.FillDataItem(typeof(T), dataItem, columnNames);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, object[] primaryKeys)
		{
			// primaryKeys pick the row to read into dataItem; in the string overload below, the
			// string is a transaction ID instead.
			return this.FillDataItem(typeof(T), dataItem, primaryKeys);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, string transactionID)
		{
			return this.FillDataItem(typeof(T), dataItem, transactionID);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, object[] primaryKeys, string[] columnNames)
		{
			// Key array and column names together, so one call picks both the row and the columns
			// to fill.
			return this.FillDataItem(typeof(T), dataItem, primaryKeys, columnNames);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.FillDataItem(typeof(T), dataItem, columnNames, transactionID);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, object[] primaryKeys, string transactionID)
		{
			return this.FillDataItem(typeof(T), dataItem, primaryKeys, transactionID);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Mixes a ColumnExpression array with a transaction ID on the Type-taking overload.
			return this.FillDataItem(typeof(T), dataItem, columnExpressions, transactionID);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.FillDataItem(typeof(T), dataItem, primaryKeys, columnNames, transactionID);
		}

		public virtual int FillDataItem<T>(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Key array, ColumnExpression columns and transaction ID, forwarded with typeof(T) as
			// the type.
			return this.FillDataItem(typeof(T), dataItem, primaryKeys, columnExpressions, transactionID);
		}

		public virtual T GetDataItem<T>(DataItem dataItem) where T : DataItem
		{
			// T : DataItem lets the result be cast; an item of another DataItem class throws
			// InvalidCastException, and a null result stays null.
			return (T)this.GetDataItem(typeof(T), dataItem);
		}

		public virtual T GetDataItem<T>(object[] primaryKeys) where T : DataItem
		{
			// The key array selects the row; typeof(T) selects the adapter.
			return (T)this.GetDataItem(typeof(T), primaryKeys);
		}

		public virtual T GetDataItem<T>(object[] primaryKeys, string[] columnNames) where T : DataItem
		{
			return (T)this.GetDataItem(typeof(T), primaryKeys, columnNames);
		}

		public virtual T GetDataItem<T>(DataItem dataItem, string[] columnNames) where T : DataItem
		{
			return (T)this.GetDataItem(typeof(T), dataItem, columnNames);
		}

		public virtual T GetDataItem<T>(object[] primaryKeys, string transactionID) where T : DataItem
		{
			// The overload is chosen by argument type: object[] plus string means keys and
			// transaction ID, while string[] would mean a column list.
			return (T)this.GetDataItem(typeof(T), primaryKeys, transactionID);
		}

		public virtual T GetDataItem<T>(DataItem dataItem, string transactionID) where T : DataItem
		{
			return (T)this.GetDataItem(typeof(T), dataItem, transactionID);
		}

		public virtual T GetDataItem<T>(DataItem dataItem, string[] columnNames, string transactionID) where T : DataItem
		{
			return (T)this.GetDataItem(typeof(T), dataItem, columnNames, transactionID);
		}

		public virtual T GetDataItem<T>(object[] primaryKeys, string[] columnNames, string transactionID) where T : DataItem
		{
			// Key array with column names and transaction ID, cast to T on return.
			return (T)this.GetDataItem(typeof(T), primaryKeys, columnNames, transactionID);
		}

		public virtual T GetDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID) where T : DataItem
		{
			// ColumnExpression columns, a DataItem and a transaction ID, with the same cast to T
			// on the way back.
			return (T)this.GetDataItem(typeof(T), dataItem, columnExpressions, transactionID);
		}

		public virtual T GetDataItem<T>(object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID) where T : DataItem
		{
			return (T)this.GetDataItem(typeof(T), primaryKeys, columnExpressions, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>()
		{
			// Despite T, the result is a non-generic IEnumerable; T only selects the adapter, so
			// items still need casting.
			return this.GetDataItemEnumerator(typeof(T));
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string[] columnNames)
		{
			return this.GetDataItemEnumerator(typeof(T), columnNames);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(CommonCommand conditionCommand)
		{
			return this.GetDataItemEnumerator(typeof(T), conditionCommand);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), conditionCommand, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string[] columnNames, CommonCommand conditionCommand)
		{
			return this.GetDataItemEnumerator(typeof(T), columnNames, conditionCommand);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(int startRecord, int maxRecords)
		{
			// Paging only, with no column list or condition given.
			return this.GetDataItemEnumerator(typeof(T), startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string[] columnNames, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), columnNames, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(ConditionExpression conditionExpression, string transactionID)
		{
			// Accepts a ConditionExpression tree instead of a CommonCommand and hands it on, with
			// the transaction ID, to the Type-taking overload.
			return this.GetDataItemEnumerator(typeof(T), conditionExpression, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), columnExpressions, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string[] columnNames, int startRecord, int maxRecords)
		{
			return this.GetDataItemEnumerator(typeof(T), columnNames, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataItemEnumerator(typeof(T), conditionCommand, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(int startRecord, int maxRecords, string transactionID)
		{
			// Paging plus transaction ID, without columns or condition.
			return this.GetDataItemEnumerator(typeof(T), startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), columnNames, conditionCommand, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), columnExpressions, conditionExpression, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			// Column names, condition command and paging, forwarded with typeof(T).
			return this.GetDataItemEnumerator(typeof(T), columnNames, conditionCommand, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), columnNames, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), columnExpressions, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Condition tree with paging and transaction ID, the expression counterpart of the
			// CommonCommand overload above.
			return this.GetDataItemEnumerator(typeof(T), conditionExpression, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemEnumerator(typeof(T), columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataItemEnumerator<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Widest generic enumerator form, with expression columns, expression condition,
			// paging and transaction.
			return this.GetDataItemEnumerator(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList<T>()
		{
			// Like the enumerator forms, the list forms return a non-generic IList; T does not
			// type the elements.
			return this.GetDataItemList(typeof(T));
		}

		public virtual IList GetDataItemList<T>(CommonCommand conditionCommand)
		{
			return this.GetDataItemList(typeof(T), conditionCommand);
		}

		public virtual IList GetDataItemList<T>(string transactionID)
		{
			// A single string is the transaction ID; column names for this family always come as
			// string[].
			return this.GetDataItemList(typeof(T), transactionID);
		}

		public virtual IList GetDataItemList<T>(string[] columnNames)
		{
			return this.GetDataItemList(typeof(T), columnNames);
		}

		public virtual IList GetDataItemList<T>(string[] columnNames, CommonCommand conditionCommand)
		{
			return this.GetDataItemList(typeof(T), columnNames, conditionCommand);
		}

		public virtual IList GetDataItemList<T>(CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataItemList(typeof(T), conditionCommand, transactionID);
		}

		public virtual IList GetDataItemList<T>(string[] columnNames, string transactionID)
		{
			return this.GetDataItemList(typeof(T), columnNames, transactionID);
		}

		public virtual IList GetDataItemList<T>(int startRecord, int maxRecords)
		{
			// Paging numbers pass through unchanged; working out the page is left to the adapter.
			return this.GetDataItemList(typeof(T), startRecord, maxRecords);
		}

		public virtual IList GetDataItemList<T>(ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataItemList(typeof(T), columnExpressions, transactionID);
		}

		public virtual IList GetDataItemList<T>(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			// Column names, condition command and transaction ID, with typeof(T) as the type.
			return this.GetDataItemList(typeof(T), columnNames, conditionCommand, transactionID);
		}

		public virtual IList GetDataItemList<T>(CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataItemList(typeof(T), conditionCommand, startRecord, maxRecords);
		}

		public virtual IList GetDataItemList<T>(int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemList(typeof(T), startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList<T>(string[] columnNames, int startRecord, int maxRecords)
		{
			return this.GetDataItemList(typeof(T), columnNames, startRecord, maxRecords);
		}

		public virtual IList GetDataItemList<T>(string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemList(typeof(T), columnNames, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataItemList(typeof(T), columnNames, conditionCommand, startRecord, maxRecords);
		}

		public virtual IList GetDataItemList<T>(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemList(typeof(T), conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Condition tree with paging and transaction, forwarded with typeof(T).
			return this.GetDataItemList(typeof(T), conditionExpression, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemList(typeof(T), columnExpressions, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataItemList(typeof(T), columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataItemList<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			// Widest generic list form; all five options reach the Type-taking overload in the
			// same order.
			return this.GetDataItemList(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		public virtual int InsertDataItem<T>(DataItem dataItem)
		{
			// Inserts through the adapter for T, not for dataItem's runtime type, which is the
			// difference from InsertDataItem(DataItem).
			return this.InsertDataItem(typeof(T), dataItem);
		}

		public virtual int InsertDataItem<T>(DataItem dataItem, string transactionID)
		{
			return this.InsertDataItem(typeof(T), dataItem, transactionID);
		}

		public virtual int InsertDataItem<T>(DataItem dataItem, string[] columnNames)
		{
			return this.InsertDataItem(typeof(T), dataItem, columnNames);
		}

		public virtual int InsertDataItem<T>(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.InsertDataItem(typeof(T), dataItem, columnNames, transactionID);
		}

		public virtual int InsertDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// ColumnExpression form of the insert, with a transaction ID.
			return this.InsertDataItem(typeof(T), dataItem, columnExpressions, transactionID);
		}

		public virtual int SaveDataItem<T>(DataItem dataItem)
		{
			// Same typeof(T) choice applied to Save.
			return this.SaveDataItem(typeof(T), dataItem);
		}

		public virtual int SaveDataItem<T>(DataItem dataItem, string transactionID)
		{
			// A string after the record is the transaction ID here as well.
			return this.SaveDataItem(typeof(T), dataItem, transactionID);
		}

		public virtual int SaveDataItem<T>(DataItem dataItem, string[] columnNames)
		{
			return this.SaveDataItem(typeof(T), dataItem, columnNames);
		}

		public virtual int SaveDataItem<T>(DataItem dataItem, string[] columnNames, string transactionID)
		{
			return this.SaveDataItem(typeof(T), dataItem, columnNames, transactionID);
		}

		public virtual int SaveDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.SaveDataItem(typeof(T), dataItem, columnExpressions, transactionID);
		}

		public virtual int UpdateDataItem<T>(DataItem dataItem)
		{
			// Update keyed on typeof(T); dataItem's own class plays no part in choosing the
			// adapter.
			return this.UpdateDataItem(typeof(T), dataItem);
		}

		public virtual int UpdateDataItem<T>(DataItem dataItem, string[] columnNames)
		{
			return this.UpdateDataItem(typeof(T), dataItem, columnNames);
		}

		public virtual int UpdateDataItem<T>(object[] primaryKeys, DataItem dataItem)
		{
			// Key array first, then the record, the same order as the Type-taking Update.
			return this.UpdateDataItem(typeof(T), primaryKeys, dataItem);
		}

		public virtual int UpdateDataItem<T>(DataItem dataItem, string transactionID)
		{
			return this.UpdateDataItem(typeof(T), dataItem, transactionID);
		}

		public virtual int UpdateDataItem<T>(DataItem dataItem, string[] columnNames, string transactionID)
		{
			// Record, column names and transaction ID; typeof(T) picks the adapter.
			return this.UpdateDataItem(typeof(T), dataItem, columnNames, transactionID);
		}

		public virtual int UpdateDataItem<T>(object[] primaryKeys, DataItem dataItem, string transactionID)
		{
			return this.UpdateDataItem(typeof(T), primaryKeys, dataItem, transactionID);
		}

		public virtual int UpdateDataItem<T>(object[] primaryKeys, DataItem dataItem, string[] columnNames)
		{
			return this.UpdateDataItem(typeof(T), primaryKeys, dataItem, columnNames);
		}

		public virtual int UpdateDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.UpdateDataItem(typeof(T), dataItem, columnExpressions, transactionID);
		}

		public virtual int UpdateDataItem<T>(object[] primaryKeys, DataItem dataItem, string[] columnNames, string transactionID)
		{
			// Keys, record, column names and transaction ID, in that order.
			return this.UpdateDataItem(typeof(T), primaryKeys, dataItem, columnNames, transactionID);
		}

		public virtual int UpdateDataItem<T>(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
		{
			// Last and widest generic Update: keys, record, ColumnExpression columns and
			// transaction ID, forwarded in that order.
			return this.UpdateDataItem(typeof(T), primaryKeys, dataItem, columnExpressions, transactionID);
		}

		#endregion
	}
}
