/*
 * Generic front end of the partial DataProvider class for tables, views, business objects and data
 * items. Each method takes the target type as the type argument T and calls the same-named
 * overload that accepts a Type, passing typeof(T) first and every other argument unchanged and in
 * the same order. Single-result lookups cast that overload's object result back to T. Counts,
 * booleans, aggregates, lists and enumerables are returned exactly as received. No field is read
 * or written here, so paging, column selection and transaction handling are all decided by the
 * Type-based overloads. Each method with a trailing transactionID parameter mirrors one without it
 * and passes the identifier through as the last argument.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BriteLio.Data.Common;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers
{
    /// <summary>
    /// Defines an object for interacting with objects in a physical data store.
    /// </summary>
    public partial class DataProvider : DataContextBase, IGenericDataProvider, IDataProvider, ITransactionManager
    {
        #region IGenericDataProvider 멤버

        #region 조회(DataTable)

        /// <summary>
        /// Returns a page of rows as the typed table T. The where T:DataTable constraint lets
        /// callers get a strongly typed table back. The cast throws InvalidCastException if the
        /// Type-based overload returns a DataTable that is not a T. A null result stays null.
        /// </summary>
        public virtual T GetDataTable<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID) where T:DataTable
        {
            // startRecord and maxRecords are not checked here, so zero, negative or very large
            // values reach the Type-based overload unchanged.
            return (T)this.GetDataTable(typeof(T), columnExpressions, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Passes a condition instead of a column list. The column set used when no
        /// ColumnExpression array is given is chosen by the Type-based overload, not here.
        /// </summary>
        public virtual T GetDataTable<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID) where T:DataTable
        {
            return (T)this.GetDataTable(typeof(T), conditionExpression, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Column list, condition and paging values are forwarded in the same order the Type-based
        /// overload declares them, after typeof(T). Changing the order breaks the call only at
        /// compile time when the swapped parameters have different types.
        /// </summary>
        public virtual T GetDataTable<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID) where T:DataTable
        {
            return (T)this.GetDataTable(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }
        #endregion

        #region 조회(DataView)

        /// <summary>
        /// Unlike GetDataTable, this has no startRecord or maxRecords, so the request carries no
        /// paging values. Whether every matching row comes back depends on the Type-based
        /// GetViewData.
        /// </summary>
        public virtual T GetViewData<T>(ConditionExpression conditionExpression, string transactionID) where T:DataTable
        {
            return (T)this.GetViewData(typeof(T), conditionExpression, transactionID);
        }

        /// <summary>
        /// Adds a column list to the unpaged view query. The cast to T behaves as in GetDataTable:
        /// a mismatched table type throws and a null result stays null.
        /// </summary>
        public virtual T GetViewData<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID) where T:DataTable
        {
            return (T)this.GetViewData(typeof(T), columnExpressions, conditionExpression, transactionID);
        }

        /// <summary>
        /// T is unconstrained here, unlike GetViewData. It only selects the view by type, and the
        /// caller's own DataTable is handed over as the second argument. The int result comes back
        /// from the Type-based FillView untouched.
        /// </summary>
        public virtual int FillView<T>(DataTable dataTable, ConditionExpression conditionExpression, string transactionID)
        {
            return this.FillView(typeof(T), dataTable, conditionExpression, transactionID);
        }

        /// <summary>
        /// Same as the previous FillView but with an explicit column list. The dataTable reference
        /// is passed, not copied, so the Type-based overload works on the caller's instance.
        /// </summary>
        public virtual int FillView<T>(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            return this.FillView(typeof(T), dataTable, columnExpressions, conditionExpression, transactionID);
        }

        /// <summary>
        /// Returns the int produced by the Type-based count for the condition. No paging values
        /// apply to a count, so none are taken.
        /// </summary>
        public virtual int GetViewDataCount<T>(ConditionExpression conditionExpression, string transactionID)
        {
            return this.GetViewDataCount(typeof(T), conditionExpression, transactionID);
        }

        /// <summary>
        /// 뷰 데이터의 합계를 산출한다.
        /// </summary>
        /// <typeparam name="T">뷰 이름</typeparam>
        /// <param name="columnExpression">column</param>
        /// <param name="conditionExpression">where condition</param>
        /// <param name="transactionID">transaction ID</param>
        /// <returns>합계</returns>
        public virtual object GetViewSumData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
        {
            // The result is returned as object, not as T or a numeric type, so the caller converts
            // it. No conversion or null handling happens in this wrapper.
            return this.GetViewSumData(typeof(T), columnExpression, conditionExpression, transactionID);
        }

        /// <summary>
        /// 뷰 데이터의 평균을 산출한다.
        /// </summary>
        /// <typeparam name="T">뷰 이름</typeparam>
        /// <param name="columnExpression">column</param>
        /// <param name="conditionExpression">where condition</param>
        /// <param name="transactionID">transaction ID</param>
        /// <returns>평균</returns>
        public virtual object GetViewAvgData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
        {
            // Takes a single ColumnExpression rather than an array, like the other aggregates,
            // because one column is averaged. The boxed result is passed through without unboxing.
            return this.GetViewAvgData(typeof(T), columnExpression, conditionExpression, transactionID);
        }

        /// <summary>
        /// 뷰 데이터의 최대값을 조회한다.
        /// </summary>
        /// <typeparam name="T">뷰 이름</typeparam>
        /// <param name="columnExpression">column</param>
        /// <param name="conditionExpression">where condition</param>
        /// <param name="transactionID">transaction ID</param>
        /// <returns>최대값</returns>
        public virtual object GetViewMaxData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
        {
            // Same forwarding shape as the sum and average. Only the Type-based method name
            // differs, so the four aggregates stay interchangeable for callers.
            return this.GetViewMaxData(typeof(T), columnExpression, conditionExpression, transactionID);
        }

        /// <summary>
        /// 뷰 데이터의 최소값을 조회한다.
        /// </summary>
        /// <typeparam name="T">뷰 이름</typeparam>
        /// <param name="columnExpression">column</param>
        /// <param name="conditionExpression">where condition</param>
        /// <param name="transactionID">transaction ID</param>
        /// <returns>최소값</returns>
        public virtual object GetViewMinData<T>(ColumnExpression columnExpression, ConditionExpression conditionExpression, string transactionID)
        {
            // Completes the four view aggregates. The minimum is returned as the object the
            // Type-based overload produced, with no cast to the column's type.
            return this.GetViewMinData(typeof(T), columnExpression, conditionExpression, transactionID);
        }

        /// <summary>
        /// Paged counterpart of GetViewData(ConditionExpression, transactionID). startRecord and
        /// maxRecords are inserted between the condition and transactionID in both signatures.
        /// </summary>
        public virtual T GetViewData<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID) where T:DataTable
        {
            return (T)this.GetViewData(typeof(T), conditionExpression, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Combines columns, condition and paging for a view. The result is cast to T exactly as in
        /// the unpaged variant.
        /// </summary>
        public virtual T GetViewData<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID) where T:DataTable
        {
            return (T)this.GetViewData(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Paged fill of a caller-supplied table. As with the unpaged FillView, T has no constraint
        /// and the returned int is passed through unchanged.
        /// </summary>
        public virtual int FillView<T>(DataTable dataTable, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            return this.FillView(typeof(T), dataTable, conditionExpression, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Widest FillView overload, carrying columns, condition, paging and transactionID
        /// together. Every argument is forwarded positionally after typeof(T).
        /// </summary>
        public virtual int FillView<T>(DataTable dataTable, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            return this.FillView(typeof(T), dataTable, columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }

        #endregion

        #region Business Object 조회

        /// <summary>
        /// typeof(T) is passed separately from dataObject, so at this level the type argument does
        /// not have to match the object's runtime type. The Type-based overload receives both.
        /// </summary>
        public virtual int FillDataObjectByPrimaryKey<T>(object dataObject, object primaryKey)
        {
            return this.FillDataObjectByPrimaryKey(typeof(T), dataObject, primaryKey);
        }

        /// <summary>
        /// Adds a column list to the single-key fill. The primaryKey is a single object here;
        /// composite keys go through FillDataObject with an object array instead.
        /// </summary>
        public virtual int FillDataObjectByPrimaryKey<T>(object dataObject, object primaryKey, ColumnExpression[] columnExpressions)
        {
            return this.FillDataObjectByPrimaryKey(typeof(T), dataObject, primaryKey, columnExpressions);
        }

        /// <summary>
        /// T is unconstrained, so for a value type the cast unboxes. If the Type-based overload
        /// returns null, a reference-type T yields null, but a value-type T throws
        /// NullReferenceException.
        /// </summary>
        public virtual T GetDataObjectByPrimaryKey<T>(object primaryKey)
        {
            return (T)this.GetDataObjectByPrimaryKey(typeof(T), primaryKey);
        }

        /// <summary>
        /// Column-limited single-key lookup. The same cast rules as the previous overload apply to
        /// the result.
        /// </summary>
        public virtual T GetDataObjectByPrimaryKey<T>(object primaryKey, ColumnExpression[] columnExpressions)
        {
            return (T)this.GetDataObjectByPrimaryKey(typeof(T), primaryKey, columnExpressions);
        }

        /// <summary>
        /// Returns the int from the Type-based delete unchanged. The value is not inspected, so
        /// zero is not treated as an error here.
        /// </summary>
        public virtual int DeleteDataObjectByPrimaryKey<T>(object primaryKey)
        {
            return this.DeleteDataObjectByPrimaryKey(typeof(T), primaryKey);
        }

        /// <summary>
        /// Argument order is primaryKey then dataObject, the reverse of FillDataObjectByPrimaryKey.
        /// Both parameters are typed object, so the compiler does not catch a swapped call.
        /// </summary>
        public virtual int UpdateDataObjectByPrimaryKey<T>(object primaryKey, object dataObject)
        {
            return this.UpdateDataObjectByPrimaryKey(typeof(T), primaryKey, dataObject);
        }

        /// <summary>
        /// Adds a column list after dataObject. The Type-based update receives the columns as its
        /// last argument, after the object.
        /// </summary>
        public virtual int UpdateDataObjectByPrimaryKey<T>(object primaryKey, object dataObject, ColumnExpression[] columnExpressions)
        {
            return this.UpdateDataObjectByPrimaryKey(typeof(T), primaryKey, dataObject, columnExpressions);
        }

        /// <summary>
        /// Returns the bool from the Type-based existence check as is. No data object is built.
        /// </summary>
        public virtual bool ExistsDataObjectByPrimaryKey<T>(object primaryKey)
        {
            return this.ExistsDataObjectByPrimaryKey(typeof(T), primaryKey);
        }

        /// <summary>
        /// Selects a single business object by Condition. This method will define new object with default constructor and assign query result.
        /// </summary>
        /// <param name="conditionExpression">Specifies the query condition.</param>
        /// <returns>Result business object instance.</returns>
        public virtual T GetDataObjectByCondition<T>(ConditionExpression conditionExpression)
        {
            // Casts the condition lookup result to T. The unconstrained-T rule of
            // GetDataObjectByPrimaryKey applies here too: a null result can only be represented
            // for reference types.
            return (T)this.GetDataObjectByCondition(typeof(T), conditionExpression);
        }

        public virtual T GetDataObjectByCondition<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            // Column list comes first and the condition second, matching the GetDataTable
            // overloads.
            return (T)this.GetDataObjectByCondition(typeof(T), columnExpressions, conditionExpression);
        }

        /// <summary>
        /// Returns a non-generic IList, so elements arrive as object and the caller casts each one.
        /// The type argument does not type the list.
        /// </summary>
        public virtual IList GetDataObjectList<T>(ConditionExpression conditionExpression)
        {
            return this.GetDataObjectList(typeof(T), conditionExpression);
        }
        /// <summary>
        /// Column-limited list for a condition. Passing an empty array or null is not handled here
        /// and is decided by the Type-based overload.
        /// </summary>
        public virtual IList GetDataObjectList<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            return this.GetDataObjectList(typeof(T), columnExpressions, conditionExpression);
        }

        /// <summary>
        /// Paged list. startRecord and maxRecords follow the condition, and no validation occurs
        /// before forwarding.
        /// </summary>
        public virtual IList GetDataObjectList<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return this.GetDataObjectList(typeof(T), conditionExpression, startRecord, maxRecords);
        }
        public virtual IList GetDataObjectList<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            // Widest non-transactional list overload. All four arguments follow typeof(T) in
            // declared order.
            return this.GetDataObjectList(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords);
        }

        /// <summary>
        /// Returns IEnumerable rather than IList. Nothing is iterated or materialized in this
        /// wrapper, so when rows are read depends on the Type-based overload.
        /// </summary>
        public virtual IEnumerable GetDataObjectEnumerator<T>(ConditionExpression conditionExpression)
        {
            return this.GetDataObjectEnumerator(typeof(T), conditionExpression);
        }

        /// <summary>
        /// Column-limited enumerator for a condition. Arguments are forwarded as in
        /// GetDataObjectList.
        /// </summary>
        public virtual IEnumerable GetDataObjectEnumerator<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            return this.GetDataObjectEnumerator(typeof(T), columnExpressions, conditionExpression);
        }

        /// <summary>
        /// Paged enumerator. Paging values pass straight through and are never checked here.
        /// </summary>
        public virtual IEnumerable GetDataObjectEnumerator<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return this.GetDataObjectEnumerator(typeof(T), conditionExpression, startRecord, maxRecords);
        }

        /// <summary>
        /// Enumerator with columns, condition and paging together.
        /// </summary>
        public virtual IEnumerable GetDataObjectEnumerator<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return this.GetDataObjectEnumerator(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords);
        }
        #endregion

        #region 기본 Business Object 조회 ( Composite Key 지원 )

        /// <summary>
        /// Composite-key fill. The primaryKeys array reference is passed on, not copied, so changes
        /// to it before the call completes are seen by the Type-based overload.
        /// </summary>
        public virtual int FillDataObject<T>(object dataObject, object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            return this.FillDataObject(typeof(T), dataObject, primaryKeys, columnExpressions);
        }

        /// <summary>
        /// No separate key values are passed. Only the object and the column list reach the
        /// Type-based FillDataObject, which decides how the row is located.
        /// </summary>
        public virtual int FillDataObject<T>(object dataObject, ColumnExpression[] columnExpressions)
        {
            return this.FillDataObject(typeof(T), dataObject, columnExpressions);
        }

        /// <summary>
        /// C# overload resolution picks this method over GetDataObject&lt;T&gt;(object,
        /// ColumnExpression[]) whenever the argument's static type is object[], because the
        /// identity conversion is better than the conversion to object.
        /// </summary>
        public virtual T GetDataObject<T>(object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            return (T)this.GetDataObject(typeof(T), primaryKeys, columnExpressions);
        }

        /// <summary>
        /// Chosen when the first argument is statically typed as a single object. A data object
        /// held in an object[] variable would bind to the key-array overload instead.
        /// </summary>
        public virtual T GetDataObject<T>(object dataObject, ColumnExpression[] columnExpressions)
        {
            return (T)this.GetDataObject(typeof(T), dataObject, columnExpressions);
        }

        /// <summary>
        /// Returns the int from the Type-based insert without inspection. The column list is
        /// forwarded as given.
        /// </summary>
        public virtual int InsertDataObject<T>(object dataObject, ColumnExpression[] columnExpressions)
        {
            return this.InsertDataObject(typeof(T), dataObject, columnExpressions);
        }

        /// <summary>
        /// Update that passes no explicit keys, only the object and columns. Contrast with the next
        /// overload, which supplies keys separately.
        /// </summary>
        public virtual int UpdateDataObject<T>(object dataObject, ColumnExpression[] columnExpressions)
        {
            return this.UpdateDataObject(typeof(T), dataObject, columnExpressions);
        }

        /// <summary>
        /// Keys come first and the object second, matching UpdateDataObjectByPrimaryKey's
        /// key-then-object order.
        /// </summary>
        public virtual int UpdateDataObject<T>(object[] primaryKeys, object dataObject, ColumnExpression[] columnExpressions)
        {
            return this.UpdateDataObject(typeof(T), primaryKeys, dataObject, columnExpressions);
        }

        /// <summary>
        /// Forwards to the Type-based SaveDataObject. Whether that inserts or updates is decided
        /// there, not in this wrapper.
        /// </summary>
        public virtual int SaveDataObject<T>(object dataObject, ColumnExpression[] columnExpressions)
        {
            return this.SaveDataObject(typeof(T), dataObject, columnExpressions);
        }

        /// <summary>
        /// List with a column list and no condition.
        /// </summary>
        public virtual IList GetDataObjectList<T>(ColumnExpression[] columnExpressions)
        {
            return this.GetDataObjectList(typeof(T), columnExpressions);
        }

        /// <summary>
        /// Paged list without a condition. The paging values follow the column array.
        /// </summary>
        public virtual IList GetDataObjectList<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            return this.GetDataObjectList(typeof(T), columnExpressions, startRecord, maxRecords);
        }

        public virtual IEnumerable GetDataObjectEnumerator<T>(ColumnExpression[] columnExpressions)
        {
            // Unfiltered enumerator limited to the given columns.
            return this.GetDataObjectEnumerator(typeof(T), columnExpressions);
        }

        public virtual IEnumerable GetDataObjectEnumerator<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            // Paged, unfiltered enumerator.
            return this.GetDataObjectEnumerator(typeof(T), columnExpressions, startRecord, maxRecords);
        }

        #endregion

        #region 그룹 Business Object 조회

        /// <summary>
        /// The transactional business-object group starts here. Each overload matches a
        /// non-transactional one above with transactionID appended, and passes the string through
        /// unchanged.
        /// </summary>
        public virtual int FillDataObjectByPrimaryKey<T>(object dataObject, object primaryKey, string transactionID)
        {
            return this.FillDataObjectByPrimaryKey(typeof(T), dataObject, primaryKey, transactionID);
        }

        public virtual int FillDataObjectByPrimaryKey<T>(object dataObject, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.FillDataObjectByPrimaryKey(typeof(T), dataObject, primaryKey, columnExpressions, transactionID);
        }

        /// <summary>
        /// Cast rules match the non-transactional GetDataObjectByPrimaryKey. Only the trailing
        /// transactionID differs.
        /// </summary>
        public virtual T GetDataObjectByPrimaryKey<T>(object primaryKey, string transactionID)
        {
            return (T)this.GetDataObjectByPrimaryKey(typeof(T), primaryKey, transactionID);
        }

        public virtual T GetDataObjectByPrimaryKey<T>(object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            return (T)this.GetDataObjectByPrimaryKey(typeof(T), primaryKey, columnExpressions, transactionID);
        }

        public virtual int DeleteDataObjectByPrimaryKey<T>(object primaryKey, string transactionID)
        {
            return this.DeleteDataObjectByPrimaryKey(typeof(T), primaryKey, transactionID);
        }

        /// <summary>
        /// The primaryKey-then-dataObject order is kept in the transactional variant.
        /// </summary>
        public virtual int UpdateDataObjectByPrimaryKey<T>(object primaryKey, object dataObject, string transactionID)
        {
            return this.UpdateDataObjectByPrimaryKey(typeof(T), primaryKey, dataObject, transactionID);
        }

        public virtual int UpdateDataObjectByPrimaryKey<T>(object primaryKey, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.UpdateDataObjectByPrimaryKey(typeof(T), primaryKey, dataObject, columnExpressions, transactionID);
        }

        /// <summary>
        /// Returns the bool from the transactional existence check unchanged.
        /// </summary>
        public virtual bool ExistsDataObjectByPrimaryKey<T>(object primaryKey, string transactionID)
        {
            return this.ExistsDataObjectByPrimaryKey(typeof(T), primaryKey, transactionID);
        }

        /// <summary>
        /// Selects a single business object by Condition. This method will define new object with default constructor and assign query result.
        /// </summary>
        /// <param name="conditionExpression">Specifies the query condition.</param>
        /// <returns>Result business object instance.</returns>
        public virtual T GetDataObjectByCondition<T>(ConditionExpression conditionExpression, string transactionID)
        {
            // Condition lookup inside a transaction. The result cast follows the unconstrained-T
            // rules described earlier.
            return (T)this.GetDataObjectByCondition(typeof(T), conditionExpression, transactionID);
        }

        public virtual T GetDataObjectByCondition<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            return (T)this.GetDataObjectByCondition(typeof(T), columnExpressions, conditionExpression, transactionID);
        }

        /// <summary>
        /// The transactional list is still a non-generic IList, so callers cast elements
        /// themselves.
        /// </summary>
        public virtual IList GetDataObjectList<T>(ConditionExpression conditionExpression, string transactionID)
        {
            return this.GetDataObjectList(typeof(T), conditionExpression, transactionID);
        }

        public virtual IList GetDataObjectList<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            return this.GetDataObjectList(typeof(T), columnExpressions, conditionExpression, transactionID);
        }

        /// <summary>
        /// Paging values sit between the condition and transactionID.
        /// </summary>
        public virtual IList GetDataObjectList<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataObjectList(typeof(T), conditionExpression, startRecord, maxRecords, transactionID);
        }

        public virtual IList GetDataObjectList<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataObjectList(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Transactional enumerator. Nothing is enumerated here.
        /// </summary>
        public virtual IEnumerable GetDataObjectEnumerator<T>(ConditionExpression conditionExpression, string transactionID)
        {
            return this.GetDataObjectEnumerator(typeof(T), conditionExpression, transactionID);
        }

        public virtual IEnumerable GetDataObjectEnumerator<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            return this.GetDataObjectEnumerator(typeof(T), columnExpressions, conditionExpression, transactionID);
        }

        public virtual IEnumerable GetDataObjectEnumerator<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataObjectEnumerator(typeof(T), conditionExpression, startRecord, maxRecords, transactionID);
        }

        public virtual IEnumerable GetDataObjectEnumerator<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataObjectEnumerator(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }
        #endregion

        #region 그룹 Business Object 조회 ( Composite Key 지원 )

        /// <summary>
        /// Composite-key fill inside a transaction. The key array is forwarded by reference.
        /// </summary>
        public virtual int FillDataObject<T>(object dataObject, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.FillDataObject(typeof(T), dataObject, primaryKeys, columnExpressions, transactionID);
        }

        public virtual int FillDataObject<T>(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.FillDataObject(typeof(T), dataObject, columnExpressions, transactionID);
        }

        /// <summary>
        /// The object[] versus object overload resolution described for GetDataObject also applies
        /// to these transactional overloads.
        /// </summary>
        public virtual T GetDataObject<T>(object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            return (T)this.GetDataObject(typeof(T), primaryKeys, columnExpressions, transactionID);
        }

        public virtual T GetDataObject<T>(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            return (T)this.GetDataObject(typeof(T), dataObject, columnExpressions, transactionID);
        }

        /// <summary>
        /// Transactional insert. The int result is passed through.
        /// </summary>
        public virtual int InsertDataObject<T>(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.InsertDataObject(typeof(T), dataObject, columnExpressions, transactionID);
        }

        public virtual int UpdateDataObject<T>(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.UpdateDataObject(typeof(T), dataObject, columnExpressions, transactionID);
        }

        public virtual int UpdateDataObject<T>(object[] primaryKeys, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.UpdateDataObject(typeof(T), primaryKeys, dataObject, columnExpressions, transactionID);
        }

        /// <summary>
        /// Transactional save. The insert-or-update choice stays in the Type-based overload.
        /// </summary>
        public virtual int SaveDataObject<T>(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.SaveDataObject(typeof(T), dataObject, columnExpressions, transactionID);
        }

        public virtual IList GetDataObjectList<T>(ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.GetDataObjectList(typeof(T), columnExpressions, transactionID);
        }

        /// <summary>
        /// Paged, unfiltered transactional list.
        /// </summary>
        public virtual IList GetDataObjectList<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataObjectList(typeof(T), columnExpressions, startRecord, maxRecords, transactionID);
        }

        public virtual IEnumerable GetDataObjectEnumerator<T>(ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.GetDataObjectEnumerator(typeof(T), columnExpressions, transactionID);
        }

        /// <summary>
        /// Paged, unfiltered transactional enumerator, the last business-object wrapper.
        /// </summary>
        public virtual IEnumerable GetDataObjectEnumerator<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataObjectEnumerator(typeof(T), columnExpressions, startRecord, maxRecords, transactionID);
        }
        #endregion

        #region 기본 Data Item 조회

        /// <summary>
        /// The data item group types its item parameters as DataItem instead of object, so the
        /// compiler rejects other arguments that the business-object methods would accept.
        /// </summary>
        public virtual int FillDataItemByPrimaryKey<T>(DataItem dataItem, object primaryKey)
        {
            return this.FillDataItemByPrimaryKey(typeof(T), dataItem, primaryKey);
        }

        public virtual int FillDataItemByPrimaryKey<T>(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions)
        {
            return this.FillDataItemByPrimaryKey(typeof(T), dataItem, primaryKey, columnExpressions);
        }

        /// <summary>
        /// Declared to return DataItem although the result is cast to T. The cast still throws
        /// InvalidCastException on a non-T item, but callers see DataItem and must cast again to
        /// reach members of T.
        /// </summary>
        public virtual DataItem GetDataItemByPrimaryKey<T>(object primaryKey) where T:DataItem
        {
            return (T)this.GetDataItemByPrimaryKey(typeof(T), primaryKey);
        }

        /// <summary>
        /// Same DataItem return and T cast as the previous overload, with a column list added.
        /// </summary>
        public virtual DataItem GetDataItemByPrimaryKey<T>(object primaryKey, ColumnExpression[] columnExpressions) where T:DataItem
        {
            return (T)this.GetDataItemByPrimaryKey(typeof(T), primaryKey, columnExpressions);
        }

        public virtual int DeleteDataItemByPrimaryKey<T>(object primaryKey)
        {
            return this.DeleteDataItemByPrimaryKey(typeof(T), primaryKey);
        }

        /// <summary>
        /// Like the object variant, the key comes before the item. Here the compiler does catch a
        /// swap, since the item is typed DataItem.
        /// </summary>
        public virtual int UpdateDataItemByPrimaryKey<T>(object primaryKey, DataItem dataItem)
        {
            return this.UpdateDataItemByPrimaryKey(typeof(T), primaryKey, dataItem);
        }

        public virtual int UpdateDataItemByPrimaryKey<T>(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return this.UpdateDataItemByPrimaryKey(typeof(T), primaryKey, dataItem, columnExpressions);
        }

        /// <summary>
        /// Returns the bool from the Type-based item existence check unchanged.
        /// </summary>
        public virtual bool ExistsDataItemByPrimaryKey<T>(object primaryKey)
        {
            return this.ExistsDataItemByPrimaryKey(typeof(T), primaryKey);
        }

        /// <summary>
        /// Selects a single data item by Condition. This method will assign data item and assign query result.
        /// </summary>
        /// <param name="conditionExpression">Specifies the query condition.</param>
        /// <returns>Result data item instance.</returns>
        public virtual T GetDataItemByCondition<T>(ConditionExpression conditionExpression) where T:DataItem
        {
            // Unlike GetDataItemByPrimaryKey, this returns T itself. The constraint T:DataItem
            // makes T a reference type, so a null result casts to null without throwing.
            return (T)this.GetDataItemByCondition(typeof(T), conditionExpression);
        }

        public virtual T GetDataItemByCondition<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression) where T:DataItem
        {
            return (T)this.GetDataItemByCondition(typeof(T), columnExpressions, conditionExpression);
        }

        /// <summary>
        /// T is unconstrained on the list methods. The returned IList holds untyped elements.
        /// </summary>
        public virtual IList GetDataItemList<T>(ConditionExpression conditionExpression)
        {
            return this.GetDataItemList(typeof(T), conditionExpression);
        }
        public virtual IList GetDataItemList<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            return this.GetDataItemList(typeof(T), columnExpressions, conditionExpression);
        }

        /// <summary>
        /// Paged item list. Paging values are forwarded unchecked.
        /// </summary>
        public virtual IList GetDataItemList<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return this.GetDataItemList(typeof(T), conditionExpression, startRecord, maxRecords);
        }
        public virtual IList GetDataItemList<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return this.GetDataItemList(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords);
        }

        /// <summary>
        /// Returns the item enumerator as received, without iterating it.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator<T>(ConditionExpression conditionExpression)
        {
            return this.GetDataItemEnumerator(typeof(T), conditionExpression);
        }

        public virtual IEnumerable GetDataItemEnumerator<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            return this.GetDataItemEnumerator(typeof(T), columnExpressions, conditionExpression);
        }

        public virtual IEnumerable GetDataItemEnumerator<T>(ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return this.GetDataItemEnumerator(typeof(T), conditionExpression, startRecord, maxRecords);
        }

        public virtual IEnumerable GetDataItemEnumerator<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            return this.GetDataItemEnumerator(typeof(T), columnExpressions, conditionExpression, startRecord, maxRecords);
        }
        #endregion

        #region 기본 Data Item 조회 ( Composite Key 지원 )

        /// <summary>
        /// Composite-key item fill. The key array is passed by reference as given.
        /// </summary>
        public virtual int FillDataItem<T>(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            return this.FillDataItem(typeof(T), dataItem, primaryKeys, columnExpressions);
        }

        public virtual int FillDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return this.FillDataItem(typeof(T), dataItem, columnExpressions);
        }

        public virtual T GetDataItem<T>(object[] primaryKeys, ColumnExpression[] columnExpressions) where T:DataItem
        {
            return (T)this.GetDataItem(typeof(T), primaryKeys, columnExpressions);
        }

        /// <summary>
        /// Takes a DataItem instead of a key array, so there is no overload ambiguity with
        /// GetDataItem(object[], ...), since the parameter types differ.
        /// </summary>
        public virtual T GetDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions) where T:DataItem
        {
            return (T)this.GetDataItem(typeof(T), dataItem, columnExpressions);
        }

        /// <summary>
        /// Insert for a data item. The returned int is not inspected.
        /// </summary>
        public virtual int InsertDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return this.InsertDataItem(typeof(T), dataItem, columnExpressions);
        }

        public virtual int UpdateDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return this.UpdateDataItem(typeof(T), dataItem, columnExpressions);
        }

        /// <summary>
        /// Keys first, then the item, matching UpdateDataObject's composite-key order.
        /// </summary>
        public virtual int UpdateDataItem<T>(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return this.UpdateDataItem(typeof(T), primaryKeys, dataItem, columnExpressions);
        }

        /// <summary>
        /// Forwards to the Type-based SaveDataItem, which chooses between insert and update.
        /// </summary>
        public virtual int SaveDataItem<T>(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            return this.SaveDataItem(typeof(T), dataItem, columnExpressions);
        }

        /// <summary>
        /// Unfiltered item list limited to the given columns.
        /// </summary>
        public virtual IList GetDataItemList<T>(ColumnExpression[] columnExpressions)
        {
            return this.GetDataItemList(typeof(T), columnExpressions);
        }

        public virtual IList GetDataItemList<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            return this.GetDataItemList(typeof(T), columnExpressions, startRecord, maxRecords);
        }

        /// <summary>
        /// Unfiltered item enumerator. No condition is passed.
        /// </summary>
        public virtual IEnumerable GetDataItemEnumerator<T>(ColumnExpression[] columnExpressions)
        {
            return this.GetDataItemEnumerator(typeof(T), columnExpressions);
        }

        public virtual IEnumerable GetDataItemEnumerator<T>(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            return this.GetDataItemEnumerator(typeof(T), columnExpressions, startRecord, maxRecords);
        }
        #endregion

        #region 그룹 Data Item 조회

        /// <summary>
        /// Transactional data item group. Each overload repeats a non-transactional item method
        /// with transactionID appended as the final argument.
        /// </summary>
        public virtual int FillDataItemByPrimaryKey<T>(DataItem dataItem, object primaryKey, string transactionID)
        {
            return this.FillDataItemByPrimaryKey(typeof(T), dataItem, primaryKey, transactionID);
        }

        public virtual int FillDataItemByPrimaryKey<T>(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.FillDataItemByPrimaryKey(typeof(T), dataItem, primaryKey, columnExpressions, transactionID);
        }

        /// <summary>
        /// Returns DataItem after a T cast, as in the non-transactional variant.
        /// </summary>
        public virtual DataItem GetDataItemByPrimaryKey<T>(object primaryKey, string transactionID) where T:DataItem
        {
            return (T)this.GetDataItemByPrimaryKey(typeof(T), primaryKey, transactionID);
        }

        public virtual DataItem GetDataItemByPrimaryKey<T>(object primaryKey, ColumnExpression[] columnExpressions, string transactionID) where T:DataItem
        {
            return (T)this.GetDataItemByPrimaryKey(typeof(T), primaryKey, columnExpressions, transactionID);
        }

        public virtual int DeleteDataItemByPrimaryKey<T>(object primaryKey, string transactionID)
        {
            return this.DeleteDataItemByPrimaryKey(typeof(T), primaryKey, transactionID);
        }

        /// <summary>
        /// The key-then-item order is preserved with the trailing transactionID.
        /// </summary>
        public virtual int UpdateDataItemByPrimaryKey<T>(object primaryKey, DataItem dataItem, string transactionID)
        {
            return this.UpdateDataItemByPrimaryKey(typeof(T), primaryKey, dataItem, transactionID);
        }

        public virtual int UpdateDataItemByPrimaryKey<T>(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            return this.UpdateDataItemByPrimaryKey(typeof(T), primaryKey, dataItem, columnExpressions, transactionID);
        }

        public virtual bool ExistsDataItemByPrimaryKey<T>(object primaryKey, string transactionID)
        {
            return this.ExistsDataItemByPrimaryKey(typeof(T), primaryKey, transactionID);
        }

        /// <summary>
        /// Selects a single data item by Condition. This method will assign data item and assign query result.
        /// </summary>
        /// <param name="conditionExpression">Specifies the query condition.</param>
        /// <returns>Result data item instance.</returns>
        public virtual T GetDataItemByCondition<T>(ConditionExpression conditionExpression, string transactionID) where T:DataItem
        {
            // Returns T directly. The T:DataItem constraint keeps a null result valid.
            return (T)this.GetDataItemByCondition(typeof(T), conditionExpression, transactionID);
        }

        public virtual T GetDataItemByCondition<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID) where T:DataItem
        {
            return (T)this.GetDataItemByCondition(typeof(T), columnExpressions, conditionExpression, transactionID);
        }

        /// <summary>
        /// Transactional item list for a condition. Elements are untyped objects for the caller to
        /// cast.
        /// </summary>
        public virtual IList GetDataItemList<T>(ConditionExpression conditionExpression, string transactionID)
        {
            return this.GetDataItemList(typeof(T), conditionExpression, transactionID);
        }

        /// <summary>
        /// Last wrapper: a column-limited, transactional item list whose arguments are forwarded
        /// positionally after typeof(T).
        /// </summary>
        public virtual IList GetDataItemList<T>(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            return this.GetDataItemList(typeof(T), columnExpressions, conditionExpression, transactionID);
        }
        #endregion

        #endregion
    }
}
