using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Xml.Serialization;

using BriteLio.Data;
using BriteLio.Data.Common;

namespace BriteLio.Data.Providers
{
    public partial class DataProvider : BriteLio.Data.Common.DataContextBase, BriteLio.Data.Common.IGenericDataProvider, BriteLio.Data.Common.IDataProvider, BriteLio.Data.Common.ITransactionManager
    {
        public int Fill(System.Data.DataTable dataTable, string[] columnNames)
        {
            return this.Fill(dataTable.GetType(), dataTable, columnNames);
        }

        public int Fill(System.Data.DataTable dataTable)
        {
            return this.Fill(dataTable.GetType(), dataTable);
        }

        public int Fill(System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.Fill(dataTable.GetType(), dataTable, conditionCommand);
        }

        public int Fill(System.Data.DataTable dataTable, object[] primaryKeys, string[] columnNames, string transactionID)
        {
            return this.Fill(dataTable.GetType(), dataTable, primaryKeys, columnNames, transactionID);
        }

        public int Fill(System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.Fill(dataTable.GetType(), dataTable, columnNames, conditionCommand);
        }

        public int Fill(System.Data.DataTable dataTable, object[] primaryKeys, string transactionID)
        {
            return this.Fill(dataTable.GetType(), dataTable, primaryKeys, transactionID);
        }

        public int Fill(System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.Fill(dataTable.GetType(), dataTable, columnNames, conditionCommand, transactionID);
        }

        public int FillDataTable(System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand selectCommand)
        {
            return this.FillDataTable(dataTable.GetType(), dataTable, selectCommand);
        }

        public int FillDataTable(System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand selectCommand, string transactionID)
        {
            return this.FillDataTable(dataTable.GetType(), dataTable, selectCommand, transactionID);
        }

        public int FillView(System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.FillView(dataTable.GetType(), dataTable, conditionCommand, transactionID);
        }

