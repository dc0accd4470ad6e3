/*
 * Answers two questions about a database column through MySQL's information_schema.columns:
 * whether it exists, and whether it accepts NULL. Both public methods take a FieldItem, get the
 * DAO of the current application context on every call, and build the same three-condition WHERE
 * clause on column, table and schema, binding each value as a named parameter. FieldExists reads a
 * COUNT(*) result. IsNullable hands off to IsNullableCommon, which reads IS_NULLABLE and maps it
 * onto the Nullable enum. The class holds no state beyond two SQL prefixes, so its calls need no
 * set order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using CaltaFen.Library.DAO.Field;
using CaltaFen.Nep.DA;
using CaltaFen.Nep;

namespace CaltaFen.Library.DAO.Field
{
    /// <summary>
    /// Checks columns through information_schema.columns, matching on upper-cased, trimmed column,
    /// table and schema names.
    /// </summary>
    public class MysqlFieldBase : IFieldBase
    {
        #region Sql常量
        /// <summary>
        /// 字段是否为空Sql
        /// </summary>
        private const string IsNullableSql = "select IS_NULLABLE  from information_schema.columns ";
        /// <summary>
        /// 字段是否存在Sql
        /// </summary>
        private const string FieldExistSql = "select count(*)  from information_schema.columns ";

        #endregion

        #region IFieldBase 成员

        /// <summary>
        /// 判断字段是否存在
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public bool FieldExists(FieldItem fieldItem)
        {
            // The DAO is read from the current context on each call, so the query runs on whatever
            // connection that context holds at that moment.
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sqlStrBuilder = new StringBuilder(FieldExistSql);
            sqlStrBuilder.Append(" WHERE ");
            // With "?" as {0} and the name as {1}, this appends " column_name = ?column_name ", a
            // placeholder whose name matches the ParameterName set below.
            sqlStrBuilder.AppendFormat(" {1} = {0}{1} ", "?", "column_name");
            // The array slots follow the order in which the conditions are appended: column, then
            // table, then schema.
            IDaParameter[] paramters = new IDaParameter[3];
            IDaParameter paramter_columnname = dao.CreateParameter();
            paramter_columnname.DbType = DbType.String;
            paramter_columnname.ParameterName = "column_name";
            // A null ColumnDbName or TableName throws here before any query runs.
            paramter_columnname.Value = fieldItem.ColumnDbName.Trim().ToUpper();
            paramters[0] = paramter_columnname;
            sqlStrBuilder.Append(" AND ");
            sqlStrBuilder.AppendFormat(" {1} = {0}{1} ", "?", "table_name");
            IDaParameter paramter_tablename = dao.CreateParameter();
            paramter_tablename.DbType = DbType.String;
            paramter_tablename.ParameterName = "table_name";
            // Unlike the column and schema values, the table name is only trimmed and not
            // upper-cased, so its case is passed through as given.
            paramter_tablename.Value = fieldItem.TableName.Trim();
            paramters[1] = paramter_tablename;
            sqlStrBuilder.Append(" AND ");
            sqlStrBuilder.AppendFormat(" {1} = {0}{1} ", "?", "table_schema");
            IDaParameter paramter_owner = dao.CreateParameter();
            paramter_owner.DbType = DbType.String;
            paramter_owner.ParameterName = "table_schema";
            string Owner = fieldItem.Owner;
            // A whitespace-only owner is not caught by this check, and it binds as an empty string
            // after Trim.
            if (string.IsNullOrEmpty(Owner))
            {
                // An empty owner falls back to the current database owner of this DAO.
                Owner = Commonage.GetCurrentDbOwner(dao);
            }
            // For example, an owner of " shop " is bound as "SHOP".
            paramter_owner.Value = Owner.Trim().ToUpper();
            paramters[2] = paramter_owner;

            // ExecuteScalar yields the first column of the first row, which here is the match
            // count.
            object obj_count = dao.ExecuteScalar(sqlStrBuilder.ToString(), paramters);
            // The cast assumes COUNT(*) comes back as a 64-bit integer; a different boxed type
            // would throw InvalidCastException.
            if (obj_count != null && (Int64)obj_count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断字段是否为NULL
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        public Nullable IsNullable(FieldItem fieldItem)
        {
            // This public member only forwards the call; all query building is done in
            // IsNullableCommon.
            return IsNullableCommon(fieldItem);
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 判断字段是否为NULL
        /// </summary>
        /// <param name="fieldItem"></param>
        /// <returns></returns>
        private Nullable IsNullableCommon(FieldItem fieldItem)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sqlStrBuilder = new StringBuilder(IsNullableSql);
            sqlStrBuilder.Append(" WHERE ");
            // Builds the same WHERE clause and parameter set as FieldExists; only the selected
            // column differs.
            sqlStrBuilder.AppendFormat(" {1} = {0}{1} ", "?", "column_name");
            IDaParameter[] paramters = new IDaParameter[3];
            IDaParameter paramter_columnname = dao.CreateParameter();
            paramter_columnname.DbType = DbType.String;
            paramter_columnname.ParameterName = "column_name";
            paramter_columnname.Value = fieldItem.ColumnDbName.Trim().ToUpper();
            paramters[0] = paramter_columnname;

            sqlStrBuilder.Append(" AND ");
            sqlStrBuilder.AppendFormat(" {1} = {0}{1} ", "?", "table_name");
            IDaParameter paramter_tablename = dao.CreateParameter();
            paramter_tablename.DbType = DbType.String;
            paramter_tablename.ParameterName = "table_name";
            paramter_tablename.Value = fieldItem.TableName.Trim();
            paramters[1] = paramter_tablename;
            sqlStrBuilder.Append(" AND ");
            sqlStrBuilder.AppendFormat(" {1} = {0}{1} ", "?", "table_schema");
            IDaParameter paramter_owner = dao.CreateParameter();
            paramter_owner.DbType = DbType.String;
            paramter_owner.ParameterName = "table_schema";
            string Owner = fieldItem.Owner;
            if (string.IsNullOrEmpty(Owner))
            {
                Owner = Commonage.GetCurrentDbOwner(dao);
            }
            paramter_owner.Value = Owner.Trim().ToUpper();
            paramters[2] = paramter_owner;

            // Reads IS_NULLABLE from the first matching row, if there is one.
            object obj_nullable = dao.ExecuteScalar(sqlStrBuilder.ToString(), paramters);
            // No row, or a null value, is read as the column not existing.
            if (object.Equals(obj_nullable, null) || object.Equals(obj_nullable, DBNull.Value))
            {
                return Nullable.FieldNotExist;
            }
            else if (obj_nullable.ToString().ToUpper() == "YES")
            {
                // The text is upper-cased before the comparison, so "yes" or "Yes" also gives
                // IsNull.
                return Nullable.IsNull;
            }
            else
            {
                // Any other non-null value, such as "NO", is treated as NotNull.
                return Nullable.NotNull;
            }
        }

        #endregion
    }
}
