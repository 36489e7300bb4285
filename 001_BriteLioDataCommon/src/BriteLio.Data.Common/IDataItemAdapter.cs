using System.Collections;
using BriteLio.Data.Expressions;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// IDataItemAdapter接口
	/// </summary>
	public interface IDataItemAdapter : ITransactionManager
	{
        #region 删除数据

        /// <summary>
        /// 根据主键删除数据
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        int Delete(object[] primaryKeys);

        /// <summary>
        /// 根据主键删除数据
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="transactionID">事务号</param>
        int Delete(object[] primaryKeys, string transactionID);

        /// <summary>
        /// 根据DataItem删除数据
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        int Delete(DataItem dataItem);

        /// <summary>
        /// 根据DataItem删除数据
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="transactionID">事务号</param>
        int Delete(DataItem dataItem, string transactionID);

        #endregion
 
        #region 判断数据是否存在
 
        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        bool Exists(object[] primaryKeys);

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="transactionID">事务号</param>
        bool Exists(object[] primaryKeys, string transactionID);

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="dataItem">DataItem</param> 
        bool Exists(DataItem dataItem);

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="dataItem">DataItem</param> 
        /// <param name="transactionID">事务号</param>
        bool Exists(DataItem dataItem, string transactionID);

        #endregion

        #region 填充数据

        /// <summary>
        /// 根据主键填充DataItem
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKeys">主键</param>
        int Fill(DataItem dataItem, object[] primaryKeys);

        /// <summary>
        /// 根据DataItem填充DataItem
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        int Fill(DataItem dataItem);

        /// <summary>
        /// 根据主键填充DataItem
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKeys">主键</param>
        /// <param name="transactionID">事务号</param>
        int Fill(DataItem dataItem, object[] primaryKeys, string transactionID);

        /// <summary>
        /// 根据DataItem填充DataItem
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="transactionID">事务号</param>
        int Fill(DataItem dataItem, string transactionID);

        /// <summary>
        /// 根据主键填充DataItem(指定列名)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKeys">主键</param>
        /// <param name="columnNames">列名</param>
        int Fill(DataItem dataItem, object[] primaryKeys, string[] columnNames);

        /// <summary>
        /// 根据DataItem填充DataItem(指定列名)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="columnNames">列名</param>
        int Fill(DataItem dataItem, string[] columnNames);

        /// <summary>
        /// 根据主键填充DataItem(指定列名)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKeys">主键</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        int Fill(DataItem dataItem, object[] primaryKeys, string[] columnNames, string transactionID);

        /// <summary>
        /// 根据DataItem填充DataItem(指定列名)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        int Fill(DataItem dataItem, string[] columnNames, string transactionID);

        #endregion

        #region 查询数据

        /// <summary>
        /// 获取数据(根据主键)
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetData(object[] primaryKeys, string transactionID);

        /// <summary>
        /// 获取数据(根据主键)
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        DataItem GetData(object[] primaryKeys);

        /// <summary>
        /// 获取数据(根据DataItem)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetData(DataItem dataItem, string[] columnNames, string transactionID);

        /// <summary>
        /// 获取数据(根据DataItem)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetData(DataItem dataItem, string transactionID);

        /// <summary>
        /// 获取数据(根据主键)
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetData(object[] primaryKeys, string[] columnNames, string transactionID);

        /// <summary>
        /// 获取数据(根据DataItem)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        DataItem GetData(DataItem dataItem);

        /// <summary>
        /// 获取数据(根据DataItem)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名</param>
        DataItem GetData(DataItem dataItem, string[] columnNames);

        /// <summary>
        /// 获取数据(根据主键)
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="columnNames">列名</param>
        DataItem GetData(object[] primaryKeys, string[] columnNames);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(string[] columnNames, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(string[] columnNames, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conditionCommand">条件</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(CommonCommand conditionCommand, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(string[] columnNames, CommonCommand conditionCommand, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conditionCommand">条件</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        IList GetDataList();

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        IList GetDataList(string[] columnNames);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IList GetDataList(int startRecord, int maxRecords);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IList GetDataList(string[] columnNames, int startRecord, int maxRecords);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conditionCommand">条件</param>
        IList GetDataList(CommonCommand conditionCommand);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件</param>
        IList GetDataList(string[] columnNames, CommonCommand conditionCommand);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conditionCommand">条件</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IList GetDataList(CommonCommand conditionCommand, int startRecord, int maxRecords);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IList GetDataList(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords);
 
        #endregion
 
        #region 获取Enumerator

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(string[] columnNames, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(string[] columnNames, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="conditionCommand">条件</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(CommonCommand conditionCommand, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="conditionCommand">条件</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        IEnumerable GetEnumerator();

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        IEnumerable GetEnumerator(string[] columnNames);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IEnumerable GetEnumerator(int startRecord, int maxRecords);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IEnumerable GetEnumerator(string[] columnNames, int startRecord, int maxRecords);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="conditionCommand">条件</param>
        IEnumerable GetEnumerator(CommonCommand conditionCommand);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件</param>
        IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="conditionCommand">条件</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IEnumerable GetEnumerator(CommonCommand conditionCommand, int startRecord, int maxRecords);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IEnumerable GetEnumerator(string[] columnNames, CommonCommand conditionCommand, int startRecord, int maxRecords);
 
        #endregion
 
        #region 插入数据

        /// <summary>
        /// 插入DataItem
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        int Insert(DataItem dataItem);

        /// <summary>
        /// 插入DataItem
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名</param>
        int Insert(DataItem dataItem, string[] columnNames);

        /// <summary>
        /// 插入DataItem
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="transactionID">事务号</param>
        int Insert(DataItem dataItem, string transactionID);

        /// <summary>
        /// 插入DataItem
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        int Insert(DataItem dataItem, string[] columnNames, string transactionID);
 
        #endregion
 
        #region 更新数据

        /// <summary>
        /// 更新DataItem
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="dataItem">DataItem</param>
        int Update(object[] primaryKeys, DataItem dataItem);

        /// <summary>
        /// 更新DataItem
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        int Update(DataItem dataItem);

        /// <summary>
        /// 更新DataItem
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        int Update(object[] primaryKeys, DataItem dataItem, string[] columnNames, string transactionID);

        /// <summary>
        /// 更新DataItem
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="transactionID">事务号</param>
        int Update(object[] primaryKeys, DataItem dataItem, string transactionID);

        /// <summary>
        /// 更新DataItem
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名数组</param>
        int Update(DataItem dataItem, string[] columnNames);

        /// <summary>
        /// 更新DataItem
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名数组</param>
        /// <param name="transactionID">事务号</param>
        int Update(DataItem dataItem, string[] columnNames, string transactionID);

        /// <summary>
        /// 更新DataItem
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="transactionID">事务号</param>
        int Update(DataItem dataItem, string transactionID);

        /// <summary>
        /// 更新DataItem
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名数组</param>
        int Update(object[] primaryKeys, DataItem dataItem, string[] columnNames);
 
        #endregion

        #region 保存数据

        /// <summary>
        /// 保存DataItem(如果主键不在数据库中则插入,否则更新)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        int Save(DataItem dataItem);

        /// <summary>
        /// 保存DataItem(如果主键不在数据库中则插入,否则更新)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="transactionID">事务号</param>
        int Save(DataItem dataItem, string transactionID);

        /// <summary>
        /// 保存DataItem(如果主键不在数据库中则插入,否则更新)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名数组</param>
        int Save(DataItem dataItem, string[] columnNames);

        /// <summary>
        /// 保存DataItem(如果主键不在数据库中则插入,否则更新)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名数组</param>
        /// <param name="transactionID">事务号</param>
        int Save(DataItem dataItem, string[] columnNames, string transactionID);
        #endregion
 
        #region 根据主键

        /// <summary>
        /// 根据主键填充DataItem
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKey">主键(单主键)</param>
        int FillByPrimaryKey(DataItem dataItem, object primaryKey);
 
        /// <summary>
        /// 根据主键填充DataItem
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="transactionID">事务号</param>
        int FillByPrimaryKey(DataItem dataItem, object primaryKey, string transactionID);
 
        /// <summary>
        /// 根据主键填充DataItem
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="columnNames">列名</param>
        int FillByPrimaryKey(DataItem dataItem, object primaryKey, string[] columnNames);
 
        /// <summary>
        /// 根据主键填充DataItem
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        int FillByPrimaryKey(DataItem dataItem, object primaryKey, string[] columnNames, string transactionID);
 
        /// <summary>
        /// 获取数据(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        DataItem GetDataByPrimaryKey(object primaryKey);
 
        /// <summary>
        /// 获取数据(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetDataByPrimaryKey(object primaryKey, string transactionID);
 
        /// <summary>
        /// 获取数据(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="columnNames">列名</param>
        DataItem GetDataByPrimaryKey(object primaryKey, string[] columnNames);

        /// <summary>
        /// 获取数据(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetDataByPrimaryKey(object primaryKey, string[] columnNames, string transactionID);
 
        /// <summary>
        /// 根据主键删除数据
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        int DeleteByPrimaryKey(object primaryKey);
 
        /// <summary>
        /// 根据主键删除数据
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="transactionID">事务号</param>
        int DeleteByPrimaryKey(object primaryKey, string transactionID);
 
        /// <summary>
        /// 更新数据(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="dataItem">DataItem</param>
        int UpdateByPrimaryKey(object primaryKey, DataItem dataItem);
 
        /// <summary>
        /// 更新数据(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="transactionID">事务号</param>
        int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string transactionID);
 
        /// <summary>
        /// 更新数据(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名</param>
        int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string[] columnNames);

        /// <summary>
        /// 更新数据(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnNames">列名</param>
        /// <param name="transactionID">事务号</param>
        int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, string[] columnNames, string transactionID);
 
        /// <summary>
        /// 判断数据是否存在(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        bool ExistsByPrimaryKey(object primaryKey);
 
        /// <summary>
        /// 判断数据是否存在(根据主键)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="transactionID">事务号</param>
        bool ExistsByPrimaryKey(object primaryKey, string transactionID);
        #endregion
 
        #region 根据表达式条件查询数据

        /// <summary>
        /// 根据条件查询(返回第一行数据)
        /// </summary>
        /// <param name="conditionCommand">条件命令</param>
        DataItem GetDataByCondition(CommonCommand conditionCommand);

        /// <summary>
        /// 根据条件查询(返回第一行数据)
        /// </summary>
        /// <param name="conditionCommand">条件命令</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetDataByCondition(CommonCommand conditionCommand, string transactionID);

        /// <summary>
        /// 根据条件查询(返回第一行数据)
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件命令</param>
        DataItem GetDataByCondition(string[] columnNames, CommonCommand conditionCommand);

        /// <summary>
        /// 根据条件查询(返回第一行数据)
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionCommand">条件命令</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetDataByCondition(string[] columnNames, CommonCommand conditionCommand, string transactionID);

        /// <summary>
        /// 根据条件查询(返回第一行数据)
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        DataItem GetDataByCondition(ConditionExpression conditionExpression);

        /// <summary>
        /// 根据条件查询(返回第一行数据)
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetDataByCondition(ConditionExpression conditionExpression, string transactionID);

        /// <summary>
        /// 根据条件查询(返回第一行数据)
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        DataItem GetDataByCondition(string[] columnNames, ConditionExpression conditionExpression);

        /// <summary>
        /// 根据条件查询(返回第一行数据)
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetDataByCondition(string[] columnNames, ConditionExpression conditionExpression, string transactionID);
        #endregion
 
        #region 根据表达式条件查询集合

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        IList GetDataList(ConditionExpression conditionExpression);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(ConditionExpression conditionExpression, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        IList GetDataList(string[] columnNames, ConditionExpression conditionExpression);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IList GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID);
        #endregion

        #region 根据表达式获取Enumerator

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        IEnumerable GetEnumerator(ConditionExpression conditionExpression);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(ConditionExpression conditionExpression, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IEnumerable GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnNames">列名</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(string[] columnNames, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID);
        #endregion

        #region 使用列表达式

        /// <summary>
        /// 填充DataItem(使用列表达式)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        int Fill(DataItem dataItem, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 填充DataItem(使用列表达式)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        int Fill(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 填充DataItem(使用列表达式)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKeys">主键</param>
        /// <param name="columnExpressions">列表达式</param>
        int Fill(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 填充DataItem(使用列表达式)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKeys">主键</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        int Fill(DataItem dataItem, object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 获取数据(使用列表达式)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        DataItem GetData(DataItem dataItem, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 获取数据(使用列表达式)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetData(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 获取数据(使用列表达式)
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="columnExpressions">列表达式</param>
        DataItem GetData(object[] primaryKeys, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 获取数据(使用列表达式)
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetData(object[] primaryKeys, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 插入DataItem(使用列表达式)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        int Insert(DataItem dataItem, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 插入DataItem(使用列表达式)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        int Insert(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 更新数据(使用列表达式)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        int Update(DataItem dataItem, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 更新数据(使用列表达式)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        int Update(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 更新数据(使用列表达式)
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        int Update(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 更新数据(使用列表达式)
        /// </summary>
        /// <param name="primaryKeys">主键</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        int Update(object[] primaryKeys, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 保存数据(使用列表达式)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        int Save(DataItem dataItem, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 保存数据(使用列表达式)
        /// </summary>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        int Save(DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 获取列表(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        IList GetDataList(ColumnExpression[] columnExpressions);

        /// <summary>
        /// 获取列表(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 获取列表(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IList GetDataList(ColumnExpression[] columnExpressions, int startRecord, int maxRecords);

        /// <summary>
        /// 获取列表(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取Enumerator(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        IEnumerable GetEnumerator(ColumnExpression[] columnExpressions);

        /// <summary>
        /// 获取Enumerator(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 获取Enumerator(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, int startRecord, int maxRecords);

        /// <summary>
        /// 获取Enumerator(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 根据主键填充DataItem(使用列表达式)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="columnExpressions">列表达式</param>
        int FillByPrimaryKey(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 根据主键填充DataItem(使用列表达式)
        /// </summary>
        /// <param name="dataItem">需要填充的DataItem</param>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        int FillByPrimaryKey(DataItem dataItem, object primaryKey, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 获取数据(根据主键)(使用列表达式)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="columnExpressions">列表达式</param>
        DataItem GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 获取数据(根据主键)(使用列表达式)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetDataByPrimaryKey(object primaryKey, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 更新数据(根据主键)(使用列表达式)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions);

        /// <summary>
        /// 更新数据(根据主键)(使用列表达式)
        /// </summary>
        /// <param name="primaryKey">主键(单主键)</param>
        /// <param name="dataItem">DataItem</param>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="transactionID">事务号</param>
        int UpdateByPrimaryKey(object primaryKey, DataItem dataItem, ColumnExpression[] columnExpressions, string transactionID);

        /// <summary>
        /// 获取数据(根据表达式条件)(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        DataItem GetDataByCondition(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression);

        /// <summary>
        /// 获取数据(根据表达式条件)(使用列表达式)
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        DataItem GetDataByCondition(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IList GetDataList(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, string transactionID);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords);

        /// <summary>
        /// 获取Enumerator
        /// </summary>
        /// <param name="columnExpressions">列表达式</param>
        /// <param name="conditionExpression">条件表达式</param>
        /// <param name="startRecord">开始索引</param>
        /// <param name="maxRecords">最大行数</param>
        /// <param name="transactionID">事务号</param>
        IEnumerable GetEnumerator(ColumnExpression[] columnExpressions, ConditionExpression conditionExpression, int startRecord, int maxRecords, string transactionID);
        #endregion
	}
}
