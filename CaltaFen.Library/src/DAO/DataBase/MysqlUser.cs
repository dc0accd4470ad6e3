/*
 * Treats each MySQL schema as a user, answering existence checks and listing names by querying
 * information_schema.SCHEMATA through the current context's Dao.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO.DataBase
{
    /// <summary>
    /// Mysql用户管理器。MySQL下表的所有者是数据库，所以用户即information_schema.SCHEMATA中的数据库。
    /// </summary>
    public class MysqlUser : IUser
    {
        /// <summary>
        /// 用户是否存在
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <returns>true 存在 false 不存在</returns>
        public bool UserExsist(string userName)
        {
            // A null or empty name returns false without a query; a whitespace-only name still
            // reaches the query.
            if (string.IsNullOrEmpty(userName))
            {
                return false;
            }
            StringBuilder sql = new StringBuilder();
            sql.Append("select count(*) from information_schema.SCHEMATA where SCHEMA_NAME = ?SCHEMA_NAME");
            IDao dao = AppUtils.CurrentContext.Dao;
            // The name is trimmed first, so " app " matches schema "app".
            IDaParameter[] paramters = new IDaParameter[] { dao.CreateParameter("SCHEMA_NAME", DbType.String, userName.Trim()) };
            return (Convert.ToInt32(dao.ExecuteScalar(sql.ToString(), paramters)) > 0);
        }

        /// <summary>
        /// 获取所有用户
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetAllUserName()
        {
            // As an iterator, nothing here runs, not even fetching the Dao, until enumeration
            // starts; the reader closes when enumeration ends or stops early.
            IDao dao = AppUtils.CurrentContext.Dao;
            using (IDaReader reader = dao.ExecuteReader("select SCHEMA_NAME from information_schema.SCHEMATA "))
            {
                while (reader.Read())
                {
                    yield return reader.GetString(0);
                }
            }
        }
    }
}
