/*
 * Declares operations over System.Data DataSet objects in two parallel families of overloads. One
 * family names tables and columns with strings and gives conditions as CommonCommand; the other
 * uses TableExpression, ColumnExpression and ConditionExpression. Nearly every operation comes in
 * a pair: one form without a transaction and one ending in a string transactionID. The interface
 * also inherits ITransactionManager. GetData returns a DataSet, while Fill, Update and
 * FillByRelation receive one from the caller.
 */
using System.Collections.Generic;
using System.Data;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Common
{
    /// <summary>
    /// An implementer must supply every overload listed here plus the inherited ITransactionManager
    /// members, so adding an overload forces a change in every implementation.
    /// </summary>
    public interface IDataSetAdapter : ITransactionManager
    {
        /// <summary>
        /// Deletes choose rows either by an object[] of keys or by a CommonCommand condition, and
        /// each of these also has a form with a trailing transactionID.
        /// </summary>
        int DeleteByRelation(string tableName, object[] primaryKeys);
        int DeleteByRelation(string tableName, CommonCommand conditionCommand);
        int DeleteByRelation(string tableName, object[] primaryKeys, string transactionID);
        int DeleteByRelation(string tableName, CommonCommand conditionCommand, string transactionID);
        /// <summary>
        /// The three command executors differ only in what they return: int, IDataReader or object.
        /// Each has a form with a transactionID and a form without one.
        /// </summary>
        int ExecuteNonQueryCommand(CommonCommand commonCommand, string transactionID);
        int ExecuteNonQueryCommand(CommonCommand commonCommand);
        /// <summary>
        /// IDataReader extends IDisposable, so the caller receives the reader and should dispose
        /// it, for example with a using block, once reading is done.
        /// </summary>
        IDataReader ExecuteReaderCommand(CommonCommand commonCommand);
        IDataReader ExecuteReaderCommand(CommonCommand commonCommand, string transactionID);
        object ExecuteScalarCommand(CommonCommand commonCommand, string transactionID);
        object ExecuteScalarCommand(CommonCommand commonCommand);
        /// <summary>
        /// GetData, Fill and Update each have eight string-based overloads, one for every
        /// combination of optional tableNames, columnNamesDictionary and transactionID. Because
        /// string, string[], Dictionary&lt;string, string[]&gt; and the expression types all accept
        /// null, a call such as Fill(ds, null) is ambiguous and will not compile. Cast the null to
        /// the intended parameter type.
        /// </summary>
        int Fill(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID);
        int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary);
        int Fill(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary);
        int Fill(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID);
        int Fill(DataSet dataSet, string transactionID);
        int Fill(DataSet dataSet, string[] tableNames, string transactionID);
        int Fill(DataSet dataSet, string[] tableNames);
        int Fill(DataSet dataSet);
        /// <summary>
        /// The argument order in relation overloads depends on the selector. The primaryKeys form
        /// puts the keys before the column dictionary, while the condition form puts the dictionary
        /// first and the condition after it. viewMode and then the optional transactionID come
        /// last.
        /// </summary>
        int FillByRelation(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode);
        int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode);
        int FillByRelation(DataSet dataSet, string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID);
        int FillByRelation(DataSet dataSet, string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID);
        /// <summary>
        /// GetData mirrors the Fill overloads above, but it has no DataSet parameter and returns a
        /// DataSet instead of an int.
        /// </summary>
        DataSet GetData(string[] tableNames, string transactionID);
        DataSet GetData(string transactionID);
        DataSet GetData(Dictionary<string, string[]> columnNamesDictionary);
        DataSet GetData(string[] tableNames);
        DataSet GetData();
        DataSet GetData(Dictionary<string, string[]> columnNamesDictionary, string transactionID);
        DataSet GetData(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary);
        DataSet GetData(string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID);
        DataSet GetDataByRelation(string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode, string transactionID);
        DataSet GetDataByRelation(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode, string transactionID);
        DataSet GetDataByRelation(string tableName, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, bool viewMode);
        DataSet GetDataByRelation(string tableName, Dictionary<string, string[]> columnNamesDictionary, CommonCommand conditionCommand, bool viewMode);
        /// <summary>
        /// Update takes the caller's DataSet with the same table-name, column-dictionary and
        /// transactionID combinations as Fill and GetData.
        /// </summary>
        int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary);
        int Update(DataSet dataSet, string transactionID);
        int Update(DataSet dataSet, string[] tableNames, string transactionID);
        int Update(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary);
        int Update(DataSet dataSet, Dictionary<string, string[]> columnNamesDictionary, string transactionID);
        int Update(DataSet dataSet, string[] tableNames);
        int Update(DataSet dataSet);
        int Update(DataSet dataSet, string[] tableNames, Dictionary<string, string[]> columnNamesDictionary, string transactionID);

        /// <summary>
        /// The expression-based GetData, Fill and Update overloads take a TableExpression array, a
        /// dictionary from TableExpression to ColumnExpression arrays, or both. Each of these
        /// shapes is repeated further down with a transactionID.
        /// </summary>
        DataSet GetData(TableExpression[] tableExpressions);
        int Fill(DataSet dataSet, TableExpression[] tableExpressions);
        int Update(DataSet dataSet, TableExpression[] tableExpressions);
        /// <summary>
        /// A Dictionary keyed by TableExpression uses that type's Equals and GetHashCode through
        /// the default comparer unless it was built with another comparer. Whether two
        /// TableExpression instances count as the same key therefore depends on how that type
        /// defines equality.
        /// </summary>
        DataSet GetData(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary);
        int Fill(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary);
        int Update(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary);
        DataSet GetData(TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary);
        int Fill(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary);
        int Update(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary);

        /// <summary>
        /// Relation operations in this family select rows by an object[] of keys or by a
        /// ConditionExpression in place of a CommonCommand.
        /// </summary>
        DataSet GetDataByRelation(TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode);
        int FillByRelation(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode);
        /// <summary>
        /// The ByPrimaryKey variants take a single object key rather than an array. In this family
        /// they exist only for FillByRelation and DeleteByRelation.
        /// </summary>
        int FillByRelationByPrimaryKey(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode);
        DataSet GetDataByRelation(TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode);
        int FillByRelation(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode);

        /// <summary>
        /// Expression-based deletes take no DataSet and return an int, like the string-based
        /// DeleteByRelation overloads.
        /// </summary>
        int DeleteByRelation(TableExpression tableExpression, object[] primaryKeys);
        int DeleteByRelationByPrimaryKey(TableExpression tableExpression, object primaryKey);
        int DeleteByRelation(TableExpression tableExpression, ConditionExpression conditionExpression);
        /// <summary>
        /// The expression-based GetData, Fill and Update shapes from above repeat here with a
        /// trailing transactionID.
        /// </summary>
        DataSet GetData(TableExpression[] tableExpressions, string transactionID);
        int Fill(DataSet dataSet, TableExpression[] tableExpressions, string transactionID);
        int Update(DataSet dataSet, TableExpression[] tableExpressions, string transactionID);
        DataSet GetData(Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID);
        int Fill(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID);
        int Update(DataSet dataSet, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID);
        DataSet GetData(TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID);
        int Fill(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID);
        int Update(DataSet dataSet, TableExpression[] tableExpressions, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, string transactionID);
        /// <summary>
        /// These transactional relation reads and fills match the non-transactional forms above
        /// argument for argument, with transactionID added last.
        /// </summary>
        DataSet GetDataByRelation(TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID);
        int FillByRelation(DataSet dataSet, TableExpression tableExpression, object[] primaryKeys, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID);
        int FillByRelationByPrimaryKey(DataSet dataSet, TableExpression tableExpression, object primaryKey, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, bool viewMode, string transactionID);
        DataSet GetDataByRelation(TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID);
        int FillByRelation(DataSet dataSet, TableExpression tableExpression, Dictionary<TableExpression, ColumnExpression[]> columnExpressionsDictionary, ConditionExpression conditionExpression, bool viewMode, string transactionID);
        /// <summary>
        /// These are the transactional forms of the expression-based deletes, including the
        /// single-key ByPrimaryKey variant.
        /// </summary>
        int DeleteByRelation(TableExpression tableExpression, object[] primaryKeys, string transactionID);
        int DeleteByRelationByPrimaryKey(TableExpression tableExpression, object primaryKey, string transactionID);
        int DeleteByRelation(TableExpression tableExpression, ConditionExpression conditionExpression, string transactionID);
    }
}
