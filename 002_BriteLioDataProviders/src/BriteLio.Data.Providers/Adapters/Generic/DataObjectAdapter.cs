/*
 * Gives a typed face to a non-generic DataObjectAdapter: each call forwards to the wrapped
 * adapter, passing T values as objects and casting single results back to T, turning lists into
 * IList<T> through ToList and sequences into IEnumerable<T> through a deferred Cast. The reader
 * members let a caller build mapping info once with BuildMappingInfo and then feed that same info,
 * unchanged, to GetEnumerator or FillDataObjectList over a reader of its own. No state is kept
 * here beyond the wrapped adapter.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using BriteLio.Data.Common;
using BriteLio.Data.Common.Builders;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Providers.Adapters.Generic
{
	/// <summary>
	/// Represents the adapter for plain objects of type T (Generic Version): a typed wrapper around DataObjectAdapter.
	/// </summary>
	/// <typeparam name="T">Data object type</typeparam>
	public class DataObjectAdapter<T>
	{
		/// <summary>
		/// The adapter every member forwards to; it is protected so a subclass can reach it, and it
		/// is never checked for null here, so a null adapter fails on the first call.
		/// </summary>
		protected DataObjectAdapter adapter;

		#region Properties

		public CommandBuilder CommandBuilder
		{
			get
			{
				return adapter.CommandBuilder;
			}
		}

		public DataTableMapping DefaultDataTableMapping
		{
			get
			{
				return adapter.DefaultDataTableMapping;
			}
		}

		#endregion

		#region Constructors

		public DataObjectAdapter(DataObjectAdapter adapter)
		{
			this.adapter = adapter;
		}

		#endregion

		private static IList<T> ToList(IList dataObjectList)
		{
			// If the list already is an IList<T> it is returned as is, so the caller gets the
			// adapter's own list and no copy is made.
			IList<T> list = dataObjectList as IList<T>;
			if (list == null)
			{
				// Otherwise every element is cast to T into a new List<T>; an element that is not
				// a T throws InvalidCastException, and a null dataObjectList makes Cast throw
				// ArgumentNullException.
				list = dataObjectList.Cast<T>().ToList();
			}
			return list;
		}

		#region Data Access Methods

		public virtual T GetData(T dataObject)
		{
			// The cast throws InvalidCastException if the adapter returns another type; a null
			// result stays null when T is a reference type but throws NullReferenceException when
			// T is a value type.
			return (T)adapter.GetData(dataObject);
		}

		public virtual T GetData(T dataObject, ColumnExpression[] columnExpressions)
		{
			return (T)adapter.GetData(dataObject, columnExpressions);
		}

		public virtual T GetData(object[] primaryKeys)
		{
			// The key array is passed through unchecked, so its length and order are left to the
			// adapter.
			return (T)adapter.GetData(primaryKeys);
		}

		public virtual T GetData(object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return (T)adapter.GetData(primaryKeys, columnExpressions);
		}

		public virtual T GetDataByPrimaryKey(object primaryKey)
		{
			// Single key value instead of an array, with the same cast back to T.
			return (T)adapter.GetDataByPrimaryKey(primaryKey);
		}

		public virtual T GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions)
		{
			return (T)adapter.GetDataByPrimaryKey(primaryKey, columnExpressions);
		}

		public virtual bool Exists(T dataObject)
		{
			// When T is a value type it is boxed, so the adapter works on a copy; with a reference
			// type the caller's own object is passed.
			return adapter.Exists(dataObject);
		}

		public virtual bool Exists(object[] primaryKeys)
		{
			return adapter.Exists(primaryKeys);
		}

		public virtual int Delete(T dataObject)
		{
			return adapter.Delete(dataObject);
		}

		public virtual int Delete(object[] primaryKeys)
		{
			return adapter.Delete(primaryKeys);
		}

		public virtual int Insert(T dataObject)
		{
			// For a value type T, anything the adapter writes into the boxed object is not seen by
			// the caller, since the box is a separate copy.
			return adapter.Insert(dataObject);
		}

		public virtual int Insert(T dataObject, ColumnExpression[] columnExpressions)
		{
			return adapter.Insert(dataObject, columnExpressions);
		}

		public virtual int Save(T dataObject)
		{
			// Returns the adapter's int result unchanged.
			return adapter.Save(dataObject);
		}

		public virtual int Save(T dataObject, ColumnExpression[] columnExpressions)
		{
			return adapter.Save(dataObject, columnExpressions);
		}

		public virtual int Update(T dataObject)
		{
			return adapter.Update(dataObject);
		}

		public virtual int Update(T dataObject, ColumnExpression[] columnExpressions)
		{
			return adapter.Update(dataObject, columnExpressions);
		}

		public virtual int Update(object[] primaryKeys, T dataObject)
		{
			return adapter.Update(primaryKeys, dataObject);
		}

		public virtual int Update(object[] primaryKeys, T dataObject, ColumnExpression[] columnExpressions)
		{
			return adapter.Update(primaryKeys, dataObject, columnExpressions);
		}

		public virtual int UpdateByCondition(T dataObject, ConditionExpression conditionExpression)
		{
			// The condition goes through as built; a null condition is not checked here.
			return adapter.UpdateByCondition(dataObject, conditionExpression);
		}

		public virtual int UpdateByCondition(T dataObject, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return adapter.UpdateByCondition(dataObject, columnExpressions, conditionExpression);
		}

		#endregion

		#region Lists and Enumerators

		public virtual IList<T> GetDataList()
		{
			// ToList turns the adapter's untyped list into IList<T>, reusing it when it is already
			// typed.
			return ToList(adapter.GetDataList());
		}

		public virtual IList<T> GetDataList(ColumnExpression[] columnExpressions)
		{
			return ToList(adapter.GetDataList(columnExpressions));
		}

		public virtual IList<T> GetDataList(ConditionExpression conditionExpression)
		{
			return ToList(adapter.GetDataList(conditionExpression));
		}

		public virtual IList<T> GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return ToList(adapter.GetDataList(columnExpressions, conditionExpression));
		}

		public virtual IList<T> GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return ToList(adapter.GetDataList(conditionExpression, startRecord, maxRecords));
		}

		public virtual IList<T> GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return ToList(adapter.GetDataList(columnExpressions, conditionExpression, startRecord, maxRecords));
		}

		public virtual IEnumerable<T> GetEnumerator()
		{
			// Cast<T> is deferred, so each item is cast only when the caller reaches it, and an
			// item of the wrong type fails during enumeration rather than here.
			return adapter.GetEnumerator().Cast<T>();
		}

		public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions)
		{
			return adapter.GetEnumerator(columnExpressions).Cast<T>();
		}

		public virtual IEnumerable<T> GetEnumerator(ConditionExpression conditionExpression)
		{
			return adapter.GetEnumerator(conditionExpression).Cast<T>();
		}

		public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return adapter.GetEnumerator(columnExpressions, conditionExpression).Cast<T>();
		}

		public virtual IEnumerable<T> GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			// startRecord and maxRecords are handed to the adapter as given, with no range check
			// here.
			return adapter.GetEnumerator(conditionExpression, startRecord, maxRecords).Cast<T>();
		}

		public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return adapter.GetEnumerator(columnExpressions, conditionExpression, startRecord, maxRecords).Cast<T>();
		}

		#endregion

		#region Reading a caller's reader

		/// <summary>
		/// Fills the five out values from the mapping; these are exactly the inputs the reader
		/// overloads below take, so call this first and pass its results on unchanged.
		/// </summary>
		public void BuildMappingInfo(DataTableMapping dataTableMapping, out List<string> columnNames, out IObjectAccessor objectAccessor, out Dictionary<string, DataConverter> propertyConverters, out Dictionary<string, string> sourceNames, out Dictionary<string, DbType> dbTypes)
		{
			adapter.BuildMappingInfo(dataTableMapping, out columnNames, out objectAccessor, out propertyConverters, out sourceNames, out dbTypes);
		}

		public IEnumerable<T> GetEnumerator(IDataReader dataReader, List<string> columnNames, IObjectAccessor objectAccessor, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes)
		{
			// The reader is the caller's; since Cast<T> is deferred, the adapter's sequence is
			// walked only while the caller enumerates the result.
			return adapter.GetEnumerator(dataReader, columnNames, objectAccessor, propertyConverters, sourceNames, dbTypes).Cast<T>();
		}

		public IEnumerable<T> GetEnumerator(IDataReader dataReader, List<string> columnNames, IObjectAccessor objectAccessor, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes, int startRecord, int maxRecords)
		{
			return adapter.GetEnumerator(dataReader, columnNames, objectAccessor, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords).Cast<T>();
		}

		public void FillDataObjectList(IDataReader dataReader, IList<T> dataObjectList, List<string> columnNames, IObjectAccessor objectAccessor, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes)
		{
			// The (IList) cast needs dataObjectList to also implement the non-generic IList, as
			// List<T> and arrays do; any other IList<T> throws InvalidCastException here.
			adapter.FillDataObjectList(dataReader, (IList)dataObjectList, columnNames, objectAccessor, propertyConverters, sourceNames, dbTypes);
		}

		public void FillDataObjectList(IDataReader dataReader, IList<T> dataObjectList, List<string> columnNames, IObjectAccessor objectAccessor, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes, int startRecord, int maxRecords)
		{
			// Paged form of the fill; startRecord and maxRecords go to the adapter unchanged.
			adapter.FillDataObjectList(dataReader, (IList)dataObjectList, columnNames, objectAccessor, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
		}

		#endregion
	}
}
