using System;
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
    /// Represents the adapter for DataItem (Generic Version). 
    /// </summary>
    /// <typeparam name="T">Data item type</typeparam>
    public class DataItemAdapter<T> where T : DataItem
    {
        /// <summary>
        /// Data Item Adapter
        /// </summary>
        protected DataItemAdapter adapter;

        #region Properties

        /// <summary>
        /// Gets Data Item Adapter.
        /// </summary>
        public DataItemAdapter Adapter
        {
            get
            {
                // The inner adapter is exposed directly. Calls made through it skip any overrides
                // that subclasses of this wrapper define, and its untyped results still need the
                // casts this class applies.
                return adapter;
            }
        }

        /// <summary>
        /// Gets Data Item Type.
        /// </summary>
        public Type DataItemType
        {
            get
            {
                // The type is read from the inner adapter, not from typeof(T). With the
                // constructor that takes an existing adapter, the two can differ.
                return Adapter.DataItemType;
            }
        }

        /// <summary>
        /// Gets IDbConnection.
        /// </summary>
        public IDbConnection Connection
        {
            get
            {
                // Like the other pass-through properties, the value is read through Adapter on
                // every call, so a subclass that replaces the protected field changes what these
                // return.
                return Adapter.Connection;
            }
        }

        /// <summary>
        /// Gets TransactionManager.
        /// </summary>
        public TransactionManager TransactionManager
        {
            get
            {
                // The transaction manager belongs to the inner adapter, so wrappers sharing one
                // adapter also share it.
                return Adapter.TransactionManager;
            }
        }

        /// <summary>
        /// Gets CommandBuilder.
        /// </summary>
        public CommandBuilder CommandBuilder
        {
            get
            {
                // This is the inner adapter's builder. Changes made to it affect every wrapper
                // that shares the same inner adapter.
                return Adapter.CommandBuilder;
            }
        }

        /// <summary>
        /// Gets DefaultDataTableMapping.
        /// </summary>
        public DataTableMapping DefaultDataTableMapping
        {
            get
            {
                // The mapping object comes from the inner adapter on every read and is not cached
                // here.
                return Adapter.DefaultDataTableMapping;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataItemAdapter.
        /// </summary>
        /// <param name="adapter"></param>
        public DataItemAdapter(DataItemAdapter adapter)
        {
            // The given adapter is stored by reference, not copied, so both wrappers share its
            // connection and transaction handling. Its DataItemType is not checked against T here,
            // and the typed methods fail with InvalidCastException if it yields items of another
            // type. A null argument is accepted and stored, and every member then throws
            // NullReferenceException on first use.
            this.adapter = adapter;
        }

        /// <summary>
        /// Initializes a new instance of the DataItemAdapter.
        /// </summary>
        public DataItemAdapter()
        {
            // Inside this generic class the unqualified name DataItemAdapter binds to the
            // non-generic class, since the two names differ in arity. Passing typeof(T) builds the
            // inner adapter for the same type the casts in the typed methods expect.
            this.adapter = new DataItemAdapter(typeof(T));
        }

        /// <summary>
        /// Initializes a new instance of the DataItemAdapter.
        /// </summary>
        /// <param name="connection"></param>
        public DataItemAdapter(IDbConnection connection)
        {
            // The connection is handed to the inner adapter, which is built for typeof(T). This
            // wrapper keeps no reference of its own and reads it back through the Connection
            // property.
            this.adapter = new DataItemAdapter(typeof(T), connection);
        }

        /// <summary>
        /// Initializes a new instance of the DataItemAdapter.
        /// </summary>
        /// <param name="transactionManager"></param>
        /// <param name="logManager"></param>
        public DataItemAdapter(TransactionManager transactionManager, ILogManager logManager)
        {
            // Both managers are passed to the inner adapter unchanged. This wrapper holds no
            // reference to the log manager.
            this.adapter = new DataItemAdapter(typeof(T), transactionManager, logManager);
        }

        /// <summary>
        /// Initializes a new instance of the DataItemAdapter.
        /// </summary>
        /// <param name="definitionName"></param>
        public DataItemAdapter(string definitionName)
        {
            // A bare null argument does not compile against the one-argument constructors:
            // DataItemAdapter, IDbConnection and string all accept null and none is more specific.
            // Cast the null to the intended parameter type.
            this.adapter = new DataItemAdapter(typeof(T), definitionName);
        }

        /// <summary>
        /// Initializes a new instance of the DataItemAdapter.
        /// </summary>
        /// <param name="definitionName"></param>
        /// <param name="connection"></param>
        public DataItemAdapter(string definitionName, IDbConnection connection)
        {
            // definitionName and the connection go to the inner adapter together with typeof(T). A
            // null definitionName is not checked here.
            this.adapter = new DataItemAdapter(typeof(T), definitionName, connection);
        }

        /// <summary>
        /// Initializes a new instance of the DataItemAdapter.
        /// </summary>
        /// <param name="definitionName"></param>
        /// <param name="transactionManager"></param>
        /// <param name="logManager"></param>
        public DataItemAdapter(string definitionName, TransactionManager transactionManager, ILogManager logManager)
        {
            // This is the definition-name form of the transaction-manager constructor. All three
            // values go straight to the inner adapter.
            this.adapter = new DataItemAdapter(typeof(T), definitionName, transactionManager, logManager);
        }

        #endregion

        #region Transaction Methods

        /// <summary>
        /// Begins a database transaction.
        /// </summary>
        /// <returns>A transaction id</returns>
        public virtual String BeginTransaction()
        {
            // This wrapper stores no transaction state. The id returned here comes from the inner
            // adapter and must be kept by the caller for the overloads that take a transactionID.
            return adapter.BeginTransaction();
        }

        /// <summary>
        /// Begins a database transaction with the specified isolation level.
        /// </summary>
        /// <param name="isolationLevel"> One of the System.Data.IsolationLevel values</param>
        /// <returns>A transaction id</returns>
        public virtual String BeginTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level is passed through unchanged.
            return adapter.BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// Commits a database transaction.
        /// </summary>
        public virtual void CommitTransaction()
        {
            // This is the parameterless form; which transaction it commits is decided by the inner
            // adapter.
            adapter.CommitTransaction();
        }

        /// <summary>
        /// Commits a database transaction.
        /// </summary>
        /// <param name="transactionID"></param>
        public virtual void CommitTransaction(String transactionID)
        {
            // The id should be one returned by BeginTransaction on the same inner adapter. It is
            // not validated here.
            adapter.CommitTransaction(transactionID);
        }

        /// <summary>
        /// Rolls back a transaction from a pending state.
        /// </summary>
        public virtual void RollbackTransaction()
        {
            // This is the parameterless form; as with commit, the inner adapter decides which
            // transaction is rolled back.
            adapter.RollbackTransaction();
        }

        /// <summary>
        /// Rolls back a transaction from a pending state.
        /// </summary>
        /// <param name="transactionID"></param>
        public virtual void RollbackTransaction(String transactionID)
        {
            // The id is passed through unvalidated, and an unknown or null id is handled by the
            // inner adapter.
            adapter.RollbackTransaction(transactionID);
        }

        #endregion

        #region Data Access Methods

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKeys">Primary key values</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, object[] primaryKeys)
        {
            // Key values held in a string[] do not bind here. A string[] converts to object[], so
            // Fill(DataItem, string[] columnNames) is the better match and the keys are treated as
            // column names. For example, Fill(item, new[] { "A01" }) selects the column-name
            // overload; pass string keys typed as object[].
            return adapter.Fill(dataItem, primaryKeys);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem)
        {
            // dataItem is typed DataItem, not T, so the compiler accepts any DataItem subtype.
            // Nothing here checks it against T.
            return adapter.Fill(dataItem);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, object[] primaryKeys, string[] columnNames)
        {
            // Both arrays are passed through as given. Empty or null arrays are not checked in
            // this wrapper.
            return adapter.Fill(dataItem, primaryKeys, columnNames);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, string[] columnNames)
        {
            // A string[] argument always binds to this overload, even when it holds primary-key
            // values, because this overload is more specific than the object[] one. A null second
            // argument is ambiguous among object[], string[], string and ColumnExpression[] and
            // has to be cast.
            return adapter.Fill(dataItem, columnNames);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(object[] primaryKeys)
        {
            // The (T) cast throws InvalidCastException when the inner adapter returns a DataItem
            // of another subtype, which is possible when this wrapper shares an adapter built for
            // a different type. T is a reference type through its DataItem constraint, so a null
            // result stays null.
            return (T)adapter.GetData(primaryKeys);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(DataItem dataItem)
        {
            // A null argument is ambiguous between GetData(DataItem) and GetData(object[]).
            // Neither overload checks that the item passed is of type T.
            return (T)adapter.GetData(dataItem);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(object[] primaryKeys, string[] columnNames)
        {
            // A null second argument is ambiguous between string[] columnNames, string
            // transactionID and ColumnExpression[] columnExpressions. Cast it to choose the
            // overload.
            return (T)adapter.GetData(primaryKeys, columnNames);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(DataItem dataItem, string[] columnNames)
        {
            // The column list goes to the inner adapter unchanged, and the result is cast to T.
            return (T)adapter.GetData(dataItem, columnNames);
        }

        /// <summary>
        /// Inserts the values of the Data Item to a data store.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Insert(DataItem dataItem)
        {
            // Any DataItem is accepted, not only T. The count returned is whatever the inner
            // adapter reports.
            return adapter.Insert(dataItem);
        }

        /// <summary>
        /// Inserts the values of the Data Item to a data store.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Insert(DataItem dataItem, string[] columnNames)
        {
            // The column names are not validated here.
            return adapter.Insert(dataItem, columnNames);
        }

        /// <summary>
        /// Deletes data from a data store.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Delete(DataItem dataItem)
        {
            // A null argument is ambiguous between Delete(DataItem) and Delete(object[]) and must
            // be cast.
            return adapter.Delete(dataItem);
        }

        /// <summary>
        /// Deletes data from a data store.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Delete(object[] primaryKeys)
        {
            // Key values in a string[] still bind here, because this is the only one-argument
            // Delete that takes an array.
            return adapter.Delete(primaryKeys);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(DataItem dataItem)
        {
            // A null argument is not checked here; it goes to the inner adapter.
            return adapter.Update(dataItem);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(object[] primaryKeys, DataItem dataItem)
        {
            // The keys come before the item in this overload, the reverse of Update(DataItem,
            // string[]).
            return adapter.Update(primaryKeys, dataItem);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(DataItem dataItem, string[] columnNames)
        {
            // A string[] here always means column names. The keys come from the item itself or
            // from the object[] overloads.
            return adapter.Update(dataItem, columnNames);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(object[] primaryKeys, DataItem dataItem, string[] columnNames)
        {
            // All three arguments pass through, and the column list narrows what is written.
            return adapter.Update(primaryKeys, dataItem, columnNames);
        }

        /// <summary>
        /// Check whether the data of the Data Item is exists in a data store or not.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Data exists or not</returns>
        public virtual bool Exists(DataItem dataItem)
        {
            // A null argument is ambiguous between Exists(DataItem) and Exists(object[]) and must
            // be cast.
            return adapter.Exists(dataItem);
        }

        /// <summary>
        /// Check whether the data is exists in a data store or not.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <returns>Data exists or not</returns>
        public virtual bool Exists(object[] primaryKeys)
        {
            // The key array passes through unchanged.
            return adapter.Exists(primaryKeys);
        }

        /// <summary>
        /// Inserts or Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Save(DataItem dataItem)
        {
            // Whether this inserts or updates is decided by the inner adapter; this wrapper adds
            // no check.
            return adapter.Save(dataItem);
        }

        /// <summary>
        /// Inserts or Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Save(DataItem dataItem, string[] columnNames)
        {
            // The column names pass through for both the insert path and the update path.
            return adapter.Save(dataItem, columnNames);
        }

        #endregion

        #region Data Access Methods with TransactionManager

        /// <summary>
        /// Adds result data of the Data Selection to a Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, object[] primaryKeys, string transactionID)
        {
            // The string[]-versus-object[] rule holds with a transaction id too. Fill(item, new[]
            // { "A01" }, txId) binds to Fill(DataItem, string[] columnNames, string
            // transactionID), not to this one.
            return adapter.Fill(dataItem, primaryKeys, transactionID);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, string transactionID)
        {
            // A string second argument selects this transaction overload rather than the
            // column-name one.
            return adapter.Fill(dataItem, transactionID);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="columnNames"> A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, object[] primaryKeys, string[] columnNames, string transactionID)
        {
            // This overload has four parameters, so there is no ambiguity with the three-argument
            // key forms.
            return adapter.Fill(dataItem, primaryKeys, columnNames, transactionID);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, string[] columnNames, string transactionID)
        {
            // A string[] as the second argument lands here whether it holds keys or column names.
            // To fill by string keys inside a transaction, pass the keys as object[].
            return adapter.Fill(dataItem, columnNames, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(object[] primaryKeys, string transactionID)
        {
            // This is the transactional form of GetData by keys. A string[] first argument still
            // binds here as object[], because no DataItem overload matches it.
            return (T)adapter.GetData(primaryKeys, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(DataItem dataItem, string transactionID)
        {
            // The result is cast to T, with the same failure rule as the non-transactional form.
            return (T)adapter.GetData(dataItem, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(object[] primaryKeys, string[] columnNames, string transactionID)
        {
            // The cast to T follows the GetData rule.
            return (T)adapter.GetData(primaryKeys, columnNames, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(DataItem dataItem, string[] columnNames, string transactionID)
        {
            // This is the DataItem-based form with columns and a transaction id.
            return (T)adapter.GetData(dataItem, columnNames, transactionID);
        }

        /// <summary>
        /// Inserts the values of the Data Item to a data store.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Insert(DataItem dataItem, string transactionID)
        {
            // A string second argument makes this the transaction overload, not Insert(DataItem,
            // string[]).
            return adapter.Insert(dataItem, transactionID);
        }

        /// <summary>
        /// Inserts the values of the Data Item to a data store.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Insert(DataItem dataItem, string[] columnNames, string transactionID)
        {
            // All three arguments pass through unchanged.
            return adapter.Insert(dataItem, columnNames, transactionID);
        }

        /// <summary>
        /// Deletes data from a data store.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Delete(DataItem dataItem, string transactionID)
        {
            // A null transaction id is not checked here.
            return adapter.Delete(dataItem, transactionID);
        }

        /// <summary>
        /// Deletes data from a data store.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Delete(object[] primaryKeys, string transactionID)
        {
            // Key values in a string[] bind here as object[], since Delete has no string[]
            // overload.
            return adapter.Delete(primaryKeys, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(DataItem dataItem, string transactionID)
        {
            // A string second argument selects this transaction overload.
            return adapter.Update(dataItem, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(object[] primaryKeys, DataItem dataItem, string transactionID)
        {
            // The keys come first, as in the non-transactional form.
            return adapter.Update(primaryKeys, dataItem, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(DataItem dataItem, string[] columnNames, string transactionID)
        {
            // The column names and the transaction id pass through.
            return adapter.Update(dataItem, columnNames, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(object[] primaryKeys, DataItem dataItem, string[] columnNames, string transactionID)
        {
            // This is the fullest Update form. Every argument goes to the inner adapter unchanged.
            return adapter.Update(primaryKeys, dataItem, columnNames, transactionID);
        }

        /// <summary>
        /// Check whether the data of the Data Item is exists in a data store or not.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data exists or not</returns>
        public virtual bool Exists(DataItem dataItem, string transactionID)
        {
            // This is the transactional existence check for an item.
            return adapter.Exists(dataItem, transactionID);
        }

        /// <summary>
        /// Check whether the data is exists in a data store or not.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data exists or not</returns>
        public virtual bool Exists(object[] primaryKeys, string transactionID)
        {
            // This is the transactional existence check by keys.
            return adapter.Exists(primaryKeys, transactionID);
        }

        /// <summary>
        /// Inserts or Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Save(DataItem dataItem, string transactionID)
        {
            // The insert-or-update choice happens in the inner adapter within the given
            // transaction.
            return adapter.Save(dataItem, transactionID);
        }

        /// <summary>
        /// Inserts or Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Save(DataItem dataItem, string[] columnNames, string transactionID)
        {
            // The column names apply to whichever path the inner adapter takes.
            return adapter.Save(dataItem, columnNames, transactionID);
        }

        #endregion

        #region Data Access Methods for Generic

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList()
        {
            // The cast to List<T> succeeds only if the object the inner adapter returns is a
            // List<T> at run time. A List<DataItem> whose items are all T still throws
            // InvalidCastException, because list types are not covariant. A null result passes
            // through as null.
            return (List<T>)adapter.GetDataList();
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames)
        {
            // The List<T> cast rule applies: the runtime object must be a List<T>.
            return (List<T>)adapter.GetDataList(columnNames);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(CommonCommand conditionCommand)
        {
            // The condition command passes through, and the result is cast to List<T>.
            return (List<T>)adapter.GetDataList(conditionCommand);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, CommonCommand conditionCommand)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnNames, conditionCommand);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(int startRecord, int maxRecords)
        {
            // startRecord and maxRecords are passed through with no range check in this wrapper.
            // Any handling of negative or zero values happens in the inner adapter.
            return (List<T>)adapter.GetDataList(startRecord, maxRecords);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, int startRecord, int maxRecords)
        {
            // The paging values pass through unchecked, as in GetDataList(int, int).
            return (List<T>)adapter.GetDataList(columnNames, startRecord, maxRecords);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            // Same paging pass-through as GetDataList(int, int).
            return (List<T>)adapter.GetDataList(conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnNames, conditionCommand, startRecord, maxRecords);
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator()
        {
            // Enumerable.Cast is deferred, so each element is cast to T only while the sequence is
            // being enumerated. A wrong element type therefore throws during iteration, not at
            // this call. If the inner sequence already implements IEnumerable<T>, Cast returns it
            // unchanged. A null inner sequence makes Cast throw ArgumentNullException right here.
            // Callers iterate the returned sequence, for example foreach over GetEnumerator();
            // they cannot iterate the adapter itself.
            return adapter.GetEnumerator().Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames)
        {
            // The elements are cast to T lazily during enumeration, as in GetEnumerator().
            return adapter.GetEnumerator(columnNames).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(CommonCommand conditionCommand)
        {
            // The elements are cast lazily, so an element of the wrong type throws during
            // iteration, not here.
            return adapter.GetEnumerator(conditionCommand).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, CommonCommand conditionCommand)
        {
            // Same deferred Cast rule as GetEnumerator().
            return adapter.GetEnumerator(columnNames, conditionCommand).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(int startRecord, int maxRecords)
        {
            // The paging values pass through unchecked, and the elements are cast during
            // enumeration.
            return adapter.GetEnumerator(startRecord, maxRecords).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, int startRecord, int maxRecords)
        {
            // Same deferred cast and paging pass-through as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnNames, startRecord, maxRecords).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            // Same deferred cast and paging pass-through as GetEnumerator(int, int).
            return adapter.GetEnumerator(conditionCommand, startRecord, maxRecords).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            // Same deferred cast and paging pass-through as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords).Cast<T>();
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string transactionID)
        {
            // A string argument selects this transaction overload and a string[] selects the
            // column-name overload. A bare null is ambiguous among the five one-argument
            // GetDataList overloads and must be cast.
            return (List<T>)adapter.GetDataList(transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, string transactionID)
        {
            // The column list and the transaction id pass through; the result is cast to List<T>.
            return (List<T>)adapter.GetDataList(columnNames, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(CommonCommand conditionCommand, string transactionID)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(conditionCommand, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnNames, conditionCommand, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(int startRecord, int maxRecords, string transactionID)
        {
            // The paging values are not range-checked here.
            return (List<T>)adapter.GetDataList(startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and List<T> cast as GetDataList(int, int).
            return (List<T>)adapter.GetDataList(columnNames, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and List<T> cast as GetDataList(int, int).
            return (List<T>)adapter.GetDataList(conditionCommand, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and List<T> cast as GetDataList(int, int).
            return (List<T>)adapter.GetDataList(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string transactionID)
        {
            // A string argument selects this transaction overload. A bare null is ambiguous among
            // the one-argument GetEnumerator overloads and must be cast.
            return adapter.GetEnumerator(transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, string transactionID)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(columnNames, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(CommonCommand conditionCommand, string transactionID)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(conditionCommand, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(columnNames, conditionCommand, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(int startRecord, int maxRecords, string transactionID)
        {
            // The paging values pass through, and the cast to T is deferred until iteration.
            return adapter.GetEnumerator(startRecord, maxRecords, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnNames, startRecord, maxRecords, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(conditionCommand, startRecord, maxRecords, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnNames, conditionCommand, startRecord, maxRecords, transactionID).Cast<T>();
        }

        #endregion

        #region Data Access Methods by DataItemMapping

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKey">Primary key values</param>
        /// <returns>Affected records</returns>
        public virtual Int32 FillByPrimaryKey(DataItem dataItem, object primaryKey)
        {
            // FillByPrimaryKey overloads without column expressions call the inner
            // FillByPrimaryKey. Those with column expressions call the inner Fill with a wrapped
            // key. No method in this class calls another method of this class, so overriding one
            // virtual overload here never changes what the other overloads do.
            return adapter.FillByPrimaryKey(dataItem, primaryKey);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <returns>Affected records</returns>
        public virtual Int32 FillByPrimaryKey(DataItem dataItem, object primaryKey, string[] columnNames)
        {
            // The key is passed on unwrapped to the inner FillByPrimaryKey.
            return adapter.FillByPrimaryKey(dataItem, primaryKey, columnNames);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByPrimaryKey(object primaryKey)
        {
            // The key parameter is typed object, so an object[] argument also binds here. It is
            // passed on unchanged, unlike the column-expression overloads, which nest the key
            // inside a new array.
            return (T)adapter.GetDataByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByPrimaryKey(object primaryKey, string[] columnNames)
        {
            // The key goes unwrapped to the inner GetDataByPrimaryKey, and the result is cast to
            // T.
            return (T)adapter.GetDataByPrimaryKey(primaryKey, columnNames);
        }

        /// <summary>
        /// Deletes data from a data store.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <returns>Affected records</returns>
        public virtual Int32 DeleteByPrimaryKey(object primaryKey)
        {
            // A single object key is passed unwrapped. An object[] argument binds here as well.
            return adapter.DeleteByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <returns>Affected records</returns>
        public virtual Int32 UpdateByPrimaryKey(object primaryKey, DataItem dataItem)
        {
            // The key is passed unwrapped, unlike in the column-expression overloads.
            return adapter.UpdateByPrimaryKey(primaryKey, dataItem);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <returns>Affected records</returns>
        public virtual Int32 UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string[] columnNames)
        {
            // The key is passed unwrapped and the column names pass through.
            return adapter.UpdateByPrimaryKey(primaryKey, dataItem, columnNames);
        }

        /// <summary>
        /// Check whether the data is exists in a data store or not.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <returns>Record exists or not</returns>
        public virtual bool ExistsByPrimaryKey(object primaryKey)
        {
            // The key is passed unwrapped, so an object[] argument reaches the inner adapter as a
            // single object.
            return adapter.ExistsByPrimaryKey(primaryKey);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(CommonCommand conditionCommand)
        {
            // A bare null is ambiguous between the CommonCommand and ConditionExpression overloads
            // and must be cast. The (T) cast follows the same rule as GetData.
            return (T)adapter.GetDataByCondition(conditionCommand);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(string[] columnNames, CommonCommand conditionCommand)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetDataByCondition(columnNames, conditionCommand);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(ConditionExpression conditionExpression)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetDataByCondition(conditionExpression);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(string[] columnNames, ConditionExpression conditionExpression)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetDataByCondition(columnNames, conditionExpression);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ConditionExpression conditionExpression)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(conditionExpression);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, ConditionExpression conditionExpression)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnNames, conditionExpression);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            // The paging values pass through unchecked.
            return (List<T>)adapter.GetDataList(conditionExpression, startRecord, maxRecords);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            // Same paging pass-through and List<T> cast as GetDataList(int, int).
            return (List<T>)adapter.GetDataList(columnNames, conditionExpression, startRecord, maxRecords);
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ConditionExpression conditionExpression)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(conditionExpression).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, ConditionExpression conditionExpression)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(columnNames, conditionExpression).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(conditionExpression, startRecord, maxRecords).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnNames, conditionExpression, startRecord, maxRecords).Cast<T>();
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            // The column expressions pass through. A null third argument is ambiguous with the
            // string[] and string overloads.
            return adapter.Fill(dataItem, primaryKeys, columnExpressions);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            // A null second argument is ambiguous with the object[], string[] and string
            // overloads.
            return adapter.Fill(dataItem, columnExpressions);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(object[] primaryKeys, ColumnExpression[] columnExpressions)
        {
            // The cast to T follows the GetData rule.
            return (T)adapter.GetData(primaryKeys, columnExpressions);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            // The cast to T follows the GetData rule.
            return (T)adapter.GetData(dataItem, columnExpressions);
        }

        /// <summary>
        /// Inserts the values of the Data Item to a data store.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Insert(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            // The column expressions pass through unchecked.
            return adapter.Insert(dataItem, columnExpressions);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            // The column expressions pass through unchecked.
            return adapter.Update(dataItem, columnExpressions);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            // The keys come first, as in the other Update overloads.
            return adapter.Update(primaryKeys, dataItem, columnExpressions);
        }

        /// <summary>
        /// Inserts or Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Save(DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            // The insert-or-update choice stays in the inner adapter.
            return adapter.Save(dataItem, columnExpressions);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ColumnExpression[] columnExpressions)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnExpressions);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            // The paging values pass through unchecked.
            return (List<T>)adapter.GetDataList(columnExpressions, startRecord, maxRecords);
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(columnExpressions).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, int startRecord, int maxRecords)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnExpressions, startRecord, maxRecords).Cast<T>();
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Affected records</returns>
        public virtual Int32 FillByPrimaryKey(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions)
        {
            // The single key is wrapped in a one-element array and handed to the inner Fill, not
            // to the inner FillByPrimaryKey, because this overload takes column expressions. A key
            // of 42 becomes new object[] { 42 }. A null key becomes an array holding one null, not
            // a null array. A key that is itself an object[] is nested as one element, not spread
            // into several key values.
            return adapter.Fill(dataItem, new object[] { primaryKey }, columnExpressions);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions)
        {
            // The key is wrapped the same way as in FillByPrimaryKey with column expressions, for
            // example 42 becomes new object[] { 42 }, and the inner GetData does the work. The (T)
            // cast throws InvalidCastException if the inner adapter returns another DataItem
            // subtype. A null result stays null.
            return (T)adapter.GetData(new object[] { primaryKey }, columnExpressions);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <returns>Affected records</returns>
        public virtual Int32 UpdateByPrimaryKey(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions)
        {
            // The key is wrapped in a one-element array for the inner Update, the same way as in
            // the other column-expression key overloads. An object[] passed as the key is nested,
            // not used as the key array.
            return adapter.Update(new object[] { primaryKey }, dataItem, columnExpressions);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>Data Item</returns>
        public virtual DataItem GetDataByCondition(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            // Unlike every other GetDataByCondition overload, this one returns the base DataItem
            // with no cast to T. No InvalidCastException can arise here, and callers that need T
            // must cast the result themselves.
            return adapter.GetDataByCondition(columnExpressions, conditionExpression);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnExpressions, conditionExpression);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            // The paging values pass through unchecked.
            return (List<T>)adapter.GetDataList(columnExpressions, conditionExpression, startRecord, maxRecords);
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(columnExpressions, conditionExpression).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnExpressions, conditionExpression, startRecord, maxRecords).Cast<T>();
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 FillByPrimaryKey(DataItem dataItem, object primaryKey, string transactionID)
        {
            // The key is passed unwrapped to the inner FillByPrimaryKey together with the
            // transaction id.
            return adapter.FillByPrimaryKey(dataItem, primaryKey, transactionID);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 FillByPrimaryKey(DataItem dataItem, object primaryKey, string[] columnNames, string transactionID)
        {
            // The key is passed unwrapped. The column names and the transaction id pass through.
            return adapter.FillByPrimaryKey(dataItem, primaryKey, columnNames, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByPrimaryKey(object primaryKey, string transactionID)
        {
            // A string second argument selects this transaction overload. A null second argument
            // is ambiguous with the string[] and ColumnExpression[] overloads.
            return (T)adapter.GetDataByPrimaryKey(primaryKey, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByPrimaryKey(object primaryKey, string[] columnNames, string transactionID)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetDataByPrimaryKey(primaryKey, columnNames, transactionID);
        }

        /// <summary>
        /// Deletes data from a data store.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 DeleteByPrimaryKey(object primaryKey, string transactionID)
        {
            // The key is passed unwrapped inside the given transaction.
            return adapter.DeleteByPrimaryKey(primaryKey, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string transactionID)
        {
            // The key is passed unwrapped inside the given transaction.
            return adapter.UpdateByPrimaryKey(primaryKey, dataItem, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string[] columnNames, string transactionID)
        {
            // The key is passed unwrapped, and the columns and transaction id pass through.
            return adapter.UpdateByPrimaryKey(primaryKey, dataItem, columnNames, transactionID);
        }

        /// <summary>
        /// Check whether the data is exists in a data store or not.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Record exists or not</returns>
        public virtual bool ExistsByPrimaryKey(object primaryKey, string transactionID)
        {
            // This is the transactional check with an unwrapped key.
            return adapter.ExistsByPrimaryKey(primaryKey, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(CommonCommand conditionCommand, string transactionID)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetDataByCondition(conditionCommand, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionCommand">CommonCommand object contained a search conditions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(string[] columnNames, CommonCommand conditionCommand, string transactionID)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetDataByCondition(columnNames, conditionCommand, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(ConditionExpression conditionExpression, string transactionID)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetDataByCondition(conditionExpression, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetDataByCondition(columnNames, conditionExpression, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ConditionExpression conditionExpression, string transactionID)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(conditionExpression, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnNames, conditionExpression, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            // The paging values pass through unchecked.
            return (List<T>)adapter.GetDataList(conditionExpression, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and List<T> cast as GetDataList(int, int).
            return (List<T>)adapter.GetDataList(columnNames, conditionExpression, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ConditionExpression conditionExpression, string transactionID)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(conditionExpression, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, string transactionID)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(columnNames, conditionExpression, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(conditionExpression, startRecord, maxRecords, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnNames">A collection of the column names</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnNames, conditionExpression, startRecord, maxRecords, transactionID).Cast<T>();
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            // The keys and column expressions pass through inside the transaction.
            return adapter.Fill(dataItem, primaryKeys, columnExpressions, transactionID);
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Fill(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            // The column expressions pass through inside the transaction.
            return adapter.Fill(dataItem, columnExpressions, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetData(primaryKeys, columnExpressions, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetData(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            // Same (T) cast rule as GetData.
            return (T)adapter.GetData(dataItem, columnExpressions, transactionID);
        }

        /// <summary>
        /// Inserts the values of the Data Item to a data store.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Insert(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            // All arguments pass through unchanged.
            return adapter.Insert(dataItem, columnExpressions, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            // All arguments pass through unchanged.
            return adapter.Update(dataItem, columnExpressions, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKeys">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Update(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            // The keys come first, as in the other Update overloads.
            return adapter.Update(primaryKeys, dataItem, columnExpressions, transactionID);
        }

        /// <summary>
        /// Inserts or Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 Save(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            // The insert-or-update choice stays in the inner adapter.
            return adapter.Save(dataItem, columnExpressions, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ColumnExpression[] columnExpressions, string transactionID)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnExpressions, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            // The paging values pass through unchecked.
            return (List<T>)adapter.GetDataList(columnExpressions, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, string transactionID)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(columnExpressions, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnExpressions, startRecord, maxRecords, transactionID).Cast<T>();
        }

        /// <summary>
        /// Add the result of the Data Selection to the Data Item.
        /// </summary>
        /// <param name="dataItem">Data Item</param>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 FillByPrimaryKey(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            // This is the transactional form of the wrap above: one key becomes new object[] {
            // primaryKey }, passed to the inner Fill together with the transaction id.
            return adapter.Fill(dataItem, new object[] { primaryKey }, columnExpressions, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions, string transactionID)
        {
            // This is the transactional form of the wrapped-key GetData. A null key still produces
            // a one-element array, and the cast to T follows the same rule as the other typed
            // getters.
            return (T)adapter.GetData(new object[] { primaryKey }, columnExpressions, transactionID);
        }

        /// <summary>
        /// Modifies existing data of the a data store using the Data Item.
        /// </summary>
        /// <param name="primaryKey">Primary key values</param>
        /// <param name="dataItem">Data Item</param>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Affected records</returns>
        public virtual Int32 UpdateByPrimaryKey(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID)
        {
            // This is the transactional form of the wrapped-key Update. The key is nested as a
            // single element even when it is itself an array.
            return adapter.Update(new object[] { primaryKey }, dataItem, columnExpressions, transactionID);
        }

        /// <summary>
        /// Gets Data Item that contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Data Item</returns>
        public virtual T GetDataByCondition(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            // Unlike the non-transactional column-expression form, this one casts the result to T.
            return (T)adapter.GetDataByCondition(columnExpressions, conditionExpression, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            // Same List<T> cast rule as GetDataList().
            return (List<T>)adapter.GetDataList(columnExpressions, conditionExpression, transactionID);
        }

        /// <summary>
        /// Gets a list of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>A list of data which contains result of the Data Selection.</returns>
        public virtual List<T> GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            // The paging values pass through unchecked.
            return (List<T>)adapter.GetDataList(columnExpressions, conditionExpression, startRecord, maxRecords, transactionID);
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID)
        {
            // Same deferred cast as GetEnumerator().
            return adapter.GetEnumerator(columnExpressions, conditionExpression, transactionID).Cast<T>();
        }

        /// <summary>
        /// Gets a sequence of data which contains result of the Data Selection.
        /// </summary>
        /// <param name="columnExpressions">A collection of the column expressions</param>
        /// <param name="conditionExpression">A condition expression of the search criteria</param>
        /// <param name="startRecord">The index of the record that define the logical first record of the result set</param>
        /// <param name="maxRecords">The maximum number of records that to populate to the result set</param>
        /// <param name="transactionID">A transaction id</param>
        /// <returns>Immediate execution sequence of result set.</returns>
        public virtual IEnumerable<T> GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID)
        {
            // Same paging pass-through and deferred cast as GetEnumerator(int, int).
            return adapter.GetEnumerator(columnExpressions, conditionExpression, startRecord, maxRecords, transactionID).Cast<T>();
        }

        #endregion
    }
}
