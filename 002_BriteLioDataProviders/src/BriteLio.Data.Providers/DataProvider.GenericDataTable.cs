/*
 * Gives each Type-taking operation of DataProvider a generic form: each method passes typeof(T),
 * followed by its other arguments unchanged and in the same order, to the overload whose first
 * parameter is a Type, and returns that call's result as is. Nothing here reads or writes state,
 * so the wrappers add no call order of their own. The DataSet-based Fill, FillByRelation and
 * Update forms are not virtual, while every DataTable, DataRow, expression, aggregate and View
 * form is virtual, so a subclass can override only the latter on the generic path. Methods that
 * return a table constrain T to DataTable and cast the result to T; all others leave T
 * unconstrained and use it only as a Type token.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BriteLio.Data.Common;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers
{
    public partial class DataProvider
    {
        /// <summary>
        /// T is never instantiated or inspected, so any type argument compiles, even an interface
        /// or value type; nothing in this method checks it before handing typeof(T) on.
        /// </summary>
        public int Fill<T>(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
        {
            return Fill(typeof(T), dataSet, tableNames, columnNamesDictionary, transactionID);
        }
        /// <summary>
        /// Fill&lt;T&gt;(dataSet, null) does not compile, because a null literal converts equally
        /// well to this string transactionID and to the string[] tableNames of the next overload;
        /// cast the null or use a named argument to pick one.
        /// </summary>
        public int Fill<T>(DataSet dataSet, string transactionID)
        {
            return Fill(typeof(T), dataSet, transactionID);
        }
        /// <summary>
        /// Table names come first and the transaction identifier last. That is the position the
        /// identifier takes in every overload here that has one.
        /// </summary>
        public int Fill<T>(DataSet dataSet, string[] tableNames, string transactionID)
        {
            return Fill(typeof(T), dataSet, tableNames, transactionID);
        }
        public int Fill<T>(DataSet dataSet, string[] tableNames)
        {
            return Fill(typeof(T), dataSet, tableNames);
        }
        /// <summary>
        /// Like the other DataSet forms, this is not virtual. A subclass can only hide it with new,
        /// and callers holding a base-typed reference still reach this version.
        /// </summary>
        public int Fill<T>(DataSet dataSet)
        {
            return Fill(typeof(T), dataSet);
        }
        /// <summary>
        /// The condition command and the viewMode flag travel through untouched. This wrapper gives
        /// neither any meaning, and the table is chosen by the tableName string, not by T.
        /// </summary>
        public int FillByRelation<T>(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode)
        {
            return FillByRelation(typeof(T), dataSet, tableName, columnNamesDictionary, conditionCommand, viewMode);
        }
        /// <summary>
        /// The primaryKeys array is passed as the same reference; this method neither copies it nor
        /// checks its length.
        /// </summary>
        public int FillByRelation<T>(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode)
        {
            return FillByRelation(typeof(T), dataSet, tableName, primaryKeys, columnNamesDictionary, viewMode);
        }
        /// <summary>
        /// Same as the condition-based FillByRelation, with the transaction identifier appended as
        /// the final argument.
        /// </summary>
        public int FillByRelation<T>(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID)
        {
            return FillByRelation(typeof(T), dataSet, tableName, columnNamesDictionary, conditionCommand, viewMode, transactionID);
        }
        public int FillByRelation<T>(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID)
        {
            return FillByRelation(typeof(T), dataSet, tableName, primaryKeys, columnNamesDictionary, viewMode, transactionID);
        }
        /// <summary>
        /// Unlike the matching DataSet Fill, this four-argument Update has no transaction
        /// identifier. The form that takes one adds it as a fifth argument.
        /// </summary>
        public int Update<T>(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary)
        {
            return Update(typeof(T), dataSet, tableNames, columnNamesDictionary);
        }
        /// <summary>
        /// Update&lt;T&gt;(dataSet, null) is ambiguous, since null fits the string transactionID,
        /// the string[] tableNames and the Dictionary overloads alike. Writing
        /// Update&lt;T&gt;(dataSet, transactionID: null) selects this one.
        /// </summary>
        public int Update<T>(DataSet dataSet, string transactionID)
        {
            return Update(typeof(T), dataSet, transactionID);
        }
        public int Update<T>(DataSet dataSet, string[] tableNames, string transactionID)
        {
            return Update(typeof(T), dataSet, tableNames, transactionID);
        }
        public int Update<T>(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary)
        {
            return Update(typeof(T), dataSet, columnNamesDictionary);
        }
        public int Update<T>(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
        {
            return Update(typeof(T), dataSet, columnNamesDictionary, transactionID);
        }
        public int Update<T>(DataSet dataSet, string[] tableNames)
        {
            return Update(typeof(T), dataSet, tableNames);
        }
        /// <summary>
        /// The simplest DataSet update. Only T and the DataSet are passed; no table list, column
        /// dictionary or identifier goes along.
        /// </summary>
        public int Update<T>(DataSet dataSet)
        {
            return Update(typeof(T), dataSet);
        }
        public int Update<T>(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID)
        {
            return Update(typeof(T), dataSet, tableNames, columnNamesDictionary, transactionID);
        }
        /// <summary>
        /// From here on every wrapper is virtual, so a subclass may override a generic form without
        /// touching the Type-taking overload. Calls made directly with a Type still bypass such an
        /// override. The dataTable parameter accepts any table, and T is not compared with it here.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, ConditionExpression conditionExpression)
        {
            return Fill(typeof(T), dataTable, conditionExpression);
        }
        /// <summary>
        /// Both the column selection and the condition are passed as received. A null for either is
        /// forwarded, not replaced with a default.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            return Fill(typeof(T), dataTable, columnExpressions, conditionExpression);
        }
        /// <summary>
        /// The key parameter is Object, so passing a value type such as an int boxes it at the
        /// call.
        /// </summary>
        public virtual int FillByPrimaryKey<T>(DataTable dataTable, Object primaryKey)
        {
            return FillByPrimaryKey(typeof(T), dataTable, primaryKey);
        }
        /// <summary>
        /// FillByPrimaryKey takes one Object key, whereas the Fill overload further down takes
        /// object[] primaryKeys. Passing an array to this method sends the whole array as a single
        /// key value.
        /// </summary>
        public virtual int FillByPrimaryKey<T>(DataTable dataTable, Object primaryKey, ColumnExpression[] columnExpressions)
        {
            return FillByPrimaryKey(typeof(T), dataTable, primaryKey, columnExpressions);
        }
        /// <summary>
        /// The constraint makes T a reference type derived from DataTable. The cast therefore lets
        /// a null result through as null and accepts any object whose runtime type is T or derives
        /// from it. Any other table type throws InvalidCastException here, inside the wrapper, not
        /// later in the caller.
        /// </summary>
        public virtual T GetDataTable<T>(ConditionExpression conditionExpression) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), conditionExpression);
        }
        /// <summary>
        /// When T is a typed DataTable subclass, the cast succeeds only if the returned object
        /// really is that subclass. A plain DataTable with matching columns is not enough.
        /// </summary>
        public virtual T GetDataTable<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), columnExpressions, conditionExpression);
        }
        /// <summary>
        /// Returns a table instead of filling one the caller owns. Whatever the Type-taking
        /// overload returns for a missing key goes through the cast, and a null stays null.
        /// </summary>
        public virtual T GetDataTableByPrimaryKey<T>(Object primaryKey) where T : DataTable
        {
            return (T)GetDataTableByPrimaryKey(typeof(T), primaryKey);
        }
        public virtual T GetDataTableByPrimaryKey<T>(Object primaryKey, ColumnExpression[] columnExpressions) where T : DataTable
        {
            return (T)GetDataTableByPrimaryKey(typeof(T), primaryKey, columnExpressions);
        }
        /// <summary>
        /// The key-based delete and the condition-based Delete below differ only in how rows are
        /// chosen; both return the Type-taking overload's int unchanged.
        /// </summary>
        public virtual int DeleteByPrimaryKey<T>(Object primaryKey)
        {
            return DeleteByPrimaryKey(typeof(T), primaryKey);
        }
        public virtual int Delete<T>(ConditionExpression conditionExpression)
        {
            return Delete(typeof(T), conditionExpression);
        }
        /// <summary>
        /// Here values is a positional array, while the Dictionary overload below pairs each value
        /// with a string key. UpdateByPrimaryKey&lt;T&gt;(key, null) is ambiguous between the two
        /// and needs a typed null.
        /// </summary>
        public virtual int UpdateByPrimaryKey<T>(Object primaryKey, Object[] values)
        {
            return UpdateByPrimaryKey(typeof(T), primaryKey, values);
        }
        /// <summary>
        /// Neither the column array nor the values array is checked here, and their lengths are not
        /// compared. Both are forwarded exactly as given.
        /// </summary>
        public virtual int UpdateByPrimaryKey<T>(Object primaryKey, ColumnExpression[] columnExpressions, Object[] values)
        {
            return UpdateByPrimaryKey(typeof(T), primaryKey, columnExpressions, values);
        }
        /// <summary>
        /// No key lookup or name validation happens in this method; the dictionary reference itself
        /// is handed on.
        /// </summary>
        public virtual int UpdateByPrimaryKey<T>(Object primaryKey, Dictionary<string, Object> values)
        {
            return UpdateByPrimaryKey(typeof(T), primaryKey, values);
        }
        /// <summary>
        /// The same positional-versus-dictionary split as the primary-key updates, with rows
        /// selected by a condition instead of by key.
        /// </summary>
        public virtual int Update<T>(ConditionExpression conditionExpression, Object[] values)
        {
            return Update(typeof(T), conditionExpression, values);
        }
        public virtual int Update<T>(ConditionExpression conditionExpression, ColumnExpression[] columnExpressions, Object[] values)
        {
            return Update(typeof(T), conditionExpression, columnExpressions, values);
        }
        public virtual int Update<T>(ConditionExpression conditionExpression, Dictionary<string, Object> values)
        {
            return Update(typeof(T), conditionExpression, values);
        }
        /// <summary>
        /// The bool comes straight from the Type-taking ExistsByPrimaryKey. Nothing is cached, so
        /// each call reaches that overload again.
        /// </summary>
        public virtual bool ExistsByPrimaryKey<T>(Object primaryKey)
        {
            return ExistsByPrimaryKey(typeof(T), primaryKey);
        }
        /// <summary>
        /// A column-only fill. No condition argument exists in this overload, so row selection is
        /// left wholly to the Type-taking Fill.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, ColumnExpression[] columnExpressions)
        {
            return Fill(typeof(T), dataTable, columnExpressions);
        }
        /// <summary>
        /// The key array is what separates this overload from the column-only Fill above, since
        /// both otherwise take a table and columns.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            return Fill(typeof(T), dataTable, primaryKeys, columnExpressions);
        }
        public virtual T GetDataTable<T>(ColumnExpression[] columnExpressions) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), columnExpressions);
        }
        /// <summary>
        /// Key-array fetch into a new table typed as T. The cast rule of the other GetDataTable
        /// wrappers applies.
        /// </summary>
        public virtual T GetDataTable<T>(object[] primaryKeys, ColumnExpression[] columnExpressions) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), primaryKeys, columnExpressions);
        }
        /// <summary>
        /// This wrapper does not iterate the table, read row states or accept changes; the whole
        /// table is passed on as one argument.
        /// </summary>
        public virtual int Update<T>(DataTable dataTable, ColumnExpression[] columnExpressions)
        {
            return Update(typeof(T), dataTable, columnExpressions);
        }
        /// <summary>
        /// The DataRow[] form lets a caller save a subset, such as the array returned by
        /// DataTable.Select, without passing the whole table.
        /// </summary>
        public virtual int Update<T>(DataRow[] dataRows, ColumnExpression[] columnExpressions)
        {
            return Update(typeof(T), dataRows, columnExpressions);
        }
        /// <summary>
        /// The row is a reference shared with the caller, so any change the Type-taking Update
        /// makes to it is visible on the caller's row.
        /// </summary>
        public virtual int Update<T>(DataRow dataRow, ColumnExpression[] columnExpressions)
        {
            return Update(typeof(T), dataRow, columnExpressions);
        }
        /// <summary>
        /// Deletes by matching original values, not by key or condition. originalValues is
        /// forwarded in the order received.
        /// </summary>
        public virtual int Delete<T>(ColumnExpression[] columnExpressions, object[] originalValues)
        {
            return Delete(typeof(T), columnExpressions, originalValues);
        }
        /// <summary>
        /// Insert has no key or condition. Apart from T, the Type-taking Insert receives only these
        /// two arrays.
        /// </summary>
        public virtual int Insert<T>(ColumnExpression[] columnExpressions, object[] values)
        {
            return Insert(typeof(T), columnExpressions, values);
        }
        public virtual int Update<T>(ColumnExpression[] columnExpressions, object[] values)
        {
            return Update(typeof(T), columnExpressions, values);
        }
        /// <summary>
        /// Array covariance lets a ColumnExpression[] fill an object[] slot. A call with two
        /// ColumnExpression[] arrays then a values array is ambiguous between this overload and the
        /// originalValues one below; cast the first argument to pick one.
        /// </summary>
        public virtual int Update<T>(object[] primaryKeys, ColumnExpression[] columnExpressions, object[] values)
        {
            return Update(typeof(T), primaryKeys, columnExpressions, values);
        }
        /// <summary>
        /// Update&lt;T&gt;(columns, values, null) is ambiguous between this method and the
        /// transaction form further down, because null converts to both object[] and string.
        /// </summary>
        public virtual int Update<T>(ColumnExpression[] columnExpressions, object[] originalValues, object[] values)
        {
            return Update(typeof(T), columnExpressions, originalValues, values);
        }
        public virtual int GetDataCount<T>(ConditionExpression conditionExpression)
        {
            return GetDataCount(typeof(T), conditionExpression);
        }
        /// <summary>
        /// The aggregate wrappers return object unchanged. Converting it to a number, and handling
        /// null or DBNull if those can come back, is up to the caller.
        /// </summary>
        public virtual object GetSumData<T>(ColumnExpression columnExpression)
        {
            return GetSumData(typeof(T), columnExpression);
        }
        public virtual object GetSumData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression)
        {
            return GetSumData(typeof(T), columnExpression, conditionExpression);
        }
        /// <summary>
        /// The average's runtime numeric type is set by the Type-taking overload, not by T.
        /// </summary>
        public virtual object GetAvgData<T>(ColumnExpression columnExpression)
        {
            return GetAvgData(typeof(T), columnExpression);
        }
        public virtual object GetAvgData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression)
        {
            return GetAvgData(typeof(T), columnExpression, conditionExpression);
        }
        public virtual object GetMaxData<T>(ColumnExpression columnExpression)
        {
            return GetMaxData(typeof(T), columnExpression);
        }
        public virtual object GetMaxData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression)
        {
            return GetMaxData(typeof(T), columnExpression, conditionExpression);
        }
        public virtual object GetMinData<T>(ColumnExpression columnExpression)
        {
            return GetMinData(typeof(T), columnExpression);
        }
        public virtual object GetMinData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression)
        {
            return GetMinData(typeof(T), columnExpression, conditionExpression);
        }
        /// <summary>
        /// The concurrency and behavior variants cover four shapes: neither, bool only,
        /// UpdateBehavior only, and both. Each shape exists for DataTable and DataRow[], but the
        /// single DataRow has only the none and bool-only shapes.
        /// </summary>
        public virtual int Update<T>(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency)
        {
            return Update(typeof(T), dataTable, columnExpressions, checkConcurrency);
        }
        public virtual int Update<T>(DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency)
        {
            return Update(typeof(T), dataRows, columnExpressions, checkConcurrency);
        }
        public virtual int Update<T>(DataRow dataRow, ColumnExpression[] columnExpressions, bool checkConcurrency)
        {
            return Update(typeof(T), dataRow, columnExpressions, checkConcurrency);
        }
        /// <summary>
        /// The UpdateBehavior value is passed through as is. No default or combination with
        /// checkConcurrency happens in this wrapper.
        /// </summary>
        public virtual int Update<T>(DataTable dataTable, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior)
        {
            return Update(typeof(T), dataTable, columnExpressions, updateBehavior);
        }
        public virtual int Update<T>(DataRow[] dataRows, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior)
        {
            return Update(typeof(T), dataRows, columnExpressions, updateBehavior);
        }
        public virtual int Update<T>(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return Update(typeof(T), dataTable, columnExpressions, checkConcurrency, updateBehavior);
        }
        public virtual int Update<T>(DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return Update(typeof(T), dataRows, columnExpressions, checkConcurrency, updateBehavior);
        }
        /// <summary>
        /// Paged fill. startRecord and maxRecords are plain ints with no range check here, so
        /// negative or zero values reach the Type-taking Fill as given.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            return Fill(typeof(T), dataTable, columnExpressions, startRecord, maxRecords);
        }
        public virtual int Fill<T>(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return Fill(typeof(T), dataTable, conditionExpression, startRecord, maxRecords);
        }
        public virtual int Fill<T>(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return Fill(typeof(T), dataTable, columnExpressions, conditionExpression, startRecord, maxRecords);
        }
        /// <summary>
        /// Paged fetch returning T. Paging does not change the cast rule that applies to the
        /// returned table.
        /// </summary>
        public virtual T GetDataTable<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), columnExpressions, startRecord, maxRecords);
        }
        public virtual T GetDataTable<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), conditionExpression, startRecord, maxRecords);
        }
        public virtual T GetDataTable<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords);
        }
        /// <summary>
        /// The View wrappers mirror the table ones but call the View-named overloads. T still
        /// supplies the Type and, for GetViewData, the cast target.
        /// </summary>
        public virtual T GetViewData<T>(ConditionExpression conditionExpression) where T : DataTable
        {
            return (T)GetViewData(typeof(T), conditionExpression);
        }
        public virtual T GetViewData<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression) where T : DataTable
        {
            return (T)GetViewData(typeof(T), columnExpressions, conditionExpression);
        }
        /// <summary>
        /// FillView loads a caller-supplied table, which need not be of type T; only the
        /// GetViewData forms constrain T to DataTable.
        /// </summary>
        public virtual int FillView<T>(DataTable dataTable, ConditionExpression conditionExpression)
        {
            return FillView(typeof(T), dataTable, conditionExpression);
        }
        public virtual int FillView<T>(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            return FillView(typeof(T), dataTable, columnExpressions, conditionExpression);
        }
        /// <summary>
        /// Counts through the View-named overload rather than GetDataCount. The int it gets back is
        /// returned without change.
        /// </summary>
        public virtual int GetViewDataCount<T>(ConditionExpression conditionExpression)
        {
            return GetViewDataCount(typeof(T), conditionExpression);
        }
        /// <summary>
        /// The View aggregates exist only with a condition, unlike the table aggregates, which also
        /// have condition-free overloads.
        /// </summary>
        public virtual object GetViewSumData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression)
        {
            return GetViewSumData(typeof(T), columnExpression, conditionExpression);
        }
        public virtual object GetViewAvgData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression)
        {
            return GetViewAvgData(typeof(T), columnExpression, conditionExpression);
        }
        public virtual object GetViewMaxData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression)
        {
            return GetViewMaxData(typeof(T), columnExpression, conditionExpression);
        }
        public virtual object GetViewMinData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression)
        {
            return GetViewMinData(typeof(T), columnExpression, conditionExpression);
        }
        /// <summary>
        /// Paged view fetch. The paging ints and the cast behave as in the paged GetDataTable
        /// forms.
        /// </summary>
        public virtual T GetViewData<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords) where T : DataTable
        {
            return (T)GetViewData(typeof(T), conditionExpression, startRecord, maxRecords);
        }
        public virtual T GetViewData<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords) where T : DataTable
        {
            return (T)GetViewData(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords);
        }
        /// <summary>
        /// Paged view fill into a caller-supplied table, with no range check on startRecord or
        /// maxRecords.
        /// </summary>
        public virtual int FillView<T>(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return FillView(typeof(T), dataTable, conditionExpression, startRecord, maxRecords);
        }
        public virtual int FillView<T>(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return FillView(typeof(T), dataTable, columnExpressions, conditionExpression, startRecord, maxRecords);
        }
        /// <summary>
        /// From here, table-level operations from above are repeated with a trailing transactionID,
        /// which is their only difference. The forms without it call overloads that take no
        /// identifier at all, so nothing here supplies a default one.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, ConditionExpression conditionExpression, string transactionID)
        {
            return Fill(typeof(T), dataTable, conditionExpression, transactionID);
        }
        public virtual int Fill<T>(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            return Fill(typeof(T), dataTable, columnExpressions, conditionExpression, transactionID);
        }
        /// <summary>
        /// Single-key fill inside a transaction. The key is still one Object, so an array passed
        /// here counts as one key.
        /// </summary>
        public virtual int FillByPrimaryKey<T>(DataTable dataTable, Object primaryKey, string transactionID)
        {
            return FillByPrimaryKey(typeof(T), dataTable, primaryKey, transactionID);
        }
        public virtual int FillByPrimaryKey<T>(DataTable dataTable, Object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            return FillByPrimaryKey(typeof(T), dataTable, primaryKey, columnExpressions, transactionID);
        }
        /// <summary>
        /// Transaction-bound fetch. The cast to T works as in the non-transaction GetDataTable
        /// forms.
        /// </summary>
        public virtual T GetDataTable<T>(ConditionExpression conditionExpression, string transactionID) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), conditionExpression, transactionID);
        }
        public virtual T GetDataTable<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), columnExpressions, conditionExpression, transactionID);
        }
        /// <summary>
        /// Fetches one key's rows into a new T within the given transaction; a null result passes
        /// the cast as null.
        /// </summary>
        public virtual T GetDataTableByPrimaryKey<T>(Object primaryKey, string transactionID) where T : DataTable
        {
            return (T)GetDataTableByPrimaryKey(typeof(T), primaryKey, transactionID);
        }
        public virtual T GetDataTableByPrimaryKey<T>(Object primaryKey, ColumnExpression[] columnExpressions, string transactionID) where T : DataTable
        {
            return (T)GetDataTableByPrimaryKey(typeof(T), primaryKey, columnExpressions, transactionID);
        }
        /// <summary>
        /// Key-based delete scoped to the identifier. The returned int is the Type-taking
        /// overload's, unchanged.
        /// </summary>
        public virtual int DeleteByPrimaryKey<T>(Object primaryKey, string transactionID)
        {
            return DeleteByPrimaryKey(typeof(T), primaryKey, transactionID);
        }
        public virtual int Delete<T>(ConditionExpression conditionExpression, string transactionID)
        {
            return Delete(typeof(T), conditionExpression, transactionID);
        }
        /// <summary>
        /// Positional values inside a transaction. As before, a literal null for values is
        /// ambiguous with the Dictionary form.
        /// </summary>
        public virtual int UpdateByPrimaryKey<T>(Object primaryKey, Object[] values, string transactionID)
        {
            return UpdateByPrimaryKey(typeof(T), primaryKey, values, transactionID);
        }
        public virtual int UpdateByPrimaryKey<T>(Object primaryKey, ColumnExpression[] columnExpressions, Object[] values, string transactionID)
        {
            return UpdateByPrimaryKey(typeof(T), primaryKey, columnExpressions, values, transactionID);
        }
        public virtual int UpdateByPrimaryKey<T>(Object primaryKey, Dictionary<string, Object> values, string transactionID)
        {
            return UpdateByPrimaryKey(typeof(T), primaryKey, values, transactionID);
        }
        /// <summary>
        /// Update&lt;T&gt;(condition, null, transactionID) stays ambiguous between the Object[] and
        /// Dictionary overloads even with the identifier present.
        /// </summary>
        public virtual int Update<T>(ConditionExpression conditionExpression, Object[] values, string transactionID)
        {
            return Update(typeof(T), conditionExpression, values, transactionID);
        }
        public virtual int Update<T>(ConditionExpression conditionExpression, ColumnExpression[] columnExpressions, Object[] values, string transactionID)
        {
            return Update(typeof(T), conditionExpression, columnExpressions, values, transactionID);
        }
        public virtual int Update<T>(ConditionExpression conditionExpression, Dictionary<string, Object> values, string transactionID)
        {
            return Update(typeof(T), conditionExpression, values, transactionID);
        }
        /// <summary>
        /// Existence check within a transaction, returning the bool as received.
        /// </summary>
        public virtual bool ExistsByPrimaryKey<T>(Object primaryKey, string transactionID)
        {
            return ExistsByPrimaryKey(typeof(T), primaryKey, transactionID);
        }
        public virtual int Fill<T>(DataTable dataTable, ColumnExpression[] columnExpressions, string transactionID)
        {
            return Fill(typeof(T), dataTable, columnExpressions, transactionID);
        }
        /// <summary>
        /// Key-array fill within a transaction; the keys, columns and identifier go on in the order
        /// received.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            return Fill(typeof(T), dataTable, primaryKeys, columnExpressions, transactionID);
        }
        public virtual T GetDataTable<T>(ColumnExpression[] columnExpressions, string transactionID) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), columnExpressions, transactionID);
        }
        public virtual T GetDataTable<T>(object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID) where T : DataTable
        {
            return (T)GetDataTable(typeof(T), primaryKeys, columnExpressions, transactionID);
        }
        /// <summary>
        /// The DataTable, DataRow[] and single-DataRow updates all gain a transaction variant with
        /// the identifier appended.
        /// </summary>
        public virtual int Update<T>(DataTable dataTable, ColumnExpression[] columnExpressions, string transactionID)
        {
            return Update(typeof(T), dataTable, columnExpressions, transactionID);
        }
        public virtual int Update<T>(DataRow[] dataRows, ColumnExpression[] columnExpressions, string transactionID)
        {
            return Update(typeof(T), dataRows, columnExpressions, transactionID);
        }
        public virtual int Update<T>(DataRow dataRow, ColumnExpression[] columnExpressions, string transactionID)
        {
            return Update(typeof(T), dataRow, columnExpressions, transactionID);
        }
        /// <summary>
        /// Original-value delete in a transaction. originalValues is passed as received.
        /// </summary>
        public virtual int Delete<T>(ColumnExpression[] columnExpressions, object[] originalValues, string transactionID)
        {
            return Delete(typeof(T), columnExpressions, originalValues, transactionID);
        }
        /// <summary>
        /// Transaction-bound insert. As in the non-transaction form, only the two arrays accompany
        /// T.
        /// </summary>
        public virtual int Insert<T>(ColumnExpression[] columnExpressions, object[] values, string transactionID)
        {
            return Insert(typeof(T), columnExpressions, values, transactionID);
        }
        public virtual int Update<T>(ColumnExpression[] columnExpressions, object[] values, string transactionID)
        {
            return Update(typeof(T), columnExpressions, values, transactionID);
        }
        public virtual int Update<T>(object[] primaryKeys, ColumnExpression[] columnExpressions, object[] values, string transactionID)
        {
            return Update(typeof(T), primaryKeys, columnExpressions, values, transactionID);
        }
        /// <summary>
        /// With the identifier appended, the originalValues form takes four arguments, but the
        /// covariance ambiguity with the key-array overload above still applies.
        /// </summary>
        public virtual int Update<T>(ColumnExpression[] columnExpressions, object[] originalValues, object[] values, string transactionID)
        {
            return Update(typeof(T), columnExpressions, originalValues, values, transactionID);
        }
        /// <summary>
        /// The count and every aggregate below have transaction forms, including the condition-free
        /// Sum, Avg, Max and Min overloads.
        /// </summary>
        public virtual int GetDataCount<T>(ConditionExpression conditionExpression, string transactionID)
        {
            return GetDataCount(typeof(T), conditionExpression, transactionID);
        }
        public virtual object GetSumData<T>(ColumnExpression columnExpression, string transactionID)
        {
            return GetSumData(typeof(T), columnExpression, transactionID);
        }
        public virtual object GetSumData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
        {
            return GetSumData(typeof(T), columnExpression, conditionExpression, transactionID);
        }
        public virtual object GetAvgData<T>(ColumnExpression columnExpression, string transactionID)
        {
            return GetAvgData(typeof(T), columnExpression, transactionID);
        }
        public virtual object GetAvgData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
        {
            return GetAvgData(typeof(T), columnExpression, conditionExpression, transactionID);
        }
        public virtual object GetMaxData<T>(ColumnExpression columnExpression, string transactionID)
        {
            return GetMaxData(typeof(T), columnExpression, transactionID);
        }
        public virtual object GetMaxData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
        {
            return GetMaxData(typeof(T), columnExpression, conditionExpression, transactionID);
        }
        public virtual object GetMinData<T>(ColumnExpression columnExpression, string transactionID)
        {
            return GetMinData(typeof(T), columnExpression, transactionID);
        }
        public virtual object GetMinData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
        {
            return GetMinData(typeof(T), columnExpression, conditionExpression, transactionID);
        }
        /// <summary>
        /// Concurrency-checked update in a transaction. The bool precedes the identifier, keeping
        /// the non-transaction order with the identifier appended.
        /// </summary>
        public virtual int Update<T>(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
        {
            return Update(typeof(T), dataTable, columnExpressions, checkConcurrency, transactionID);
        }
        public virtual int Update<T>(DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
        {
            return Update(typeof(T), dataRows, columnExpressions, checkConcurrency, transactionID);
        }
        public virtual int Update<T>(DataRow dataRow, ColumnExpression[] columnExpressions, bool checkConcurrency, string transactionID)
        {
            return Update(typeof(T), dataRow, columnExpressions, checkConcurrency, transactionID);
        }
        /// <summary>
        /// UpdateBehavior is followed by the identifier, matching the ordering used by the other
        /// transaction overloads.
        /// </summary>
        public virtual int Update<T>(DataTable dataTable, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior, string transactionID)
        {
            return Update(typeof(T), dataTable, columnExpressions, updateBehavior, transactionID);
        }
        public virtual int Update<T>(DataRow[] dataRows, ColumnExpression[] columnExpressions, UpdateBehavior updateBehavior, string transactionID)
        {
            return Update(typeof(T), dataRows, columnExpressions, updateBehavior, transactionID);
        }
        /// <summary>
        /// All three update options for a table at once: columns, concurrency flag and behavior,
        /// then the identifier.
        /// </summary>
        public virtual int Update<T>(DataTable dataTable, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return Update(typeof(T), dataTable, columnExpressions, checkConcurrency, updateBehavior, transactionID);
        }
        public virtual int Update<T>(DataRow[] dataRows, ColumnExpression[] columnExpressions, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return Update(typeof(T), dataRows, columnExpressions, checkConcurrency, updateBehavior, transactionID);
        }
        /// <summary>
        /// Paged fills have transaction forms, but no paged GetDataTable method and no View method
        /// in this file takes a transaction identifier.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            return Fill(typeof(T), dataTable, columnExpressions, startRecord, maxRecords, transactionID);
        }
        public virtual int Fill<T>(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            return Fill(typeof(T), dataTable, conditionExpression, startRecord, maxRecords, transactionID);
        }
        /// <summary>
        /// The widest Fill form: columns, condition, paging range and identifier, all forwarded in
        /// that order.
        /// </summary>
        public virtual int Fill<T>(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            return Fill(typeof(T), dataTable, columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }
    }
}
