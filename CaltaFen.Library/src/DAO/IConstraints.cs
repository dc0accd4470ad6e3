using System;
using System.Collections.Generic;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Adds, drops and queries table constraints. Results are name-keyed pairs, so one constraint
    /// spanning several columns appears once.
    /// </summary>
    public interface IConstraints
    {
        /// <summary>
        /// Builds one constraint named constraintName over every field in the dictionary.
        /// </summary>
        bool AddConstraint(string constraintName, TableDescribe tableDescribe, Dictionary<string, FieldItem> fieldItems);

        /// <summary>
        /// 添加约束
        /// </summary>
        /// <param name="constraintName"></param>
        /// <param name="constraintType"></param>
        /// <param name="tableDescribe"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        bool AddConstraint(string constraintName, ConstraintType constraintType, TableDescribe tableDescribe, string fields);

        /// <summary>
        /// 添加约束
        /// </summary>
        /// <param name="tableDescribe"></param>
        /// <param name="constrainItem"></param>
        /// <returns></returns>
        bool AddConstraint(TableDescribe tableDescribe, Dictionary<string, ConstraintItem> constrainItem);

        /// <summary>
        /// Same as the four-argument form, but also places the constraint's index in desTableSpace.
        /// </summary>
        bool AddConstraint(string constraintName, ConstraintType constraintType, TableDescribe tableDescribe, string desTableSpace, string fields);

        bool AddConstraint(TableDescribe tableDescribe, string desTableSpace, Dictionary<string, ConstraintItem> constrainItem);

        /// <summary>
        /// Indexes are dropped by name and owner alone. Key constraints need the table, see
        /// DropKeyConstraint.
        /// </summary>
        bool DropIndexConstraint(string constraintName, string owner);

        bool DropKeyConstraint(string constraintName, TableDescribe tableDescribe);

        /// <summary>
        /// 抛弃约束
        /// </summary>
        /// <param name="constraintName"></param>
        /// <param name="constraintType"></param>
        /// <param name="tableDescribe"></param>
        /// <returns></returns>
        bool DropConstraint(string constraintName, ConstraintType constraintType, TableDescribe tableDescribe);

        /// <summary>
        /// 获得约束
        /// </summary>
        /// <param name="constraintName"></param>
        /// <param name="constraintType"></param>
        /// <param name="tableDescribe"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint(string constraintName, ConstraintType constraintType, TableDescribe tableDescribe);

        /// <summary>
        /// 获得约束
        /// </summary>
        /// <param name="constraintName"></param>
        /// <param name="tableDescribe"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint(string constraintName, TableDescribe tableDescribe);

        /// <summary>
        /// These overloads narrow the owner implicitly or explicitly. Pass owner whenever a table
        /// name exists under more than one schema.
        /// </summary>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint(string constraintName, String tableName);

        IEnumerable<KeyValuePair<string, ConstraintItem>> GetConstraint(string constraintName, string tableName, string owner);

        /// <summary>
        /// 得到表所有约束
        /// </summary>
        /// <param name="tableDescribe"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints(TableDescribe tableDescribe);

        /// <summary>
        /// 得到表所有约束
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints(string tableName);

        /// <summary>
        /// 得到表所有约束
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetAllConstraints(string tableName, string owner);

        /// <summary>
        /// 得到主键
        /// </summary>
        /// <param name="tableDescribe"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey(TableDescribe tableDescribe);

        /// <summary>
        /// 得到主键
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey(string tableName);

        /// <summary>
        /// 得到主键
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePair<string, ConstraintItem>> GetPrimaryKey(string tableName, string owner);

        /// <summary>
        /// 是否主键
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        bool IsPrimaryKey(FieldItem fieldItem);

         /// <summary>
        /// 是否主键
        /// </summary>
        /// <param name="tableDescribe"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        bool IsPrimaryKey(TableDescribe tableDescribe, string fieldName);

        /// <summary>
        /// 是否主键
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        bool IsPrimaryKey(string tableName, string owner, string fieldName);

        /// <summary>
        /// 得到表的主键名称
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        string GetPrimaryKeyName(string tableName, string owner);
    }
}