        public int FillView(System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.FillView(dataTable.GetType(), dataTable, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int FillView(System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.FillView(dataTable.GetType(), dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int FillView(System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.FillView(dataTable.GetType(), dataTable, columnNames, conditionCommand, transactionID);
        }

        public int FillView(System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.FillView(dataTable.GetType(), dataTable, columnNames, conditionCommand);
        }

        public int FillView(System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.FillView(dataTable.GetType(), dataTable, conditionCommand);
        }

        public int FillView(System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.FillView(dataTable.GetType(), dataTable, columnNames, conditionCommand, startRecord, maxRecords);
        }

        public int FillView(System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.FillView(dataTable.GetType(), dataTable, conditionCommand, startRecord, maxRecords);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, conditionCommand, startRecord, maxRecords);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, startRecord, maxRecords, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string[] columnNames, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, startRecord, maxRecords, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string[] columnNames, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, startRecord, maxRecords);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, startRecord, maxRecords);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, conditionCommand, startRecord, maxRecords);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, object[] primaryKeys, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys, columnNames);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, object[] primaryKeys)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, conditionCommand, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, conditionCommand);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, object[] primaryKeys, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys, columnNames, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, conditionCommand);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, object[] primaryKeys, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, primaryKeys, transactionID);
        }

        public int Fill(System.Type type, System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).Fill(dataTable, columnNames, conditionCommand, transactionID);
        }

        public int FillDataTable(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand selectCommand)
        {
            return this.GetDataTableAdapter(type).FillDataTable(dataTable, selectCommand);
        }

        public int FillDataTable(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand selectCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillDataTable(dataTable, selectCommand, transactionID);
        }

        public int FillView(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, conditionCommand, transactionID);
        }

        public int FillView(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int FillView(System.Type type, System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public int FillView(System.Type type, System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, columnNames, conditionCommand, transactionID);
        }

        public int FillView(System.Type type, System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, columnNames, conditionCommand);
        }

        public int FillView(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, conditionCommand);
        }

        public int FillView(System.Type type, System.Data.DataTable dataTable, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, columnNames, conditionCommand, startRecord, maxRecords);
        }

        public int FillView(System.Type type, System.Data.DataTable dataTable, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).FillView(dataTable, conditionCommand, startRecord, maxRecords);
        }

        public object GetAvgData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetAvgData(columnName, conditionCommand, transactionID);
        }

        public object GetAvgData(System.Type type, string columnName, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetAvgData(columnName, transactionID);
        }

        public object GetAvgData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetAvgData(columnName, conditionCommand);
        }

        public object GetAvgData(System.Type type, string columnName)
        {
            return this.GetDataTableAdapter(type).GetAvgData(columnName);
        }

        public object GetMaxData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetMaxData(columnName, conditionCommand);
        }

        public object GetMaxData(System.Type type, string columnName)
        {
            return this.GetDataTableAdapter(type).GetMaxData(columnName);
        }

        public object GetMaxData(System.Type type, string columnName, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetMaxData(columnName, transactionID);
        }

        public object GetMaxData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetMaxData(columnName, conditionCommand, transactionID);
        }

        public object GetMinData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetMinData(columnName, conditionCommand);
        }

        public object GetMinData(System.Type type, string columnName, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetMinData(columnName, transactionID);
        }

        public object GetMinData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetMinData(columnName, conditionCommand, transactionID);
        }

        public object GetMinData(System.Type type, string columnName)
        {
            return this.GetDataTableAdapter(type).GetMinData(columnName);
        }

        public object GetSumData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetSumData(columnName, conditionCommand);
        }

        public object GetSumData(System.Type type, string columnName)
        {
            return this.GetDataTableAdapter(type).GetSumData(columnName);
        }

        public object GetSumData(System.Type type, string columnName, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetSumData(columnName, transactionID);
        }

        public object GetSumData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetSumData(columnName, conditionCommand, transactionID);
        }

        public int GetDataCount(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetDataCount(conditionCommand);
        }

        public int GetDataCount(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetDataCount(conditionCommand, transactionID);
        }

        public int GetDataCount(System.Type type, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetDataCount(transactionID);
        }

        public int GetDataCount(System.Type type)
        {
            return this.GetDataTableAdapter(type).GetDataCount();
        }

        public System.Data.DataTable GetDataTable(System.Type type, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, object[] primaryKeys, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(primaryKeys, transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, object[] primaryKeys, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(primaryKeys, columnNames, transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, string[] columnNames, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, startRecord, maxRecords);
        }

        public System.Data.DataTable GetDataTable(System.Type type, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetData(startRecord, maxRecords);
        }

        public System.Data.DataTable GetDataTable(System.Type type, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetData(conditionCommand, startRecord, maxRecords);
        }

        public System.Data.DataTable GetDataTable(System.Type type)
        {
            return this.GetDataTableAdapter(type).GetData();
        }

        public System.Data.DataTable GetDataTable(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(conditionCommand, transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, conditionCommand, startRecord, maxRecords);
        }

        public System.Data.DataTable GetDataTable(System.Type type, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, conditionCommand, transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetData(conditionCommand);
        }

        public System.Data.DataTable GetDataTable(System.Type type, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames);
        }

        public System.Data.DataTable GetDataTable(System.Type type, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, conditionCommand);
        }

        public System.Data.DataTable GetDataTable(System.Type type, object[] primaryKeys, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).GetData(primaryKeys, columnNames);
        }

        public System.Data.DataTable GetDataTable(System.Type type, object[] primaryKeys)
        {
            return this.GetDataTableAdapter(type).GetData(primaryKeys);
        }

        public System.Data.DataTable GetDataTable(System.Type type, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(conditionCommand, startRecord, maxRecords, transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, string[] columnNames, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(columnNames, startRecord, maxRecords, transactionID);
        }

        public System.Data.DataTable GetDataTable(System.Type type, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetData(startRecord, maxRecords, transactionID);
        }

        public object GetViewAvgData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewAvgData(columnName, conditionCommand, transactionID);
        }

        public object GetViewAvgData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewAvgData(columnName, conditionCommand);
        }

        public object GetViewMaxData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewMaxData(columnName, conditionCommand, transactionID);
        }

        public object GetViewMaxData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewMaxData(columnName, conditionCommand);
        }

        public object GetViewMinData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewMinData(columnName, conditionCommand, transactionID);
        }

        public object GetViewMinData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewMinData(columnName, conditionCommand);
        }

        public object GetViewSumData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewSumData(columnName, conditionCommand, transactionID);
        }

        public object GetViewSumData(System.Type type, string columnName, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewSumData(columnName, conditionCommand);
        }

        public int GetViewDataCount(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewDataCount(conditionCommand, transactionID);
        }

        public int GetViewDataCount(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewDataCount(conditionCommand);
        }

        public System.Data.DataTable GetViewData(System.Type type, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewData(columnNames, conditionCommand, startRecord, maxRecords, transactionID);
        }

        public System.Data.DataTable GetViewData(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewData(conditionCommand, startRecord, maxRecords, transactionID);
        }

        public System.Data.DataTable GetViewData(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewData(conditionCommand, transactionID);
        }

        public System.Data.DataTable GetViewData(System.Type type, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, string transactionID)
        {
            return this.GetDataTableAdapter(type).GetViewData(columnNames, conditionCommand, transactionID);
        }

        public System.Data.DataTable GetViewData(System.Type type, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewData(columnNames, conditionCommand);
        }

        public System.Data.DataTable GetViewData(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand)
        {
            return this.GetDataTableAdapter(type).GetViewData(conditionCommand);
        }

        public System.Data.DataTable GetViewData(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetViewData(conditionCommand, startRecord, maxRecords);
        }

        public System.Data.DataTable GetViewData(System.Type type, string[] columnNames, BriteLio.Data.Common.CommonCommand conditionCommand, int startRecord, int maxRecords)
        {
            return this.GetDataTableAdapter(type).GetViewData(columnNames, conditionCommand, startRecord, maxRecords);
        }

        public int Insert(System.Type type, object[] values)
        {
            return this.GetDataTableAdapter(type).Insert(values);
        }

        public int Insert(System.Type type, string[] columnNames, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Insert(columnNames, values, transactionID);
        }

        public int Insert(System.Type type, System.Collections.Generic.Dictionary<string, object> values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Insert(values, transactionID);
        }

        public int Insert(System.Type type, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Insert(values, transactionID);
        }

        public int Insert(System.Type type, string[] columnNames, object[] values)
        {
            return this.GetDataTableAdapter(type).Insert(columnNames, values);
        }

        public int Insert(System.Type type, System.Collections.Generic.Dictionary<string, object> values)
        {
            return this.GetDataTableAdapter(type).Insert(values);
        }

        public int Save(System.Type type, object[] values)
        {
            return this.GetDataTableAdapter(type).Save(values);
        }

        public int Save(System.Type type, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Save(values, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, updateBehavior, transactionID);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, checkConcurrency, updateBehavior, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, checkConcurrency, updateBehavior, transactionID);
        }

        public int Update(System.Type type, BriteLio.Data.Common.CommonCommand conditionCommand, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(conditionCommand, values);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, checkConcurrency, updateBehavior, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, bool checkConcurrency, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, checkConcurrency, updateBehavior, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, updateBehavior, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow dataRow, bool checkConcurrency, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, checkConcurrency, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string[] columnNames, bool checkConcurrency, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, checkConcurrency, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, bool checkConcurrency, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, checkConcurrency, transactionID);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, string[] columnNames, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, updateBehavior, transactionID);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, UpdateBehavior updateBehavior, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, updateBehavior, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow dataRow, string[] columnNames, bool checkConcurrency, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, columnNames, checkConcurrency, transactionID);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable)
        {
            return this.GetDataTableAdapter(type).Update(dataTable);
        }

        public int Update(System.Type type, System.Data.DataRow dataRow, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, columnNames);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows)
        {
            return this.GetDataTableAdapter(type).Update(dataRows);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string[] columnNames)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames);
        }

        public int Update(System.Type type, System.Data.DataRow dataRow)
        {
            return this.GetDataTableAdapter(type).Update(dataRow);
        }

        public int Update(System.Type type, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(values);
        }

        public int Update(System.Type type, object[] primaryKeys, System.Collections.Generic.Dictionary<string, object> values)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, values);
        }

        public int Update(System.Type type, string[] columnNames, object[] originalValues, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(columnNames, originalValues, values);
        }

        public int Update(System.Type type, System.Collections.Generic.Dictionary<string, object> originalValues, System.Collections.Generic.Dictionary<string, object> values)
        {
            return this.GetDataTableAdapter(type).Update(originalValues, values);
        }

        public int Update(System.Type type, object[] primaryKeys, string[] columnNames, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, columnNames, values);
        }

        public int Update(System.Type type, string[] columnNames, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(columnNames, values);
        }

        public int Update(System.Type type, System.Collections.Generic.Dictionary<string, object> values)
        {
            return this.GetDataTableAdapter(type).Update(values);
        }

        public int Update(System.Type type, object[] primaryKeys, object[] values)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, values);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, updateBehavior);
        }

        public int Update(System.Type type, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(values, transactionID);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, checkConcurrency, updateBehavior);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string[] columnNames, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, updateBehavior);
        }

        public int Update(System.Type type, string[] columnNames, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(columnNames, values, transactionID);
        }

        public int Update(System.Type type, object[] primaryKeys, string[] columnNames, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, columnNames, values, transactionID);
        }

        public int Update(System.Type type, object[] primaryKeys, System.Collections.Generic.Dictionary<string, object> values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, values, transactionID);
        }

        public int Update(System.Type type, System.Collections.Generic.Dictionary<string, object> values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(values, transactionID);
        }

        public int Update(System.Type type, object[] primaryKeys, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(primaryKeys, values, transactionID);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, checkConcurrency, updateBehavior);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, checkConcurrency, updateBehavior);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, string[] columnNames, bool checkConcurrency, UpdateBehavior updateBehavior)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, checkConcurrency, updateBehavior);
        }

        public int Update(System.Type type, System.Data.DataRow dataRow, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow dataRow, string[] columnNames, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, columnNames, transactionID);
        }

        public int Update(System.Type type, string[] columnNames, object[] originalValues, object[] values, string transactionID)
        {
            return this.GetDataTableAdapter(type).Update(columnNames, originalValues, values, transactionID);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, bool checkConcurrency)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, checkConcurrency);
        }

        public int Update(System.Type type, System.Data.DataTable dataTable, string[] columnNames, bool checkConcurrency)
        {
            return this.GetDataTableAdapter(type).Update(dataTable, columnNames, checkConcurrency);
        }

        public int Update(System.Type type, System.Data.DataRow dataRow, bool checkConcurrency)
        {
            return this.GetDataTableAdapter(type).Update(dataRow, checkConcurrency);
        }

        public int Update(System.Type type, System.Data.DataRow[] dataRows, string[] columnNames, bool checkConcurrency)
        {
            return this.GetDataTableAdapter(type).Update(dataRows, columnNames, checkConcurrency);
        }
    }
}
