using System.Collections.Generic;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Column-level schema changes on one table, identified by TableName and Owner. Set both before
    /// calling any member.
    /// </summary>
    public interface IAlterTable
    {
         /// <summary>
        /// 表名
        /// </summary>
        string TableName
        {
            get;
            set;
        }

        /// <summary>
        /// 表所有者名
        /// </summary>
        string Owner
        {
            get;
            set;
        }

        /// <summary>
        /// 改变列名称
        /// </summary>
        /// <param name="srcColumnDbName"></param>
        /// <param name="tabColumnDbName"></param>
        /// <param name="srcFieldItem"></param>
        void RenameColumn(string srcColumnDbName, string tabColumnDbName, FieldItem srcFieldItem);

        /// <summary>
        /// 将非使用的列名置为可写
        /// </summary>
        /// <param name="columnDbName"></param>
        void UnusedColumn(string columnDbName);

        /// <summary>
        /// 将非使用的列名置为可写
        /// </summary>
        /// <param name="columnDbName"></param>
        void UnusedColumn(List<string> columnDbName);

        /// <summary>
        /// 将非使用的列名置为可写
        /// </summary>
        /// <param name="fieldItem"></param>
        void UnusedColumn(FieldItem fieldItem);

        /// <summary>
        /// 将非使用的列名置为可写
        /// </summary>
        /// <param name="fieldItem"></param>
        void UnusedColumn(List<FieldItem> fieldItem);

        /// <summary>
        /// 将指定为UnusedColumn的删除
        /// </summary>
        void DropUnusedColumns();

        /// <summary>
        /// 删除指定列
        /// </summary>
        /// <param name="columnDbName"></param>
        void DropColumn(string columnDbName);

        /// <summary>
        /// 删除指定列
        /// </summary>
        /// <param name="columnDbName"></param>
        void DropColumn(List<string> columnDbName);

        /// <summary>
        /// 删除指定列
        /// </summary> 
        /// <param name="fieldItem"></param>
        void DropColumn(List<FieldItem> fieldItem);

        /// <summary>
        /// 删除指定列
        /// </summary>
        /// <param name="fieldItem"></param>
        void DropColumn(FieldItem fieldItem);

        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="fieldItem"></param>
        void SetDefaultValue(ReconstructFieldItem fieldItem);

        /// <summary>
        /// 设置列名可空或可不空
        /// </summary>
        /// <param name="fieldItem"></param>
        void SetNullable(ReconstructFieldItem fieldItem);

        /// <summary>
        /// 更改列名属性
        /// </summary>
        /// <param name="fieldItem"></param>
        void ModifyColumn(ReconstructFieldItem fieldItem);

        /// <summary>
        /// 更改列名属性
        /// </summary>
        /// <param name="item"></param>
        /// <param name="deleteFieldRule"></param>
        void ModifyColumn(ReconstructFieldItem item, DeleteFieldRule deleteFieldRule, out string error);

        /// <summary>
        /// 增加列名
        /// </summary>
        /// <param name="fieldItem"></param>
        void AddColumn(ReconstructFieldItem fieldItem);

        /// <summary>
        /// 增加列名为可空
        /// </summary>
        /// <param name="fieldItem"></param>
        void AddColumnIsNull(ReconstructFieldItem fieldItem);

        /// <summary>
        /// 增加表字段说明
        /// </summary>
        /// <param name="fieldItem"></param>
        void AddComment(ReconstructFieldItem fieldItem);

        /// <summary>
        /// 将旧表按照新表结构重建数据和表结构
        /// </summary>
        /// <param name="newTable"></param>
        /// <param name="oldTable"></param>
        void CreateNewTableFromOldTable(Nep.DA.IDao dao, TableDescribe newTable, TableDescribe oldTable);

        /// <summary>
        /// 将新表和旧表重新组织成一个表，为了保留原有数据
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="newTable"></param>
        /// <param name="oldTable"></param>
        void ReconstructTable(Nep.DA.IDao dao, TableDescribe newTable, TableDescribe oldTable);

        /// <summary>
        /// 更改域，支持危险的修改方式
        /// </summary>
        /// <param name="fiedItem"></param>
        /// <param name="renamefieldItem"></param>
        /// <param name="error"></param>
        void AlterTableField(ReconstructFieldItem fiedItem, FieldItem renamefieldItem, out string error);

        /// <summary>
        /// 更改域，支持危险的修改方式
        /// </summary>
        /// <param name="fiedItem"></param>
        /// <param name="renamefieldItem"></param>
        /// <param name="reconstructRule"></param>
        /// <param name="deleteFieldRule"></param>
        /// <param name="error"></param>
        void AlterTableField(ReconstructFieldItem fiedItem, FieldItem renamefieldItem, ReconstructRule reconstructRule, DeleteFieldRule deleteFieldRule, out string error);
    }
}
