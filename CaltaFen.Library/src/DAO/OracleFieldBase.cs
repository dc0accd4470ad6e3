/*
 * Answers column questions about an Oracle table by querying the all_tab_columns view through the
 * current Dao. Both checks filter on column_name, table_name and owner. Each value is trimmed and
 * upper-cased to match how Oracle stores unquoted names. The owner falls back to the current Dao
 * owner when the FieldItem has none. FieldExists counts matching rows, and IsNullable reads the
 * nullable flag of the matching row.
 */
using System;
using System.Text;
using System.Data;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Oracle数据库数据列属性类
    /// </summary>
    public class OracleFieldBase : IFieldBase
    {
        #region 变量及常量定义
        private const string IsNullableSql = "select nullable from all_tab_columns ";
        private const string FieldExistSql = "select count(*) from all_tab_columns ";
        #endregion
        #region 方法

        /// <summary>
        /// 判断该字段是否存在
        /// </summary>
        /// <param name="fieldItem">FieldItem对象</param>
        /// <returns>如果字段存在，则为true，否则为false</returns>
        public bool FieldExists(FieldItem fieldItem)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sql = new StringBuilder(FieldExistSql);
            sql.Append(" WHERE ");
            // Builds " column_name = :column_name "; the placeholder names equal the ParameterName
            // values set below, so values are bound by name.
            sql.AppendFormat(" {1} = {0}{1} ",":","column_name");
            IDaParameter[] pms = new IDaParameter[3];
            IDaParameter pm = dao.CreateParameter();
            pm.DbType = DbType.String;
            pm.ParameterName = "column_name";
            // Trim is called without a null check, so a FieldItem with a null ColumnDbName or
            // TableName throws NullReferenceException.
            pm.Value = fieldItem.ColumnDbName.Trim().ToUpper();
            pms[0] = pm;
            sql.Append(" AND ");
            sql.AppendFormat(" {1} = {0}{1} ",":","table_name");
            IDaParameter pm1 = dao.CreateParameter();
            pm1.DbType = DbType.String;
            pm1.ParameterName = "table_name";
            pm1.Value = fieldItem.TableName.Trim().ToUpper();
            pms[1] = pm1;
            sql.Append(" AND ");
            sql.AppendFormat(" {1} = {0}{1} ",":","owner");
            IDaParameter pm2 = dao.CreateParameter();
            pm2.DbType = DbType.String;
            pm2.ParameterName = "owner";
            string owner = fieldItem.Owner;
            if(string.IsNullOrEmpty(owner))
            {
                owner = Commonage.GetCurrentDbOwner(dao);
            }
            pm2.Value = owner.Trim().ToUpper();
            pms[2] = pm2;
            object obj = dao.ExecuteScalar(sql.ToString(),pms);
            if(obj != null)
            {
                // count(*) is unboxed as decimal; any count above zero means the column exists,
                // and a null result means it does not.
                decimal count = (decimal)obj;
                if(count > 0M)
                {
                    return true;
                }
            }
            return false;
        }





        /// <summary>
        /// 是否允许空值，Nullable.IsNull说名可以为空，
        /// Nullable.NotNull说明不允许为空,Nullable.FieldNotExist说明字段不存在
        /// </summary>
        /// <param name="fieldItem">FieldItem对象</param>
        /// <returns>Nullable</returns>
        public Nullable IsNullable(FieldItem fieldItem)
        {
            return IsNullableCommon(fieldItem);
        }
        #endregion
        #region 辅助方法
        /// <summary>
        /// Uses the same three-part filter as FieldExists but selects the nullable flag instead of
        /// a count.
        /// </summary>
        private Nullable IsNullableCommon(FieldItem fieldItem)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sql = new StringBuilder(IsNullableSql);
            sql.Append(" WHERE ");
            sql.AppendFormat(" {1} = {0}{1} ",":","column_name");
            IDaParameter[] pms = new IDaParameter[3];
            IDaParameter pm = dao.CreateParameter();
            pm.DbType = DbType.String;
            pm.ParameterName = "column_name";
            pm.Value = fieldItem.ColumnDbName.Trim().ToUpper();
            pms[0] = pm;
            sql.Append(" AND ");
            sql.AppendFormat(" {1} = {0}{1} ",":","table_name");
            IDaParameter pm1 = dao.CreateParameter();
            pm1.DbType = DbType.String;
            pm1.ParameterName = "table_name";
            pm1.Value = fieldItem.TableName.Trim().ToUpper();
            pms[1] = pm1;
            sql.Append(" AND ");
            sql.AppendFormat(" {1} = {0}{1} ",":","owner");
            IDaParameter pm2 = dao.CreateParameter();
            pm2.DbType = DbType.String;
            pm2.ParameterName = "owner";
            string owner = fieldItem.Owner;
            if(string.IsNullOrEmpty(owner))
            {
                owner = Commonage.GetCurrentDbOwner(dao);
            }
            pm2.Value = owner.Trim().ToUpper();
            pms[2] = pm2;
            object obj = dao.ExecuteScalar(sql.ToString(),pms);
            // No matching row gives null or DBNull, reported as FieldNotExist. "Y" in any letter
            // case means IsNull, and every other value, such as "N", means NotNull.
            if(object.Equals(obj,null)|| object.Equals(obj,System.DBNull.Value))
            {
                return Nullable.FieldNotExist;
            }
            if(obj.ToString().ToUpper()=="Y")
            {
                return Nullable.IsNull;
            }
            else
            {
                return Nullable.NotNull;
            }
        }
        #endregion
    }
}
