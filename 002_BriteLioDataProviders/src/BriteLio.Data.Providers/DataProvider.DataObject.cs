/*
 * Routes each data-object operation of the provider (delete, exists, fill, get, enumerate, list,
 * insert, save and update) to the adapter that GetDataObjectAdapter returns for a type. The
 * remaining arguments are passed through unchanged, and the adapter's result is returned as is.
 * Three layers stack: Type-taking overloads call the adapter; overloads without a Type take it
 * from dataObject.GetType() and re-enter the Type overload of the same name; generic overloads
 * supply typeof(T) and call a Type-taking overload. Nothing is stored between calls. Every method
 * is virtual and forwards through this, so an override of a Type overload also changes every
 * overload that forwards to it.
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
		/// The adapter is chosen from the type argument alone. primaryKey is never inspected here,
		/// so whether it is a single value, a composite or null is left to the adapter's
		/// DeleteByPrimaryKey. Its int result is returned unchanged.
		/// </summary>
		public virtual int DeleteDataObjectByPrimaryKey(Type type, object primaryKey)
		{
			return this.GetDataObjectAdapter(type).DeleteByPrimaryKey(primaryKey);
		}

		/// <summary>
		/// transactionID is handed to the adapter as given. This layer neither looks it up nor
		/// validates it, and a null identifier is passed through rather than replaced.
		/// </summary>
		public virtual int DeleteDataObjectByPrimaryKey(Type type, object primaryKey, string transactionID)
		{
			return this.GetDataObjectAdapter(type).DeleteByPrimaryKey(primaryKey, transactionID);
		}

		/// <summary>
		/// Unlike the int-returning operations, the adapter's answer here is a bool, and it is
		/// returned exactly as the adapter gives it.
		/// </summary>
		public virtual bool ExistsDataObjectByPrimaryKey(Type type, object primaryKey)
		{
			return this.GetDataObjectAdapter(type).ExistsByPrimaryKey(primaryKey);
		}

		public virtual bool ExistsDataObjectByPrimaryKey(Type type, object primaryKey, string transactionID)
		{
			return this.GetDataObjectAdapter(type).ExistsByPrimaryKey(primaryKey, transactionID);
		}

		/// <summary>
		/// type need not equal dataObject.GetType(). Passing a base type picks the base type's
		/// adapter even for a subclass instance. columnExpressions is forwarded unchanged, whether
		/// it is null, empty or full.
		/// </summary>
		public virtual int FillDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, columnExpressions);
		}

		/// <summary>
		/// primaryKeys travels as a separate argument alongside dataObject. Which of the two the
		/// adapter uses to locate data is decided inside its Fill, not here.
		/// </summary>
		public virtual int FillDataObject(Type type, object dataObject, object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, primaryKeys, columnExpressions);
		}

		public virtual int FillDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, columnExpressions, transactionID);
		}

		public virtual int FillDataObject(Type type, object dataObject, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Fill(dataObject, primaryKeys, columnExpressions, transactionID);
		}

		/// <summary>
		/// The adapter type comes from the instance's runtime type, so for an instance of a class
		/// Customer this becomes FillDataObject(typeof(Customer), ...). A null dataObject throws
		/// NullReferenceException at GetType() before any adapter is asked. The forward is a
		/// virtual call, so an override of the Type overload runs here too.
		/// </summary>
		public virtual int FillDataObject(object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, columnExpressions);
		}

		public virtual int FillDataObject(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, columnExpressions, transactionID);
		}

		/// <summary>
		/// primaryKeys is the second parameter, after dataObject. The runtime type of dataObject,
		/// not of the keys, picks the adapter.
		/// </summary>
		public virtual int FillDataObject(object dataObject, object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, primaryKeys, columnExpressions);
		}

		public virtual int FillDataObject(object dataObject, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.FillDataObject(dataObject.GetType(), dataObject, primaryKeys, columnExpressions, transactionID);
		}

		/// <summary>
		/// This takes one primaryKey object, whereas FillDataObject takes an object[]. Both are
		/// forwarded unchanged, so whether a composite key can be packed into this single object is
		/// the adapter's rule.
		/// </summary>
		public virtual int FillDataObjectByPrimaryKey(Type type, object dataObject, object primaryKey)
		{
			return this.GetDataObjectAdapter(type).FillByPrimaryKey(dataObject, primaryKey);
		}

		public virtual int FillDataObjectByPrimaryKey(Type type, object dataObject, object primaryKey, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).FillByPrimaryKey(dataObject, primaryKey, columnExpressions);
		}

		public virtual int FillDataObjectByPrimaryKey(Type type, object dataObject, object primaryKey, string transactionID)
		{
			return this.GetDataObjectAdapter(type).FillByPrimaryKey(dataObject, primaryKey, transactionID);
		}

		public virtual int FillDataObjectByPrimaryKey(Type type, object dataObject, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).FillByPrimaryKey(dataObject, primaryKey, columnExpressions, transactionID);
		}

		/// <summary>
		/// Argument order matters: dataObject comes first and primaryKey second, the reverse of
		/// UpdateDataObjectByPrimaryKey. A swapped call still compiles because both parameters are
		/// object, so keep this order when adding overloads.
		/// </summary>
		public virtual int FillDataObjectByPrimaryKey(object dataObject, object primaryKey)
		{
			return this.FillDataObjectByPrimaryKey(dataObject.GetType(), dataObject, primaryKey);
		}

		public virtual int FillDataObjectByPrimaryKey(object dataObject, object primaryKey, ColumnExpression[] columnExpressions)
		{
			return this.FillDataObjectByPrimaryKey(dataObject.GetType(), dataObject, primaryKey, columnExpressions);
		}

		public virtual int FillDataObjectByPrimaryKey(object dataObject, object primaryKey, string transactionID)
		{
			return this.FillDataObjectByPrimaryKey(dataObject.GetType(), dataObject, primaryKey, transactionID);
		}

		public virtual int FillDataObjectByPrimaryKey(object dataObject, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.FillDataObjectByPrimaryKey(dataObject.GetType(), dataObject, primaryKey, columnExpressions, transactionID);
		}

		/// <summary>
		/// The choice between this overload and the next depends on the static type of the second
		/// argument. An object[] variable binds here and is sent as primary keys. The same array
		/// typed as object, as in GetDataObject(t, (object)keys, cols), binds to the dataObject
		/// overload instead.
		/// </summary>
		public virtual object GetDataObject(Type type, object[] primaryKeys, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).GetData(primaryKeys, columnExpressions);
		}

		/// <summary>
		/// The adapter's result is returned as an untyped object without a check against type.
		/// Callers cast it, as GetDataObject&lt;T&gt; further down does.
		/// </summary>
		public virtual object GetDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).GetData(dataObject, columnExpressions);
		}

		public virtual object GetDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetData(dataObject, columnExpressions, transactionID);
		}

		public virtual object GetDataObject(Type type, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetData(primaryKeys, columnExpressions, transactionID);
		}

		/// <summary>
		/// This is the condition lookup without a column list. The following overloads put a
		/// ColumnExpression[] before the condition, matching the argument order of the adapter's
		/// GetDataByCondition.
		/// </summary>
		public virtual object GetDataObjectByCondition(Type type, ConditionExpression conditionExpression)
		{
			return this.GetDataObjectAdapter(type).GetDataByCondition(conditionExpression);
		}

		public virtual object GetDataObjectByCondition(Type type, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataByCondition(conditionExpression, transactionID);
		}

		public virtual object GetDataObjectByCondition(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.GetDataObjectAdapter(type).GetDataByCondition(columnExpressions, conditionExpression);
		}

		public virtual object GetDataObjectByCondition(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataByCondition(columnExpressions, conditionExpression, transactionID);
		}

		/// <summary>
		/// This is a single-key read. The returned object comes straight from the adapter's
		/// GetDataByPrimaryKey and is neither cast nor type-checked here.
		/// </summary>
		public virtual object GetDataObjectByPrimaryKey(Type type, object primaryKey)
		{
			return this.GetDataObjectAdapter(type).GetDataByPrimaryKey(primaryKey);
		}

		public virtual object GetDataObjectByPrimaryKey(Type type, object primaryKey, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataByPrimaryKey(primaryKey, transactionID);
		}

		public virtual object GetDataObjectByPrimaryKey(Type type, object primaryKey, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).GetDataByPrimaryKey(primaryKey, columnExpressions);
		}

		public virtual object GetDataObjectByPrimaryKey(Type type, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataByPrimaryKey(primaryKey, columnExpressions, transactionID);
		}

		/// <summary>
		/// The adapter's IEnumerable is returned without being iterated. Whatever work the sequence
		/// does on iteration therefore happens in the caller's loop, not in this method.
		/// </summary>
		public virtual IEnumerable GetDataObjectEnumerator(Type type, ConditionExpression conditionExpression)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(conditionExpression);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnExpressions);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnExpressions, conditionExpression);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnExpressions, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(conditionExpression, transactionID);
		}

		/// <summary>
		/// startRecord and maxRecords pass through unchecked. Zero, negative or oversized values
		/// reach the adapter as given, and their meaning, such as whether startRecord counts from
		/// zero, is set there.
		/// </summary>
		public virtual IEnumerable GetDataObjectEnumerator(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(conditionExpression, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnExpressions, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnExpressions, conditionExpression, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnExpressions, conditionExpression, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnExpressions, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// This is the widest enumerator overload, with columns, condition, paging and transaction
		/// in that order. Each shorter overload above omits some of these, and none fills in
		/// defaults before calling the adapter.
		/// </summary>
		public virtual IEnumerable GetDataObjectEnumerator(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetEnumerator(columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// This is the list counterpart of the enumerators. The caller gets the adapter's IList,
		/// which can be counted and indexed, rather than a sequence to iterate.
		/// </summary>
		public virtual IList GetDataObjectList(Type type, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnExpressions);
		}

		public virtual IList GetDataObjectList(Type type, ConditionExpression conditionExpression)
		{
			return this.GetDataObjectAdapter(type).GetDataList(conditionExpression);
		}

		public virtual IList GetDataObjectList(Type type, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(conditionExpression, transactionID);
		}

		public virtual IList GetDataObjectList(Type type, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnExpressions, transactionID);
		}

		public virtual IList GetDataObjectList(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnExpressions, conditionExpression);
		}

		public virtual IList GetDataObjectList(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnExpressions, conditionExpression, transactionID);
		}

		/// <summary>
		/// Paging values are forwarded unchecked, exactly as in the enumerator overloads. For
		/// example, startRecord 40 and maxRecords 20 reach GetDataList as 40 and 20.
		/// </summary>
		public virtual IList GetDataObjectList(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnExpressions, startRecord, maxRecords);
		}

		public virtual IList GetDataObjectList(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetDataList(conditionExpression, startRecord, maxRecords);
		}

		public virtual IList GetDataObjectList(Type type, ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnExpressions, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataObjectList(Type type, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(conditionExpression, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataObjectList(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnExpressions, conditionExpression, startRecord, maxRecords);
		}

		/// <summary>
		/// This is the widest list overload. Like the enumerators, the shorter list overloads call
		/// narrower adapter methods instead of passing default values to this one.
		/// </summary>
		public virtual IList GetDataObjectList(Type type, ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectAdapter(type).GetDataList(columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// With an explicit type, the caller can insert a subclass instance through a base type's
		/// adapter. The int result comes straight from the adapter's Insert.
		/// </summary>
		public virtual int InsertDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).Insert(dataObject, columnExpressions);
		}

		public virtual int InsertDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Insert(dataObject, columnExpressions, transactionID);
		}

		/// <summary>
		/// The runtime type decides the adapter, so a derived instance goes to the derived class's
		/// adapter. Use the Type overload above, or InsertDataObject&lt;T&gt;, to force a base
		/// type. A null dataObject throws at GetType().
		/// </summary>
		public virtual int InsertDataObject(object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.InsertDataObject(dataObject.GetType(), dataObject, columnExpressions);
		}

		public virtual int InsertDataObject(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.InsertDataObject(dataObject.GetType(), dataObject, columnExpressions, transactionID);
		}

		/// <summary>
		/// Save is a separate adapter call from Insert and Update. This layer does not choose
		/// between them, so any insert-or-update decision lies in the adapter's Save.
		/// </summary>
		public virtual int SaveDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).Save(dataObject, columnExpressions);
		}

		public virtual int SaveDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Save(dataObject, columnExpressions, transactionID);
		}

		public virtual int SaveDataObject(object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.SaveDataObject(dataObject.GetType(), dataObject, columnExpressions);
		}

		public virtual int SaveDataObject(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.SaveDataObject(dataObject.GetType(), dataObject, columnExpressions, transactionID);
		}

		/// <summary>
		/// This is the update without explicit keys. Only dataObject and the optional column list
		/// reach the adapter's Update.
		/// </summary>
		public virtual int UpdateDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).Update(dataObject, columnExpressions);
		}

		/// <summary>
		/// Here primaryKeys comes before dataObject, the opposite of FillDataObject, where the keys
		/// follow the object. Both orders are forwarded to the adapter exactly as received.
		/// </summary>
		public virtual int UpdateDataObject(Type type, object[] primaryKeys, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).Update(primaryKeys, dataObject, columnExpressions);
		}

		public virtual int UpdateDataObject(Type type, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Update(dataObject, columnExpressions, transactionID);
		}

		public virtual int UpdateDataObject(Type type, object[] primaryKeys, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).Update(primaryKeys, dataObject, columnExpressions, transactionID);
		}

		public virtual int UpdateDataObject(object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.UpdateDataObject(dataObject.GetType(), dataObject, columnExpressions);
		}

		public virtual int UpdateDataObject(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.UpdateDataObject(dataObject.GetType(), dataObject, columnExpressions, transactionID);
		}

		/// <summary>
		/// Even with explicit keys, the adapter is chosen from dataObject's runtime type.
		/// dataObject must therefore be non-null even though the keys are passed separately.
		/// </summary>
		public virtual int UpdateDataObject(object[] primaryKeys, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.UpdateDataObject(dataObject.GetType(), primaryKeys, dataObject, columnExpressions);
		}

		public virtual int UpdateDataObject(object[] primaryKeys, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.UpdateDataObject(dataObject.GetType(), primaryKeys, dataObject, columnExpressions, transactionID);
		}

		/// <summary>
		/// primaryKey precedes dataObject here, the reverse of FillDataObjectByPrimaryKey. Both are
		/// object, so a swapped call still compiles and reaches the adapter with the roles
		/// exchanged.
		/// </summary>
		public virtual int UpdateDataObjectByPrimaryKey(Type type, object primaryKey, object dataObject)
		{
			return this.GetDataObjectAdapter(type).UpdateByPrimaryKey(primaryKey, dataObject);
		}

		public virtual int UpdateDataObjectByPrimaryKey(Type type, object primaryKey, object dataObject, string transactionID)
		{
			return this.GetDataObjectAdapter(type).UpdateByPrimaryKey(primaryKey, dataObject, transactionID);
		}

		public virtual int UpdateDataObjectByPrimaryKey(Type type, object primaryKey, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.GetDataObjectAdapter(type).UpdateByPrimaryKey(primaryKey, dataObject, columnExpressions);
		}

		public virtual int UpdateDataObjectByPrimaryKey(Type type, object primaryKey, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.GetDataObjectAdapter(type).UpdateByPrimaryKey(primaryKey, dataObject, columnExpressions, transactionID);
		}

		/// <summary>
		/// The type comes from dataObject, the second argument, not from primaryKey. Only the
		/// column-list forms have type-free shortcuts here.
		/// </summary>
		public virtual int UpdateDataObjectByPrimaryKey(object primaryKey, object dataObject, ColumnExpression[] columnExpressions)
		{
			return this.UpdateDataObjectByPrimaryKey(dataObject.GetType(), primaryKey, dataObject, columnExpressions);
		}

		public virtual int UpdateDataObjectByPrimaryKey(object primaryKey, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
		{
			return this.UpdateDataObjectByPrimaryKey(dataObject.GetType(), primaryKey, dataObject, columnExpressions, transactionID);
		}

		#endregion

		#region IGenericDataProvider Members

		/// <summary>
		/// The generic overloads use typeof(T) rather than dataObject.GetType(), so
		/// DeleteDataObject&lt;Base&gt;(derivedInstance) uses Base's adapter. dataObject is typed
		/// object, so nothing at compile time ties it to T. This forwards to DeleteDataObject(Type,
		/// object).
		/// </summary>
		public virtual int DeleteDataObject<T>(object dataObject)
		{
			return this.DeleteDataObject(typeof(T), dataObject);
		}

		public virtual int DeleteDataObject<T>(object dataObject, string transactionID)
		{
			return this.DeleteDataObject(typeof(T), dataObject, transactionID);
		}

		/// <summary>
		/// typeof(T) picks the adapter. The bool from the Type-taking ExistsDataObject is returned
		/// unchanged.
		/// </summary>
		public virtual bool ExistsDataObject<T>(object dataObject)
		{
			return this.ExistsDataObject(typeof(T), dataObject);
		}

		public virtual bool ExistsDataObject<T>(object dataObject, string transactionID)
		{
			return this.ExistsDataObject(typeof(T), dataObject, transactionID);
		}

		/// <summary>
		/// The generic Fill overloads forward typeof(T) and a dataObject on which GetType() is
		/// never called in this method. A null dataObject therefore travels on to the Type overload
		/// instead of failing here.
		/// </summary>
		public virtual int FillDataObject<T>(object dataObject)
		{
			return this.FillDataObject(typeof(T), dataObject);
		}

		/// <summary>
		/// Column names arrive as string[] and go to the Type overload with a string[] parameter,
		/// not to the ColumnExpression[] overloads above.
		/// </summary>
		public virtual int FillDataObject<T>(object dataObject, string[] columnNames)
		{
			return this.FillDataObject(typeof(T), dataObject, columnNames);
		}

		public virtual int FillDataObject<T>(object dataObject, object[] primaryKeys)
		{
			return this.FillDataObject(typeof(T), dataObject, primaryKeys);
		}

		/// <summary>
		/// The parameter type alone separates a transaction identifier from column names.
		/// FillDataObject&lt;T&gt;(obj, "x") binds here, new[] { "x" } binds to the columnNames
		/// overload, and a bare null fits string, string[] and object[] at once, so it does not
		/// compile without a cast.
		/// </summary>
		public virtual int FillDataObject<T>(object dataObject, string transactionID)
		{
			return this.FillDataObject(typeof(T), dataObject, transactionID);
		}

		public virtual int FillDataObject<T>(object dataObject, object[] primaryKeys, string[] columnNames)
		{
			return this.FillDataObject(typeof(T), dataObject, primaryKeys, columnNames);
		}

		public virtual int FillDataObject<T>(object dataObject, object[] primaryKeys, string transactionID)
		{
			return this.FillDataObject(typeof(T), dataObject, primaryKeys, transactionID);
		}

		public virtual int FillDataObject<T>(object dataObject, string[] columnNames, string transactionID)
		{
			return this.FillDataObject(typeof(T), dataObject, columnNames, transactionID);
		}

		public virtual int FillDataObject<T>(object dataObject, object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return this.FillDataObject(typeof(T), dataObject, primaryKeys, columnNames, transactionID);
		}

		/// <summary>
		/// The untyped result is cast to T. A null result stays null for a reference-type T but
		/// throws NullReferenceException for a value-type T. An object of an unrelated type throws
		/// InvalidCastException.
		/// </summary>
		public virtual T GetDataObject<T>(object dataObject)
		{
			return (T)this.GetDataObject(typeof(T), dataObject);
		}

		/// <summary>
		/// A statically object[] argument picks this primary-key overload. Pass the array typed as
		/// object to reach GetDataObject&lt;T&gt;(object) instead.
		/// </summary>
		public virtual T GetDataObject<T>(object[] primaryKeys)
		{
			return (T)this.GetDataObject(typeof(T), primaryKeys);
		}

		public virtual T GetDataObject<T>(object[] primaryKeys, string transactionID)
		{
			return (T)this.GetDataObject(typeof(T), primaryKeys, transactionID);
		}

		public virtual T GetDataObject<T>(object dataObject, string transactionID)
		{
			return (T)this.GetDataObject(typeof(T), dataObject, transactionID);
		}

		public virtual T GetDataObject<T>(object[] primaryKeys, string[] columnNames)
		{
			return (T)this.GetDataObject(typeof(T), primaryKeys, columnNames);
		}

		public virtual T GetDataObject<T>(object dataObject, string[] columnNames)
		{
			return (T)this.GetDataObject(typeof(T), dataObject, columnNames);
		}

		public virtual T GetDataObject<T>(object[] primaryKeys, string[] columnNames, string transactionID)
		{
			return (T)this.GetDataObject(typeof(T), primaryKeys, columnNames, transactionID);
		}

		public virtual T GetDataObject<T>(object dataObject, string[] columnNames, string transactionID)
		{
			return (T)this.GetDataObject(typeof(T), dataObject, columnNames, transactionID);
		}

		/// <summary>
		/// Only typeof(T) is forwarded, with no column list, condition or paging added at this
		/// layer.
		/// </summary>
		public virtual IEnumerable GetDataObjectEnumerator<T>()
		{
			return this.GetDataObjectEnumerator(typeof(T));
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(string transactionID)
		{
			return this.GetDataObjectEnumerator(typeof(T), transactionID);
		}

		/// <summary>
		/// The generic enumerators take the condition as a CommonCommand rather than a
		/// ConditionExpression. They forward it as given to the Type overload with that parameter
		/// type.
		/// </summary>
		public virtual IEnumerable GetDataObjectEnumerator<T>(CommonCommand conditionCommand)
		{
			return this.GetDataObjectEnumerator(typeof(T), conditionCommand);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(string[] columnNames)
		{
			return this.GetDataObjectEnumerator(typeof(T), columnNames);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataObjectEnumerator(typeof(T), conditionCommand, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(string[] columnNames, string transactionID)
		{
			return this.GetDataObjectEnumerator(typeof(T), columnNames, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(string[] columnNames, CommonCommand conditionCommand)
		{
			return this.GetDataObjectEnumerator(typeof(T), columnNames, conditionCommand);
		}

		/// <summary>
		/// A call such as GetDataObjectEnumerator&lt;T&gt;(0, 20) binds here. The paging values
		/// pass through without checks, as in the Type overloads.
		/// </summary>
		public virtual IEnumerable GetDataObjectEnumerator<T>(int startRecord, int maxRecords)
		{
			return this.GetDataObjectEnumerator(typeof(T), startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataObjectEnumerator(typeof(T), columnNames, conditionCommand, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(string[] columnNames, int startRecord, int maxRecords)
		{
			return this.GetDataObjectEnumerator(typeof(T), columnNames, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectEnumerator(typeof(T), startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataObjectEnumerator(typeof(T), conditionCommand, startRecord, maxRecords);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectEnumerator(typeof(T), conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectEnumerator(typeof(T), columnNames, startRecord, maxRecords, transactionID);
		}

		public virtual IEnumerable GetDataObjectEnumerator<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataObjectEnumerator(typeof(T), columnNames, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// This is the widest generic enumerator. Its argument order (columns, condition, paging,
		/// transaction) is kept unchanged on the forward.
		/// </summary>
		public virtual IEnumerable GetDataObjectEnumerator<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectEnumerator(typeof(T), columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// The generic lists mirror the generic enumerators overload for overload, but return IList
		/// from the Type-taking GetDataObjectList.
		/// </summary>
		public virtual IList GetDataObjectList<T>()
		{
			return this.GetDataObjectList(typeof(T));
		}

		public virtual IList GetDataObjectList<T>(string[] columnNames)
		{
			return this.GetDataObjectList(typeof(T), columnNames);
		}

		public virtual IList GetDataObjectList<T>(CommonCommand conditionCommand)
		{
			return this.GetDataObjectList(typeof(T), conditionCommand);
		}

		/// <summary>
		/// GetDataObjectList&lt;T&gt;("...") binds here as a transaction identifier, while a
		/// string[] argument binds to the columnNames overload above.
		/// </summary>
		public virtual IList GetDataObjectList<T>(string transactionID)
		{
			return this.GetDataObjectList(typeof(T), transactionID);
		}

		public virtual IList GetDataObjectList<T>(string[] columnNames, CommonCommand conditionCommand)
		{
			return this.GetDataObjectList(typeof(T), columnNames, conditionCommand);
		}

		public virtual IList GetDataObjectList<T>(string[] columnNames, string transactionID)
		{
			return this.GetDataObjectList(typeof(T), columnNames, transactionID);
		}

		/// <summary>
		/// Two ints select this paging overload. startRecord and maxRecords reach the Type overload
		/// unchanged.
		/// </summary>
		public virtual IList GetDataObjectList<T>(int startRecord, int maxRecords)
		{
			return this.GetDataObjectList(typeof(T), startRecord, maxRecords);
		}

		public virtual IList GetDataObjectList<T>(CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataObjectList(typeof(T), conditionCommand, transactionID);
		}

		public virtual IList GetDataObjectList<T>(string[] columnNames, int startRecord, int maxRecords)
		{
			return this.GetDataObjectList(typeof(T), columnNames, startRecord, maxRecords);
		}

		public virtual IList GetDataObjectList<T>(int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectList(typeof(T), startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataObjectList<T>(string[] columnNames, CommonCommand conditionCommand, string transactionID)
		{
			return this.GetDataObjectList(typeof(T), columnNames, conditionCommand, transactionID);
		}

		public virtual IList GetDataObjectList<T>(CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataObjectList(typeof(T), conditionCommand, startRecord, maxRecords);
		}

		public virtual IList GetDataObjectList<T>(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectList(typeof(T), conditionCommand, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataObjectList<T>(string[] columnNames, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectList(typeof(T), columnNames, startRecord, maxRecords, transactionID);
		}

		public virtual IList GetDataObjectList<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
		{
			return this.GetDataObjectList(typeof(T), columnNames, conditionCommand, startRecord, maxRecords);
		}

		/// <summary>
		/// This is the widest generic list overload, with every argument forwarded in the order
		/// received.
		/// </summary>
		public virtual IList GetDataObjectList<T>(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
		{
			return this.GetDataObjectList(typeof(T), columnNames, conditionCommand, startRecord, maxRecords, transactionID);
		}

		/// <summary>
		/// Inserting through typeof(T) ignores dataObject's runtime type, so a subclass instance is
		/// inserted through T's adapter.
		/// </summary>
		public virtual int InsertDataObject<T>(object dataObject)
		{
			return this.InsertDataObject(typeof(T), dataObject);
		}

		public virtual int InsertDataObject<T>(object dataObject, string[] columnNames)
		{
			return this.InsertDataObject(typeof(T), dataObject, columnNames);
		}

		public virtual int InsertDataObject<T>(object dataObject, string transactionID)
		{
			return this.InsertDataObject(typeof(T), dataObject, transactionID);
		}

		public virtual int InsertDataObject<T>(object dataObject, string[] columnNames, string transactionID)
		{
			return this.InsertDataObject(typeof(T), dataObject, columnNames, transactionID);
		}

		/// <summary>
		/// Save keeps the same typeof(T) rule as Insert and Update, and the int result is returned
		/// unchanged.
		/// </summary>
		public virtual int SaveDataObject<T>(object dataObject)
		{
			return this.SaveDataObject(typeof(T), dataObject);
		}

		public virtual int SaveDataObject<T>(object dataObject, string[] columnNames)
		{
			return this.SaveDataObject(typeof(T), dataObject, columnNames);
		}

		public virtual int SaveDataObject<T>(object dataObject, string transactionID)
		{
			return this.SaveDataObject(typeof(T), dataObject, transactionID);
		}

		public virtual int SaveDataObject<T>(object dataObject, string[] columnNames, string transactionID)
		{
			return this.SaveDataObject(typeof(T), dataObject, columnNames, transactionID);
		}

		/// <summary>
		/// The generic updates pick the adapter from T, so dataObject may be any instance the T
		/// adapter accepts, including null at this layer.
		/// </summary>
		public virtual int UpdateDataObject<T>(object dataObject)
		{
			return this.UpdateDataObject(typeof(T), dataObject);
		}

		/// <summary>
		/// primaryKeys comes first and dataObject second, the same order as the non-generic
		/// UpdateDataObject overloads with keys.
		/// </summary>
		public virtual int UpdateDataObject<T>(object[] primaryKeys, object dataObject)
		{
			return this.UpdateDataObject(typeof(T), primaryKeys, dataObject);
		}

		public virtual int UpdateDataObject<T>(object dataObject, string[] columnNames)
		{
			return this.UpdateDataObject(typeof(T), dataObject, columnNames);
		}

		public virtual int UpdateDataObject<T>(object dataObject, string transactionID)
		{
			return this.UpdateDataObject(typeof(T), dataObject, transactionID);
		}

		public virtual int UpdateDataObject<T>(object dataObject, string[] columnNames, string transactionID)
		{
			return this.UpdateDataObject(typeof(T), dataObject, columnNames, transactionID);
		}

		/// <summary>
		/// The third argument decides the overload: a string binds here as a transaction
		/// identifier, while a string[] binds to the columnNames overload below.
		/// </summary>
		public virtual int UpdateDataObject<T>(object[] primaryKeys, object dataObject, string transactionID)
		{
			return this.UpdateDataObject(typeof(T), primaryKeys, dataObject, transactionID);
		}

		public virtual int UpdateDataObject<T>(object[] primaryKeys, object dataObject, string[] columnNames)
		{
			return this.UpdateDataObject(typeof(T), primaryKeys, dataObject, columnNames);
		}

		/// <summary>
		/// This is the widest generic update, forwarding keys, object, column names and transaction
		/// identifier in the order received.
		/// </summary>
		public virtual int UpdateDataObject<T>(object[] primaryKeys, object dataObject, string[] columnNames, string transactionID)
		{
			return this.UpdateDataObject(typeof(T), primaryKeys, dataObject, columnNames, transactionID);
		}

		#endregion
	}
}
