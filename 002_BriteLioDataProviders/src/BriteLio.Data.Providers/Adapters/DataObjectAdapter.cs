/*
 * Maps rows of one database table onto objects of a runtime type and back: single-row load,
 * insert, update, delete, existence check, save, full and paged list loads, and lazy enumeration.
 * Each operation gets an IDbCommand and a DataTableMapping from a lazily built CommandBuilder,
 * binds parameters from an object or a key array, and runs the command through Database. Values
 * move through an IObjectAccessor from ObjectAccessorManager when UseDynamicProxy is true, or
 * through PropertyInfo reflection otherwise. Public overloads differ only in whether they use the
 * DefaultTransaction or a transaction looked up by ID.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Collections.Generic;
using BriteLio.Data.Common;
using BriteLio.Data.Common.Builders;
using BriteLio.Data.Common.Builders.Expressions;
using BriteLio.Data.Common.Factories;
using BriteLio.Data.Common.Managers;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers.Exceptions;

namespace BriteLio.Data.Providers.Adapters
{
    #region DataObjectAdapter
    public partial class DataObjectAdapter : DataAdapterBase, IDataObjectAdapter, ITransactionManager
    {
        /// <summary>
        /// Runtime type of the objects this adapter creates and fills. Each constructor sets it
        /// once. It drives object creation, the element type of default lists, and the property
        /// lookups in the list-mapping helpers.
        /// </summary>
        protected Type dataObjectType;
        /// <summary>
        /// Optional name passed on to CommandBuilder; when it is null, CreateCommandBuilder uses
        /// the overload without it. Only constructors set it, so it is fixed before the first
        /// CommandBuilder access caches the builder.
        /// </summary>
        protected string definitionName;
        /// <summary>
        /// Backing cache for the CommandBuilder property. It is null until first access; after
        /// that, the same builder and its CommonCommandBuilder table definition serve every command
        /// this adapter builds.
        /// </summary>
        protected CommandBuilder commandBuilder;
        /// <summary>
        /// Cache of the full column mapping from CommonCommandBuilder.GetDataTableMapping().
        /// Insert, Delete, Exists, the plain Update overloads and the write-path accessor lookups
        /// all share this one instance.
        /// </summary>
        protected DataTableMapping defaultDataTableMapping;
        /// <summary>
        /// Optional factory hooks. When set, CreateDataObject and CreateDataObjectList call them
        /// before trying the dynamic creator or Activator.
        /// </summary>
        protected CreateDataObjectDelegate createDataObjectMethod;
        protected CreateDataObjectListDelegate createDataObjectListMethod;

        public Type DataObjectType
        {
            get
            {
                return dataObjectType;
            }
        }

        public string DefinitionName
        {
            get
            {
                return definitionName;
            }
        }

        /// <summary>
        /// Builds the builder on first read from the connection, database type and provider name
        /// held at that moment. The builder is then cached, so later changes to those fields do not
        /// reach it.
        /// </summary>
        public CommandBuilder CommandBuilder
        {
            get
            {
                if (commandBuilder == null)
                {
                    commandBuilder = CreateCommandBuilder();
                }
                return commandBuilder;
            }
        }

        /// <summary>
        /// Resolved once through CommandBuilder, so reading it also forces the builder to be
        /// created. The mapping object is cached, so any edit to its ColumnMappings carries into
        /// every later Insert, Delete, Exists and plain Update.
        /// </summary>
        public DataTableMapping DefaultDataTableMapping
        {
            get
            {
                if (defaultDataTableMapping == null)
                {
                    defaultDataTableMapping = CommandBuilder.CommonCommandBuilder.GetDataTableMapping();
                }
                return defaultDataTableMapping;
            }
        }

        //判断是不是需要使用动态代理的方法，来对内部的DataObject的属性进行操作，不在局限于用PropertyInfo操作
        private bool _useDynamicProxy = true;
        /// <summary>
        /// Checked again at every operation, so changing it between calls changes how the next call
        /// creates objects and moves values. True selects IObjectAccessor and IObjectCreater from
        /// ObjectAccessorManager; false selects PropertyInfo reflection and
        /// Activator.CreateInstance.
        /// </summary>
        public bool UseDynamicProxy
        {
            get { return _useDynamicProxy; }
            set { _useDynamicProxy = value; }
        }

        /// <summary>
        /// Gets a new connection plus its configured database type and provider name from
        /// ConnectionFactory, then wraps that connection in a new transaction manager. The adapter
        /// therefore has its own connection and transaction scope, and no log manager is assigned.
        /// </summary>
        public DataObjectAdapter(Type dataObjectType)
        {
            this.dataObjectType = dataObjectType;
            connection = ConnectionFactory.CreateConnection();
            DatabaseType databaseType;
            string providerName;
            ConnectionFactory.GetConnectionSetting(out databaseType, out providerName);
            _databaseType = databaseType;
            _providerName = providerName;
            transactionManager = TransactionManagerFactory.CreateTransactionManager(connection);
        }

        /// <summary>
        /// Uses a connection supplied by the caller and builds a new transaction manager around it.
        /// The database type and provider fields are not assigned here, so GetDatabaseType may fall
        /// back to probing this connection through ConnectionFactory.
        /// </summary>
        public DataObjectAdapter(Type dataObjectType, IDbConnection connection)
        {
            this.dataObjectType = dataObjectType;
            this.connection = connection;
            transactionManager = TransactionManagerFactory.CreateTransactionManager(this.connection);
        }

        /// <summary>
        /// Same as the connection-only constructor, but stores an explicit database type and
        /// provider name. GetDatabaseType then returns the given type unless it is Unknown and the
        /// provider is not registered.
        /// </summary>
        public DataObjectAdapter(Type dataObjectType, IDbConnection connection, DatabaseType databaseType, string providerName)
            : this(dataObjectType, connection)
        {
            _databaseType = databaseType;
            _providerName = providerName;
        }

        /// <summary>
        /// Joins an existing transaction manager and takes the connection from it. Commands built
        /// here run on the same connection as other users of that manager, and its
        /// DefaultTransaction and transaction IDs apply here too.
        /// </summary>
        public DataObjectAdapter(Type dataObjectType, TransactionManager transactionManager, ILogManager logManager)
        {
            this.dataObjectType = dataObjectType;
            this.transactionManager = transactionManager;
            connection = transactionManager.Connection;
            _logManager = logManager;
        }

        /// <summary>
        /// Shares a transaction manager as above and also fixes the database type and provider name
        /// that CreateCommandBuilder will use.
        /// </summary>
        public DataObjectAdapter(Type dataObjectType, TransactionManager transactionManager, DatabaseType databaseType, string providerName, ILogManager logManager)
            : this(dataObjectType, transactionManager, logManager)
        {
            _databaseType = databaseType;
            _providerName = providerName;
        }

        /// <summary>
        /// The definition-name constructors first chain to their counterpart, then store the name.
        /// The name still takes effect because the command builder is only created later, on first
        /// use.
        /// </summary>
        public DataObjectAdapter(Type dataObjectType, string definitionName)
            : this(dataObjectType)
        {
            this.definitionName = definitionName;
        }

        public DataObjectAdapter(Type dataObjectType, string definitionName, IDbConnection connection)
            : this(dataObjectType, connection)
        {
            this.definitionName = definitionName;
        }

        public DataObjectAdapter(Type dataObjectType, string definitionName, IDbConnection connection, DatabaseType databaseType, string providerName)
            : this(dataObjectType, definitionName, connection)
        {
            _databaseType = databaseType;
            _providerName = providerName;
        }

        public DataObjectAdapter(Type dataObjectType, string definitionName, TransactionManager transactionManager, ILogManager logManager)
            : this(dataObjectType, transactionManager, logManager)
        {
            this.definitionName = definitionName;
        }

        public DataObjectAdapter(Type dataObjectType, string definitionName, TransactionManager transactionManager, DatabaseType databaseType, string providerName, ILogManager logManager)
            : this(dataObjectType, definitionName, transactionManager, logManager)
        {
            _databaseType = databaseType;
            _providerName = providerName;
        }

        /// <summary>
        /// Creates a builder bound to this adapter's connection, resolved database type and
        /// provider name; a non-null definitionName selects the overload that also receives it. It
        /// is virtual so derived adapters can supply their own builder, and the CommandBuilder
        /// property caches whatever it returns.
        /// </summary>
        public virtual CommandBuilder CreateCommandBuilder()
        {
            DatabaseType databaseType = GetDatabaseType();
            if (definitionName != null)
            {
                return new CommandBuilder(connection, databaseType, _providerName, dataObjectType, definitionName);
            }
            return new CommandBuilder(connection, databaseType, _providerName, dataObjectType);
        }

        /// <summary>
        /// Returns the stored type unless it is Unknown and ProviderManager does not know the
        /// provider name; only then does ConnectionFactory inspect the connection. If the provider
        /// is registered, Unknown is returned unchanged. Example: Unknown plus an unregistered
        /// provider gives the type read from the connection.
        /// </summary>
        public virtual DatabaseType GetDatabaseType()
        {
            if ((_databaseType == DatabaseType.Unknown) && (!ProviderManager.Instance.ProviderExists(_providerName)))
            {
                return ConnectionFactory.GetDatabaseType(connection);
            }

            return _databaseType;
        }

        #region CreateOjbect创建DataObject List

        /// <summary>
        /// Setting this to null restores the default creation order in CreateDataObject.
        /// </summary>
        public CreateDataObjectDelegate CreateDataObjectMethod
        {
            get { return createDataObjectMethod; }
            set { createDataObjectMethod = value; }
        }

        /// <summary>
        /// Tries three creation routes in order: the CreateDataObjectMethod delegate, then (with
        /// UseDynamicProxy) the creator from ObjectAccessorManager for this type and the table's
        /// columns, then Activator.CreateInstance. Activator needs a public parameterless
        /// constructor. GetData by key, the list loads and the enumerators all create their objects
        /// through this method.
        /// </summary>
        public virtual object CreateDataObject()
        {
            if (createDataObjectMethod != null)
                return createDataObjectMethod();

            if (UseDynamicProxy)
            {
                //动态生成类
                IObjectCreater objectCreater = this.GetObjectCreater(dataObjectType, CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns);
                // GetObjectCreater returns null when the accessor for this type does not also
                // implement IObjectCreater, so creation falls back to Activator.
                if (objectCreater != null)
                    return objectCreater.CreateObject();
                else
                    return Activator.CreateInstance(dataObjectType);
            }
            else
                return Activator.CreateInstance(dataObjectType);
        }

        public CreateDataObjectListDelegate CreateDataObjectListMethod
        {
            get { return createDataObjectListMethod; }
            set { createDataObjectListMethod = value; }
        }

        /// <summary>
        /// Follows the same order as CreateDataObject: delegate, then the dynamic creator's own
        /// list, then a plain List&lt;T&gt; over dataObjectType. List loads call this before
        /// reading any row, so a query with no rows still returns an empty list, never null.
        /// </summary>
        public virtual IList CreateDataObjectList()
        {
            if (createDataObjectListMethod != null)
                return createDataObjectListMethod.Invoke();

            if (UseDynamicProxy)
            {
                IObjectCreater objectCreater = this.GetObjectCreater(dataObjectType, CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns);
                if (objectCreater != null)
                    return objectCreater.CreateObjectList();

                // Closes the open generic List<> over the runtime type: a dataObjectType of T
                // gives List<T>, which implements IList. The proxy and reflection branches build
                // this fallback the same way.
                Type listType = typeof(List<>);
                Type type = listType.MakeGenericType(dataObjectType);
                return Activator.CreateInstance(type) as IList;
            }
            else
            {
                Type listType = typeof(List<>);
                Type type = listType.MakeGenericType(dataObjectType);
                return Activator.CreateInstance(type) as IList;
            }
        }

        #endregion

        #region Transaction

        /// <summary>
        /// Transaction calls go to the transaction manager chosen in the constructor. The returned
        /// ID can be passed to the transactionID overloads further down to run reads and writes
        /// inside that transaction.
        /// </summary>
        public virtual string BeginTransaction()
        {
            return transactionManager.BeginTransaction();
        }

        public virtual string BeginTransaction(IsolationLevel isolationLevel)
        {
            return transactionManager.BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// The commit and rollback overloads without an ID act on whatever transaction the manager
        /// treats as current; the ID overloads target one named transaction.
        /// </summary>
        public virtual void CommitTransaction()
        {
            transactionManager.CommitTransaction();
        }

        public virtual void CommitTransaction(string transactionID)
        {
            transactionManager.CommitTransaction(transactionID);
        }

        public virtual void RollbackTransaction()
        {
            transactionManager.RollbackTransaction();
        }

        public virtual void RollbackTransaction(string transactionID)
        {
            transactionManager.RollbackTransaction(transactionID);
        }

        #endregion

        /// <summary>
        /// Reads key values in the order of DataTableDefinition.PrimaryKeys, so the array lines up
        /// with the key parameters that Fill, Delete, Exists and Update bind by position. With no
        /// keys defined, the result is an empty array. The proxy path throws
        /// ObjectAccessorException when no accessor is available; the reflection path throws
        /// MissingMemberException for a key with no matching property.
        /// </summary>
        public virtual object[] GetPrimaryKeys(object dataObject)
        {
            Type type = dataObject.GetType();
            object[] primaryKeys = new object[CommandBuilder.CommonCommandBuilder.DataTableDefinition.PrimaryKeys.Count];
            if (UseDynamicProxy)
            {
                // The accessor is requested for the object's actual runtime type, which can be a
                // subtype of dataObjectType, together with the table's column definitions.
                IObjectAccessor objectAccess = this.GetObjectAccessor(type, CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns);
                if (objectAccess != null)
                {
                    for (int i = 0; i < CommandBuilder.CommonCommandBuilder.DataTableDefinition.PrimaryKeys.Count; i++)
                    {
                        string primaryKeyName = CommandBuilder.CommonCommandBuilder.DataTableDefinition.PrimaryKeys[i];
                        primaryKeys[i] = objectAccess.GetValue(dataObject, primaryKeyName);
                    }
                }
                else
                {
                    throw new ObjectAccessorException(string.Format("Can't get ObjectAccessor for type [{0}].", type));
                }
            }
            else
            {
                for (int i = 0; i < CommandBuilder.CommonCommandBuilder.DataTableDefinition.PrimaryKeys.Count; i++)
                {
                    string primaryKeyName = CommandBuilder.CommonCommandBuilder.DataTableDefinition.PrimaryKeys[i];
                    // The lookup uses the key name exactly as written in the table definition.
                    // Type.GetProperty(string) finds public properties only and is case-sensitive.
                    PropertyInfo primarykeyMember = type.GetProperty(primaryKeyName);
                    if (primarykeyMember != null)
                    {
                        primaryKeys[i] = primarykeyMember.GetValue(dataObject, null);
                    }
                    else
                    {
                        throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", type, primaryKeyName));
                    }
                }
            }
            return primaryKeys;
        }

        //动态代理新增
        private IObjectCreater GetObjectCreater(Type dataObjectType, Dictionary<string, DataColumnDefinition> columns)
        {
            // The `as` cast gives null when the accessor does not implement IObjectCreater;
            // callers read that null as "use Activator".
            return ObjectAccessorManager.Instance.GetObjectAccessor(dataObjectType, columns) as IObjectCreater;
        }

        private IObjectAccessor GetObjectAccessor(Type dataObjectType, Dictionary<string, DataColumnDefinition> columns)
        {
            // There are two accessor lookups. The one keyed by column definitions serves reads and
            // key extraction; the one keyed by DataColumnMappingCollection serves the write paths.
            // Both go to the shared ObjectAccessorManager instance.
            return ObjectAccessorManager.Instance.GetObjectAccessor(dataObjectType, columns);
        }

        private IObjectAccessor GetObjectAccessor(Type dataObjectType, DataColumnMappingCollection columnMappings)
        {
            return ObjectAccessorManager.Instance.GetObjectAccessor(dataObjectType, columnMappings);
        }

        private Type GetDataObjectPropertyType(Type dataObjectType, string propertyName)
        {
            // On the proxy paths there is no PropertyInfo at hand, so this supplies the declared
            // property type that ConverterManager needs for conversion.
            return ObjectAccessorManager.Instance.GetPropertyType(dataObjectType, propertyName);
        }


        /// <summary>
        /// Casts with `as`, so a parameter that does not implement IDbDataParameter causes a
        /// NullReferenceException here rather than an InvalidCastException.
        /// </summary>
        public void SetParameterValue(object parameter, object value)
        {
            (parameter as IDbDataParameter).Value = value;
        }

        /// <summary>
        /// Core single-row load. Binds primaryKeys[i] to parameter i, attaches the transaction if
        /// given, runs a reader and copies the first row into dataObject. Returns 1 when a row was
        /// read and 0 otherwise; with no row the object is left unchanged. primaryKeys needs at
        /// least one value per command parameter, or indexing throws IndexOutOfRangeException;
        /// extra values are ignored.
        /// </summary>
        protected int Fill(IDbCommand command, DataTableMapping dataTableMapping, object dataObject, object[] primaryKeys, IDbTransaction transaction)
        {
            for (int i = 0; i < command.Parameters.Count; i++)
            {
                SetParameterValue(command.Parameters[i], primaryKeys[i]);
            }
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            // Logging runs after the values are bound and the transaction is attached, so the
            // logged command already carries its parameter values.
            WriteLog(command);
            int recordCount = 0;
            IDataReader dataReader = Database.ExecuteReaderCommand(command);
            try
            {
                // Only the first row is consumed. Any further rows the key condition matches are
                // ignored and closed along with the reader.
                if (dataReader.Read())
                {
                    recordCount = 1;
                    Type type = dataObject.GetType();

                    if (UseDynamicProxy)
                    {
                        IObjectAccessor objectAccess = this.GetObjectAccessor(type, CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns);
                        if (objectAccess != null)
                        {
                            foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
                            {
                                string propertyName = dataColumnMapping.DataSetColumn;
                                string sourceColumn = dataColumnMapping.SourceColumn;
                                // The dictionary indexer throws KeyNotFoundException when a mapped
                                // column has no entry in the table definition.
                                DataColumnDefinition column = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[propertyName];
                                DbType dbType = column.DbType;
                                // The value is read by result-set column name using the column's
                                // DbType, which decides how DataItemAdapter extracts it from the
                                // reader.
                                object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceColumn, dbType);
                                //null则赋为null
                                if (value == DBNull.Value)
                                {
                                    objectAccess.SetValue(dataObject, propertyName, null);
                                }
                                else
                                {
                                    // Non-null values are converted from the column's DbType to
                                    // the declared property type before assignment. For example,
                                    // an Int64 column read into an int property goes to
                                    // ConverterManager as (DbType.Int64, typeof(int), value).
                                    Type propType = GetDataObjectPropertyType(type, propertyName);
                                    value = this.ConvertDataValue(dbType, propType, value);
                                    objectAccess.SetValue(dataObject, propertyName, value);
                                }
                            }
                        }
                        else
                        {
                            throw new ObjectAccessorException(string.Format("Can't get ObjectAccessor for type [{0}].", type));
                        }
                    }
                    else
                    {
                        foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
                        {
                            string propertyName = dataColumnMapping.DataSetColumn;
                            string sourceColumn = dataColumnMapping.SourceColumn;
                            DataColumnDefinition column = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[propertyName];
                            DbType dbType = column.DbType;
                            // Reflection branch: a mapped column with no public property of that
                            // name stops the load with MissingMemberException. Properties assigned
                            // from earlier columns keep their new values.
                            PropertyInfo property = type.GetProperty(propertyName);
                            if (property != null)
                            {
                                object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceColumn, dbType);
                                if (value == DBNull.Value)
                                {
                                    property.SetValue(dataObject, null, null);
                                }
                                else
                                {
                                    value = this.ConvertDataValue(dbType, property.PropertyType, value);
                                    property.SetValue(dataObject, value, null);
                                }
                            }
                            else
                            {
                                throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", type, propertyName));
                            }
                        }
                    }
                }
            }
            finally
            {
                // The reader is closed even when conversion or assignment throws, so the
                // connection is not left with an open reader.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
            return recordCount;
        }

        private object ConvertDataValue(DbType dbType, Type propertyType, object value)
        {
            return ConverterManager.ConvertDataValue(dbType, propertyType, value);
        }

        private object ConvertDataValue(Type propertyType, DbType dbType, object value)
        {
            return ConverterManager.ConvertDataValue(propertyType, dbType, value);
        }

        /// <summary>
        /// Same as the mapping-driven Fill, but only the named properties are assigned; all other
        /// properties keep their current values. Each name must be a key of the table definition's
        /// Columns and must be resolvable through the mapping to a result-set column.
        /// </summary>
        protected int Fill(IDbCommand command, DataTableMapping dataTableMapping, object dataObject, object[] primaryKeys, string[] columnNames, IDbTransaction transaction)
        {
            for (int i = 0; i < command.Parameters.Count; i++)
            {
                SetParameterValue(command.Parameters[i], primaryKeys[i]);
            }
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            WriteLog(command);
            int recordCount = 0;
            IDataReader dataReader = Database.ExecuteReaderCommand(command);
            try
            {
                if (dataReader.Read())
                {
                    recordCount = 1;
                    Type type = dataObject.GetType();
                    if (UseDynamicProxy)
                    {
                        IObjectAccessor objectAccess = this.GetObjectAccessor(type, CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns);
                        if (objectAccess != null)
                        {
                            foreach (string propertyName in columnNames)
                            {
                                DataColumnDefinition column = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[propertyName];
                                // The mapping turns the property name into the result-set column
                                // name, and the two can differ.
                                string sourceColumn = CommonCommandBuilder.GetDataColumnSourceColumn(dataTableMapping, propertyName);
                                DbType dbType = column.DbType;
                                object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceColumn, dbType);
                                if (value == DBNull.Value)
                                {
                                    objectAccess.SetValue(dataObject, propertyName, null);//填null
                                }
                                else
                                {
                                    Type propType = GetDataObjectPropertyType(type, propertyName);
                                    value = this.ConvertDataValue(dbType, propType, value);
                                    objectAccess.SetValue(dataObject, propertyName, value);
                                }
                            }
                        }
                        else
                        {
                            throw new ObjectAccessorException(string.Format("Can't get ObjectAccessor for type [{0}].", type));
                        }
                    }
                    else
                    {
                        foreach (string propertyName in columnNames)
                        {
                            DataColumnDefinition column = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[propertyName];
                            string sourceColumn = CommonCommandBuilder.GetDataColumnSourceColumn(dataTableMapping, propertyName);
                            DbType dbType = column.DbType;
                            PropertyInfo property = type.GetProperty(propertyName);
                            if (property != null)
                            {
                                object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceColumn, dbType);
                                if (value == DBNull.Value)
                                {
                                    property.SetValue(dataObject, null, null);
                                }
                                else
                                {
                                    value = this.ConvertDataValue(dbType, property.PropertyType, value);
                                    property.SetValue(dataObject, value, null);
                                }
                            }
                            else
                            {
                                throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", type, propertyName));
                            }
                        }
                    }
                }
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
            return recordCount;
        }

        /// <summary>
        /// Gets the key-condition SELECT and the mapping it produced in one call, so the columns
        /// read always match the command's result set.
        /// </summary>
        protected virtual int Fill(object dataObject, object[] primaryKeys, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetConditionSelectCommand(out dataTableMapping);
            return Fill(command, dataTableMapping, dataObject, primaryKeys, transaction);
        }

        /// <summary>
        /// Takes the key values from dataObject itself. This re-reads the row identified by the
        /// object's current key properties and overwrites its other mapped properties.
        /// </summary>
        protected virtual int Fill(object dataObject, IDbTransaction transaction)
        {
            return Fill(dataObject, GetPrimaryKeys(dataObject), transaction);
        }


        /// <summary>
        /// Column-limited version of the key-array Fill. The builder narrows both the SELECT list
        /// and the mapping to the names given.
        /// </summary>
        protected virtual int Fill(object dataObject, object[] primaryKeys, string[] columnNames, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetConditionSelectCommand(columnNames, out dataTableMapping);
            return Fill(command, dataTableMapping, dataObject, primaryKeys, columnNames, transaction);
        }

        protected virtual int Fill(object dataObject, string[] columnNames, IDbTransaction transaction)
        {
            return Fill(dataObject, GetPrimaryKeys(dataObject), columnNames, transaction);
        }

        /// <summary>
        /// Creates a new object and fills it. When no row matches, that new object is still
        /// returned with whatever values creation gave it, not null, because the row count from
        /// Fill is dropped.
        /// </summary>
        protected virtual object GetData(object[] primaryKeys, IDbTransaction transaction)
        {
            object dataObject = CreateDataObject();
            Fill(dataObject, primaryKeys, transaction);
            return dataObject;
        }

        /// <summary>
        /// Refreshes the instance passed in and returns that same instance, not a new one.
        /// </summary>
        protected virtual object GetData(object dataObject, IDbTransaction transaction)
        {
            Fill(dataObject, transaction);
            return dataObject;
        }
        /// <summary>
        /// Creates a new object and loads only the named columns into it; the other properties keep
        /// the values set when the object was created.
        /// </summary>
        protected virtual object GetData(object[] primaryKeys, string[] columnNames, IDbTransaction transaction)
        {
            object dataObject = CreateDataObject();
            Fill(dataObject, primaryKeys, columnNames, transaction);
            return dataObject;
        }

        protected virtual object GetData(object dataObject, string[] columnNames, IDbTransaction transaction)
        {
            Fill(dataObject, columnNames, transaction);
            return dataObject;
        }

        /// <summary>
        /// Insert and Update skip any parameter for which this returns true, so that parameter
        /// keeps the value the command builder gave it.
        /// </summary>
        public static bool GetSourceColumnNullMapping(IDbDataParameter parameter)
        {
            return DataParameterManager.GetSourceColumnNullMapping(parameter);
        }


        /// <summary>
        /// Builds the INSERT from the full default mapping, then copies each bindable parameter's
        /// value from the property named by its SourceColumn. Null property values are written as
        /// DBNull.Value; other values are converted from the property type to the parameter's
        /// DbType. Returns the affected-row count from ExecuteNonQueryCommand.
        /// </summary>
        protected virtual int Insert(object dataObject, IDbTransaction transaction)
        {
            //此处很重要：不能用CommonCommandBuilder.GetInsertCommand(commonCommandBuilder.DataTableMapping, false);因为DataTableMapping在DataObjectAdapter和CommonAdapter的并不一定要一致
            IDbCommand command = CommandBuilder.GetInsertCommand(DefaultDataTableMapping, false);
            Type type = dataObject.GetType();
            if (UseDynamicProxy)
            {
                // In the write paths the accessor is looked up by the mapping's column mappings
                // rather than by the column definitions.
                IObjectAccessor objectAccess = this.GetObjectAccessor(type, DefaultDataTableMapping.ColumnMappings);
                if (objectAccess != null)
                {
                    foreach (IDbDataParameter parameter in command.Parameters)
                    {
                        // Only parameters with SourceVersion Current that are not null-mapping
                        // parameters are filled; every other parameter stays as built.
                        if ((!GetSourceColumnNullMapping(parameter)) &&
                            (parameter.SourceVersion == DataRowVersion.Current))
                        {
                            string propertyName = parameter.SourceColumn;
                            object value = objectAccess.GetValue(dataObject, propertyName);
                            // A null reference, or a Nullable<T> with no value, is sent as
                            // DBNull.Value, because ADO.NET parameters express SQL NULL with
                            // DBNull.Value, not with null.
                            if (value == null)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            else
                            {
                                // This is the write direction: the argument order (property type,
                                // DbType) selects the property-to-database conversion, the mirror
                                // of the (DbType, type) call used when reading.
                                Type valueType = this.GetDataObjectPropertyType(type, propertyName);
                                value = ConvertDataValue(valueType, parameter.DbType, value);
                                parameter.Value = value;
                            }
                        }
                    }
                }
                else
                {
                    throw new ObjectAccessorException(string.Format("Can't get ObjectAccessor for type [{0}].", type));
                }
            }
            else
            {
                foreach (IDbDataParameter parameter in command.Parameters)
                {
                    if ((!GetSourceColumnNullMapping(parameter)) &&
                        (parameter.SourceVersion == DataRowVersion.Current))
                    {
                        string propertyName = parameter.SourceColumn;
                        PropertyInfo property = type.GetProperty(propertyName);
                        if (property != null)
                        {
                            object value = property.GetValue(dataObject, null);
                            if (value == null)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            else
                            {
                                value = ConvertDataValue(property.PropertyType, parameter.DbType, value);
                                parameter.Value = value;
                            }
                        }
                        else
                        {
                            throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", type, propertyName));
                        }
                    }
                }
            }
            // A null transaction leaves the command's own Transaction property as it was.
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            WriteLog(command);
            // The affected-row count goes straight back to the caller. This class does not check
            // it.
            return Database.ExecuteNonQueryCommand(command);
        }

        //上一个insert还有不要的属性值会也赋到数据库中，这样写调用方便多了
        protected virtual int Insert(object dataObject, string[] columnNames, IDbTransaction transaction)
        {
            // Builds a mapping with only the named columns and an INSERT over just those, so
            // properties not named are not sent.
            DataTableMapping dataTableMapping = CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
            IDbCommand command = CommandBuilder.GetInsertCommand(dataTableMapping, false);
            Type type = dataObject.GetType();
            if (UseDynamicProxy)
            {
                // The accessor still comes from the full default mapping. That mapping covers
                // every column, whichever subset is being inserted.
                IObjectAccessor objectAccess = this.GetObjectAccessor(type, DefaultDataTableMapping.ColumnMappings);
                if (objectAccess != null)
                {
                    foreach (IDbDataParameter parameter in command.Parameters)
                    {
                        if ((!GetSourceColumnNullMapping(parameter)) &&
                            (parameter.SourceVersion == DataRowVersion.Current))
                        {
                            string propertyName = parameter.SourceColumn;
                            object value = objectAccess.GetValue(dataObject, propertyName);
                            if (value == null)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            else
                            {
                                Type valueType = this.GetDataObjectPropertyType(type, propertyName);
                                value = ConvertDataValue(valueType, parameter.DbType, value);
                                parameter.Value = value;
                            }
                        }
                    }
                }
                else
                {
                    throw new ObjectAccessorException(string.Format("Can't get ObjectAccessor for type [{0}].", type));
                }
            }
            else
            {
                foreach (IDbDataParameter parameter in command.Parameters)
                {
                    if ((!GetSourceColumnNullMapping(parameter)) &&
                        (parameter.SourceVersion == DataRowVersion.Current))
                    {
                        string propertyName = parameter.SourceColumn;
                        PropertyInfo property = type.GetProperty(propertyName);
                        if (property != null)
                        {
                            object value = property.GetValue(dataObject, null);
                            if (value == null)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            else
                            {
                                value = ConvertDataValue(property.PropertyType, parameter.DbType, value);
                                parameter.Value = value;
                            }
                        }
                        else
                        {
                            throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", type, propertyName));
                        }
                    }
                }
            }
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            WriteLog(command);
            return Database.ExecuteNonQueryCommand(command);
        }

        /// <summary>
        /// Takes the key values from the object and hands them to the key-array Delete; only the
        /// object's key properties are read.
        /// </summary>
        protected virtual int Delete(object dataObject, IDbTransaction transaction)
        {
            object[] primaryKeys = GetPrimaryKeys(dataObject);
            return Delete(primaryKeys, transaction);
        }

        /// <summary>
        /// Binds primaryKeys to the DELETE's parameters strictly by position: each parameter gets
        /// primaryKeys[index], so the array needs one value per parameter in GetPrimaryKeys order.
        /// Returns rows affected, which is 0 when no row has those keys.
        /// </summary>
        protected virtual int Delete(object[] primaryKeys, IDbTransaction transaction)
        {
            IDbCommand command = CommandBuilder.GetDeleteCommand(DefaultDataTableMapping, false);
            int index = 0;
            
            foreach (IDataParameter parameter in command.Parameters)
            {
                parameter.Value = primaryKeys[index];
                index++;
            }
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            WriteLog(command);
            return Database.ExecuteNonQueryCommand(command);
        }

        /// <summary>
        /// Binds every non-null-mapping parameter from the property named by its SourceColumn,
        /// whatever its SourceVersion. Both the new values and the key parameters therefore come
        /// from the object, and the row changed is the one matching the object's current key
        /// values. Returns rows affected.
        /// </summary>
        protected virtual int Update(DataTableMapping dataTableMapping, object dataObject, IDbTransaction transaction)
        {
            IDbCommand command = CommandBuilder.GetUpdateCommand(dataTableMapping, false, false);
            Type type = dataObject.GetType();
            if (UseDynamicProxy)
            {
                IObjectAccessor objectAccess = this.GetObjectAccessor(type, DefaultDataTableMapping.ColumnMappings);
                if (objectAccess != null)
                {
                    foreach (IDbDataParameter parameter in command.Parameters)
                    {
                        if (!GetSourceColumnNullMapping(parameter))
                        {
                            string propertyName = parameter.SourceColumn;
                            object value = objectAccess.GetValue(dataObject, propertyName);
                            if (value == null)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            else
                            {
                                Type valueType = this.GetDataObjectPropertyType(type, propertyName);
                                value = ConvertDataValue(valueType, parameter.DbType, value);
                                parameter.Value = value;
                            }
                        }
                    }
                }
                else
                {
                    throw new ObjectAccessorException(string.Format("Can't get ObjectAccessor for type [{0}].", type));
                }
            }
            else
            {
                foreach (IDbDataParameter parameter in command.Parameters)
                {
                    if (!GetSourceColumnNullMapping(parameter))
                    {
                        string propertyName = parameter.SourceColumn;
                        PropertyInfo property = type.GetProperty(propertyName);
                        if (property != null)
                        {
                            object value = property.GetValue(dataObject, null);
                            if (value == null)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            else
                            {
                                value = ConvertDataValue(property.PropertyType, parameter.DbType, value);
                                parameter.Value = value;
                            }
                        }
                        else
                        {
                            throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", type, propertyName));
                        }
                    }
                }
            }
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            WriteLog(command);
            return Database.ExecuteNonQueryCommand(command);//返回影响行数
        }

        /// <summary>
        /// Lets the caller name the row by explicit keys. Parameters with SourceVersion Original
        /// take primaryKeys in order; all other parameters read from the object. Example: keys {7}
        /// with an object whose key property holds 9 binds 7 to the Original parameter, and Current
        /// parameters take the object's values.
        /// </summary>
        protected virtual int Update(DataTableMapping dataTableMapping, object[] primaryKeys, object dataObject, IDbTransaction transaction)
        {
            IDbCommand command = CommandBuilder.GetUpdateCommand(dataTableMapping, false, false);
            Type type = dataObject.GetType();
            // index advances only on Original parameters, so primaryKeys lines up with the key
            // parameters however the SET parameters are interleaved with them.
            int index = 0;
            if (UseDynamicProxy)
            {
                IObjectAccessor objectAccess = this.GetObjectAccessor(type, DefaultDataTableMapping.ColumnMappings);
                if (objectAccess != null)
                {
                    foreach (IDbDataParameter parameter in command.Parameters)
                    {
                        if (!GetSourceColumnNullMapping(parameter))
                        {
                            if (parameter.SourceVersion == DataRowVersion.Original)
                            {
                                parameter.Value = primaryKeys[index];
                                index++;
                            }
                            else
                            {
                                string propertyName = parameter.SourceColumn;
                                object value = objectAccess.GetValue(dataObject, propertyName);
                                if (value == null)
                                {
                                    parameter.Value = DBNull.Value;
                                }
                                else
                                {
                                    Type valueType = this.GetDataObjectPropertyType(type, propertyName);
                                    value = ConvertDataValue(valueType, parameter.DbType, value);
                                    parameter.Value = value;
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new ObjectAccessorException(string.Format("Can't get ObjectAccessor for type [{0}].", type));
                }
            }
            else
            {
                foreach (IDbDataParameter parameter in command.Parameters)
                {
                    if (!GetSourceColumnNullMapping(parameter))
                    {
                        if (parameter.SourceVersion == DataRowVersion.Original)
                        {
                            parameter.Value = primaryKeys[index];
                            index++;
                        }
                        else
                        {
                            string propertyName = parameter.SourceColumn;
                            PropertyInfo property = type.GetProperty(propertyName);
                            if (property != null)
                            {
                                object value = property.GetValue(dataObject, null);
                                if (value == null)
                                {
                                    parameter.Value = DBNull.Value;
                                }
                                else
                                {
                                    value = ConvertDataValue(property.PropertyType, parameter.DbType, value);
                                    parameter.Value = value;
                                }
                            }
                            else
                            {
                                throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", type, propertyName));
                            }
                        }
                    }
                }
            }
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            WriteLog(command);
            return Database.ExecuteNonQueryCommand(command);//返回影响行数
        }

        /// <summary>
        /// Uses the cached default mapping, so every mapped column is bound from the object.
        /// </summary>
        protected virtual int Update(object dataObject, IDbTransaction transaction)
        {
            return Update(DefaultDataTableMapping, dataObject, transaction);
        }

        protected virtual int Update(object[] primaryKeys, object dataObject, IDbTransaction transaction)
        {
            return Update(DefaultDataTableMapping, primaryKeys, dataObject, transaction);
        }

        /// <summary>
        /// Narrows the mapping to the named columns before building the UPDATE. Binding still reads
        /// each parameter's value from the object, as in the mapping-based Update.
        /// </summary>
        protected virtual int Update(object dataObject, string[] columnNames, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping = CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
            return Update(dataTableMapping, dataObject, transaction);
        }

        protected virtual int Update(object[] primaryKeys, object dataObject, string[] columnNames, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping = CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
            return Update(dataTableMapping, primaryKeys, dataObject, transaction);
        }

        /// <summary>
        /// Takes the key values from the object's properties, so only those properties affect the
        /// result.
        /// </summary>
        protected virtual bool Exists(object dataObject, IDbTransaction transaction)
        {
            object[] primaryKeys = GetPrimaryKeys(dataObject);
            return Exists(primaryKeys, transaction);
        }

        /// <summary>
        /// Binds key values by position to the exists query and reads its single scalar result.
        /// </summary>
        protected virtual bool Exists(object[] primaryKeys, IDbTransaction transaction)
        {
            IDbCommand command = CommandBuilder.GetExistsCommand(DefaultDataTableMapping);
            int index = 0;
            foreach (IDataParameter parameter in command.Parameters)
            {
                parameter.Value = primaryKeys[index];
                index++;
            }
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            WriteLog(command);
            // The scalar result goes through Convert.ToInt32. A null result converts to 0 and
            // reads as "does not exist"; any positive number reads as "exists".
            int count = Convert.ToInt32(Database.ExecuteScalarCommand(command));
            return count > 0;
        }

        /// <summary>
        /// Upsert in two commands: an existence check by the object's keys, then Update when found
        /// or Insert otherwise. Both commands receive the same transaction argument, and the return
        /// value is the row count of whichever write ran.
        /// </summary>
        protected virtual int Save(object dataObject, IDbTransaction transaction)
        {
            if (Exists(dataObject, transaction))
            {
                return Update(dataObject, transaction);
            }
            return Insert(dataObject, transaction);
        }

        /// <summary>
        /// Column-limited upsert: the names given restrict both the UPDATE and the INSERT, and the
        /// existence check still uses all key properties.
        /// </summary>
        protected virtual int Save(object dataObject, string[] columnNames, IDbTransaction transaction)
        {
            if (Exists(dataObject, transaction))
            {
                return Update(dataObject, columnNames, transaction);
            }
            return Insert(dataObject, columnNames, transaction);
        }

        #region   GetDatalist
        /// <summary>
        /// Reflection list fill: one pass over the reader, creating an object per row, setting each
        /// listed property from its result-set column and appending the object. BuildMappingInfo
        /// builds all lookups (PropertyInfo, converter, source name, DbType) once per call, so the
        /// work per row is only reads, conversions and sets. Returns the number of rows added.
        /// </summary>
        private int FillDataObjectList(IDbCommand command, IList dataObjectList, IList columnNames,
                Dictionary<string, PropertyInfo> propertyInfos, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes)
        {
            WriteLog(command);
            // The using block disposes the reader on every exit, including when an assignment or
            // conversion throws partway through.
            using (IDataReader dataReader = Database.ExecuteReaderCommand(command))
            {
                int totalRecords = 0;
                while (dataReader.Read())
                {
                    object dataObject = CreateDataObject();
                    foreach (string propertyName in columnNames)
                    {
                        object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceNames[propertyName], dbTypes[propertyName]);
                        if (value == DBNull.Value)
                        {
                            propertyInfos[propertyName].SetValue(dataObject, null, null);
                        }
                        else
                        {
                            // A null converter from ConverterManager means the reader value is
                            // assigned unchanged, so its CLR type must already fit the property.
                            if (propertyConverters[propertyName] != null)
                            {
                                value = propertyConverters[propertyName](value);
                            }
                            propertyInfos[propertyName].SetValue(dataObject, value, null);
                        }
                    }
                    dataObjectList.Add(dataObject);
                    totalRecords++;
                }
                return totalRecords;
            }
        }

        /// <summary>
        /// Creates the target list first, then builds per-column lookups for the current access
        /// mode and calls the matching private fill. In proxy mode that is the IObjectAccessor
        /// overload further down, which hands the open reader to the public reader-based fill, and
        /// that fill closes it.
        /// </summary>
        protected int FillDataObjectList(IDbCommand command, DataTableMapping dataTableMapping, out IList dataObjectList)
        {
            dataObjectList = CreateDataObjectList();
            if (UseDynamicProxy)
            {
                List<string> columnNames;
                IObjectAccessor objectAccess;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, out columnNames, out objectAccess, out propertyConverters, out sourceNames, out dbTypes);
                return FillDataObjectList(command, dataObjectList, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes);
            }
            else
            {
                List<string> columnNames;
                Dictionary<string, PropertyInfo> propertyInfos;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, out columnNames, out propertyInfos, out propertyConverters, out sourceNames, out dbTypes);
                return FillDataObjectList(command, dataObjectList, columnNames, propertyInfos, propertyConverters, sourceNames, dbTypes);
            }
        }

        /// <summary>
        /// Walks the mapping in order. For each DataSetColumn it records the PropertyInfo, the
        /// result-set column name, the table definition's DbType and a DbType-to-property
        /// converter, all keyed by property name. columnNames keeps mapping order, which becomes
        /// the order values are read from each row.
        /// </summary>
        private void BuildMappingInfo(DataTableMapping dataTableMapping, out List<string> columnNames, out Dictionary<string, PropertyInfo> propertyInfos, out Dictionary<string, DataConverter> propertyConverters, out Dictionary<string, string> sourceNames, out Dictionary<string, DbType> dbTypes)
        {
            columnNames = new List<string>();
            propertyInfos = new Dictionary<string, PropertyInfo>();
            propertyConverters = new Dictionary<string, DataConverter>();
            sourceNames = new Dictionary<string, string>();
            dbTypes = new Dictionary<string, DbType>();
            foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
            {
                string propertyName = dataColumnMapping.DataSetColumn;
                PropertyInfo property = this.dataObjectType.GetProperty(propertyName);
                if (property != null)
                {
                    propertyInfos.Add(propertyName, property);//把类的属性，和DataTable的Column对应起来
                }
                else
                {
                    // A mapped column with no matching public property fails here, before any SQL
                    // is sent.
                    throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", this.dataObjectType, propertyName));
                }
                columnNames.Add(propertyName);
                string columnName = dataColumnMapping.SourceColumn;
                // A mapping entry missing from DataTableDefinition.Columns throws
                // KeyNotFoundException. A DataSetColumn listed twice makes the Dictionary.Add
                // calls throw ArgumentException.
                DataColumnDefinition column = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[propertyName];
                DbType dbType = column.DbType;
                sourceNames.Add(propertyName, columnName);
                dbTypes.Add(propertyName, dbType);
                // The converter is resolved once per call and may be null; the fill loops read
                // null as "no conversion".
                propertyConverters.Add(propertyName, GetDataConverter(dbType, property.PropertyType));
            }
        }

        private DataConverter GetDataConverter(DbType dbType, Type type)
        {
            return ConverterManager.GetDataConverter(dbType, type);
        }

        /// <summary>
        /// Variant for an explicit column list: the caller's names, not the mapping's entries,
        /// drive the lookups and the per-row assignment order.
        /// </summary>
        protected int FillDataObjectList(IDbCommand command, DataTableMapping dataTableMapping, string[] columnNames, out IList dataObjectList)
        {
            dataObjectList = CreateDataObjectList();
            if (UseDynamicProxy)
            {
                IObjectAccessor objectAccess;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, columnNames, out objectAccess, out propertyConverters, out sourceNames, out dbTypes);
                return FillDataObjectList(command, dataObjectList, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes);
            }
            else
            {
                Dictionary<string, PropertyInfo> propertyInfos;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, columnNames, out propertyInfos, out propertyConverters, out sourceNames, out dbTypes);
                return FillDataObjectList(command, dataObjectList, columnNames, propertyInfos, propertyConverters, sourceNames, dbTypes);
            }
        }

        /// <summary>
        /// Builds the same lookups as the mapping-driven overload, but keyed by the given names. No
        /// separate name list is produced; the caller's array serves as the iteration order.
        /// </summary>
        private void BuildMappingInfo(DataTableMapping dataTableMapping, string[] columnNames, out Dictionary<string, PropertyInfo> propertyInfos, out Dictionary<string, DataConverter> propertyConverters, out Dictionary<string, string> sourceNames, out Dictionary<string, DbType> dbTypes)
        {
            propertyInfos = new Dictionary<string, PropertyInfo>();
            propertyConverters = new Dictionary<string, DataConverter>();
            sourceNames = new Dictionary<string, string>();
            dbTypes = new Dictionary<string, DbType>();
            foreach (string propertyName in columnNames)
            {
                PropertyInfo property = dataObjectType.GetProperty(propertyName);
                if (property != null)
                {
                    propertyInfos.Add(propertyName, property);//把类的属性，和DataTable的Column对应起来
                }
                else
                {
                    throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", dataObjectType, propertyName));
                }

                DataColumnDefinition column = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[propertyName];
                // The result-set column comes from the mapping, while the DbType comes from the
                // table definition, so the name must be present in both.
                string columnName = CommonCommandBuilder.GetDataColumnSourceColumn(dataTableMapping, propertyName);
                DbType dbType = column.DbType;
                sourceNames.Add(propertyName, columnName);
                dbTypes.Add(propertyName, dbType);
                propertyConverters.Add(propertyName, GetDataConverter(dbType, property.PropertyType));
            }
        }

        /// <summary>
        /// Full-table load: the builder returns the SELECT and its mapping together, the
        /// transaction is attached when given, and the list from CreateDataObjectList is returned,
        /// empty when the table has no rows.
        /// </summary>
        protected virtual IList GetDataList(IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            IList dataObjectList;
            FillDataObjectList(command, dataTableMapping, out dataObjectList);
            return dataObjectList;
        }

        /// <summary>
        /// Column-limited load: the SELECT list and the per-row assignments both cover only the
        /// named columns; other properties keep their values from creation.
        /// </summary>
        protected virtual IList GetDataList(string[] columnNames, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            IList dataObjectList;
            FillDataObjectList(command, dataTableMapping, columnNames, out dataObjectList);
            return dataObjectList;
        }

        /// <summary>
        /// The condition command is merged into the SELECT by the builder; the rows that come back
        /// are mapped with the full mapping.
        /// </summary>
        protected virtual IList GetDataList(CommonCommand conditionCommand, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            IList dataObjectList;
            FillDataObjectList(command, dataTableMapping, out dataObjectList);
            return dataObjectList;
        }

        protected virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            IList dataObjectList;
            FillDataObjectList(command, dataTableMapping, columnNames, out dataObjectList);
            return dataObjectList;
        }

        #endregion

        #region GetDataListRange

        /// <summary>
        /// Paged list fill done on the client. Rows before startRecord are read and discarded
        /// without creating objects; after that, at most maxRecords objects are built. Example:
        /// startRecord 10, maxRecords 5 over 30 rows skips rows 0–9, adds rows 10–14 and returns 5.
        /// startRecord is zero-based, and maxRecords 0 gives an empty list.
        /// </summary>
        private int FillDataObjectList(IDbCommand command, IList dataObjectList, IList columnNames,
             Dictionary<string, PropertyInfo> propertyInfos, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes,
            int startRecord, int maxRecords)
        {
            WriteLog(command);
            using (IDataReader dataReader = Database.ExecuteReaderCommand(command))
            {
                int totalRecords = 0;
                int fetchRecords = 0;
                // Read() runs before the count test, so after the last wanted object the reader
                // moves one more row before the loop exits and the reader is disposed.
                while (dataReader.Read() && (fetchRecords < maxRecords))
                {
                    if (totalRecords >= startRecord)
                    {
                        object dataObject = CreateDataObject();
                        foreach (string propertyName in columnNames)
                        {
                            object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceNames[propertyName], dbTypes[propertyName]);
                            if (value == DBNull.Value)
                            {
                                propertyInfos[propertyName].SetValue(dataObject, null, null);
                            }
                            else
                            {
                                if (propertyConverters[propertyName] != null)
                                {
                                    value = propertyConverters[propertyName](value);
                                }
                                propertyInfos[propertyName].SetValue(dataObject, value, null);
                            }
                        }
                        dataObjectList.Add(dataObject);
                        fetchRecords++;
                    }
                    totalRecords++;
                }
                return fetchRecords;
            }
        }

        /// <summary>
        /// Paged counterpart of the mapping-driven fill. It picks the proxy or reflection helper
        /// the same way and passes startRecord and maxRecords through unchanged.
        /// </summary>
        protected int FillDataObjectList(IDbCommand command, DataTableMapping dataTableMapping, out IList dataObjectList, int startRecord, int maxRecords)
        {
            dataObjectList = CreateDataObjectList();
            if (UseDynamicProxy)
            {
                List<string> columnNames;
                IObjectAccessor objectAccess;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, out columnNames, out objectAccess, out propertyConverters, out sourceNames, out dbTypes);
                return FillDataObjectList(command, dataObjectList, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
            }
            else
            {
                List<string> columnNames;
                Dictionary<string, PropertyInfo> propertyInfos;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, out columnNames, out propertyInfos, out propertyConverters, out sourceNames, out dbTypes);
                return FillDataObjectList(command, dataObjectList, columnNames, propertyInfos, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
            }
        }

        protected int FillDataObjectList(IDbCommand command, DataTableMapping dataTableMapping, string[] columnNames, out IList dataObjectList, int startRecord, int maxRecords)
        {
            dataObjectList = CreateDataObjectList();
            if (UseDynamicProxy)
            {
                IObjectAccessor objectAccess;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, columnNames, out objectAccess, out propertyConverters, out sourceNames, out dbTypes);
                return FillDataObjectList(command, dataObjectList, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
            }
            else
            {
                Dictionary<string, PropertyInfo> propertyInfos;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, columnNames, out propertyInfos, out propertyConverters, out sourceNames, out dbTypes);
                return FillDataObjectList(command, dataObjectList, columnNames, propertyInfos, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
            }
        }

        /// <summary>
        /// Paging happens in the fill, not in the SQL: the builder's SELECT takes no range, so
        /// skipped rows are still read from the database.
        /// </summary>
        protected virtual IList GetDataList(int startRecord, int maxRecords, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            IList dataObjectList;
            FillDataObjectList(command, dataTableMapping, out dataObjectList, startRecord, maxRecords);
            return dataObjectList;
        }

        protected virtual IList GetDataList(string[] columnNames, int startRecord, int maxRecords, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            IList dataObjectList;
            FillDataObjectList(command, dataTableMapping, columnNames, out dataObjectList, startRecord, maxRecords);
            return dataObjectList;
        }

        protected virtual IList GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            IList dataObjectList;
            FillDataObjectList(command, dataTableMapping, out dataObjectList, startRecord, maxRecords);
            return dataObjectList;
        }

        protected virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            IList dataObjectList;
            FillDataObjectList(command, dataTableMapping, columnNames, out dataObjectList, startRecord, maxRecords);
            return dataObjectList;
        }

        #endregion

        #region GetEnumerator
        /// <summary>
        /// 表中的记录进行迭代器
        /// </summary>
        /// <param name="command"></param>
        /// <param name="columnNames"></param>
        /// <param name="propertyInfos"></param>
        /// <param name="propertyConverters"></param>
        /// <param name="sourceNames"></param>
        /// <param name="dbTypes"></param>
        /// <returns></returns>
        private IEnumerable GetEnumerator(IDbCommand command, IList columnNames, Dictionary<string, PropertyInfo> propertyInfos, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes)
        {
            // Iterator method: nothing here runs, not even WriteLog or the query, until the caller
            // starts enumerating. The using block keeps the reader open between yields and
            // disposes it when enumeration finishes or the enumerator is disposed, which foreach
            // does on break.
            WriteLog(command);
            using (IDataReader dataReader = Database.ExecuteReaderCommand(command))
            {
                while (dataReader.Read())
                {
                    object dataObject = CreateDataObject();
                    foreach (string propertyName in columnNames)
                    {
                        object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceNames[propertyName], dbTypes[propertyName]);
                        if (value == DBNull.Value)
                        {
                            propertyInfos[propertyName].SetValue(dataObject, null, null);
                        }
                        else
                        {
                            if (propertyConverters[propertyName] != null)
                            {
                                value = propertyConverters[propertyName](value);
                            }
                            propertyInfos[propertyName].SetValue(dataObject, value, null);
                        }
                    }
                    // Each object is handed out as soon as it is built and no list is kept. Memory
                    // stays flat for large tables, but the reader stays open until enumeration
                    // ends.
                    yield return dataObject;
                }
            }
        }

        /// <summary>
        /// Not an iterator itself: BuildMappingInfo runs at call time, so a missing property fails
        /// at once. In reflection mode the query waits for the first MoveNext. In proxy mode this
        /// resolves to the command-based accessor overload, which runs the reader immediately and
        /// returns an iterator over it.
        /// </summary>
        protected IEnumerable GetEnumerator(IDbCommand command, DataTableMapping dataTableMapping)
        {
            if (UseDynamicProxy)
            {
                List<string> columnNames;
                IObjectAccessor objectAccess;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, out columnNames, out objectAccess, out propertyConverters, out sourceNames, out dbTypes);
                return GetEnumerator(command, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes);
            }
            else
            {
                List<string> columnNames;
                Dictionary<string, PropertyInfo> propertyInfos;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, out columnNames, out propertyInfos, out propertyConverters, out sourceNames, out dbTypes);
                return GetEnumerator(command, columnNames, propertyInfos, propertyConverters, sourceNames, dbTypes);
            }
        }

        protected IEnumerable GetEnumerator(IDbCommand command, DataTableMapping dataTableMapping, string[] columnNames)
        {
            if (UseDynamicProxy)
            {
                IObjectAccessor objectAccess;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, columnNames, out objectAccess, out propertyConverters, out sourceNames, out dbTypes);
                return GetEnumerator(command, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes);
            }
            else
            {
                Dictionary<string, PropertyInfo> propertyInfos;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, columnNames, out propertyInfos, out propertyConverters, out sourceNames, out dbTypes);
                return GetEnumerator(command, columnNames, propertyInfos, propertyConverters, sourceNames, dbTypes);
            }
        }

        /// <summary>
        /// The transaction is set on the command before the enumerable is returned, and it is used
        /// when the reader actually runs.
        /// </summary>
        protected virtual IEnumerable GetEnumerator(IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return GetEnumerator(command, dataTableMapping);
        }

        protected virtual IEnumerable GetEnumerator(string[] columnNames, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return GetEnumerator(command, dataTableMapping, columnNames);
        }

        protected virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return GetEnumerator(command, dataTableMapping);
        }

        protected virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return GetEnumerator(command, dataTableMapping, columnNames);
        }
        #endregion

        #region GetEnumeratorRange
        /// <summary>
        /// 表中的记录进行迭代器
        /// </summary>
        /// <param name="command"></param>
        /// <param name="columnNames"></param>
        /// <param name="propertyInfos"></param>
        /// <param name="propertyConverters"></param>
        /// <param name="sourceNames"></param>
        /// <param name="dbTypes"></param>
        /// <param name="startRecord"></param>
        /// <param name="maxRecords"></param>
        /// <returns></returns>
        private IEnumerable GetEnumerator(IDbCommand command, IList columnNames, Dictionary<string, PropertyInfo> propertyInfos, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes,
            int startRecord, int maxRecords)
        {
            // Lazy paged variant: skips startRecord rows, then yields up to maxRecords objects.
            // fetchRecords rises only after the consumer resumes past the yield, so the count test
            // always sees the items already taken.
            WriteLog(command);
            using (IDataReader dataReader = Database.ExecuteReaderCommand(command))
            {
                int totalRecords = 0;
                int fetchRecords = 0;
                while (dataReader.Read() && (fetchRecords < maxRecords))
                {
                    if (totalRecords >= startRecord)
                    {
                        object dataObject = CreateDataObject();
                        foreach (string propertyName in columnNames)
                        {
                            object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceNames[propertyName], dbTypes[propertyName]);
                            if (value == DBNull.Value)
                            {
                                propertyInfos[propertyName].SetValue(dataObject, null, null);
                            }
                            else
                            {
                                if (propertyConverters[propertyName] != null)
                                {
                                    value = propertyConverters[propertyName](value);
                                }
                                propertyInfos[propertyName].SetValue(dataObject, value, null);
                            }
                        }
                        // Control returns to the caller here. The next Read happens only when the
                        // caller asks for another item.
                        yield return dataObject;
                        fetchRecords++;
                    }
                    totalRecords++;
                }
            }
        }

        /// <summary>
        /// Mapping lookups are built at call time. Both branches resolve to iterator methods, so in
        /// either mode the query itself waits until enumeration starts.
        /// </summary>
        protected IEnumerable GetEnumerator(IDbCommand command, DataTableMapping dataTableMapping, int startRecord, int maxRecords)
        {
            if (UseDynamicProxy)
            {
                List<string> columnNames;
                IObjectAccessor objectAccess;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, out columnNames, out objectAccess, out propertyConverters, out sourceNames, out dbTypes);
                return GetEnumerator(command, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
            }
            else
            {
                List<string> columnNames;
                Dictionary<string, PropertyInfo> propertyInfos;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, out columnNames, out propertyInfos, out propertyConverters, out sourceNames, out dbTypes);
                return GetEnumerator(command, columnNames, propertyInfos, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
            }
        }

        protected IEnumerable GetEnumerator(IDbCommand command, DataTableMapping dataTableMapping, string[] columnNames, int startRecord, int maxRecords)
        {
            if (UseDynamicProxy)
            {
                IObjectAccessor objectAccess;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, columnNames, out objectAccess, out propertyConverters, out sourceNames, out dbTypes);
                return GetEnumerator(command, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
            }
            else
            {
                Dictionary<string, PropertyInfo> propertyInfos;
                Dictionary<string, DataConverter> propertyConverters;
                Dictionary<string, string> sourceNames;
                Dictionary<string, DbType> dbTypes;
                BuildMappingInfo(dataTableMapping, columnNames, out propertyInfos, out propertyConverters, out sourceNames, out dbTypes);
                return GetEnumerator(command, columnNames, propertyInfos, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords);
            }
        }

        /// <summary>
        /// Protected paged enumerator over the whole table. It gets the unpaged SELECT and leaves
        /// the skip and take to the iterator.
        /// </summary>
        protected virtual IEnumerable GetEnumerator(int startRecord, int maxRecords, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return GetEnumerator(command, dataTableMapping, startRecord, maxRecords);
        }

        protected virtual IEnumerable GetEnumerator(string[] columnNames, int startRecord, int maxRecords, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return GetEnumerator(command, dataTableMapping, columnNames, startRecord, maxRecords);
        }

        protected virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(conditionCommand, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return GetEnumerator(command, dataTableMapping, startRecord, maxRecords);
        }

        protected virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, IDbTransaction transaction)
        {
            DataTableMapping dataTableMapping;
            IDbCommand command = CommandBuilder.GetSelectCommand(columnNames, conditionCommand, out dataTableMapping);
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return GetEnumerator(command, dataTableMapping, columnNames, startRecord, maxRecords);
        }
        #endregion

        #region 关联表

        protected virtual int FillByRelation(object dataObject, object[] primaryKeys, IDbTransaction transaction)
        {
            throw new NotImplementedException("此方法Function 尚未实现，敬请关注！");
        }

        protected virtual int FillByRelation(object dataObject, object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, IDbTransaction transaction)
        {
            throw new NotImplementedException("此方法Function 尚未实现，敬请关注！");
        }

        protected virtual object GetDataByRelation(object[] primaryKeys, IDbTransaction transaction)
        {
            throw new NotImplementedException("此方法Function 尚未实现，敬请关注！");
        }

        protected virtual object GetDataByRelation(object[] primaryKeys, Dictionary<string, string[]> columnNamesDictionary, IDbTransaction transaction)
        {
            throw new NotImplementedException("此方法Function 尚未实现，敬请关注！");
        }

        protected virtual int DeleteByRelation(object[] primaryKeys, IDbTransaction transaction)
        {
            throw new NotImplementedException("此方法Function 尚未实现，敬请关注！");
        }
        #endregion

        #region IDataObjectAdapter Members

        #region Fill Methods

        /// <summary>
        /// Public overloads without a transaction argument use the transaction manager's
        /// DefaultTransaction. When that is null, the command runs without an explicit transaction.
        /// </summary>
        public virtual int Fill(object dataObject, object[] primaryKeys)
        {
            return Fill(dataObject, primaryKeys, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Fill(object dataObject)
        {
            return Fill(dataObject, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Fill(object dataObject, object[] primaryKeys, string[] columnNames)
        {
            return Fill(dataObject, primaryKeys, columnNames, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Fill(object dataObject, string[] columnNames)
        {
            return Fill(dataObject, columnNames, base.TransactionManager.DefaultTransaction);
        }

        #endregion

        #region GetData Methods

        public virtual object GetData(object[] primaryKeys)
        {
            return GetData(primaryKeys, base.TransactionManager.DefaultTransaction);
        }

        /// <summary>
        /// An object[] argument binds to the key-array overload by C# overload resolution, so an
        /// array can never be passed here as the data object.
        /// </summary>
        public virtual object GetData(object dataObject)
        {
            return GetData(dataObject, base.TransactionManager.DefaultTransaction);
        }

        public virtual object GetData(object[] primaryKeys, string[] columnNames)
        {
            return GetData(primaryKeys, columnNames, base.TransactionManager.DefaultTransaction);
        }

        public virtual object GetData(object dataObject, string[] columnNames)
        {
            return GetData(dataObject, columnNames, base.TransactionManager.DefaultTransaction);
        }

        #endregion

        /// <summary>
        /// Inserts every Current-version mapped column inside the default transaction and returns
        /// the affected-row count.
        /// </summary>
        public virtual int Insert(object dataObject)
        {
            return Insert(dataObject, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Insert(object dataObject, string[] columnNames)
        {
            return Insert(dataObject, columnNames, base.TransactionManager.DefaultTransaction);
        }

        /// <summary>
        /// Passing an object[] selects the key-array Delete, not this overload; here the keys are
        /// read from the object's properties.
        /// </summary>
        public virtual int Delete(object dataObject)
        {
            return Delete(dataObject, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Delete(object[] primaryKeys)
        {
            return Delete(primaryKeys, base.TransactionManager.DefaultTransaction);
        }

        /// <summary>
        /// The row is found through the object's own key properties, and all mapped columns are
        /// written.
        /// </summary>
        public virtual int Update(object dataObject)
        {
            return Update(dataObject, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Update(object[] primaryKeys, object dataObject)
        {
            return Update(primaryKeys, dataObject, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Update(object dataObject, string[] columnNames)
        {
            return Update(dataObject, columnNames, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Update(object[] primaryKeys, object dataObject, string[] columnNames)
        {
            return Update(primaryKeys, dataObject, columnNames, base.TransactionManager.DefaultTransaction);
        }

        /// <summary>
        /// True when the row with the object's key values exists in the default transaction's view.
        /// </summary>
        public virtual bool Exists(object dataObject)
        {
            return Exists(dataObject, base.TransactionManager.DefaultTransaction);
        }

        public virtual bool Exists(object[] primaryKeys)
        {
            return Exists(primaryKeys, base.TransactionManager.DefaultTransaction);
        }

        /// <summary>
        /// Check and write both use the same DefaultTransaction value, read once here.
        /// </summary>
        public virtual int Save(object dataObject)
        {
            return Save(dataObject, base.TransactionManager.DefaultTransaction);
        }

        public virtual int Save(object dataObject, string[] columnNames)
        {
            return Save(dataObject, columnNames, base.TransactionManager.DefaultTransaction);
        }

        #region GetDataList

        /// <summary>
        /// Loads every row of the table into a new list within the default transaction.
        /// </summary>
        public virtual IList GetDataList()
        {
            return GetDataList(base.TransactionManager.DefaultTransaction);
        }

        public virtual IList GetDataList(string[] columnNames)
        {
            return GetDataList(columnNames, base.TransactionManager.DefaultTransaction);
        }

        public virtual IList GetDataList(CommonCommand conditionCommand)
        {
            return GetDataList(conditionCommand, base.TransactionManager.DefaultTransaction);
        }

        public virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand)
        {
            return GetDataList(columnNames, conditionCommand, base.TransactionManager.DefaultTransaction);
        }


        /// <summary>
        /// Client-side paging: startRecord is zero-based, and maxRecords caps the number of objects
        /// returned.
        /// </summary>
        public virtual IList GetDataList(int startRecord, int maxRecords)
        {
            return GetDataList(startRecord, maxRecords, base.TransactionManager.DefaultTransaction);
        }

        public virtual IList GetDataList(string[] columnNames, int startRecord, int maxRecords)
        {
            return GetDataList(columnNames, startRecord, maxRecords, base.TransactionManager.DefaultTransaction);
        }

        public virtual IList GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return GetDataList(conditionCommand, startRecord, maxRecords, base.TransactionManager.DefaultTransaction);
        }

        public virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return GetDataList(columnNames, conditionCommand, startRecord, maxRecords, base.TransactionManager.DefaultTransaction);
        }

        #endregion

        #region GetEnumerator
        /// <summary>
        /// DefaultTransaction is read when this is called, not when enumeration starts, so a later
        /// change to the default transaction does not affect an enumerable already returned.
        /// </summary>
        public virtual IEnumerable GetEnumerator()
        {
            return GetEnumerator(base.TransactionManager.DefaultTransaction);
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames)
        {
            return GetEnumerator(columnNames, base.TransactionManager.DefaultTransaction);
        }

        public virtual IEnumerable GetEnumerator(CommonCommand conditionCommand)
        {
            return GetEnumerator(conditionCommand, base.TransactionManager.DefaultTransaction);
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand)
        {
            return GetEnumerator(columnNames, conditionCommand, base.TransactionManager.DefaultTransaction);
        }

        public virtual IEnumerable GetEnumerator(int startRecord, int maxRecords)
        {
            return GetEnumerator(startRecord, maxRecords, base.TransactionManager.DefaultTransaction);
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, int startRecord, int maxRecords)
        {
            return GetEnumerator(columnNames, startRecord, maxRecords, base.TransactionManager.DefaultTransaction);
        }

        public virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return GetEnumerator(conditionCommand, startRecord, maxRecords, base.TransactionManager.DefaultTransaction);
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords, base.TransactionManager.DefaultTransaction);
        }
        #endregion

        #endregion

        #region ITransactionManager Members

        /// <summary>
        /// Transaction-ID overloads look the ID up through GetTransaction once, at call time, and
        /// otherwise behave exactly like the default-transaction overloads. What happens for an
        /// unknown ID is up to the transaction manager.
        /// </summary>
        public virtual int Fill(object dataObject, object[] primaryKeys, string transactionID)
        {
            return Fill(dataObject, primaryKeys, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Fill(object dataObject, string transactionID)
        {
            return Fill(dataObject, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Fill(object dataObject, object[] primaryKeys, string[] columnNames, string transactionID)
        {
            return Fill(dataObject, primaryKeys, columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Fill(object dataObject, string[] columnNames, string transactionID)
        {
            return Fill(dataObject, columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual object GetData(object[] primaryKeys, string transactionID)
        {
            return GetData(primaryKeys, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual object GetData(object dataObject, string transactionID)
        {
            return GetData(dataObject, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual object GetData(object[] primaryKeys, string[] columnNames, string transactionID)
        {
            return GetData(primaryKeys, columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual object GetData(object dataObject, string[] columnNames, string transactionID)
        {
            return GetData(dataObject, columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        /// <summary>
        /// Insert inside the transaction found by ID, so the row stays subject to that
        /// transaction's commit or rollback.
        /// </summary>
        public virtual int Insert(object dataObject, string transactionID)
        {
            return Insert(dataObject, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Insert(object dataObject, string[] columnNames, string transactionID)
        {
            return Insert(dataObject, columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Delete(object dataObject, string transactionID)
        {
            return Delete(dataObject, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Delete(object[] primaryKeys, string transactionID)
        {
            return Delete(primaryKeys, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Update(object dataObject, string transactionID)
        {
            return Update(dataObject, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Update(object[] primaryKeys, object dataObject, string transactionID)
        {
            return Update(primaryKeys, dataObject, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Update(object dataObject, string[] columnNames, string transactionID)
        {
            return Update(dataObject, columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Update(object[] primaryKeys, object dataObject, string[] columnNames, string transactionID)
        {
            return Update(primaryKeys, dataObject, columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual bool Exists(object dataObject, string transactionID)
        {
            return Exists(dataObject, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual bool Exists(object[] primaryKeys, string transactionID)
        {
            return Exists(primaryKeys, base.TransactionManager.GetTransaction(transactionID));
        }

        /// <summary>
        /// The existence check and the write both run on the transaction found by this ID.
        /// </summary>
        public virtual int Save(object dataObject, string transactionID)
        {
            return Save(dataObject, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual int Save(object dataObject, string[] columnNames, string transactionID)
        {
            return Save(dataObject, columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        #region GetDataList

        /// <summary>
        /// Full-table list load inside the transaction found by ID.
        /// </summary>
        public virtual IList GetDataList(string transactionID)
        {
            return GetDataList(base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IList GetDataList(string[] columnNames, string transactionID)
        {
            return GetDataList(columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IList GetDataList(CommonCommand conditionCommand, string transactionID)
        {
            return GetDataList(conditionCommand, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            return GetDataList(columnNames, conditionCommand, base.TransactionManager.GetTransaction(transactionID));
        }


        public virtual IList GetDataList(int startRecord, int maxRecords, string transactionID)
        {
            return GetDataList(startRecord, maxRecords, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IList GetDataList(string[] columnNames, int startRecord, int maxRecords, string transactionID)
        {
            return GetDataList(columnNames, startRecord, maxRecords, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IList GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return GetDataList(conditionCommand, startRecord, maxRecords, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IList GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return GetDataList(columnNames, conditionCommand, startRecord, maxRecords, base.TransactionManager.GetTransaction(transactionID));
        }

        #endregion

        #region GetEnumerator

        /// <summary>
        /// The transaction is looked up and put on the command before the enumerable is returned,
        /// so the lookup happens even if the result is never enumerated.
        /// </summary>
        public virtual IEnumerable GetEnumerator(string transactionID)
        {
            return GetEnumerator(base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, string transactionID)
        {
            return GetEnumerator(columnNames, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, string transactionID)
        {
            return GetEnumerator(conditionCommand, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            return GetEnumerator(columnNames, conditionCommand, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IEnumerable GetEnumerator(int startRecord, int maxRecords, string transactionID)
        {
            return GetEnumerator(startRecord, maxRecords, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, int startRecord, int maxRecords, string transactionID)
        {
            return GetEnumerator(columnNames, startRecord, maxRecords, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IEnumerable GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return GetEnumerator(conditionCommand, startRecord, maxRecords, base.TransactionManager.GetTransaction(transactionID));
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords, base.TransactionManager.GetTransaction(transactionID));
        }
        #endregion
        #endregion
    }
    #endregion

    //自定义方法
    #region DataObjectAdapter自定义方法

    public partial class DataObjectAdapter
    {
        #region ByPrimaryKey By PrimaryKey
        /// <summary>
        /// Wraps one key value in a one-element array. This suits a key of one column; Fill binds
        /// parameters by index into that array.
        /// </summary>
        public virtual int FillByPrimaryKey(object dataObject, object primaryKey)
        {
            return Fill(dataObject, new object[] { primaryKey });
        }

        public virtual int FillByPrimaryKey(object dataObject, object primaryKey, string[] columnNames)
        {
            return Fill(dataObject, new object[] { primaryKey }, columnNames);
        }

        public virtual object GetDataByPrimaryKey(object primaryKey)
        {
            return GetData(new object[] { primaryKey });
        }

        public virtual object GetDataByPrimaryKey(object primaryKey, string[] columnNames)
        {
            return GetData(new object[] { primaryKey }, columnNames);
        }

        /// <summary>
        /// Single-key delete: the value becomes primaryKeys[0] and is bound to the first DELETE
        /// parameter.
        /// </summary>
        public virtual int DeleteByPrimaryKey(object primaryKey)
        {
            return Delete(new object[] { primaryKey });
        }

        /// <summary>
        /// The single key goes to the first Original-version parameter; all other values come from
        /// dataObject.
        /// </summary>
        public virtual int UpdateByPrimaryKey(object primaryKey, object dataObject)
        {
            return Update(new object[] { primaryKey }, dataObject);
        }

        public virtual int UpdateByPrimaryKey(object primaryKey, object dataObject, string[] columnNames)
        {
            return Update(new object[] { primaryKey }, dataObject, columnNames);
        }

        /// <summary>
        /// Single-key existence check through the key-array Exists in the default transaction.
        /// </summary>
        public virtual bool ExistsByPrimaryKey(object primaryKey)
        {
            return Exists(new object[] { primaryKey });
        }

        #endregion

        #region ByCondition By Condition
        /// <summary>
        /// Reuses the paged list with startRecord 0 and maxRecords 1, so at most one object is
        /// built. Returns null when nothing matches, unlike GetData, which returns a new object.
        /// Which row counts as first depends on the order the query returns.
        /// </summary>
        public virtual object GetDataByCondition(CommonCommand conditionCommand)
        {
            IList dataList = GetDataList(conditionCommand, 0, 1);
            if (dataList.Count > 0)
                return dataList[0];
            else
                return null;
        }

        public virtual object GetDataByCondition(string[] columnNames, CommonCommand conditionCommand)
        {
            IList dataList = GetDataList(columnNames, conditionCommand, 0, 1);
            if (dataList.Count > 0)
                return dataList[0];
            else
                return null;
        }

        /// <summary>
        /// Turns a ConditionExpression into a CommonCommand using this adapter's column DbTypes and
        /// table name, then takes the first matching object.
        /// </summary>
        public virtual object GetDataByCondition(ConditionExpression conditionExpression)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataByCondition(commonCommand);
        }

        /// <summary>
        /// Combines the column-to-DbType map from CommonCommandBuilder with a TableExpression named
        /// after the default mapping's DataSetTable and gives both to the expression builder. A new
        /// builder is created on every call.
        /// </summary>
        public ConditionExpressionCommandBuilder CreateConditionExpressionCommandBuilder(ConditionExpression conditionExpression)
        {

            Dictionary<string, DbType> columnsDbTypes = GetColumnsDbTypes();
            TableExpression tableExpression = GetTableExpression();
            return new ConditionExpressionCommandBuilder(conditionExpression, columnsDbTypes, tableExpression);
        }

        /// <summary>
        /// Returned as is from CommonCommandBuilder, so the expression builder sees the same
        /// dictionary instance, not a copy made here.
        /// </summary>
        private Dictionary<string, DbType> GetColumnsDbTypes()
        {
            return CommandBuilder.CommonCommandBuilder.DbTypes;
        }

        /// <summary>
        /// Reading DefaultDataTableMapping here can trigger creation of the command builder and
        /// caching of the mapping.
        /// </summary>
        private TableExpression GetTableExpression()
        {
            return new TableExpression(DefaultDataTableMapping.DataSetTable);
        }

        public virtual object GetDataByCondition(string[] columnNames, ConditionExpression conditionExpression)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataByCondition(columnNames, commonCommand);
        }

        /// <summary>
        /// Builds the condition command once and runs the unpaged, full-column list load with it in
        /// the default transaction.
        /// </summary>
        public virtual IList GetDataList(ConditionExpression conditionExpression)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataList(commonCommand);
        }

        public virtual IList GetDataList(string[] columnNames, ConditionExpression conditionExpression)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataList(columnNames, commonCommand);
        }

        /// <summary>
        /// Same conversion, followed by client-side paging over the rows the condition returns.
        /// </summary>
        public virtual IList GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataList(commonCommand, startRecord, maxRecords);
        }

        public virtual IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataList(columnNames, commonCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// The condition is turned into a CommonCommand at call time, even though the rows are read
        /// lazily.
        /// </summary>
        public virtual IEnumerable GetEnumerator(ConditionExpression conditionExpression)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetEnumerator(commonCommand);
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetEnumerator(columnNames, commonCommand);
        }

        public virtual IEnumerable GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetEnumerator(commonCommand, startRecord, maxRecords);
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetEnumerator(columnNames, commonCommand, startRecord, maxRecords);
        }
        #endregion

        #region ColumnExpression[]

        /// <summary>
        /// ColumnExpression overloads first turn the expressions into plain column names through
        /// the static helper, then use the string[] path, so every rule for named columns applies
        /// to them.
        /// </summary>
        public virtual int Fill(object dataObject, object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Fill(dataObject, primaryKeys, columns);
        }

        public virtual int Fill(object dataObject, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Fill(dataObject, columns);
        }

        public virtual object GetData(object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetData(primaryKeys, columns);
        }

        public virtual object GetData(object dataObject, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetData(dataObject, columns);
        }



        /// <summary>
        /// Inserts only the columns named by the expressions; other properties are not sent.
        /// </summary>
        public virtual int Insert(object dataObject, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Insert(dataObject, columns);
        }



        /// <summary>
        /// Updates only the columns named by the expressions, with the row found by the object's
        /// key properties.
        /// </summary>
        public virtual int Update(object dataObject, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Update(dataObject, columns);
        }

        public virtual int Update(object[] primaryKeys, object dataObject, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Update(primaryKeys, dataObject, columns);
        }


        /// <summary>
        /// Upsert limited to the columns named by the expressions; the existence check uses all key
        /// properties.
        /// </summary>
        public virtual int Save(object dataObject, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Save(dataObject, columns);
        }


        /// <summary>
        /// Loads every row, but assigns only the columns named by the expressions.
        /// </summary>
        public virtual IList GetDataList(ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataList(columns);
        }

        public virtual IList GetDataList(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataList(columns, startRecord, maxRecords);
        }

        /// <summary>
        /// Lazy enumeration over the columns named by the expressions, in the default transaction.
        /// </summary>
        public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetEnumerator(columns);
        }

        public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetEnumerator(columns, startRecord, maxRecords);
        }


            #region ByPrimaryKey
        /// <summary>
        /// Single-key fill of the columns named by the expressions; the key is wrapped in a
        /// one-element array as in the other ByPrimaryKey methods.
        /// </summary>
        public virtual int FillByPrimaryKey(object dataObject, object primaryKey, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Fill(dataObject, new object[] { primaryKey }, columns);
        }

        public virtual object GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetData(new object[] { primaryKey }, columns);
        }

        public virtual int UpdateByPrimaryKey(object primaryKey, object dataObject, ColumnExpression[] columnExpressions)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Update(new object[] { primaryKey }, dataObject, columns);
        }
        #endregion

        #region ByCondition
        /// <summary>
        /// Column names are resolved first; the condition is converted later, inside the string[]
        /// overload.
        /// </summary>
        public virtual object GetDataByCondition(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataByCondition(columns, conditionExpression);
        }

        public virtual IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataList(columns, conditionExpression);
        }

        public virtual IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataList(columns, conditionExpression, startRecord, maxRecords);
        }

        public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetEnumerator(columns, conditionExpression);
        }

        public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetEnumerator(columns, conditionExpression, startRecord, maxRecords);
        }
        #endregion
        #endregion

        #region ITransactionManager
        /// <summary>
        /// Single-key fill inside the transaction found by ID; the key becomes primaryKeys[0].
        /// </summary>
        public virtual int FillByPrimaryKey(object dataObject, object primaryKey, string transactionID)
        {
            return Fill(dataObject, new object[] { primaryKey }, transactionID);
        }

        public virtual int FillByPrimaryKey(object dataObject, object primaryKey, string[] columnNames, string transactionID)
        {
            return Fill(dataObject, new object[] { primaryKey }, columnNames, transactionID);
        }

        public virtual object GetDataByPrimaryKey(object primaryKey, string transactionID)
        {
            return GetData(new object[] { primaryKey }, transactionID);
        }

        public virtual object GetDataByPrimaryKey(object primaryKey, string[] columnNames, string transactionID)
        {
            return GetData(new object[] { primaryKey }, columnNames, transactionID);
        }

        public virtual int DeleteByPrimaryKey(object primaryKey, string transactionID)
        {
            return Delete(new object[] { primaryKey }, transactionID);
        }

        public virtual int UpdateByPrimaryKey(object primaryKey, object dataObject, string transactionID)
        {
            return Update(new object[] { primaryKey }, dataObject, transactionID);
        }

        public virtual int UpdateByPrimaryKey(object primaryKey, object dataObject, string[] columnNames, string transactionID)
        {
            return Update(new object[] { primaryKey }, dataObject, columnNames, transactionID);
        }

        public virtual bool ExistsByPrimaryKey(object primaryKey, string transactionID)
        {
            return Exists(new object[] { primaryKey }, transactionID);
        }

        /// <summary>
        /// First-match lookup with paging 0, 1 inside the transaction found by ID; returns null
        /// when nothing matches.
        /// </summary>
        public virtual object GetDataByCondition(CommonCommand conditionCommand, string transactionID)
        {
            IList dataList = GetDataList(conditionCommand, 0, 1, transactionID);
            if (dataList.Count > 0)
                return dataList[0];
            else
                return null;
        }

        public virtual object GetDataByCondition(string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            IList dataList = GetDataList(columnNames, conditionCommand, 0, 1, transactionID);
            if (dataList.Count > 0)
                return dataList[0];
            else
                return null;
        }

        /// <summary>
        /// Condition conversion is the same as in the default-transaction version; only the
        /// transaction source differs.
        /// </summary>
        public virtual object GetDataByCondition(ConditionExpression conditionExpression, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataByCondition(commonCommand, transactionID);
        }

        public virtual object GetDataByCondition(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataByCondition(columnNames, commonCommand, transactionID);
        }

        public virtual IList GetDataList(ConditionExpression conditionExpression, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataList(commonCommand, transactionID);
        }

        public virtual IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataList(columnNames, commonCommand, transactionID);
        }

        public virtual IList GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataList(commonCommand, startRecord, maxRecords, transactionID);
        }

        public virtual IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetDataList(columnNames, commonCommand, startRecord, maxRecords, transactionID);
        }

        public virtual IEnumerable GetEnumerator(ConditionExpression conditionExpression, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetEnumerator(commonCommand, transactionID);
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetEnumerator(columnNames, commonCommand, transactionID);
        }

        public virtual IEnumerable GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetEnumerator(commonCommand, startRecord, maxRecords, transactionID);
        }

        public virtual IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(conditionExpression);
            CommonCommand commonCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            return GetEnumerator(columnNames, commonCommand, startRecord, maxRecords, transactionID);
        }
        #endregion

        #region ITransactionManager-ColumnExpression
        /// <summary>
        /// Expression-to-name conversion followed by the column-limited key Fill in the transaction
        /// found by ID.
        /// </summary>
        public virtual int Fill(object dataObject, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Fill(dataObject, primaryKeys, columns, transactionID);
        }

        public virtual int Fill(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Fill(dataObject, columns, transactionID);
        }

        public virtual object GetData(object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetData(primaryKeys, columns, transactionID);
        }

        public virtual object GetData(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetData(dataObject, columns, transactionID);
        }



        /// <summary>
        /// Column-limited insert inside the transaction found by ID.
        /// </summary>
        public virtual int Insert(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Insert(dataObject, columns, transactionID);
        }



        public virtual int Update(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Update(dataObject, columns, transactionID);
        }

        public virtual int Update(object[] primaryKeys, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Update(primaryKeys, dataObject, columns, transactionID);
        }


        /// <summary>
        /// Column-limited upsert; the check and the write share the transaction found by this ID.
        /// </summary>
        public virtual int Save(object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Save(dataObject, columns, transactionID);
        }


        public virtual IList GetDataList(ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataList(columns, transactionID);
        }

        public virtual IList GetDataList(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataList(columns, startRecord, maxRecords, transactionID);
        }

        public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetEnumerator(columns, transactionID);
        }

        public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetEnumerator(columns, startRecord, maxRecords, transactionID);
        }

        #region ByPrimaryKey
        /// <summary>
        /// Single-key, column-limited fill in the transaction found by ID.
        /// </summary>
        public virtual int FillByPrimaryKey(object dataObject, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Fill(dataObject, new object[] { primaryKey }, columns, transactionID);
        }

        public virtual object GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetData(new object[] { primaryKey }, columns, transactionID);
        }

        public virtual int UpdateByPrimaryKey(object primaryKey, object dataObject, ColumnExpression[] columnExpressions, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return Update(new object[] { primaryKey }, dataObject, columns, transactionID);
        }
        #endregion

        #region ByCondition
        /// <summary>
        /// Column names, condition and transaction ID are resolved in turn, and the first matching
        /// object or null is returned.
        /// </summary>
        public virtual object GetDataByCondition(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataByCondition(columns, conditionExpression, transactionID);
        }

        public virtual IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataList(columns, conditionExpression, transactionID);
        }

        public virtual IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetDataList(columns, conditionExpression, startRecord, maxRecords, transactionID);
        }

        public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetEnumerator(columns, conditionExpression, transactionID);
        }

        public virtual IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            string[] columns = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columnExpressions);
            return GetEnumerator(columns, conditionExpression, startRecord, maxRecords, transactionID);
        }
        #endregion
        #endregion

        #region Some protected method for advanced

        /// <summary>
        /// Proxy-mode list fill: runs the reader now and passes it to the public reader-based fill,
        /// which from then on is responsible for closing it.
        /// </summary>
        private int FillDataObjectList(IDbCommand command, IList dataObjectList, IList columnNames, IObjectAccessor objectAccess, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes)
        {
            WriteLog(command);
            IDataReader dataReader = Database.ExecuteReaderCommand(command);
            return this.FillDataObjectList(dataReader, dataObjectList, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes);
        }

        /// <summary>
        /// Public entry point for filling a list from a reader the caller already holds. Each row
        /// becomes a new object from CreateDataObject, values are set through the accessor, and the
        /// finally block closes the reader whether or not every row succeeds. The lookups must
        /// agree with each other, normally as produced by the public BuildMappingInfo; a name
        /// missing from any of them throws KeyNotFoundException.
        /// </summary>
        public int FillDataObjectList(IDataReader dataReader, IList dataObjectList, IList columnNames, IObjectAccessor objectAccess, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes)
        {
            int totalRecords = 0;
            try
            {
                while (dataReader.Read())
                {
                    object dataObject = CreateDataObject();
                    foreach (string propertyName in columnNames)
                    {
                        object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceNames[propertyName], dbTypes[propertyName]);
                        if (value == DBNull.Value)
                        {
                            objectAccess.SetValue(dataObject, propertyName, null);
                        }
                        else
                        {
                            // A null converter leaves the reader value as read, so the accessor
                            // receives the provider's CLR type for that column.
                            if (propertyConverters[propertyName] != null)
                            {
                                value = propertyConverters[propertyName](value);
                            }
                            objectAccess.SetValue(dataObject, propertyName, value);
                        }

                    }
                    dataObjectList.Add(dataObject);
                    totalRecords++;
                }
                return totalRecords;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// Paged fill over a reader the caller holds, done by draining the reader-based paged
        /// enumerator: skip startRecord rows, add up to maxRecords objects, return how many were
        /// added. Example: 8 rows, startRecord 6, maxRecords 5 adds rows 6 and 7 and returns 2.
        /// </summary>
        public int FillDataObjectList(IDataReader dataReader, IList dataObjectList, IList columnNames, IObjectAccessor objectAccess, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes, int startRecord, int maxRecords)
        {
            int fetchRecords = 0;
            foreach (object dataObject in GetEnumerator(dataReader, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes, startRecord, maxRecords))
            {
                dataObjectList.Add(dataObject);
                fetchRecords++;
            }
            return fetchRecords;
        }

        /// <summary>
        /// Proxy-mode counterpart of the reflection paged fill, with the same skip-then-take
        /// counting. The finally block closes the reader and the using block then disposes it.
        /// </summary>
        private int FillDataObjectList(IDbCommand command, IList dataObjectList, IList columnNames, IObjectAccessor objectAccess, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes, int startRecord, int maxRecords)
        {
            WriteLog(command);
            using (IDataReader dataReader = Database.ExecuteReaderCommand(command))
            {
                int totalRecords = 0;
                int fetchRecords = 0;
                try
                {
                    // As in the reflection version, Read() runs before the count test, so the
                    // reader moves one row past the last object taken.
                    while (dataReader.Read() && (fetchRecords < maxRecords))
                    {
                        if (totalRecords >= startRecord)
                        {
                            object dataObject = CreateDataObject();
                            foreach (string propertyName in columnNames)
                            {
                                object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceNames[propertyName], dbTypes[propertyName]);
                                if (value == DBNull.Value)
                                {
                                    objectAccess.SetValue(dataObject, propertyName, null);
                                }
                                else
                                {
                                    if (propertyConverters[propertyName] != null)
                                    {
                                        value = propertyConverters[propertyName](value);
                                    }
                                    objectAccess.SetValue(dataObject, propertyName, value);
                                }
                            }
                            dataObjectList.Add(dataObject);
                            fetchRecords++;
                        }
                        totalRecords++;
                    }
                    return fetchRecords;
                }
                finally
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Not an iterator: logs and runs the command at call time, then returns the lazy
        /// reader-based enumerator. Only that enumerator's finally block closes the reader, so
        /// closing depends on the caller enumerating to the end or disposing the enumerator.
        /// </summary>
        private IEnumerable GetEnumerator(IDbCommand command, IList columnNames, IObjectAccessor objectAccess, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes)
        {
            WriteLog(command);
            IDataReader dataReader = Database.ExecuteReaderCommand(command);
            return GetEnumerator(dataReader, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes);
        }

        /// <summary>
        /// Lazy per-row building over an open reader. Reading starts at the reader's current
        /// position, which lets the paged overload skip rows before handing over. The finally block
        /// runs when the loop ends or the enumerator is disposed.
        /// </summary>
        public IEnumerable GetEnumerator(IDataReader dataReader, IList columnNames, IObjectAccessor objectAccess, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes)
        {
            try
            {
                while (dataReader.Read())
                {
                    object dataObject = CreateDataObject();
                    foreach (string propertyName in columnNames)
                    {
                        object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceNames[propertyName], dbTypes[propertyName]);
                        if (value == DBNull.Value)
                        {
                            objectAccess.SetValue(dataObject, propertyName, null);
                        }
                        else
                        {
                            if (propertyConverters[propertyName] != null)
                            {
                                value = propertyConverters[propertyName](value);
                            }
                            objectAccess.SetValue(dataObject, propertyName, value);
                        }
                    }
                    // Suspends with the reader still open. The next row is read only when the
                    // consumer calls MoveNext again.
                    yield return dataObject;
                }
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// Skips up to startRecord rows with bare Read calls, then enumerates the rest through the
        /// unpaged enumerator and stops after maxRecords items. Example: startRecord 2, maxRecords
        /// 3 on 10 rows discards rows 0–1 and yields rows 2–4. If rows run out during the skip, or
        /// maxRecords is 0 or less, nothing is yielded.
        /// </summary>
        public IEnumerable GetEnumerator(IDataReader dataReader, IList columnNames, IObjectAccessor objectAccess, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes, int startRecord, int maxRecords)
        {
            try
            {
                int totalRecords = 0;
                // The row-count test comes first, so once startRecord rows are skipped no further
                // row is consumed before the take phase.
                while (totalRecords < startRecord && dataReader.Read())
                {
                    totalRecords++;
                }
                int fetchRecords = 0;
                // With a non-positive maxRecords the inner enumerator is never started and the
                // reader is closed by this method's finally block alone.
                if (maxRecords > 0)
                {
                    foreach (object dataObject in GetEnumerator(dataReader, columnNames, objectAccess, propertyConverters, sourceNames, dbTypes))
                    {
                        yield return dataObject;
                        fetchRecords++;
                        // Leaving the foreach disposes the inner enumerator, whose finally block
                        // closes the reader before this method's own finally block runs.
                        if (fetchRecords >= maxRecords)
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                dataReader.Close();
            }
        }

        /// <summary>
        /// Iterator, so logging and the query wait until enumeration starts. It uses the same skip,
        /// take and post-yield counting as the reflection paged enumerator.
        /// </summary>
        private IEnumerable GetEnumerator(IDbCommand command, IList columnNames, IObjectAccessor objectAccess, Dictionary<string, DataConverter> propertyConverters, Dictionary<string, string> sourceNames, Dictionary<string, DbType> dbTypes, int startRecord, int maxRecords)
        {
            WriteLog(command);
            using (IDataReader dataReader = Database.ExecuteReaderCommand(command))
            {
                int totalRecords = 0;
                int fetchRecords = 0;
                while (dataReader.Read() && (fetchRecords < maxRecords))
                {
                    if (totalRecords >= startRecord)
                    {
                        object dataObject = CreateDataObject();
                        foreach (string propertyName in columnNames)
                        {
                            object value = DataItemAdapter.GetDataReaderValue(dataReader, sourceNames[propertyName], dbTypes[propertyName]);
                            if (value == DBNull.Value)
                            {
                                objectAccess.SetValue(dataObject, propertyName, null);
                            }
                            else
                            {
                                if (propertyConverters[propertyName] != null)
                                {
                                    value = propertyConverters[propertyName](value);
                                }
                                objectAccess.SetValue(dataObject, propertyName, value);
                            }
                        }
                        yield return dataObject;
                        fetchRecords++;
                    }
                    totalRecords++;
                }
            }
        }

         /// <summary>
         /// Public proxy-mode mapping builder. It obtains one accessor for dataObjectType keyed by
         /// the table's column definitions. For each mapping entry, in order, it records the
         /// result-set column, the DbType and a DbType-to-property converter under the property
         /// name, producing the lookups the reader-based fills and enumerators take.
         /// </summary>
         public void BuildMappingInfo(DataTableMapping dataTableMapping, out List<string> columnNames, out IObjectAccessor objectAccess, out Dictionary<string, DataConverter> propertyConverters, out Dictionary<string, string> sourceNames, out Dictionary<string, DbType> dbTypes)
        {
            objectAccess = this.GetObjectAccessor(dataObjectType, CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns);
            columnNames = new List<string>();
            propertyConverters = new Dictionary<string, DataConverter>();
            sourceNames = new Dictionary<string, string>();
            dbTypes = new Dictionary<string, DbType>();
            foreach (DataColumnMapping dataColumnMapping in dataTableMapping.ColumnMappings)
            {
                string propertyName = dataColumnMapping.DataSetColumn;
                PropertyInfo property = dataObjectType.GetProperty(propertyName);
                columnNames.Add(propertyName);
                string columnName = dataColumnMapping.SourceColumn;
                DataColumnDefinition column = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[propertyName];
                DbType dbType = column.DbType;
                sourceNames.Add(propertyName, columnName);
                dbTypes.Add(propertyName, dbType);
                propertyConverters.Add(propertyName, GetDataConverter(dbType, property.PropertyType));
            }
        }

         /// <summary>
         /// Subset version: the caller's names give the keys, the mapping gives the result-set
         /// columns, and the table definition gives the DbTypes. The caller's array serves as the
         /// iteration order.
         /// </summary>
         private void BuildMappingInfo(DataTableMapping dataTableMapping, string[] columnNames, out IObjectAccessor objectAccess, out Dictionary<string, DataConverter> propertyConverters, out Dictionary<string, string> sourceNames, out Dictionary<string, DbType> dbTypes)
        {
            objectAccess = this.GetObjectAccessor(dataObjectType, CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns);
            propertyConverters = new Dictionary<string, DataConverter>();
            sourceNames = new Dictionary<string, string>();
            dbTypes = new Dictionary<string, DbType>();
            foreach (string propertyName in columnNames)
            {
                PropertyInfo property = dataObjectType.GetProperty(propertyName);
                DataColumnDefinition column = CommandBuilder.CommonCommandBuilder.DataTableDefinition.Columns[propertyName];
                string columnName = CommonCommandBuilder.GetDataColumnSourceColumn(dataTableMapping, propertyName);
                DbType dbType = column.DbType;
                sourceNames.Add(propertyName, columnName);
                dbTypes.Add(propertyName, dbType);
                propertyConverters.Add(propertyName, GetDataConverter(dbType, property.PropertyType));
            }
        }

        /// <summary>
        /// Shared binding step for UpdateByCondition. Binds the first paramCount non-null-mapping
        /// parameters from the object's properties by SourceColumn, then stops, so later parameters
        /// keep the values GetUpdateCommand gave them. It always runs in DefaultTransaction,
        /// whatever transaction the caller may hold.
        /// </summary>
        private int Update(object dataObject, DataTableMapping dataTableMapping, IDbCommand command)
        {
            Type type = dataObject.GetType();
            // IndexOfDataSetColumn returns -1 when the auto-increment column is not mapped, so
            // nothing is subtracted. Example: mapping {Id, Name, Age} with Id as auto-increment
            // gives 3 − 1 = 2 parameters bound; mapping {Name, Age} gives 2 − 0 = 2.
            int paramCount = dataTableMapping.ColumnMappings.Count - (dataTableMapping.ColumnMappings.IndexOfDataSetColumn(CommandBuilder.CommonCommandBuilder.GetAutoIncrementColumn()) >= 0 ? 1 : 0);
            int index = 0;

            if (UseDynamicProxy)
            {
                IObjectAccessor objectAccess = this.GetObjectAccessor(type, DefaultDataTableMapping.ColumnMappings);
                if (objectAccess != null)
                {
                    foreach (IDbDataParameter parameter in command.Parameters)
                    {
                        if (!GetSourceColumnNullMapping(parameter))
                        {
                            string propertyName = parameter.SourceColumn;
                            object value = objectAccess.GetValue(dataObject, propertyName);
                            if (value == null)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            else
                            {
                                Type valueType = this.GetDataObjectPropertyType(type, propertyName);
                                value = ConvertDataValue(valueType, parameter.DbType, value);
                                parameter.Value = value;
                            }
                            // The counter sits inside the null-mapping check, so skipped
                            // parameters do not count towards paramCount.
                            index++;
                            if (index >= paramCount)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    throw new ObjectAccessorException(string.Format("Can't get ObjectAccessor for type [{0}].", type));
                }
            }
            else
            {
                foreach (IDbDataParameter parameter in command.Parameters)
                {
                    if (!GetSourceColumnNullMapping(parameter))
                    {
                        string propertyName = parameter.SourceColumn;
                        PropertyInfo property = type.GetProperty(propertyName);
                        if (property != null)
                        {
                            object value = property.GetValue(dataObject, null);
                            if (value == null)
                            {
                                parameter.Value = DBNull.Value;
                            }
                            else
                            {
                                value = ConvertDataValue(property.PropertyType, parameter.DbType, value);
                                parameter.Value = value;
                            }
                        }
                        else
                        {
                            throw new MissingMemberException(string.Format("在type  {0} 上未能找到name 称为 {1} property 。", type, propertyName));
                        }
                        index++;
                        if (index >= paramCount)
                        {
                            break;
                        }
                    }
                }
            }
            // This uses DefaultTransaction directly; there is no transaction parameter to consult.
            if (base.TransactionManager.DefaultTransaction != null)
            {
                command.Transaction = base.TransactionManager.DefaultTransaction;
            }
            WriteLog(command);
            return Database.ExecuteNonQueryCommand(command);//返回影响行数
        }

        /// <summary>
        /// 按条件表达式把dataObject信息更新到数据库中
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public int UpdateByCondition(object dataObject, ConditionExpression condition)
        {
            // Updates every row the condition matches with the same values from dataObject,
            // covering all mapped columns of the default mapping, and returns the total rows
            // affected.
            DataTableMapping dataTableMapping = DefaultDataTableMapping;
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(condition);
            CommonCommand conditionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            // The builder merges the condition command into the UPDATE. The private Update then
            // binds only the value parameters it counts, leaving the rest as built.
            IDbCommand command = CommandBuilder.GetUpdateCommand(dataTableMapping, conditionCommand);
            return Update(dataObject, dataTableMapping, command);
        }

        /// <summary>
        /// Limits the UPDATE to the named columns through a narrowed mapping. paramCount in the
        /// shared Update is computed from that narrowed mapping, so only that many parameters are
        /// taken from the object.
        /// </summary>
        public int UpdateByCondition(object dataObject, ColumnExpression[] columns, ConditionExpression condition)
        {
            string[] columnNames = ConditionExpressionCommandBuilder.GetColumnNamesFromColumnExpressions(columns);
            DataTableMapping dataTableMapping = CommandBuilder.CommonCommandBuilder.GetDataTableMapping(columnNames);
            ConditionExpressionCommandBuilder conditionExpressionCommandBuilder = CreateConditionExpressionCommandBuilder(condition);
            CommonCommand conditionCommand = conditionExpressionCommandBuilder.GetExpressionCommand();
            IDbCommand command = CommandBuilder.GetUpdateCommand(dataTableMapping, conditionCommand);
            return Update(dataObject, dataTableMapping, command);
        }

        #endregion
    }
    #endregion
}
