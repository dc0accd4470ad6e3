/*
 * Checks for MySQL tablespaces and lists their names by querying information_schema.TABLESPACES
 * through the current context's Dao.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO.DataBase
{
    /// <summary>
    /// Mysql表空间管理器
    /// </summary>
    public class MysqlTableSpace : ITableSpace
    {
        /// <summary>
        /// 检查表空间是否存在
        /// </summary>
        /// <param name="tableSpaceName"></param>
        /// <returns></returns>
        public bool TableSpaceExsist(string tableSpaceName)
        {
            // An empty or null name returns false without querying.
            if (string.IsNullOrEmpty(tableSpaceName))
            {
                return false;
            }
            StringBuilder sql = new StringBuilder();
            sql.Append("select count(*) from information_schema.TABLESPACES  where TABLESPACE_NAME = ?TABLESPACE_NAME");
            IDao dao = AppUtils.CurrentContext.Dao;
            IDaParameter[] paramters = new IDaParameter[] { dao.CreateParameter("TABLESPACE_NAME", DbType.String, tableSpaceName) };
            // Any count above 0 means the tablespace exists.
            return (Convert.ToInt32(dao.ExecuteScalar(sql.ToString(), paramters)) > 0);
        }

        /// <summary>
        /// 返回数据库中所有的表空间名称
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetAllTableSpaceName()
        {
            // This is an iterator, so no query runs until the result is enumerated.
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("select TABLESPACE_NAME from information_schema.TABLESPACES ");
            IDao dao = AppUtils.CurrentContext.Dao;
            // The reader stays open while the caller enumerates. It is disposed when the loop ends
            // or when the enumerator is disposed early.
            using (IDaReader reader = dao.ExecuteReader(sqlStr.ToString()))
            {
                while (reader.Read())
                {
                    string tableSpaceName = "";
                    // Reads the first and only selected column of each row.
                    tableSpaceName = reader.GetString(0);
                    yield return tableSpaceName;
                }
            }
        }
    }
}
