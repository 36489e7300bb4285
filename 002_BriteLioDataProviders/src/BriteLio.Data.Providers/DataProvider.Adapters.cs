/*
 * Keeps one adapter per type for each kind of access (tables, data sets, data items, plain objects
 * and typed object wrappers), creating each on first request from the provider's transaction
 * manager, database type, provider name and log manager, and returning the cached one afterwards.
 * The typed wrapper for T shares the non-generic object adapter stored for typeof(T).
 */
using System;
using System.Collections.Generic;
using System.Data;

using BriteLio.Data.Common;
using BriteLio.Data.Providers.Adapters;
using BriteLio.Data.Providers.Adapters.Generic;

namespace BriteLio.Data.Providers
{
	partial class DataProvider
	{
		private Dictionary<Type, DataTableAdapter> dataTableAdapters = new Dictionary<Type, DataTableAdapter>();
		private Dictionary<Type, IDataSetAdapter> dataSetAdapters = new Dictionary<Type, IDataSetAdapter>();
		private Dictionary<Type, IDataItemAdapter> dataItemAdapters = new Dictionary<Type, IDataItemAdapter>();
		private Dictionary<Type, IDataObjectAdapter> dataObjectAdapters = new Dictionary<Type, IDataObjectAdapter>();
		/// <summary>
		/// Values are object because each DataObjectAdapter&lt;T&gt; is a different closed type;
		/// GetDataObjectAdapter&lt;T&gt; casts back.
		/// </summary>
		private Dictionary<Type, object> genericDataObjectAdapters = new Dictionary<Type, object>();

		public DataProvider(TransactionManager transactionManager, LogManager logManager, DatabaseType databaseType, string providerName)
			: base(transactionManager, logManager, databaseType, providerName)
		{
		}

		#region Adapters

		public DataTableAdapter GetDataTableAdapter(Type type)
		{
			DataTableAdapter adapter;
			// A miss creates the adapter and stores it, so later calls for the same Type get that
			// same instance.
			if (!dataTableAdapters.TryGetValue(type, out adapter))
			{
				adapter = new DataTableAdapter(type, TransactionManager, DatabaseType, ProviderName, LogManager);
				dataTableAdapters.Add(type, adapter);
			}
			return adapter;
		}

		public IDataSetAdapter GetDataSetAdapter(Type type)
		{
			IDataSetAdapter adapter;
			if (!dataSetAdapters.TryGetValue(type, out adapter))
			{
				adapter = new DataSetAdapter(type, TransactionManager, DatabaseType, ProviderName, LogManager);
				dataSetAdapters.Add(type, adapter);
			}
			return adapter;
		}

		public IDataItemAdapter GetDataItemAdapter(Type type)
		{
			IDataItemAdapter adapter;
			if (!dataItemAdapters.TryGetValue(type, out adapter))
			{
				adapter = new DataItemAdapter(type, TransactionManager, DatabaseType, ProviderName, LogManager);
				dataItemAdapters.Add(type, adapter);
			}
			return adapter;
		}

		public IDataObjectAdapter GetDataObjectAdapter(Type type)
		{
			IDataObjectAdapter adapter;
			if (!dataObjectAdapters.TryGetValue(type, out adapter))
			{
				adapter = new DataObjectAdapter(type, TransactionManager, DatabaseType, ProviderName, LogManager);
				dataObjectAdapters.Add(type, adapter);
			}
			return adapter;
		}

		public DataObjectAdapter<T> GetDataObjectAdapter<T>()
		{
			object adapter;
			if (!genericDataObjectAdapters.TryGetValue(typeof(T), out adapter))
			{
				// The cast holds because GetDataObjectAdapter(Type) stores only DataObjectAdapter
				// instances; going through it makes the generic and non-generic paths share one
				// adapter.
				adapter = new DataObjectAdapter<T>((DataObjectAdapter)GetDataObjectAdapter(typeof(T)));
				genericDataObjectAdapters.Add(typeof(T), adapter);
			}
			return (DataObjectAdapter<T>)adapter;
		}

		#endregion

		public DataTable ExecuteDataTable(Type type, CommonCommand selectCommand, int startRecord, int maxRecords)
		{
			// Uses the cached table adapter for type, which receives the paging numbers unchanged.
			return this.GetDataTableAdapter(type).ExecuteDataTable(selectCommand, startRecord, maxRecords);
		}
	}
}
