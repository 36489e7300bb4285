/*
 * Gives one entry point for typed and untyped data access on top of DataContextBase, whose
 * connection, transaction manager, log manager, database type and provider name it passes into two
 * helpers built in every constructor. Typed calls for an entity type T go to a DataProvider, which
 * hands back a per-type DataTableAdapter or DataObjectAdapter<T>. Raw command execution goes to a
 * CommonDatabase. The ExecuteQuery and ExecuteForList methods join the two: they run a mapped
 * command through the CommonDatabase, drop mapped fields the result lacks, and then let the object
 * adapter read the rows into T instances. Untyped DataTable fills build a DbDataAdapter and attach
 * it to the current default transaction first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BriteLio.Data.Common;
using BriteLio.Data.Common.Factories;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers.Adapters;
using BriteLio.Data.Providers.Adapters.Generic;

namespace BriteLio.Data.Providers
{
    /// <summary>
    /// Almost every public member is a thin dispatcher. For each call it looks up the adapter for T
    /// again, then picks an overload depending on whether a column list was supplied.
    /// </summary>
    public class DataContext : DataContextBase, IDataContext
    {
        #region Members
        /// <summary>
        /// Built once per constructor and never replaced. Every typed and aggregate call goes
        /// through it.
        /// </summary>
        private DataProvider _provider;
        /// <summary>
        /// Built with the same settings as _provider. Raw reader, non-query and scalar calls, plus
        /// the reader used by the ExecuteQuery/ExecuteForList paths, run through this instance.
        /// </summary>
        private CommonDatabase _database;

        public IDataProvider Provider
        {
            get
            { 
                return _provider;
            }
        }
        public ICommonDatabase Database
        {
            get 
            {
                return _database;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Every constructor has the same shape: the base constructor sets up connection state
        /// first, and then the two helpers are built from the inherited properties, so the base
        /// must be fully set up before these lines run.
        /// </summary>
        public DataContext()
            : base()
        {
            // The `as` cast gives null when the base LogManager is not the concrete LogManager
            // type, so the helpers may then receive no log manager.
            _provider = new DataProvider(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
            _database = new CommonDatabase(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
        }
        /// <summary>
        /// Uses the given open or closed connection through the base class; the helpers read
        /// DatabaseType and ProviderName as the base derived them from it.
        /// </summary>
        public DataContext(IDbConnection connection)
            : base(connection)
        {
            _provider = new DataProvider(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
            _database = new CommonDatabase(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
        }
        /// <summary>
        /// Unlike the other constructors, this one passes the argument itself to both helpers, not
        /// the inherited TransactionManager property.
        /// </summary>
        public DataContext(TransactionManager transactionManager)
            : base(transactionManager)
        {
            _provider = new DataProvider(transactionManager, LogManager as LogManager, DatabaseType, ProviderName);
            _database = new CommonDatabase(transactionManager, LogManager as LogManager, DatabaseType, ProviderName);
        }
        /// <summary>
        /// The connection is resolved by name in the base constructor; the helpers only see the
        /// resulting DatabaseType and ProviderName.
        /// </summary>
        public DataContext(string connectionName)
            : base(connectionName)
        {
            _provider = new DataProvider(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
            _database = new CommonDatabase(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
        }
        /// <summary>
        /// Database type and connection string are given directly; ProviderName is whatever the
        /// base derives for that type.
        /// </summary>
        public DataContext(DatabaseType databaseType, string connectionString)
            : base(databaseType, connectionString)
        {
            _provider = new DataProvider(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
            _database = new CommonDatabase(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
        }
        /// <summary>
        /// The provider name is given explicitly; DatabaseType is whatever the base derives from
        /// it.
        /// </summary>
        public DataContext(string providerName, string connectionString)
            : base(providerName, connectionString)
        {
            _provider = new DataProvider(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
            _database = new CommonDatabase(TransactionManager, LogManager as LogManager, DatabaseType, ProviderName);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns value unchanged, so the aggregate methods return exactly the object the table
        /// adapter produced (for example a boxed decimal or DBNull) with no conversion to T's
        /// property type.
        /// </summary>
        private object ConvertPropertyValue<T>(ColumnExpression column, object value)
        {
            return value;
        }
        /// <summary>
        /// Removes from columnNames, in place, every mapped field whose source column name is
        /// absent from the reader's columns, and returns that same list. Example: sourceNames
        /// {Id→"ID", Name→"NAME"} with reader columns ["ID"] removes "Name" and keeps "Id". Fields
        /// with no entry in sourceNames are never removed.
        /// </summary>
        private List<string> GetColumnNamesInValue(List<string> columnNames, Dictionary<string, string> sourceNames, List<string> valueNames)
        {
            #region Check
            // Iterates sourceNames, not columnNames, so removing from columnNames during the loop
            // is allowed.
            foreach (KeyValuePair<string, string> pair in sourceNames)
            {
                string fieldName = pair.Key;
                string sourceName = pair.Value;

                // List<string>.Contains uses ordinal, case-sensitive equality, so a mapped name
                // "ID" does not match a reader column "id", and that field is dropped.
                bool contains = valueNames.Contains(sourceName);
                if (!contains)
                {
                    // Removing a name that is not in columnNames does nothing.
                    columnNames.Remove(fieldName);
                    continue;
                }
            }
            #endregion

            // Callers ignore this return value and rely on the in-place change to allFieldNames.
            return columnNames;
        }
        /// <summary>
        /// Collects the result's column names in ordinal order. A reader with FieldCount 0 yields
        /// an empty list, which makes GetColumnNamesInValue drop every field that has a source
        /// name.
        /// </summary>
        private List<string> GetDataReaderValueNames(IDataReader dataReader)
        {
            List<string> valueNames = new List<string>();
            for (int i = 0; i < dataReader.FieldCount; i++)
            {
                valueNames.Add(dataReader.GetName(i));
            }
            return valueNames;
        }
        #region Fill
        /// <summary>
        /// A new factory is created on each call from the inherited Connection, DatabaseType and
        /// ProviderName, so adapters are not cached between fills.
        /// </summary>
        private DbDataAdapter CreateDbDataAdapter(CommonCommand command)
        {
            DataAdapterFactory dataAdapterFactory = new DataAdapterFactory(Connection, DatabaseType, ProviderName);
            // The `as` cast gives null if the factory returns something that is not a
            // DbDataAdapter; callers then skip the fill entirely.
            DbDataAdapter dataAdapter = dataAdapterFactory.CreateDataAdapter(command) as DbDataAdapter;
            if (dataAdapter != null && dataAdapter.SelectCommand != null)
            {
                // Attaching the default transaction makes the fill read inside the transaction the
                // TransactionManager currently holds. With no default transaction, the command
                // keeps whatever Transaction the factory gave it.
                IDbTransaction defaultTransaction = TransactionManager.DefaultTransaction;
                if (defaultTransaction != null)
                {
                    // If the transaction is not a DbTransaction, the cast yields null and the
                    // command's Transaction is set to null.
                    dataAdapter.SelectCommand.Transaction = defaultTransaction as DbTransaction;
                }
            }
            return dataAdapter;
        }
        /// <summary>
        /// Fills dataSet into a table named tableName. With a null adapter it does nothing, so the
        /// caller sees an empty DataSet rather than an exception.
        /// </summary>
        private void LoadDataSet(CommonCommand command, DataSet dataSet, string tableName)
        {
            DbDataAdapter dataAdapter = CreateDbDataAdapter(command);
            #region Check
            if (null != dataAdapter)
            {
                try
                {
                    dataAdapter.Fill(dataSet, tableName);
                }
                catch (Exception)
                {
                    // A bare rethrow keeps the original exception and stack trace, so fill errors
                    // reach the caller unchanged.
                    throw;
                }
            }
            #endregion
        }
        /// <summary>
        /// Paged variant: the adapter skips startRecord rows and then adds at most maxRecords rows.
        /// For example, startRecord 20 and maxRecords 10 load rows 21–30 of the result.
        /// </summary>
        private void LoadDataSet(CommonCommand command, DataSet dataSet, int startRecord, int maxRecords, string tableName)
        {
            DbDataAdapter dataAdapter = CreateDbDataAdapter(command);
            #region Check
            if (null != dataAdapter)
            {
                try
                {
                    // ADO.NET treats maxRecords 0 as "all rows after startRecord".
                    dataAdapter.Fill(dataSet, startRecord, maxRecords, tableName);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            #endregion
        }
        #endregion
        #endregion

        #region Methods(DataTableAdapter)
        /// <summary>
        /// Each aggregate looks up T's table adapter and lets it build and run the count, sum,
        /// average, max or min query; the overloads differ only by the optional condition.
        /// </summary>
        public int GetCount<T>()
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            return adapter.GetDataCount();
        }
        public int GetCount<T>(ConditionExpression condition)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            return adapter.GetDataCount(condition);
        }
        /// <summary>
        /// The result passes through ConvertPropertyValue, which leaves it as is, so callers must
        /// cast the returned object themselves and handle DBNull when no rows match.
        /// </summary>
        public object GetSum<T>(ColumnExpression column)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            object value = adapter.GetSumData(column);
            return ConvertPropertyValue<T>(column, value);
        }
        public object GetSum<T>(ColumnExpression column, ConditionExpression condition)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            object value = adapter.GetSumData(column, condition);
            return ConvertPropertyValue<T>(column, value);
        }
        public object GetAvg<T>(ColumnExpression column)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            object value = adapter.GetAvgData(column);
            return ConvertPropertyValue<T>(column, value);
        }
        public object GetAvg<T>(ColumnExpression column, ConditionExpression condition)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            object value = adapter.GetAvgData(column, condition);
            return ConvertPropertyValue<T>(column, value);
        }
        public object GetMax<T>(ColumnExpression column)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            object value = adapter.GetMaxData(column);
            return ConvertPropertyValue<T>(column, value);
        }
        public object GetMax<T>(ColumnExpression column, ConditionExpression condition)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            object value = adapter.GetMaxData(column, condition);
            return ConvertPropertyValue<T>(column, value);
        }
        public object GetMin<T>(ColumnExpression column)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            object value = adapter.GetMinData(column);
            return ConvertPropertyValue<T>(column, value);
        }
        public object GetMin<T>(ColumnExpression column, ConditionExpression condition)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            object value = adapter.GetMinData(column, condition);
            return ConvertPropertyValue<T>(column, value);
        }
        #endregion

        #region Methods(DataObjectAdapter)
        /// <summary>
        /// Runs a caller-supplied command but maps the rows to T. The mapping info is built first,
        /// because the command is rewritten through the adapter's command builder and the field
        /// lists are needed both to prune and to read.
        /// </summary>
        public IEnumerable<T> ExecuteQuery<T>(CommonCommand command)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            DataTableMapping mapping = adapter.DefaultDataTableMapping;
            List<string> allFieldNames;
            IObjectAccessor propertyAccessor;
            Dictionary<string, string> sourceNames;
            Dictionary<string, DbType> fieldTypes;
            Dictionary<string, DataConverter> converters;
            // Produces, for T's default table mapping, the field list, a property accessor,
            // per-field converters, field→source-column names and field DB types; all five go to
            // the enumerator together.
            adapter.BuildMappingInfo(mapping, out allFieldNames, out propertyAccessor, out converters, out sourceNames, out fieldTypes);

            // The command actually executed is the mapped version, not the one passed in.
            CommonCommand executeCommand = adapter.CommandBuilder.CommonCommandBuilder.GetMappingCommand(command);
            // The reader is not closed in this method; it is handed to the returned enumerable.
            IDataReader reader = _database.ExecuteReaderCommand(executeCommand);
            // Names must be read from the live reader after execution, since only then is the
            // result shape known.
            List<string> valueNames = GetDataReaderValueNames(reader);
            // Pruning changes allFieldNames in place before enumeration, so only fields whose
            // source columns appear in this result are read from the reader.
            GetColumnNamesInValue(allFieldNames, sourceNames, valueNames);

            // Returns an enumerable built over the reader; how and when rows are read is up to the
            // adapter's GetEnumerator.
            return adapter.GetEnumerator(reader, allFieldNames, propertyAccessor, converters, sourceNames, fieldTypes);
        }
        /// <summary>
        /// Same as the unpaged ExecuteQuery, except startRecord and maxRecords are passed to the
        /// enumerator, so paging happens while rows are read, not in the SQL.
        /// </summary>
        public IEnumerable<T> ExecuteQuery<T>(CommonCommand command, int startRecord, int maxRecords)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            DataTableMapping mapping = adapter.DefaultDataTableMapping;
            List<string> allFieldNames;
            IObjectAccessor propertyAccessor;
            Dictionary<string, string> sourceNames;
            Dictionary<string, DbType> fieldTypes;
            Dictionary<string, DataConverter> converters;
            adapter.BuildMappingInfo(mapping, out allFieldNames, out propertyAccessor, out converters, out sourceNames, out fieldTypes);

            CommonCommand executeCommand = adapter.CommandBuilder.CommonCommandBuilder.GetMappingCommand(command);
            IDataReader reader = _database.ExecuteReaderCommand(executeCommand);
            List<string> valueNames = GetDataReaderValueNames(reader);
            GetColumnNamesInValue(allFieldNames, sourceNames, valueNames);

            return adapter.GetEnumerator(reader, allFieldNames, propertyAccessor, converters, sourceNames, fieldTypes, startRecord, maxRecords);
        }
        /// <summary>
        /// Same pipeline as ExecuteQuery, but the rows are read right away into a new List&lt;T&gt;
        /// that the caller owns.
        /// </summary>
        public IList<T> ExecuteForList<T>(CommonCommand command)
            where T : new()
        {
            // Created up front so an empty result still returns an empty list, not null.
            IList<T> resultList = new List<T>();

            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            DataTableMapping mapping = adapter.DefaultDataTableMapping;
            List<string> allFieldNames;
            IObjectAccessor propertyAccessor;
            Dictionary<string, string> sourceNames;
            Dictionary<string, DbType> fieldTypes;
            Dictionary<string, DataConverter> converters;
            adapter.BuildMappingInfo(mapping, out allFieldNames, out propertyAccessor, out converters, out sourceNames, out fieldTypes);

            CommonCommand executeCommand = adapter.CommandBuilder.CommonCommandBuilder.GetMappingCommand(command);
            IDataReader reader = _database.ExecuteReaderCommand(executeCommand);
            List<string> valueNames = GetDataReaderValueNames(reader);
            GetColumnNamesInValue(allFieldNames, sourceNames, valueNames);

            // startRecord and maxRecords in the overload below are applied while reading from the
            // reader, as in ExecuteQuery's paged form.
            adapter.FillDataObjectList(reader, resultList, allFieldNames, propertyAccessor, converters, sourceNames, fieldTypes);
            return resultList;
        }
        public IList<T> ExecuteForList<T>(CommonCommand command, int startRecord, int maxRecords)
            where T : new()
        {
            IList<T> resultList = new List<T>();

            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            DataTableMapping mapping = adapter.DefaultDataTableMapping;
            List<string> allFieldNames;
            IObjectAccessor propertyAccessor;
            Dictionary<string, string> sourceNames;
            Dictionary<string, DbType> fieldTypes;
            Dictionary<string, DataConverter> converters;
            adapter.BuildMappingInfo(mapping, out allFieldNames, out propertyAccessor, out converters, out sourceNames, out fieldTypes);

            CommonCommand executeCommand = adapter.CommandBuilder.CommonCommandBuilder.GetMappingCommand(command);
            IDataReader reader = _database.ExecuteReaderCommand(executeCommand);
            List<string> valueNames = GetDataReaderValueNames(reader);
            GetColumnNamesInValue(allFieldNames, sourceNames, valueNames);

            adapter.FillDataObjectList(reader, resultList, allFieldNames, propertyAccessor, converters, sourceNames, fieldTypes, startRecord, maxRecords);
            return resultList;
        }

        /// <summary>
        /// The typed forms hand the command and T to the provider; the untyped forms below fill a
        /// DataSet through a DbDataAdapter.
        /// </summary>
        public DataTable ExecuteForDataTable<T>(CommonCommand command)
        {
            return _provider.ExecuteDataTable(typeof(T), command);
        }
        public DataTable ExecuteForDataTable<T>(CommonCommand command, int startRecord, int maxRecords)
        {
            return _provider.ExecuteDataTable(typeof(T), command, startRecord, maxRecords);
        }

        /// <summary>
        /// Returns the first table the fill produced, or null when no table was created, for
        /// example because CreateDbDataAdapter returned null.
        /// </summary>
        public DataTable ExecuteForDataTable(CommonCommand command)
        {
            DataSet dataSet = new DataSet();
            // InvariantCulture on the DataSet keeps sorting, comparison and expression behaviour
            // on the filled table the same whatever the thread's current culture is.
            dataSet.Locale = CultureInfo.InvariantCulture;
            // "Table" is the name given to the first table the fill creates; any further result
            // sets the adapter adds are not returned.
            LoadDataSet(command, dataSet, "Table");

            #region OrderSet
            if (dataSet.Tables.Count > 0)
            {
                return dataSet.Tables[0];
            }
            #endregion
            return null;
        }
        /// <summary>
        /// Paged form: the window is applied by the adapter while filling, as described for the
        /// paged LoadDataSet.
        /// </summary>
        public DataTable ExecuteForDataTable(CommonCommand command, int startRecord, int maxRecords)
        {
            DataSet dataSet = new DataSet();
            dataSet.Locale = CultureInfo.InvariantCulture;
            LoadDataSet(command, dataSet, startRecord, maxRecords, "Table");

            #region OrderSet
            if (dataSet.Tables.Count > 0)
            {
                return dataSet.Tables[0];
            }
            #endregion
            return null;
        }

        /// <summary>
        /// A null or empty column list falls back to the adapter's overload with no column list;
        /// otherwise only the given columns are passed to it. The same rule holds for every params
        /// columns method below.
        /// </summary>
        public IEnumerable<T> Query<T>(params ColumnExpression[] columns)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetEnumerator();
            }
            else
            {
                return adapter.GetEnumerator(columns);
            }
        }
        public IEnumerable<T> Query<T>(ConditionExpression condition, params ColumnExpression[] columns)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetEnumerator(condition);
            }
            else
            {
                return adapter.GetEnumerator(columns, condition);
            }
        }
        public IEnumerable<T> Query<T>(ConditionExpression condition, int startRecord, int maxRecords, params ColumnExpression[] columns)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetEnumerator(condition, startRecord, maxRecords);
            }
            else
            {
                return adapter.GetEnumerator(columns, condition, startRecord, maxRecords);
            }
        }

        /// <summary>
        /// Like Query, but returns the adapter's list instead of an enumerable.
        /// </summary>
        public IList<T> QueryForList<T>(params ColumnExpression[] columns)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetDataList();
            }
            else
            {
                return adapter.GetDataList(columns);
            }
        }
        public IList<T> QueryForList<T>(ConditionExpression condition, params ColumnExpression[] columns)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetDataList(condition);
            }
            else
            {
                return adapter.GetDataList(columns, condition);
            }
        }
        public IList<T> QueryForList<T>(ConditionExpression condition, int startRecord, int maxRecords, params ColumnExpression[] columns)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetDataList(condition, startRecord, maxRecords);
            }
            else
            {
                return adapter.GetDataList(columns, condition, startRecord, maxRecords);
            }
        }

        /// <summary>
        /// Table-based form; typeof(T) chooses the mapping inside the provider.
        /// </summary>
        public DataTable QueryForDataTable<T>(params ColumnExpression[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return _provider.GetDataTable(typeof(T));
            }
            else
            {
                return _provider.GetDataTable(typeof(T), columns);
            }
        }
        public DataTable QueryForDataTable<T>(ConditionExpression condition, params ColumnExpression[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return _provider.GetDataTable(typeof(T), condition);
            }
            else
            {
                return _provider.GetDataTable(typeof(T), columns, condition);
            }
        }
        public DataTable QueryForDataTable<T>(ConditionExpression condition, int startRecord, int maxRecords, params ColumnExpression[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return _provider.GetDataTable(typeof(T), condition, startRecord, maxRecords);
            }
            else
            {
                return _provider.GetDataTable(typeof(T), columns, condition, startRecord, maxRecords);
            }
        }

        /// <summary>
        /// Returns whatever count the provider's Update reports for the table; with columns given,
        /// only those columns are passed to it.
        /// </summary>
        public int UpdateDataTable<T>(DataTable dataTable, params ColumnExpression[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return _provider.Update(typeof(T), dataTable);
            }
            else
            {
                return _provider.Update(typeof(T), dataTable, columns);
            }
        }

        /// <summary>
        /// Builds an empty table shaped for T. With columns, only their ColumnName values are used,
        /// in the order given.
        /// </summary>
        public DataTable CreateDataTable<T>(params ColumnExpression[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return _provider.GetDataTableAdapter(typeof(T)).CreateDataTable();
            }
            else
            {
                string[] columnNames = new string[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    // A null entry in columns throws NullReferenceException here.
                    columnNames[i] = columns[i].ColumnName;
                }
                return _provider.GetDataTableAdapter(typeof(T)).CreateDataTable(columnNames);
            }
        }
        /// <summary>
        /// Fills an existing table the caller supplies and returns the provider's count.
        /// </summary>
        public int FillDataTable<T>(DataTable dataTable, params ColumnExpression[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return _provider.Fill<T>(dataTable);
            }
            else
            {
                return _provider.Fill<T>(dataTable, columns);
            }
        }
        public int FillDataTable<T>(DataTable dataTable, ConditionExpression condition, params ColumnExpression[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return _provider.Fill<T>(dataTable, condition);
            }
            else
            {
                return _provider.Fill<T>(dataTable, columns, condition);
            }
        }
        public int FillDataTable<T>(DataTable dataTable, ConditionExpression condition, int startRecord, int maxRecords, params ColumnExpression[] columns)
        {
            if (columns == null || columns.Length == 0)
            {
                return _provider.Fill<T>(dataTable, condition, startRecord, maxRecords);
            }
            else
            {
                return _provider.Fill<T>(dataTable, columns, condition, startRecord, maxRecords);
            }
        }

        /// <summary>
        /// Passes an existing instance to the adapter; the returned T is whatever the adapter's
        /// GetData gives back for it.
        /// </summary>
        public T GetData<T>(T dataObject, params ColumnExpression[] columns)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetData(dataObject);
            }
            else
            {
                return adapter.GetData(dataObject, columns);
            }
        }
        /// <summary>
        /// A single key goes to the adapter's by-primary-key lookup; the overload below takes an
        /// array for composite keys.
        /// </summary>
        public T GetData<T>(object primaryKey, params ColumnExpression[] columns)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetDataByPrimaryKey(primaryKey);
            }
            else
            {
                return adapter.GetDataByPrimaryKey(primaryKey, columns);
            }
        }
        public T GetData<T>(object[] primaryKeys, params ColumnExpression[] columns)
            where T : new()
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.GetData(primaryKeys);
            }
            else
            {
                return adapter.GetData(primaryKeys, columns);
            }
        }
        /// <summary>
        /// Reads a page of one row starting at 0 and returns that row, or default(T) (null for
        /// reference types) when nothing matches. Which row counts as first depends on the query's
        /// order.
        /// </summary>
        public T GetData<T>(ConditionExpression condition, params ColumnExpression[] columns)
            where T : new()
        {
            IList<T> dataObjectList = QueryForList<T>(condition, 0, 1, columns);
            if (dataObjectList != null && dataObjectList.Count > 0)
            {
                return dataObjectList[0];
            }
            return default(T);
        }
        /// <summary>
        /// Same first-row rule applied to a raw command: ExecuteForList with startRecord 0 and
        /// maxRecords 1.
        /// </summary>
        public T GetData<T>(CommonCommand command)
            where T : new()
        {
            IList<T> dataObjectList = ExecuteForList<T>(command, 0, 1);
            if (dataObjectList != null && dataObjectList.Count > 0)
            {
                return dataObjectList[0];
            }
            return default(T);
        }

        /// <summary>
        /// Insert, Update and Save return the adapter's count; with columns, only those columns are
        /// passed to the adapter.
        /// </summary>
        public int Insert<T>(T dataObject, params ColumnExpression[] columns)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.Insert(dataObject);
            }
            else
            {
                return adapter.Insert(dataObject, columns);
            }
        }
        public int Update<T>(T dataObject, params ColumnExpression[] columns)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.Update(dataObject);
            }
            else
            {
                return adapter.Update(dataObject, columns);
            }
        }
        /// <summary>
        /// Wraps the single key in a one-element array so it uses the same adapter path as
        /// composite keys.
        /// </summary>
        public int Update<T>(object primaryKey, T dataObject, params ColumnExpression[] columns)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.Update(new object[] { primaryKey }, dataObject);
            }
            else
            {
                return adapter.Update(new object[] { primaryKey }, dataObject, columns);
            }
        }
        public int Update<T>(object[] primaryKeys, T dataObject, params ColumnExpression[] columns)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.Update(primaryKeys, dataObject);
            }
            else
            {
                return adapter.Update(primaryKeys, dataObject, columns);
            }
        }
        /// <summary>
        /// The choice between insert and update is left to the adapter's Save.
        /// </summary>
        public int Save<T>(T dataObject, params ColumnExpression[] columns)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.Save(dataObject);
            }
            else
            {
                return adapter.Save(dataObject, columns);
            }
        }

        /// <summary>
        /// Overload choice matters: an argument of static type T binds here, a ConditionExpression
        /// binds to the condition overload, and any other single value binds to the params
        /// primaryKeys overload.
        /// </summary>
        public int Delete<T>(T dataObject)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            return adapter.Delete(dataObject);
        }
        /// <summary>
        /// The keys are passed as one array, so composite keys must be given in the order the
        /// adapter expects.
        /// </summary>
        public int Delete<T>(params object[] primaryKeys)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            return adapter.Delete(primaryKeys);
        }
        /// <summary>
        /// The same overload binding as Delete applies to the Exists overloads.
        /// </summary>
        public bool Exists<T>(T dataObject)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            return adapter.Exists(dataObject);
        }
        public bool Exists<T>(params object[] primaryKeys)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            return adapter.Exists(primaryKeys);
        }

        /// <summary>
        /// Uses the table adapter, not the object adapter, so rows are deleted by condition without
        /// loading objects.
        /// </summary>
        public int Delete<T>(ConditionExpression condition)
        {
            DataTableAdapter adapter = _provider.GetDataTableAdapter(typeof(T));
            return adapter.Delete(condition);
        }
        public bool Exists<T>(ConditionExpression condition)
        {
            // Implemented as a full count, so a match costs a COUNT query rather than a single-row
            // probe.
            return GetCount<T>(condition) > 0;
        }

        /// <summary>
        /// Applies dataObject's values to every row matching condition, limited to columns when any
        /// are given.
        /// </summary>
        public int Update<T>(T dataObject, ConditionExpression condition, params ColumnExpression[] columns)
        {
            DataObjectAdapter<T> adapter = _provider.GetDataObjectAdapter<T>();
            if (columns == null || columns.Length == 0)
            {
                return adapter.UpdateByCondition(dataObject, condition);
            }
            else
            {
                return adapter.UpdateByCondition(dataObject, columns, condition);
            }
        }
        #endregion

        #region Methods(CommonDatabase)
        /// <summary>
        /// These run the command as given on the CommonDatabase, with no mapping for any type; the
        /// reader belongs to the caller.
        /// </summary>
        public IDataReader ExecuteReader(CommonCommand command)
        {
            return _database.ExecuteReaderCommand(command);
        }
        public int ExecuteNoQuery(CommonCommand command)
        {
            return _database.ExecuteNonQueryCommand(command);
        }
        public object ExecuteScalar(CommonCommand command)
        {
            return _database.ExecuteScalarCommand(command);
        }

        /// <summary>
        /// The generic forms go through the provider with T as the type argument instead of
        /// straight to the CommonDatabase.
        /// </summary>
        public IDataReader ExecuteReader<T>(CommonCommand command)
        {
            return _provider.ExecuteDataTableReaderCommand<T>(command);
        }
        public int ExecuteNoQuery<T>(CommonCommand command)
        {
            return _provider.ExecuteDataTableNonQueryCommand<T>(command);
        }
        public object ExecuteScalar<T>(CommonCommand command)
        {
            return _provider.ExecuteDataTableScalarCommand<T>(command);
        }
        #endregion
    }
}
