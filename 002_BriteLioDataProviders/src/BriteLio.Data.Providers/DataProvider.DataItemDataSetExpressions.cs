/*
 * Gives the provider typed data access by looking up an adapter for a Type and passing every
 * argument on to it unchanged. DataItem calls go through GetDataItemAdapter to an
 * IDataItemAdapter, and DataSet calls go through GetDataSetAdapter to an IDataSetAdapter.
 * Overloads without a Type parameter take the runtime type of the DataItem or DataSet passed in
 * and call the Type-taking overload. Because that call is virtual, overriding the Type-taking
 * overload in a subclass changes both paths. Transaction overloads mirror the plain ones and add a
 * transactionID string that reaches the adapter untouched. Nothing is stored between calls, and
 * the adapter is looked up again on every call.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using BriteLio.Data.Common;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers
{
    public partial class DataProvider : DataContextBase, IGenericDataProvider, IDataProvider, ITransactionManager
    {
        #region DataProvider
        #region DataItem
        /// <summary>
        /// Returns the single DataItem produced by the adapter's GetDataByCondition. The adapter,
        /// not this method, decides what comes back when no row or several rows match.
        /// </summary>
        public virtual DataItem GetDataItemByCondition(Type type, ConditionExpression conditionExpression)
        {
            // The adapter is looked up on every call and no reference to it is kept, so repeated
            // calls do not depend on each other or on call order.
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataByCondition(conditionExpression);
        }
        /// <summary>
        /// Adds a column selection to the condition lookup. Columns come before the condition here
        /// and in the adapter call, so swapping overloads means keeping that argument order.
        /// </summary>
        public virtual DataItem GetDataItemByCondition(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataByCondition(columnExpressions, conditionExpression);
        }
        /// <summary>
        /// The result is a non-generic IList, so callers get the element type only from the adapter
        /// and must cast each entry.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ConditionExpression conditionExpression)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(conditionExpression);
        }
        /// <summary>
        /// Passes both the column selection and the filter in one adapter call. A null array or
        /// condition is not checked here and is left for the adapter to handle.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(columnExpressions, conditionExpression);
        }
        /// <summary>
        /// startRecord and maxRecords are not validated. A request with 20 and 10 reaches the
        /// adapter as exactly 20 and 10, and negative or zero values pass through the same way.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(conditionExpression, startRecord, maxRecords);
        }
        /// <summary>
        /// Combines column selection, filter and paging. It is the widest non-transactional list
        /// overload, and every argument is forwarded in the order it was received.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(columnExpressions, conditionExpression, startRecord, maxRecords);
        }
        /// <summary>
        /// Returns an IEnumerable instead of a list. When rows are actually read, and how long any
        /// reader stays open, depends on the adapter's GetEnumerator, so callers should finish
        /// enumerating as that adapter requires.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ConditionExpression conditionExpression)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(conditionExpression);
        }
        /// <summary>
        /// Same enumeration as the condition-only overload, with the column selection passed first.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(columnExpressions, conditionExpression);
        }
        /// <summary>
        /// Paged enumeration. As with the list overloads, the paging numbers reach the adapter
        /// without range checks.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(conditionExpression, startRecord, maxRecords);
        }
        /// <summary>
        /// Paged enumeration with explicit columns and a condition; all five arguments are
        /// forwarded in order.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(columnExpressions, conditionExpression, startRecord, maxRecords);
        }
        /// <summary>
        /// Hands the caller's own DataItem instance to the adapter together with the key values and
        /// column selection, and returns the adapter's int result unchanged. The Type argument
        /// chooses the adapter and may differ from the item's runtime type.
        /// </summary>
        public virtual int FillDataItem(Type type, DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Fill(dataItem, primaryKeys, columnExpressions);
        }
        /// <summary>
        /// Fill without an explicit key array; the adapter gets only the item and the columns, so
        /// any key it needs must come from the item itself.
        /// </summary>
        public virtual int FillDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Fill(dataItem, columnExpressions);
        }
        /// <summary>
        /// Resolves the adapter from dataItem.GetType(). An instance of a class derived from
        /// DataItem therefore uses the adapter for that derived class, not for DataItem. A null
        /// dataItem throws NullReferenceException before any adapter is looked up.
        /// </summary>
        public virtual int FillDataItem(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            // This call dispatches virtually, so an override of the Type-taking FillDataItem also
            // serves this overload.
            return FillDataItem(dataItem.GetType(), dataItem, primaryKeys, columnExpressions);
        }
        /// <summary>
        /// Same runtime-type forwarding as the key-array version, aimed at the two-argument Fill.
        /// </summary>
        public virtual int FillDataItem(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return FillDataItem(dataItem.GetType(), dataItem, columnExpressions);
        }
        /// <summary>
        /// Asks the adapter for a DataItem by an array of key values. The number and order of keys
        /// must match what the adapter for this type expects, and nothing here checks that.
        /// </summary>
        public virtual DataItem GetDataItem(Type type, object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetData(primaryKeys, columnExpressions);
        }
        /// <summary>
        /// Takes an existing DataItem as the lookup input and returns whatever DataItem the adapter
        /// produces. Whether that is the same instance or a new one is up to the adapter.
        /// </summary>
        public virtual DataItem GetDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetData(dataItem, columnExpressions);
        }
        /// <summary>
        /// Uses the item's runtime type to choose the adapter, then forwards to the Type-taking
        /// GetDataItem.
        /// </summary>
        public virtual DataItem GetDataItem(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return GetDataItem(dataItem.GetType(), dataItem, columnExpressions);
        }
        /// <summary>
        /// Insert through the type's adapter. The column array is forwarded as given, and the int
        /// result is returned without interpretation.
        /// </summary>
        public virtual int InsertDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Insert(dataItem, columnExpressions);
        }
        /// <summary>
        /// Update that relies on the adapter to find the target row from the item itself.
        /// </summary>
        public virtual int UpdateDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Update(dataItem, columnExpressions);
        }
        /// <summary>
        /// Update with explicit key values, so the row to change is given by primaryKeys rather
        /// than by the item.
        /// </summary>
        public virtual int UpdateDataItem(Type type, object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Update(primaryKeys, dataItem, columnExpressions);
        }
        /// <summary>
        /// Save is forwarded as its own adapter call. Choosing between insert and update, if any,
        /// happens in the adapter, not here.
        /// </summary>
        public virtual int SaveDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Save(dataItem, columnExpressions);
        }
        /// <summary>
        /// Forwards to the Type-taking InsertDataItem using the runtime type of dataItem, which
        /// must not be null.
        /// </summary>
        public virtual int InsertDataItem(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return InsertDataItem(dataItem.GetType(), dataItem, columnExpressions);
        }
        /// <summary>
        /// Runtime-type forwarding for the item-keyed Update.
        /// </summary>
        public virtual int UpdateDataItem(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return UpdateDataItem(dataItem.GetType(), dataItem, columnExpressions);
        }
        /// <summary>
        /// Runtime-type forwarding for the key-array Update. The keys come first, matching the
        /// Type-taking overload's parameter order after Type.
        /// </summary>
        public virtual int UpdateDataItem(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return UpdateDataItem(dataItem.GetType(), primaryKeys, dataItem, columnExpressions);
        }
        /// <summary>
        /// Runtime-type forwarding for Save.
        /// </summary>
        public virtual int SaveDataItem(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return SaveDataItem(dataItem.GetType(), dataItem, columnExpressions);
        }
        /// <summary>
        /// List without a condition; the adapter gets only the column selection.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(columnExpressions);
        }
        /// <summary>
        /// Paged list without a condition; the paging values are forwarded unchecked.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(columnExpressions, startRecord, maxRecords);
        }
        /// <summary>
        /// Enumeration over the type's data with only a column selection.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ColumnExpression[] columnExpressions)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(columnExpressions);
        }
        /// <summary>
        /// Paged enumeration without a condition.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(columnExpressions, startRecord, maxRecords);
        }
        /// <summary>
        /// Takes one key object rather than an array and forwards it with the runtime type of
        /// dataItem. The target overload is chosen by the compiler from the argument types: Type,
        /// object, DataItem and ColumnExpression[].
        /// </summary>
        public virtual int UpdateDataItemByPrimaryKey(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return UpdateDataItemByPrimaryKey(dataItem.GetType(), primaryKey, dataItem, columnExpressions);
        }
        #region Transaction
        /// <summary>
        /// Every method from here on takes a transactionID string and forwards it unchanged as the
        /// last adapter argument. Null or empty values are not checked here, and the adapter alone
        /// decides what they mean.
        /// </summary>
        public virtual int FillDataItemByPrimaryKey(Type type, DataItem dataItem, object primaryKey, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.FillByPrimaryKey(dataItem, primaryKey, transactionID);
        }
        /// <summary>
        /// Single-key fill limited to the given columns, run under the supplied transaction
        /// identifier.
        /// </summary>
        public virtual int FillDataItemByPrimaryKey(Type type, DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.FillByPrimaryKey(dataItem, primaryKey, columnExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the single-key transactional fill; a null dataItem throws
        /// NullReferenceException before transactionID is used.
        /// </summary>
        public virtual int FillDataItemByPrimaryKey(DataItem dataItem, object primaryKey, string transactionID)
        {
            return FillDataItemByPrimaryKey(dataItem.GetType(), dataItem, primaryKey, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the column-limited single-key transactional fill.
        /// </summary>
        public virtual int FillDataItemByPrimaryKey(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            return FillDataItemByPrimaryKey(dataItem.GetType(), dataItem, primaryKey, columnExpressions, transactionID);
        }
        /// <summary>
        /// Returns a new DataItem from a single key value instead of filling an existing instance.
        /// </summary>
        public virtual DataItem GetDataItemByPrimaryKey(Type type, object primaryKey, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataByPrimaryKey(primaryKey, transactionID);
        }
        /// <summary>
        /// Same single-key lookup with a column selection.
        /// </summary>
        public virtual DataItem GetDataItemByPrimaryKey(Type type, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataByPrimaryKey(primaryKey, columnExpressions, transactionID);
        }
        /// <summary>
        /// Delete by one key value. The int comes straight from the adapter's DeleteByPrimaryKey.
        /// </summary>
        public virtual int DeleteDataItemByPrimaryKey(Type type, object primaryKey, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.DeleteByPrimaryKey(primaryKey, transactionID);
        }
        /// <summary>
        /// Single-key update with no column selection, so which columns are written is decided by
        /// the adapter.
        /// </summary>
        public virtual int UpdateDataItemByPrimaryKey(Type type, object primaryKey, DataItem dataItem, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.UpdateByPrimaryKey(primaryKey, dataItem, transactionID);
        }
        /// <summary>
        /// Single-key update limited to the given columns. The runtime-type overload for the
        /// transactional case forwards here.
        /// </summary>
        public virtual int UpdateDataItemByPrimaryKey(Type type, object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.UpdateByPrimaryKey(primaryKey, dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Existence check by key. The bool is the adapter's answer, passed back without any
        /// caching here.
        /// </summary>
        public virtual bool ExistsDataItemByPrimaryKey(Type type, object primaryKey, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.ExistsByPrimaryKey(primaryKey, transactionID);
        }
        /// <summary>
        /// Transactional version of the condition lookup returning one DataItem.
        /// </summary>
        public virtual DataItem GetDataItemByCondition(Type type, ConditionExpression conditionExpression, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataByCondition(conditionExpression, transactionID);
        }
        /// <summary>
        /// Transactional condition lookup with columns placed before the condition.
        /// </summary>
        public virtual DataItem GetDataItemByCondition(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataByCondition(columnExpressions, conditionExpression, transactionID);
        }
        /// <summary>
        /// Transactional filtered list; the result is again a non-generic IList.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ConditionExpression conditionExpression, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(conditionExpression, transactionID);
        }
        /// <summary>
        /// Transactional filtered list with a column selection.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(columnExpressions, conditionExpression, transactionID);
        }
        /// <summary>
        /// Transactional paged list; paging and the transaction identifier are forwarded in that
        /// order.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(conditionExpression, startRecord, maxRecords, transactionID);
        }
        /// <summary>
        /// The widest list overload: columns, condition, paging and transaction identifier, all
        /// forwarded positionally.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }
        /// <summary>
        /// Transactional enumeration. The adapter's GetEnumerator decides when rows are read
        /// relative to the transaction.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ConditionExpression conditionExpression, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(conditionExpression, transactionID);
        }
        /// <summary>
        /// Transactional enumeration with a column selection.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(columnExpressions, conditionExpression, transactionID);
        }
        /// <summary>
        /// Transactional paged enumeration.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(conditionExpression, startRecord, maxRecords, transactionID);
        }
        /// <summary>
        /// Transactional paged enumeration with columns and condition.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }
        /// <summary>
        /// Transactional fill with explicit key values and columns.
        /// </summary>
        public virtual int FillDataItem(Type type, DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Fill(dataItem, primaryKeys, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional fill where the adapter takes any key information from the item.
        /// </summary>
        public virtual int FillDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Fill(dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional key-array fill.
        /// </summary>
        public virtual int FillDataItem(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            return FillDataItem(dataItem.GetType(), dataItem, primaryKeys, columnExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional item-keyed fill.
        /// </summary>
        public virtual int FillDataItem(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            return FillDataItem(dataItem.GetType(), dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional lookup by key array, returning the adapter's DataItem.
        /// </summary>
        public virtual DataItem GetDataItem(Type type, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetData(primaryKeys, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional lookup driven by an existing DataItem.
        /// </summary>
        public virtual DataItem GetDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetData(dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional GetDataItem.
        /// </summary>
        public virtual DataItem GetDataItem(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            return GetDataItem(dataItem.GetType(), dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional insert through the adapter for the given type.
        /// </summary>
        public virtual int InsertDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Insert(dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional item-keyed update.
        /// </summary>
        public virtual int UpdateDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Update(dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional key-array update.
        /// </summary>
        public virtual int UpdateDataItem(Type type, object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Update(primaryKeys, dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional save; any insert-or-update decision stays in the adapter.
        /// </summary>
        public virtual int SaveDataItem(Type type, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.Save(dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional insert.
        /// </summary>
        public virtual int InsertDataItem(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            return InsertDataItem(dataItem.GetType(), dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional item-keyed update.
        /// </summary>
        public virtual int UpdateDataItem(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            return UpdateDataItem(dataItem.GetType(), dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional key-array update.
        /// </summary>
        public virtual int UpdateDataItem(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            return UpdateDataItem(dataItem.GetType(), primaryKeys, dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional save.
        /// </summary>
        public virtual int SaveDataItem(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            return SaveDataItem(dataItem.GetType(), dataItem, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional list with only a column selection.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional paged list without a condition.
        /// </summary>
        public virtual IList GetDataItemList(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetDataList(columnExpressions, startRecord, maxRecords, transactionID);
        }
        /// <summary>
        /// Transactional enumeration with only a column selection.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ColumnExpression[] columnExpressions, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(columnExpressions, transactionID);
        }
        /// <summary>
        /// Transactional paged enumeration without a condition.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            IDataItemAdapter dataItemAdapter = GetDataItemAdapter(type);
            return dataItemAdapter.GetEnumerator(columnExpressions, startRecord, maxRecords, transactionID);
        }
        /// <summary>
        /// Single-key transactional update. It forwards with the runtime type of dataItem to the
        /// Type-taking single-key update that also takes columns.
        /// </summary>
        public virtual int UpdateDataItemByPrimaryKey(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            return UpdateDataItemByPrimaryKey(dataItem.GetType(), primaryKey, dataItem, columnExpressions, transactionID);
        }
        #endregion
        #endregion
        #region DataSet
        #region Normal Sql
        /// <summary>
        /// DataSet methods follow the same pattern through GetDataSetAdapter. The Type argument
        /// picks the adapter, and the TableExpression array names the tables involved.
        /// </summary>
        public virtual DataSet GetDataSet(Type type, TableExpression[] tableExpressions)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.GetData(tableExpressions);
        }
        /// <summary>
        /// Passes the caller's DataSet to the adapter's Fill and returns its int result unchanged.
        /// </summary>
        public virtual int Fill(Type type, DataSet dataSet, TableExpression[] tableExpressions)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Fill(dataSet, tableExpressions);
        }
        /// <summary>
        /// Passes the caller's DataSet and table list to the adapter's Update.
        /// </summary>
        public virtual int Update(Type type, DataSet dataSet, TableExpression[] tableExpressions)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Update(dataSet, tableExpressions);
        }
        /// <summary>
        /// Uses dataSet.GetType(). A plain DataSet resolves the adapter for typeof(DataSet), while
        /// a typed DataSet subclass resolves its own adapter, so the object passed in decides which
        /// adapter is used.
        /// </summary>
        public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions)
        {
            return Fill(dataSet.GetType(), dataSet, tableExpressions);
        }
        /// <summary>
        /// Runtime-type forwarding for Update. A null dataSet throws NullReferenceException before
        /// any adapter is looked up.
        /// </summary>
        public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions)
        {
            return Update(dataSet.GetType(), dataSet, tableExpressions);
        }
        /// <summary>
        /// The dictionary pairs each TableExpression with its column selection. The same dictionary
        /// object is handed on, and keys are matched by TableExpression's own equality.
        /// </summary>
        public virtual DataSet GetDataSet(Type type, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.GetData(columnExpressionsDictionary);
        }
        /// <summary>
        /// Fill driven by the table-to-columns dictionary instead of a table array.
        /// </summary>
        public virtual int Fill(Type type, DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Fill(dataSet, columnExpressionsDictionary);
        }
        /// <summary>
        /// Update driven by the table-to-columns dictionary.
        /// </summary>
        public virtual int Update(Type type, DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Update(dataSet, columnExpressionsDictionary);
        }
        /// <summary>
        /// Runtime-type forwarding for the dictionary-based Fill.
        /// </summary>
        public virtual int Fill(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            return Fill(dataSet.GetType(), dataSet, columnExpressionsDictionary);
        }
        /// <summary>
        /// Runtime-type forwarding for the dictionary-based Update.
        /// </summary>
        public virtual int Update(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            return Update(dataSet.GetType(), dataSet, columnExpressionsDictionary);
        }
        /// <summary>
        /// Passes both a table array and a column dictionary. How the adapter treats a table listed
        /// in only one of them is not decided here.
        /// </summary>
        public virtual DataSet GetDataSet(Type type, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.GetData(tableExpressions, columnExpressionsDictionary);
        }
        /// <summary>
        /// Fill with both a table array and a column dictionary.
        /// </summary>
        public virtual int Fill(Type type, DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Fill(dataSet, tableExpressions, columnExpressionsDictionary);
        }
        /// <summary>
        /// Update with both a table array and a column dictionary.
        /// </summary>
        public virtual int Update(Type type, DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Update(dataSet, tableExpressions, columnExpressionsDictionary);
        }
        /// <summary>
        /// Runtime-type forwarding for Fill with both the table array and the column dictionary.
        /// </summary>
        public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            return Fill(dataSet.GetType(), dataSet, tableExpressions, columnExpressionsDictionary);
        }
        /// <summary>
        /// Runtime-type forwarding for Update with both the table array and the column dictionary.
        /// </summary>
        public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary)
        {
            return Update(dataSet.GetType(), dataSet, tableExpressions, columnExpressionsDictionary);
        }
        /// <summary>
        /// Builds a DataSet starting from one root TableExpression and its key values. The viewMode
        /// flag is forwarded as given, and its meaning belongs to the adapter.
        /// </summary>
        public virtual DataSet GetDataByRelation(Type type, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.GetDataByRelation(tableExpression, primaryKeys, columnExpressionsDictionary, viewMode);
        }
        /// <summary>
        /// Relation-based fill into an existing DataSet, keyed by an array of values.
        /// </summary>
        public virtual int FillByRelation(Type type, DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.FillByRelation(dataSet, tableExpression, primaryKeys, columnExpressionsDictionary, viewMode);
        }
        /// <summary>
        /// Same relation-based fill with a single key object instead of an array.
        /// </summary>
        public virtual int FillByRelationByPrimaryKey(Type type, DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.FillByRelationByPrimaryKey(dataSet, tableExpression, primaryKey, columnExpressionsDictionary, viewMode);
        }
        /// <summary>
        /// Runtime-type forwarding for the key-array relation fill.
        /// </summary>
        public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
        {
            return FillByRelation(dataSet.GetType(), dataSet, tableExpression, primaryKeys, columnExpressionsDictionary, viewMode);
        }
        /// <summary>
        /// Runtime-type forwarding for the single-key relation fill.
        /// </summary>
        public virtual int FillByRelationByPrimaryKey(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode)
        {
            return FillByRelationByPrimaryKey(dataSet.GetType(), dataSet, tableExpression, primaryKey, columnExpressionsDictionary, viewMode);
        }
        /// <summary>
        /// Relation-based read selected by a condition instead of keys. The dictionary comes before
        /// the condition in this overload.
        /// </summary>
        public virtual DataSet GetDataByRelation(Type type, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.GetDataByRelation(tableExpression, columnExpressionsDictionary, conditionExpression, viewMode);
        }
        /// <summary>
        /// Condition-based relation fill into an existing DataSet.
        /// </summary>
        public virtual int FillByRelation(Type type, DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.FillByRelation(dataSet, tableExpression, columnExpressionsDictionary, conditionExpression, viewMode);
        }
        /// <summary>
        /// Runtime-type forwarding for the condition-based relation fill.
        /// </summary>
        public virtual int FillByRelation(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode)
        {
            return FillByRelation(dataSet.GetType(), dataSet, tableExpression, columnExpressionsDictionary, conditionExpression, viewMode);
        }
        /// <summary>
        /// Relation-based delete from a root table by a key array. There is no DataSet argument, so
        /// only the Type chooses the adapter.
        /// </summary>
        public virtual int DeleteByRelation(Type type, TableExpression tableExpression, object [] primaryKeys)
        {
            IDataSetAdapter dataSetAdapter=GetDataSetAdapter(type);
            return dataSetAdapter.DeleteByRelation(tableExpression, primaryKeys);
        }
        /// <summary>
        /// Relation-based delete with a single key object.
        /// </summary>
        public virtual int DeleteByRelationByPrimaryKey(Type type, TableExpression tableExpression, object primaryKey)
        {
            IDataSetAdapter dataSetAdapter=GetDataSetAdapter(type);
            return dataSetAdapter.DeleteByRelationByPrimaryKey(tableExpression, primaryKey);
        }
        /// <summary>
        /// Relation-based delete selected by a condition.
        /// </summary>
        public virtual int DeleteByRelation(Type type, TableExpression tableExpression, ConditionExpression conditionExpression)
        {
            IDataSetAdapter dataSetAdapter=GetDataSetAdapter(type);
            return dataSetAdapter.DeleteByRelation(tableExpression, conditionExpression);
        }
        #endregion
        #region Transaction
        #region Normal Sql
        /// <summary>
        /// Transactional DataSet overloads add transactionID as the last adapter argument and
        /// forward it unchanged.
        /// </summary>
        public virtual DataSet GetDataSet(Type type, TableExpression[] tableExpressions, string transactionID)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.GetData(tableExpressions, transactionID);
        }
        /// <summary>
        /// Transactional fill of the caller's DataSet by table list.
        /// </summary>
        public virtual int Fill(Type type, DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Fill(dataSet, tableExpressions, transactionID);
        }
        /// <summary>
        /// Transactional update of the caller's DataSet by table list.
        /// </summary>
        public virtual int Update(Type type, DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Update(dataSet, tableExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional table-list Fill.
        /// </summary>
        public virtual int Fill(DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
        {
            return Fill(dataSet.GetType(), dataSet, tableExpressions, transactionID);
        }
        /// <summary>
        /// Runtime-type forwarding for the transactional table-list Update.
        /// </summary>
        public virtual int Update(DataSet dataSet, TableExpression[] tableExpressions, string transactionID)
        {
            return Update(dataSet.GetType(), dataSet, tableExpressions, transactionID);
        }
        /// <summary>
        /// Transactional read driven by the table-to-columns dictionary.
        /// </summary>
        public virtual DataSet GetDataSet(Type type, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.GetData(columnExpressionsDictionary, transactionID);
        }
        /// <summary>
        /// Transactional fill driven by the table-to-columns dictionary.
        /// </summary>
        public virtual int Fill(Type type, DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID)
        {
            IDataSetAdapter dataSetAdapter = GetDataSetAdapter(type);
            return dataSetAdapter.Fill(dataSet, columnExpressionsDictionary, transactionID);
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
