using System.Collections.Generic;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Table create, rename, drop and inspect, generic over the field description type. Field
    /// dictionaries are keyed by column name.
    /// </summary>
    public interface ITableBase<TFieldItem>
    {
        #region 新建

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="tableDescribe"></param>
        void CreateTable(TableDescribe tableDescribe);

        /// <summary>
        /// 创建表
        /// </summary>
        void CreateTable(string tableName, Dictionary<string, TFieldItem> fielItemList);

        /// <summary>
        /// 创建表
        /// </summary>
        void CreateTable(string tableName, string owner, Dictionary<string, TFieldItem> fielItemList);

        /// <summary>
        /// 创建表
        /// </summary>
        void CreateTable(string tableName, string owner, string tableSpace, Dictionary<string, TFieldItem> fielItemList);

        #endregion

        #region 表重命名

        /// <summary>
        /// 改变表名
        /// </summary>
        void RenameTable(TableDescribe srcTableDescribe, TableDescribe tagTableDescribe);

        /// <summary>
        /// 改变表名
        /// </summary>
        /// <param name="srcTableName"></param>
        /// <param name="tagTableName"></param>
        /// <param name="owner"></param>
        void RenameTable(string srcTableName, string tagTableName, string owner);

        #endregion

        #region 删除表操作

        /// <summary>
        /// 删除表
        /// </summary>
        /// <param name="tableDescribe"></param>
        void DropTable(TableDescribe tableDescribe);

        /// <summary>
        /// 删除表
        /// </summary>
        void DropTable(string tableName);

        /// <summary>
        /// 删除表
        /// </summary>
        void DropTable(string tableName, string owner);

        #endregion

        #region 查看列表信息

        /// <summary>
        /// 获取数据库表结构的所有字段属性值
        /// </summary>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, TFieldItem>> GetTableFields(TableDescribe tableDescribe);

        /// <summary>
        /// 获取数据库表结构的所有字段属性值
        /// </summary>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, TFieldItem>> GetTableFields(string tableName);

        /// <summary>
        /// 获取数据库表结构的所有字段属性值
        /// </summary>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, TFieldItem>> GetTableFields(string tableName, string owner);

        /// <summary>
        /// 获得数据库表的基本信息
        /// </summary>
        /// <returns></returns>
        TableDescribe GetTable(string tableName, string owner);

        /// <summary>
        /// 获得数据库表的基本信息
        /// </summary>
        /// <returns></returns>
        TableDescribe GetTable(string tableName);

        #endregion
    }
}
