/*
 * Declares the contract for an adapter that deletes, checks, fills, fetches, lists, inserts,
 * updates and saves data objects. Each operation comes as a family of overloads that mix the same
 * pieces: a key given as an object array, as a single object or through the data object itself;
 * columns given as names or as ColumnExpression values; a filter given as CommonCommand or
 * ConditionExpression; a startRecord/maxRecords window; and a trailing string transactionID. The
 * interface extends ITransactionManager, so implementers supply those members as well. None of the
 * overloads has default values, so every one must be implemented, and adding a member breaks each
 * implementing class.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;

using BriteLio.Data.Expressions;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// IDataObjectAdapter의 요약 설명입니다.
	/// </summary>
	public interface IDataObjectAdapter : ITransactionManager
	{
		/// <summary>
		/// Delete has a key-array form and a data-object form. An argument whose static type is
		/// object[] binds to the key-array overload, but the same array held in a variable typed
		/// object binds to Delete(object dataObject). A bare null literal picks Delete(object[])
		/// because object[] is the more specific type.
		/// </summary>
		int Delete( object[] primaryKeys );
		int Delete( object dataObject );
		int Delete( object dataObject , string transactionID );
		int Delete( object[] primaryKeys , string transactionID );
		/// <summary>
		/// Exists splits between key-array and data-object forms the same way Delete does, with the
		/// same binding rules for null and for arrays typed as object.
		/// </summary>
		bool Exists( object dataObject );
		bool Exists( object[] primaryKeys );
		bool Exists( object[] primaryKeys , string transactionID );
		bool Exists( object dataObject , string transactionID );
		/// <summary>
		/// Fill writes into a dataObject that the caller supplies and returns an int. When the
		/// second argument is a string, the transactionID overload is chosen, so Fill(obj, "Name")
		/// passes "Name" as a transaction ID, not as a column. A column list must be a string[]
		/// even when it holds a single column.
		/// </summary>
		int Fill( object dataObject , string transactionID );
		int Fill( object dataObject , object[] primaryKeys , string transactionID );
		int Fill( object dataObject , string[] columnNames , string transactionID );
		int Fill( object dataObject , object[] primaryKeys , string[] columnNames , string transactionID );
		/// <summary>
		/// These overloads repeat the ones above in the same argument order, minus the final
		/// transactionID.
		/// </summary>
		int Fill( object dataObject, object[] primaryKeys, string[] columnNames );
		int Fill( object dataObject, string[] columnNames );
		int Fill( object dataObject, object[] primaryKeys );
		int Fill( object dataObject );
		/// <summary>
		/// GetData returns an object instead of filling one. A single string or number passed alone
		/// binds to GetData(object dataObject), not to the key-array form. For one scalar key, use
		/// GetDataByPrimaryKey or wrap the key as new object[] { key }.
		/// </summary>
		object GetData( object dataObject , string[] columnNames , string transactionID );
		object GetData( object[] primaryKeys );
		object GetData( object[] primaryKeys , string[] columnNames , string transactionID );
		object GetData( object[] primaryKeys , string transactionID );
		object GetData( object dataObject , string transactionID );
		object GetData( object[] primaryKeys , string[] columnNames );
		object GetData( object dataObject , string[] columnNames );
		object GetData( object dataObject );
		/// <summary>
		/// GetDataList has one overload for each combination of column list, CommonCommand filter,
		/// startRecord/maxRecords window and transactionID. GetDataList("x") binds to the
		/// transactionID form. GetDataList(null) does not compile, because both string and string[]
		/// overloads apply and neither type is more specific.
		/// </summary>
		System.Collections.IList GetDataList( string[] columnNames , int startRecord , int maxRecords , string transactionID );
		System.Collections.IList GetDataList( int startRecord , int maxRecords , string transactionID );
		System.Collections.IList GetDataList( CommonCommand conditionCommand , string transactionID );
		System.Collections.IList GetDataList( string[] columnNames , CommonCommand conditionCommand , string transactionID );
		System.Collections.IList GetDataList( string[] columnNames , CommonCommand conditionCommand , int startRecord , int maxRecords , string transactionID );
		System.Collections.IList GetDataList( CommonCommand conditionCommand , int startRecord , int maxRecords , string transactionID );
		System.Collections.IList GetDataList( string[] columnNames , string transactionID );
		System.Collections.IList GetDataList( string transactionID );
		/// <summary>
		/// The forms without a transaction start here and keep the argument order used above.
		/// </summary>
		System.Collections.IList GetDataList( string[] columnNames , int startRecord , int maxRecords );
		System.Collections.IList GetDataList( int startRecord , int maxRecords );
		System.Collections.IList GetDataList( string[] columnNames , CommonCommand conditionCommand , int startRecord , int maxRecords );
		System.Collections.IList GetDataList( CommonCommand conditionCommand , int startRecord , int maxRecords );
		System.Collections.IList GetDataList( string[] columnNames );
		System.Collections.IList GetDataList();
		System.Collections.IList GetDataList( string[] columnNames , CommonCommand conditionCommand );
		System.Collections.IList GetDataList( CommonCommand conditionCommand );
		/// <summary>
		/// GetEnumerator repeats the GetDataList combinations but returns IEnumerable rather than
		/// IList. Even the parameterless overload returns an IEnumerable, not an enumerator, so
		/// callers iterate the value it returns.
		/// </summary>
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , int startRecord , int maxRecords , string transactionID );
		System.Collections.IEnumerable GetEnumerator( int startRecord , int maxRecords , string transactionID );
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , CommonCommand conditionCommand , int startRecord , int maxRecords , string transactionID );
		System.Collections.IEnumerable GetEnumerator( CommonCommand conditionCommand , int startRecord , int maxRecords , string transactionID );
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , string transactionID );
		System.Collections.IEnumerable GetEnumerator( string transactionID );
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , CommonCommand conditionCommand , string transactionID );
		System.Collections.IEnumerable GetEnumerator( CommonCommand conditionCommand , string transactionID );
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , int startRecord , int maxRecords );
		System.Collections.IEnumerable GetEnumerator( int startRecord , int maxRecords );
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , CommonCommand conditionCommand , int startRecord , int maxRecords );
		System.Collections.IEnumerable GetEnumerator( CommonCommand conditionCommand , int startRecord , int maxRecords );
		System.Collections.IEnumerable GetEnumerator( string[] columnNames );
		System.Collections.IEnumerable GetEnumerator();
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , CommonCommand conditionCommand );
		System.Collections.IEnumerable GetEnumerator( CommonCommand conditionCommand );
		/// <summary>
		/// Insert accepts an optional column list and an optional transactionID. A lone string
		/// after dataObject again selects the transactionID overload, not a column.
		/// </summary>
		int Insert( object dataObject , string[] columnNames );
		int Insert( object dataObject );
		int Insert( object dataObject , string[] columnNames , string transactionID );
		int Insert( object dataObject , string transactionID );
		/// <summary>
		/// Save offers the same four shapes as Insert, and string arguments bind the same way.
		/// </summary>
		int Save( object dataObject , string transactionID );
		int Save( object dataObject , string[] columnNames );
		int Save( object dataObject , string[] columnNames , string transactionID );
		int Save( object dataObject );
		/// <summary>
		/// Update takes either a dataObject alone or primaryKeys followed by dataObject. This is
		/// the reverse of Fill, which takes dataObject before primaryKeys.
		/// </summary>
		int Update( object dataObject , string transactionID );
		int Update( object[] primaryKeys , object dataObject , string[] columnNames );
		int Update( object dataObject , string[] columnNames );
		int Update( object[] primaryKeys , object dataObject );
		int Update( object dataObject );
		int Update( object[] primaryKeys , object dataObject , string[] columnNames , string transactionID );
		int Update( object[] primaryKeys , object dataObject , string transactionID );
		int Update( object dataObject , string[] columnNames , string transactionID );

		/// <summary>
		/// Single-key forms take one object instead of an object array. FillByPrimaryKey puts
		/// dataObject first and the key second.
		/// </summary>
		int FillByPrimaryKey( object dataObject, object primaryKey );
		int FillByPrimaryKey( object dataObject, object primaryKey, string[] columnNames );
		/// <summary>
		/// GetDataByPrimaryKey is the way to fetch by one scalar key, since GetData(object) treats
		/// a lone argument as a data object.
		/// </summary>
		object GetDataByPrimaryKey( object primaryKey );
		object GetDataByPrimaryKey( object primaryKey , string[] columnNames );
		int DeleteByPrimaryKey( object primaryKey );
		/// <summary>
		/// UpdateByPrimaryKey takes primaryKey first and dataObject second, the opposite of
		/// FillByPrimaryKey. Both parameters are typed object, so swapped arguments still compile
		/// without any error.
		/// </summary>
		int UpdateByPrimaryKey( object primaryKey, object dataObject );
		int UpdateByPrimaryKey( object primaryKey, object dataObject, string[] columnNames );
		bool ExistsByPrimaryKey( object primaryKey );

		/// <summary>
		/// GetDataByCondition returns a single object for a filter, whereas GetDataList with the
		/// same filter returns an IList. CommonCommand and ConditionExpression forms sit side by
		/// side here.
		/// </summary>
		object GetDataByCondition( CommonCommand conditionCommand );
		object GetDataByCondition( string[] columnNames , CommonCommand conditionCommand );
		object GetDataByCondition( ConditionExpression conditionExpression );
		object GetDataByCondition( string[] columnNames , ConditionExpression conditionExpression );
		/// <summary>
		/// ConditionExpression counterparts of the CommonCommand list and sequence overloads, with
		/// optional columns and window.
		/// </summary>
		System.Collections.IList GetDataList( ConditionExpression conditionExpression );
		System.Collections.IList GetDataList( string[] columnNames , ConditionExpression conditionExpression );
		System.Collections.IList GetDataList( ConditionExpression conditionExpression , int startRecord , int maxRecords );
		System.Collections.IList GetDataList( string[] columnNames , ConditionExpression conditionExpression , int startRecord , int maxRecords );
		System.Collections.IEnumerable GetEnumerator( ConditionExpression conditionExpression );
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , ConditionExpression conditionExpression );
		System.Collections.IEnumerable GetEnumerator( ConditionExpression conditionExpression , int startRecord , int maxRecords );
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , ConditionExpression conditionExpression , int startRecord , int maxRecords );

		/// <summary>
		/// ColumnExpression[] overloads parallel the string[] column-name ones for Fill, GetData,
		/// Insert, Update, Save, GetDataList and GetEnumerator. Fill(obj, null) and similar calls
		/// are ambiguous at compile time whenever both array forms exist with the same other
		/// parameters. Cast the null to the intended array type.
		/// </summary>
		int Fill( object dataObject , object[] primaryKeys , ColumnExpression[] columnExpressions );
		int Fill( object dataObject , ColumnExpression[] columnExpressions );
		object GetData( object[] primaryKeys , ColumnExpression[] columnExpressions );
		object GetData( object dataObject , ColumnExpression[] columnExpressions );
		int Insert( object dataObject , ColumnExpression[] columnExpressions );
		int Update( object dataObject , ColumnExpression[] columnExpressions );
		int Update( object[] primaryKeys , object dataObject , ColumnExpression[] columnExpressions );
		int Save( object dataObject , ColumnExpression[] columnExpressions );
		System.Collections.IList GetDataList( ColumnExpression[] columnExpressions );
		System.Collections.IList GetDataList( ColumnExpression[] columnExpressions , int startRecord , int maxRecords );
		System.Collections.IEnumerable GetEnumerator( ColumnExpression[] columnExpressions );
		System.Collections.IEnumerable GetEnumerator( ColumnExpression[] columnExpressions , int startRecord , int maxRecords );

		/// <summary>
		/// Single-key and condition overloads that take ColumnExpression[], matching the string[]
		/// versions above.
		/// </summary>
		int FillByPrimaryKey( object dataObject, object primaryKey, ColumnExpression[] columnExpressions );
		object GetDataByPrimaryKey( object primaryKey , ColumnExpression[] columnExpressions );
		int UpdateByPrimaryKey( object primaryKey, object dataObject, ColumnExpression[] columnExpressions );
		object GetDataByCondition( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression );
		System.Collections.IList GetDataList( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression );
		System.Collections.IList GetDataList( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression , int startRecord , int maxRecords );
		System.Collections.IEnumerable GetEnumerator( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression );
		System.Collections.IEnumerable GetEnumerator( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression , int startRecord , int maxRecords );


		/// <summary>
		/// Single-key overloads repeated with a trailing transactionID. FillByPrimaryKey(obj, key,
		/// "x") binds to the three-argument form here, where "x" is a transaction ID, not a column
		/// list.
		/// </summary>
		int FillByPrimaryKey( object dataObject, object primaryKey, string transactionID );
		int FillByPrimaryKey( object dataObject, object primaryKey, string[] columnNames, string transactionID );
		object GetDataByPrimaryKey( object primaryKey, string transactionID );
		object GetDataByPrimaryKey( object primaryKey , string[] columnNames, string transactionID );
		int DeleteByPrimaryKey( object primaryKey, string transactionID );
		int UpdateByPrimaryKey( object primaryKey, object dataObject, string transactionID );
		int UpdateByPrimaryKey( object primaryKey, object dataObject, string[] columnNames, string transactionID );
		bool ExistsByPrimaryKey( object primaryKey, string transactionID );


		/// <summary>
		/// Condition overloads with a trailing transactionID, covering both filter types for
		/// single-object, list and sequence results.
		/// </summary>
		object GetDataByCondition( CommonCommand conditionCommand, string transactionID );
		object GetDataByCondition( string[] columnNames , CommonCommand conditionCommand, string transactionID );
		object GetDataByCondition( ConditionExpression conditionExpression, string transactionID );
		object GetDataByCondition( string[] columnNames, ConditionExpression conditionExpression, string transactionID );
		System.Collections.IList GetDataList( ConditionExpression conditionExpression, string transactionID);
		System.Collections.IList GetDataList( string[] columnNames , ConditionExpression conditionExpression, string transactionID);
		System.Collections.IList GetDataList( ConditionExpression conditionExpression , int startRecord , int maxRecords, string transactionID);
		System.Collections.IList GetDataList( string[] columnNames , ConditionExpression conditionExpression , int startRecord , int maxRecords, string transactionID);
		System.Collections.IEnumerable GetEnumerator( ConditionExpression conditionExpression, string transactionID);
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , ConditionExpression conditionExpression, string transactionID);
		System.Collections.IEnumerable GetEnumerator( ConditionExpression conditionExpression , int startRecord , int maxRecords, string transactionID);
		System.Collections.IEnumerable GetEnumerator( string[] columnNames , ConditionExpression conditionExpression , int startRecord , int maxRecords, string transactionID);

		/// <summary>
		/// ColumnExpression[] overloads repeated with a trailing transactionID, in the same order
		/// as their counterparts without one.
		/// </summary>
		int Fill( object dataObject , object[] primaryKeys , ColumnExpression[] columnExpressions, string transactionID);
		int Fill( object dataObject , ColumnExpression[] columnExpressions, string transactionID );
		object GetData( object[] primaryKeys , ColumnExpression[] columnExpressions, string transactionID );
		object GetData( object dataObject , ColumnExpression[] columnExpressions, string transactionID );
		int Insert( object dataObject , ColumnExpression[] columnExpressions, string transactionID );
		int Update( object dataObject , ColumnExpression[] columnExpressions, string transactionID );
		int Update( object[] primaryKeys , object dataObject , ColumnExpression[] columnExpressions, string transactionID );
		int Save( object dataObject , ColumnExpression[] columnExpressions, string transactionID );
		System.Collections.IList GetDataList( ColumnExpression[] columnExpressions, string transactionID );
		System.Collections.IList GetDataList( ColumnExpression[] columnExpressions , int startRecord , int maxRecords, string transactionID);
		System.Collections.IEnumerable GetEnumerator( ColumnExpression[] columnExpressions, string transactionID);
		System.Collections.IEnumerable GetEnumerator( ColumnExpression[] columnExpressions , int startRecord , int maxRecords, string transactionID );

		/// <summary>
		/// The last group combines single-key or condition access with ColumnExpression[] columns
		/// and a trailing transactionID. Its result types match the earlier forms: int for fill and
		/// update, object for one record, IList for lists and IEnumerable for sequences.
		/// </summary>
		int FillByPrimaryKey( object dataObject, object primaryKey, ColumnExpression[] columnExpressions, string transactionID );
		object GetDataByPrimaryKey( object primaryKey , ColumnExpression[] columnExpressions, string transactionID );
		int UpdateByPrimaryKey( object primaryKey, object dataObject, ColumnExpression[] columnExpressions, string transactionID );
		object GetDataByCondition( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression, string transactionID);
		System.Collections.IList GetDataList( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression, string transactionID);
		System.Collections.IList GetDataList( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression , int startRecord , int maxRecords, string transactionID );
		System.Collections.IEnumerable GetEnumerator( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression, string transactionID);
		System.Collections.IEnumerable GetEnumerator( ColumnExpression[] columnExpressions , ConditionExpression conditionExpression , int startRecord , int maxRecords, string transactionID);

	}
}
