/*
 * Checks for and lists tablespaces visible through the user_tablespaces view, using the current
 * context's IDao. TableSpaceExsist binds one upper-cased name into a count query and treats a
 * positive decimal result as existence. GetAllTableSpaceName streams each tablespace name from a
 * data reader as the caller enumerates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using CaltaFen.Nep.DA;
using CaltaFen.Nep;
using CaltaFen.Library.DAO.DataBase;

namespace CaltaFen.Library.DAO
{
    public class TableSpace : ITableSpace
    {
        #region sql语句

        /// <summary>
        /// 表空间名称存在语句
        /// </summary>
        private const string TableSpaceNameExsistSql = @"select count(*) from user_tablespaces";

        private const string GetAllTableSpaceNameSql = @"select tablespace_name from user_tablespaces";
        #endregion

        /// <summary>
        /// 表空间是否存在
        /// </summary>
        /// <param name="tableSpaceName">表空间名称</param>
        /// <returns>true 存在 false 不存在</returns>
        public bool TableSpaceExsist(string tableSpaceName)
        {
            // A null or empty name returns false before any Dao is fetched.
            if (string.IsNullOrEmpty(tableSpaceName))
            {
                return false;
            }
            IDao dao = AppUtils.CurrentContext.Dao;

            //拼接sql
            StringBuilder sql = new StringBuilder(TableSpaceNameExsistSql);
            sql.Append(@" WHERE ");
            // Produces " tablespace_name = :tablespace_name ", matching the single parameter bound
            // below.
            sql.AppendFormat(@" {1} = {0}{1} ", ":", "tablespace_name");

            //参数
            IDaParameter[] parameters = new IDaParameter[1];
            IDaParameter parameterTableSpaceName = dao.CreateParameter();
            parameterTableSpaceName.DbType = DbType.String;
            parameterTableSpaceName.ParameterName = @"tablespace_name";
            // Tablespace names are compared in upper case, so "users " is searched as "USERS".
            parameterTableSpaceName.Value = tableSpaceName.Trim().ToUpper();
            parameters[0] = parameterTableSpaceName;

            object result = dao.ExecuteScalar(sql.ToString(), parameters);

            if (Equals(result, null) || Equals(result, DBNull.Value))
            {
                return false;
            }
            else
            {
                // A positive count means the tablespace exists; the unboxing cast requires a
                // decimal from the provider.
                if ((decimal)result > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lazy iterator: the query runs on the first MoveNext, and the reader stays open until
        /// enumeration completes or the enumerator is disposed.
        /// </summary>
        public IEnumerable<string> GetAllTableSpaceName()
        {
            StringBuilder sql = new StringBuilder(GetAllTableSpaceNameSql);
            IDao dao = AppUtils.CurrentContext.Dao;
            using (IDaReader dataReader = dao.ExecuteReader(sql.ToString()))
            {
                while (dataReader.Read())
                {
                    string tableSpaceName = "";
                    tableSpaceName = dataReader.GetString(0);
                    // Each row yields its first column as read, with no trimming or case change.
                    yield return tableSpaceName;
                }
            }
        }

    }
}
