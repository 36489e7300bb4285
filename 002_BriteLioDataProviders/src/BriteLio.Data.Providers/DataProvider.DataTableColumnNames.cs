/*
 * Routes table-level data operations to a per-type adapter. Each method that takes a Type calls
 * GetDataTableAdapter(type) and passes its other arguments and the return value through unchanged.
 * Each DataTable-only Fill, FillDataTable and FillView overload first reads the table's runtime
 * type with GetType() and then calls the matching Type overload in this class. No field or shared
 * state is read or written here, and the adapter is fetched again on every call. Many overloads
 * differ only in the static type of one argument, so C# overload resolution decides at compile
 * time which one a call reaches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Xml.Serialization;

using BriteLio.Data;
using BriteLio.Data.Common;

namespace BriteLio.Data.Providers
{
    public partial class DataProvider : DataContextBase, IGenericDataProvider, IDataProvider, ITransactionManager
    {
        /// <summary>
        /// Every DataTable-only overload here keys the adapter on dataTable.GetType(), the runtime
        /// type. A typed table subclass therefore reaches whatever adapter GetDataTableAdapter
        /// returns for that subclass, and a plain DataTable passes typeof(DataTable). A null
        /// dataTable throws NullReferenceException at GetType(), before any adapter is looked up.
        /// This overload ends in Fill(Type, DataTable, string[]).
        /// </summary>
        public int Fill(DataTable dataTable, string[] columnNames)
        {
            return this.Fill(dataTable.GetType(), dataTable, columnNames);
        }

        /// <summary>
        /// Forwards with no column, key or condition limit to Fill(Type, DataTable) and returns
        /// that overload's int unchanged.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            return this.Fill(dataTable.GetType(), dataTable);
        }

        /// <summary>
        /// Ends in Fill(Type, DataTable, CommonCommand). The condition object is handed on as
        /// given, because this class does no null check on it.
        /// </summary>
        public int Fill(DataTable dataTable, CommonCommand conditionCommand)
        {
            return this.Fill(dataTable.GetType(), dataTable, conditionCommand);
        }

        /// <summary>
        /// Ends in Fill(Type, DataTable, object[], string[], string). The keys come before the
        /// column names. If both arrays are typed string[], swapping them still compiles and sends
        /// the column names as keys.
        /// </summary>
        public int Fill(DataTable dataTable, object[] primaryKeys, string[] columnNames, string transactionID)
        {
            return this.Fill(dataTable.GetType(), dataTable, primaryKeys, columnNames, transactionID);
        }

        /// <summary>
        /// Ends in Fill(Type, DataTable, string[], CommonCommand). It takes a column list plus a
        /// condition but no transaction identifier.
        /// </summary>
        public int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand)
        {
            return this.Fill(dataTable.GetType(), dataTable, columnNames, conditionCommand);
        }

        /// <summary>
        /// Ends in Fill(Type, DataTable, object[], string). Take the call Fill(dt, new string[] {
        /// "A" }, "tx"). It binds here through array covariance, so the strings are used as keys.
        /// The overload that takes string[] followed by a CommonCommand cannot accept a string as
        /// its third argument.
        /// </summary>
        public int Fill(DataTable dataTable, object[] primaryKeys, string transactionID)
        {
            return this.Fill(dataTable.GetType(), dataTable, primaryKeys, transactionID);
        }

        /// <summary>
        /// Ends in Fill(Type, DataTable, string[], CommonCommand, string), the fullest
        /// DataTable-only Fill. Paging with startRecord and maxRecords is available only through
        /// the Type overloads.
        /// </summary>
        public int Fill(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            return this.Fill(dataTable.GetType(), dataTable, columnNames, conditionCommand, transactionID);
        }

        /// <summary>
        /// FillDataTable receives a selectCommand, whereas Fill receives a conditionCommand. Both
        /// are CommonCommand, so the two are told apart only by which adapter method is reached.
        /// This overload ends in FillDataTable(Type, DataTable, CommonCommand).
        /// </summary>
        public int FillDataTable(DataTable dataTable, CommonCommand selectCommand)
        {
            return this.FillDataTable(dataTable.GetType(), dataTable, selectCommand);
        }

        /// <summary>
        /// Same as the overload above, with the transaction identifier passed on unchanged to
        /// FillDataTable(Type, DataTable, CommonCommand, string).
        /// </summary>
        public int FillDataTable(DataTable dataTable, CommonCommand selectCommand, string transactionID)
        {
            return this.FillDataTable(dataTable.GetType(), dataTable, selectCommand, transactionID);
        }

        /// <summary>
        /// Every FillView overload in this class requires a CommonCommand, both here and among the
        /// Type overloads. This one ends in FillView(Type, DataTable, CommonCommand, string).
        /// </summary>
        public int FillView(DataTable dataTable, CommonCommand conditionCommand, string transactionID)
        {
            return this.FillView(dataTable.GetType(), dataTable, conditionCommand, transactionID);
        }

        /// <summary>
        /// This is the paged form. startRecord and maxRecords pass through without a range check in
        /// this class, so zero or negative values reach the adapter exactly as supplied.
        /// </summary>
        public int FillView(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.FillView(dataTable.GetType(), dataTable, conditionCommand, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Combines a column list, a condition, a record window and a transaction identifier. It
        /// ends in the seven-argument FillView Type overload.
        /// </summary>
        public int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.FillView(dataTable.GetType(), dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Ends in FillView(Type, DataTable, string[], CommonCommand, string). It is the non-paged
        /// counterpart of the overload above.
        /// </summary>
        public int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            return this.FillView(dataTable.GetType(), dataTable, columnNames, conditionCommand, transactionID);
        }

        /// <summary>
        /// Ends in FillView(Type, DataTable, string[], CommonCommand). It passes no transaction
        /// identifier to the adapter.
        /// </summary>
        public int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand)
        {
            return this.FillView(dataTable.GetType(), dataTable, columnNames, conditionCommand);
        }

        /// <summary>
        /// The smallest FillView form. It ends in FillView(Type, DataTable, CommonCommand).
        /// </summary>
        public int FillView(DataTable dataTable, CommonCommand conditionCommand)
        {
            return this.FillView(dataTable.GetType(), dataTable, conditionCommand);
        }

        /// <summary>
        /// Paged, column-limited view fill without a transaction identifier. It ends in
        /// FillView(Type, DataTable, string[], CommonCommand, int, int).
        /// </summary>
        public int FillView(DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.FillView(dataTable.GetType(), dataTable, columnNames, conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// Paged view fill over all columns. It ends in FillView(Type, DataTable, CommonCommand,
        /// int, int).
        /// </summary>
        public int FillView(DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.FillView(dataTable.GetType(), dataTable, conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// From here on, each overload fetches the adapter with GetDataTableAdapter(type) on every
        /// call. It then calls the adapter method of the same name, except that GetDataTable maps
        /// to GetData, and passes the other arguments in order. A null type reaches
        /// GetDataTableAdapter as given.
        /// </summary>
        public int Fill(Type type, DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// Fill(t, dt, 0, 10, "tx") binds here. Fill(t, dt, 0, 10) without the string binds to
        /// Fill(Type, DataTable, int, int) further down.
        /// </summary>
        public int Fill(Type type, DataTable dataTable, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// The fullest Fill: columns, condition, record window and transaction identifier all go to
        /// the adapter in the same order.
        /// </summary>
        public int Fill(Type type, DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int Fill(Type type, DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, conditionCommand, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Paged, column-limited Fill with no condition. The column array reaches the adapter
        /// without a length or null check in this class.
        /// </summary>
        public int Fill(Type type, DataTable dataTable, string[] columnNames, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, startRecord, maxRecords, transactionID);
        }

        public int Fill(Type type, DataTable dataTable, string[] columnNames, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, startRecord, maxRecords);
        }

        public int Fill(Type type, DataTable dataTable, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, startRecord, maxRecords);
        }

        public int Fill(Type type, DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// Fill by primary keys, limited to the given columns. The keys come first, as object[],
        /// and the column names second, as string[].
        /// </summary>
        public int Fill(Type type, DataTable dataTable, object[] primaryKeys, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys, columnNames);
        }

        /// <summary>
        /// Watch the array type at the call site. Fill(t, dt, new string[] { "A1" }) binds to
        /// Fill(Type, DataTable, string[]), because string[] is a better match than object[], so
        /// "A1" is taken as a column name. Pass new object[] { "A1" } to reach this key lookup.
        /// </summary>
        public int Fill(Type type, DataTable dataTable, object[] primaryKeys)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys);
        }

        /// <summary>
        /// Fill(t, dt, null) does not compile. The null literal fits both the string here and the
        /// string[] in Fill(Type, DataTable, string[]), and neither is better. Cast null to the
        /// intended type.
        /// </summary>
        public int Fill(Type type, DataTable dataTable, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, transactionID);
        }

        public int Fill(Type type, DataTable dataTable, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, transactionID);
        }

        public int Fill(Type type, DataTable dataTable, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, conditionCommand, transactionID);
        }

        /// <summary>
        /// Reached by the DataTable-only Fill(DataTable, string[]) and by any direct call whose
        /// third argument is typed string[].
        /// </summary>
        public int Fill(Type type, DataTable dataTable, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames);
        }

        /// <summary>
        /// The unfiltered Fill, reached from Fill(DataTable) above. The result is whatever int the
        /// adapter returns.
        /// </summary>
        public int Fill(Type type, DataTable dataTable)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable);
        }

        /// <summary>
        /// Reached from Fill(DataTable, CommonCommand). The condition is passed on unchanged.
        /// </summary>
        public int Fill(Type type, DataTable dataTable, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, conditionCommand);
        }

        public int Fill(Type type, DataTable dataTable, object[] primaryKeys, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys, columnNames, transactionID);
        }

        public int Fill(Type type, DataTable dataTable, string[] columnNames, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, conditionCommand);
        }

        /// <summary>
        /// Key lookup with a transaction identifier. A string[] of keys binds here only because no
        /// overload takes string[] followed by a string for Fill with a Type, as traced for
        /// Fill(DataTable, object[], string).
        /// </summary>
        public int Fill(Type type, DataTable dataTable, object[] primaryKeys, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys, transactionID);
        }

        public int Fill(Type type, DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, conditionCommand, transactionID);
        }

        /// <summary>
        /// FillDataTable hands the adapter a full select command rather than a condition, and the
        /// adapter's FillDataTable decides how to use it.
        /// </summary>
        public int FillDataTable(Type type, DataTable dataTable, CommonCommand selectCommand)
        {
            return this.GetDataTableAdapter(type).FillDataTable(dataTable, selectCommand);
        }

        public int FillDataTable(Type type, DataTable dataTable, CommonCommand selectCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillDataTable(dataTable, selectCommand, transactionID);
        }

        /// <summary>
        /// Reached from FillView(DataTable, CommonCommand, string) above. The transaction
        /// identifier and the condition keep their order.
        /// </summary>
        public int FillView(Type type, DataTable dataTable, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, conditionCommand, transactionID);
        }

        /// <summary>
        /// Paged view fill. As with Fill, no bounds are checked here.
        /// </summary>
        public int FillView(Type type, DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int FillView(Type type, DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int FillView(Type type, DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, columnNames, conditionCommand, transactionID);
        }

        public int FillView(Type type, DataTable dataTable, string[] columnNames, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, columnNames, conditionCommand);
        }

        /// <summary>
        /// The minimal FillView with an explicit Type, reached from FillView(DataTable,
        /// CommonCommand).
        /// </summary>
        public int FillView(Type type, DataTable dataTable, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, conditionCommand);
        }

        public int FillView(Type type, DataTable dataTable, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, columnNames, conditionCommand, startRecord, maxRecords);
        }

        public int FillView(Type type, DataTable dataTable, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// The aggregate methods return object, so callers must cast or convert whatever the
        /// adapter produces for the named column. columnName is passed as a single string and is
        /// not checked here.
        /// </summary>
        public object GetAvgData(Type type, string columnName, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetAvgData(columnName, conditionCommand, transactionID);
        }

        /// <summary>
        /// Both string parameters are positional. GetAvgData(t, "Price", "tx") treats "tx" as the
        /// transaction identifier, and swapping the two strings still compiles.
        /// </summary>
        public object GetAvgData(Type type, string columnName, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetAvgData(columnName, transactionID);
        }

        public object GetAvgData(Type type, string columnName, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetAvgData(columnName, conditionCommand);
        }

        /// <summary>
        /// The smallest average form, with no condition or transaction identifier.
        /// </summary>
        public object GetAvgData(Type type, string columnName)
        {
            return this.GetDataTableAdapter(type).GetAvgData(columnName);
        }

        /// <summary>
        /// GetMaxData has the same four overloads as GetAvgData: column only, plus a condition,
        /// plus a transaction identifier, or both.
        /// </summary>
        public object GetMaxData(Type type, string columnName, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetMaxData(columnName, conditionCommand);
        }

        public object GetMaxData(Type type, string columnName)
        {
            return this.GetDataTableAdapter(type).GetMaxData(columnName);
        }

        public object GetMaxData(Type type, string columnName, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetMaxData(columnName, transactionID);
        }

        public object GetMaxData(Type type, string columnName, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetMaxData(columnName, conditionCommand, transactionID);
        }

        /// <summary>
        /// GetMinData follows the same four-overload pattern and passes its arguments straight
        /// through.
        /// </summary>
        public object GetMinData(Type type, string columnName, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetMinData(columnName, conditionCommand);
        }

        public object GetMinData(Type type, string columnName, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetMinData(columnName, transactionID);
        }

        public object GetMinData(Type type, string columnName, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetMinData(columnName, conditionCommand, transactionID);
        }

        public object GetMinData(Type type, string columnName)
        {
            return this.GetDataTableAdapter(type).GetMinData(columnName);
        }

        /// <summary>
        /// GetSumData follows the same four-overload pattern. Its object result comes straight from
        /// the adapter.
        /// </summary>
        public object GetSumData(Type type, string columnName, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetSumData(columnName, conditionCommand);
        }

        public object GetSumData(Type type, string columnName)
        {
            return this.GetDataTableAdapter(type).GetSumData(columnName);
        }

        public object GetSumData(Type type, string columnName, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetSumData(columnName, transactionID);
        }

        public object GetSumData(Type type, string columnName, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetSumData(columnName, conditionCommand, transactionID);
        }

        /// <summary>
        /// GetDataCount returns the adapter's int directly. Unlike the aggregates, it needs no
        /// column name.
        /// </summary>
        public int GetDataCount(Type type, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetDataCount(conditionCommand);
        }

        public int GetDataCount(Type type, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetDataCount(conditionCommand, transactionID);
        }

        public int GetDataCount(Type type, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetDataCount(transactionID);
        }

        /// <summary>
        /// The unfiltered count, forwarded to the adapter's parameterless GetDataCount.
        /// </summary>
        public int GetDataCount(Type type)
        {
            return this.GetDataTableAdapter(type).GetDataCount();
        }

        /// <summary>
        /// GetDataTable calls the adapter's GetData, not a method named GetDataTable. It returns a
        /// DataTable from the adapter rather than filling one the caller supplies.
        /// </summary>
        public DataTable GetDataTable(Type type, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(transactionID);
        }

        /// <summary>
        /// Key lookup returning a table. As with Fill, a key array typed string[] in the
        /// two-argument form binds to the column overload instead.
        /// </summary>
        public DataTable GetDataTable(Type type, object[] primaryKeys, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(primaryKeys, transactionID);
        }

        public DataTable GetDataTable(Type type, object[] primaryKeys, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(primaryKeys, columnNames, transactionID);
        }

        /// <summary>
        /// Paged column-limited fetch with no condition. startRecord and maxRecords pass through
        /// unchecked.
        /// </summary>
        public DataTable GetDataTable(Type type, string[] columnNames, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, startRecord, maxRecords);
        }

        public DataTable GetDataTable(Type type, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetData(startRecord, maxRecords);
        }

        public DataTable GetDataTable(Type type, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, transactionID);
        }

        public DataTable GetDataTable(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetData(conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// The unfiltered fetch, forwarded to the adapter's parameterless GetData.
        /// </summary>
        public DataTable GetDataTable(Type type)
        {
            return this.GetDataTableAdapter(type).GetData();
        }

        public DataTable GetDataTable(Type type, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(conditionCommand, transactionID);
        }

        public DataTable GetDataTable(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, conditionCommand, startRecord, maxRecords);
        }

        public DataTable GetDataTable(Type type, string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, conditionCommand, transactionID);
        }

        public DataTable GetDataTable(Type type, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetData(conditionCommand);
        }

        /// <summary>
        /// GetDataTable(t, new string[] { "Name" }) binds here as a column list, not to
        /// GetDataTable(Type, object[]). GetDataTable(t, null) does not compile, because string,
        /// string[], object[] and CommonCommand all accept null and string and string[] tie.
        /// </summary>
        public DataTable GetDataTable(Type type, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames);
        }

        public DataTable GetDataTable(Type type, string[] columnNames, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, conditionCommand);
        }

        public DataTable GetDataTable(Type type, object[] primaryKeys, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).GetData(primaryKeys, columnNames);
        }

        /// <summary>
        /// Reached only when the argument is statically object[] or another array type that is not
        /// string[]. For example, new object[] { 5 } looks up the key 5.
        /// </summary>
        public DataTable GetDataTable(Type type, object[] primaryKeys)
        {
            return this.GetDataTableAdapter(type).GetData(primaryKeys);
        }

        /// <summary>
        /// The fullest fetch: columns, condition, window and transaction identifier, in the
        /// adapter's GetData order.
        /// </summary>
        public DataTable GetDataTable(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public DataTable GetDataTable(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(conditionCommand, startRecord, maxRecords, transactionID);
        }

        public DataTable GetDataTable(Type type, string[] columnNames, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, startRecord, maxRecords, transactionID);
        }

        public DataTable GetDataTable(Type type, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Every GetView aggregate and GetViewDataCount requires a CommonCommand. Unlike GetAvgData
        /// and its siblings, they have no column-only or transaction-only form.
        /// </summary>
        public object GetViewAvgData(Type type, string columnName, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewAvgData(columnName, conditionCommand, transactionID);
        }

        public object GetViewAvgData(Type type, string columnName, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewAvgData(columnName, conditionCommand);
        }

        /// <summary>
        /// Same shape as GetViewAvgData, forwarded to the adapter's GetViewMaxData.
        /// </summary>
        public object GetViewMaxData(Type type, string columnName, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewMaxData(columnName, conditionCommand, transactionID);
        }

        public object GetViewMaxData(Type type, string columnName, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewMaxData(columnName, conditionCommand);
        }

        /// <summary>
        /// Same shape, forwarded to the adapter's GetViewMinData.
        /// </summary>
        public object GetViewMinData(Type type, string columnName, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewMinData(columnName, conditionCommand, transactionID);
        }

        public object GetViewMinData(Type type, string columnName, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewMinData(columnName, conditionCommand);
        }

        /// <summary>
        /// Same shape, forwarded to the adapter's GetViewSumData. The object result is not
        /// converted here.
        /// </summary>
        public object GetViewSumData(Type type, string columnName, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewSumData(columnName, conditionCommand, transactionID);
        }

        public object GetViewSumData(Type type, string columnName, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewSumData(columnName, conditionCommand);
        }

        /// <summary>
        /// View count with a condition and a transaction identifier. The adapter's int result is
        /// returned unchanged.
        /// </summary>
        public int GetViewDataCount(Type type, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewDataCount(conditionCommand, transactionID);
        }

        public int GetViewDataCount(Type type, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewDataCount(conditionCommand);
        }

        /// <summary>
        /// The fullest GetViewData. Like every view method here, it takes a condition and passes
        /// everything through in order.
        /// </summary>
        public DataTable GetViewData(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewData(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public DataTable GetViewData(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewData(conditionCommand, startRecord, maxRecords, transactionID);
        }

        public DataTable GetViewData(Type type, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewData(conditionCommand, transactionID);
        }

        public DataTable GetViewData(Type type, string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewData(columnNames, conditionCommand, transactionID);
        }

        public DataTable GetViewData(Type type, string[] columnNames, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewData(columnNames, conditionCommand);
        }

        /// <summary>
        /// The minimal view fetch, which still requires a condition.
        /// </summary>
        public DataTable GetViewData(Type type, CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewData(conditionCommand);
        }

        public DataTable GetViewData(Type type, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetViewData(conditionCommand, startRecord, maxRecords);
        }

        public DataTable GetViewData(Type type, string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetViewData(columnNames, conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// Inserts take values alone, column names paired with values, or a Dictionary keyed by
        /// string. Array lengths are not compared here, so a mismatch between columnNames and
        /// values reaches the adapter unchanged.
        /// </summary>
        public int Insert(Type type, object[] values)
        {
            return this.GetDataTableAdapter(type).Insert(values);
        }

        /// <summary>
        /// Insert(t, cols, vals, "tx") binds here. Insert(t, vals, "tx") binds to Insert(Type,
        /// object[], string), because a string cannot convert to object[].
        /// </summary>
        public int Insert(Type type, string[] columnNames, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Insert(columnNames, values, transactionID);
        }

        /// <summary>
        /// The Dictionary form carries names and values together, so their counts cannot differ.
        /// </summary>
        public int Insert(Type type, Dictionary<string, object> values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Insert(values, transactionID);
        }

        public int Insert(Type type, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Insert(values, transactionID);
        }

        public int Insert(Type type, string[] columnNames, object[] values)
        {
            return this.GetDataTableAdapter(type).Insert(columnNames, values);
        }

        public int Insert(Type type, Dictionary<string, object> values)
        {
            return this.GetDataTableAdapter(type).Insert(values);
        }

        /// <summary>
        /// Save has only two overloads, values with or without a transaction identifier. Both
        /// return the adapter's int unchanged.
        /// </summary>
        public int Save(Type type, object[] values)
        {
            return this.GetDataTableAdapter(type).Save(values);
        }

        public int Save(Type type, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Save(values, transactionID);
        }

        /// <summary>
        /// Row-based Update with a column list and an UpdateBehavior. The enum value is passed on
        /// without interpretation here.
        /// </summary>
        public int Update(Type type, DataRow[] dataRows, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, updateBehavior, transactionID);
        }

        /// <summary>
        /// Table-based Update. checkConcurrency is a plain bool forwarded to the adapter, and
        /// nothing in this class reads it.
        /// </summary>
        public int Update(Type type, DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, checkConcurrency, updateBehavior, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, checkConcurrency, updateBehavior, transactionID);
        }

        /// <summary>
        /// This is the only Update that takes a CommonCommand condition, and it has no form with a
        /// transaction identifier.
        /// </summary>
        public int Update(Type type, CommonCommand conditionCommand, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(conditionCommand, values);
        }

        public int Update(Type type, DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, checkConcurrency, updateBehavior, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, checkConcurrency, updateBehavior, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, updateBehavior, transactionID);
        }

        /// <summary>
        /// Single-row Update with a concurrency flag and a transaction identifier.
        /// </summary>
        public int Update(Type type, DataRow dataRow, bool checkConcurrency, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, checkConcurrency, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, string[] columnNames, bool checkConcurrency, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, checkConcurrency, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, bool checkConcurrency, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, checkConcurrency, transactionID);
        }

        public int Update(Type type, DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, updateBehavior, transactionID);
        }

        public int Update(Type type, DataTable dataTable, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, updateBehavior, transactionID);
        }

        public int Update(Type type, DataRow dataRow, string[] columnNames, bool checkConcurrency, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, columnNames, checkConcurrency, transactionID);
        }

        public int Update(Type type, DataTable dataTable, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames);
        }

        public int Update(Type type, DataTable dataTable)
        {
            return this.GetDataTableAdapter(type).Update(dataTable);
        }

        public int Update(Type type, DataRow dataRow, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, columnNames);
        }

        /// <summary>
        /// Update(t, rows) with rows typed DataRow[] binds here, not to Update(Type, object[]).
        /// DataRow[] is a better match than object[], even though array covariance would allow
        /// either.
        /// </summary>
        public int Update(Type type, DataRow[] dataRows)
        {
            return this.GetDataTableAdapter(type).Update(dataRows);
        }

        public int Update(Type type, DataRow[] dataRows, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames);
        }

        /// <summary>
        /// Single-row Update with no options. Update(t, row, null) does not compile, because
        /// string[] and string both accept null and neither is better.
        /// </summary>
        public int Update(Type type, DataRow dataRow)
        {
            return this.GetDataTableAdapter(type).Update(dataRow);
        }

        /// <summary>
        /// Reached when the array is statically object[] or another array type not matched by a
        /// more specific overload.
        /// </summary>
        public int Update(Type type, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(values);
        }

        public int Update(Type type, object[] primaryKeys, Dictionary<string, object> values)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, values);
        }

        /// <summary>
        /// Positional forms can tie. With cols and keys both typed string[] and vals typed
        /// object[], Update(t, cols, keys, vals) fits this overload and Update(Type, object[],
        /// string[], object[]). Each is better for one argument, so the call is ambiguous. Type the
        /// second or first array as object[] to choose.
        /// </summary>
        public int Update(Type type, string[] columnNames, object[] originalValues, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(columnNames, originalValues, values);
        }

        /// <summary>
        /// Both dictionaries hold string keys. The original values come first and the new values
        /// second, and nothing here checks that their key sets match.
        /// </summary>
        public int Update(Type type, Dictionary<string, object> originalValues, Dictionary<string, object> values)
        {
            return this.GetDataTableAdapter(type).Update(originalValues, values);
        }

        public int Update(Type type, object[] primaryKeys, string[] columnNames, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, columnNames, values);
        }

        /// <summary>
        /// Update(t, names, vals) with names typed string[] binds here, not to Update(Type,
        /// object[], object[]). Key values held in a string[] are therefore read as column names
        /// unless cast to object[].
        /// </summary>
        public int Update(Type type, string[] columnNames, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(columnNames, values);
        }

        public int Update(Type type, Dictionary<string, object> values)
        {
            return this.GetDataTableAdapter(type).Update(values);
        }

        /// <summary>
        /// Key-based Update. Keys and values are both object[], so swapping them compiles without
        /// error.
        /// </summary>
        public int Update(Type type, object[] primaryKeys, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, values);
        }

        public int Update(Type type, DataRow[] dataRows, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, updateBehavior);
        }

        /// <summary>
        /// Update(t, rows, "tx") with rows typed DataRow[] binds to Update(Type, DataRow[], string)
        /// instead.
        /// </summary>
        public int Update(Type type, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(values, transactionID);
        }

        public int Update(Type type, DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, checkConcurrency, updateBehavior);
        }

        public int Update(Type type, DataRow[] dataRows, string[] columnNames, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, updateBehavior);
        }

        public int Update(Type type, string[] columnNames, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(columnNames, values, transactionID);
        }

        /// <summary>
        /// Ties with the transactional Update(Type, string[], object[], object[], string) in the
        /// same way as the non-transactional pair. Passing string[] for both leading arrays is
        /// ambiguous.
        /// </summary>
        public int Update(Type type, object[] primaryKeys, string[] columnNames, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, columnNames, values, transactionID);
        }

        public int Update(Type type, object[] primaryKeys, Dictionary<string, object> values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, values, transactionID);
        }

        /// <summary>
        /// Update(t, dict, null) does not compile, because string and Dictionary&lt;string,
        /// object&gt; both accept null and neither converts to the other.
        /// </summary>
        public int Update(Type type, Dictionary<string, object> values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(values, transactionID);
        }

        public int Update(Type type, object[] primaryKeys, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, values, transactionID);
        }

        public int Update(Type type, DataTable dataTable, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, transactionID);
        }

        /// <summary>
        /// Transactional row-array Update. It is preferred over the object[] values overload when
        /// the rows are typed DataRow[].
        /// </summary>
        public int Update(Type type, DataRow[] dataRows, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, checkConcurrency, updateBehavior);
        }

        public int Update(Type type, DataTable dataTable, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, checkConcurrency, updateBehavior);
        }

        public int Update(Type type, DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, checkConcurrency, updateBehavior);
        }

        public int Update(Type type, DataRow dataRow, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, transactionID);
        }

        public int Update(Type type, DataRow dataRow, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, columnNames, transactionID);
        }

        /// <summary>
        /// Transactional form of Update(Type, string[], object[], object[]), with the original
        /// values before the new ones.
        /// </summary>
        public int Update(Type type, string[] columnNames, object[] originalValues, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(columnNames, originalValues, values, transactionID);
        }

        public int Update(Type type, DataRow[] dataRows, bool checkConcurrency)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, checkConcurrency);
        }

        public int Update(Type type, DataTable dataTable, string[] columnNames, bool checkConcurrency)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, checkConcurrency);
        }

        public int Update(Type type, DataRow dataRow, bool checkConcurrency)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, checkConcurrency);
        }

        /// <summary>
        /// The last overload: column-limited row-array Update with a concurrency flag. Like every
        /// method above, it returns the adapter's int result unchanged.
        /// </summary>
        public int Update(Type type, DataRow[] dataRows, string[] columnNames, bool checkConcurrency)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, checkConcurrency);
        }
    }
}
