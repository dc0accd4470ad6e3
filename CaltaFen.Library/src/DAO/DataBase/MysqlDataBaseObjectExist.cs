/*
 * Answers existence questions for MySQL schema objects by querying information_schema, mysql.proc
 * or a sequences table through the current context's Dao, and returns a bool, a constraint name or
 * a count-based check. Every query is run on AppUtils.CurrentContext.Dao. Overloads that take no
 * owner pass the Dao's UserId as the schema name. Parameter placeholders come from two sources.
 * Some queries get them from Helper.ParameterToken through string.Format. Others have a literal
 * "?" prefix written into the SQL.
 */
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace CaltaFen.Library.DAO.DataBase
{
    /// <summary>
    /// mysql的数据库对象扩展动作
    /// </summary>
    public class MysqlDataBaseObjectExist : IDataBaseObjectExist<DataBaseObjectType>
    {
        #region 常量

        /// <summary>
        /// Holds only the SELECT and FROM part. GetConstraintName appends the WHERE clause with
        /// literal "?" placeholders.
        /// </summary>
        private const string GetConstraintSql = "SELECT CONSTRAINT_NAME FROM information_schema.TABLE_CONSTRAINTS ";

        /// <summary>
        /// 索引是否存在
        /// </summary>
        private const string GetIndexExist = "select count(*) from INFORMATION_SCHEMA.STATISTICS where TABLE_SCHEMA ={0}TABLE_SCHEMA and Index_name = {0}Index_name ";

        /// <summary>
        /// 主键
        /// </summary>
        private const string GetPKExist = "select INDEX_NAME from INFORMATION_SCHEMA.STATISTICS "
                        + " where TABLE_NAME = {0}TABLE_NAME and  INDEX_NAME = {0}INDEX_NAME and TABLE_SCHEMA = {0}TABLE_SCHEMA";

        #endregion

        #region 变量

        /// <summary>
        /// Builds a new DatabaseHelper on every read. It is used only to supply ParameterToken,
        /// which string.Format puts into the "{0}" slots of GetIndexExist and GetPKExist.
        /// </summary>
        private DatabaseHelper Helper
        {
            get
            {
                return new DatabaseHelper(AppUtils.CurrentContext);
            }
        }
        #endregion

        #region 实现公共接口

        /// <summary>
        /// 获取表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool TableExsist(string tableName)
        {
            // Hands the check straight to the Dao and does not use the queries in this class.
            return AppUtils.CurrentContext.Dao.ExistsTable(tableName);
        }

        /// <summary>
        /// 获取表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool TableExsist(string tableName, string owner)
        {
            return AppUtils.CurrentContext.Dao.ExistsTable(tableName, owner);
        }

        /// <summary>
        /// 用于检查索引是否存在
        /// </summary>
        /// <param name="indexName"></param>
        /// <returns></returns>
        public bool IndexExsist(string indexName)
        {
            // Uses the Dao's UserId as the schema, so the index is looked up in the current user's
            // database.
            return IndexExsist(indexName, AppUtils.CurrentContext.Dao.UserId);
        }

        /// <summary>
        /// 用于检查索引是否存在
        /// </summary>
        /// <param name="indexName"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool IndexExsist(string indexName, string owner)
        {
            // An empty or null name returns false without running a query.
            if (string.IsNullOrEmpty(indexName))
            {
                return false;
            }
            IDao dao = AppUtils.CurrentContext.Dao;
            // These parameter names fill the token-prefixed placeholders in GetIndexExist. The
            // query has no table filter, so an index with this name on any table in the schema
            // counts.
            IDaParameter[] paramters = new IDaParameter[]
            {
                 dao.CreateParameter("TABLE_SCHEMA", DbType.String, owner),
                 dao.CreateParameter("INDEX_NAME", DbType.String, indexName)
            };
            // STATISTICS has one row per indexed column, so the count can be above 1 for a
            // composite index. Any count above 0 means the index exists.
            return Convert.ToInt32(dao.ExecuteScalar(string.Format(GetIndexExist, Helper.ParameterToken), paramters)) > 0;
        }

        /// <summary>
        /// 用于检查主键是否存在
        /// </summary>
        /// <param name="pkName">主健名</param>
        /// <returns></returns>
        public bool PrimaryKeyExsist(string pkName)
        {
            return PrimaryKeyExsist(pkName, AppUtils.CurrentContext.Dao.UserId);
        }

        /// <summary>
        /// 用于检查主键是否存在
        /// </summary>
        /// <param name="pkName">主健名</param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool PrimaryKeyExsist(string pkName, string owner)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            string tableName = "";
            // Works out the table from the key name, ignoring case. For example, "pk_Orders" gives
            // "Orders". A name without that prefix leaves tableName as "", and the query then
            // looks for a table with an empty name.
            if (pkName.ToUpper().IndexOf("PK_") == 0)
            {
                tableName = pkName.Substring(3);
            }

            // The index name is always "PRIMARY" because MySQL names every primary key index that
            // way. Only the table and schema vary here.
            IDaParameter[] paramters = new IDaParameter[]
            {
                 dao.CreateParameter("TABLE_NAME", DbType.String, tableName),
                 dao.CreateParameter("INDEX_NAME", DbType.String, "PRIMARY"),
                 dao.CreateParameter("TABLE_SCHEMA", DbType.String, owner)
            };
            object result = dao.ExecuteScalar(string.Format(GetPKExist, Helper.ParameterToken), paramters);
            // Any returned row means the key exists. When there is no match, ExecuteScalar returns
            // null or DBNull.
            return result != null && result != DBNull.Value;
        }

        /// <summary>
        /// 检查表相关的约束名
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="constraintType"></param>
        /// <returns></returns>
        public string GetConstraintName(string tableName, string owner, ConstraintType constraintType)
        {
            // An empty or null table name returns null without querying.
            if (string.IsNullOrEmpty(tableName))
            {
                return null;
            }
            IDao dao = AppUtils.CurrentContext.Dao;
            string type = null;
            // Turns the enum into information_schema's CONSTRAINT_TYPE text. Any other value
            // leaves type null, and that null is bound as the parameter.
            switch (constraintType)
            {
                case ConstraintType.PrimaryKey:
                    type = "PRIMARY KEY";
                    break;
                case ConstraintType.Unique:
                    type = "UNIQUE";
                    break;
                default:
                    break;
            }
            StringBuilder sqlstr = new StringBuilder(GetConstraintSql);
            // Unlike the constant queries above, these placeholders are written with a literal "?"
            // rather than Helper.ParameterToken.
            sqlstr.Append(" where TABLE_NAME = ?TABLE_NAME and TABLE_SCHEMA = ?TABLE_SCHEMA and CONSTRAINT_TYPE = ?CONSTRAINT_TYPE ");
            IDaParameter[] paramters = new IDaParameter[] 
                {
                    dao.CreateParameter("TABLE_NAME",DbType.String,tableName),
                    dao.CreateParameter("TABLE_SCHEMA",DbType.String,owner),
                    dao.CreateParameter("CONSTRAINT_TYPE",DbType.String,type)
                };
            object result = dao.ExecuteScalar(sqlstr.ToString(), paramters);
            // ExecuteScalar reads only the first row, so a table with several UNIQUE constraints
            // yields just one name. No row gives null.
            return result == null ? null : result.ToString();
        }


        /// <summary>
        /// 检查数据库是否存在该对象
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objecType"></param>
        /// <returns></returns>
        public bool ObjectExsist(string objectName, DataBaseObjectType objecType)
        {
            // Falls back to the Dao's UserId as the schema.
            return ObjectExsist(objectName, AppUtils.CurrentContext.Dao.UserId, objecType);
        }
        /// <summary>
        /// 检查数据库是否存在该对象
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="owner"></param>
        /// <param name="objecType"></param>
        /// <returns></returns>
        public bool ObjectExsist(string objectName, string owner, DataBaseObjectType objecType)
        {
            // An empty or null name returns false.
            if (string.IsNullOrEmpty(objectName))
            {
                return false;
            }
            IDao dao = AppUtils.CurrentContext.Dao;
            // Types that GetObjectSql does not map (Java, package, synonym, type, cluster and so
            // on) get null and are reported as not existing.
            string sqlcmdstr = GetObjectSql(objecType);
            if (sqlcmdstr == null)
            {
                return false;
            }
            StringBuilder sqlstr = new StringBuilder(sqlcmdstr);

            List<IDaParameter> paramters = new List<IDaParameter>();
            // Every query from GetObjectSql uses ?TABLE_NAME for the object name, even for
            // indexes, routines, triggers and sequences, so a single parameter name covers every
            // type.
            paramters.Add(dao.CreateParameter("TABLE_NAME", DbType.String, objectName));
            // The Sequence query has no schema placeholder, so the owner is not bound for it.
            if (objecType != DataBaseObjectType.Sequence)
            {
                paramters.Add(dao.CreateParameter("TABLE_SCHEMA", DbType.String, owner));
            }
            // Each mapped query returns a count, and any value above 0 means the object exists.
            return Convert.ToInt32(dao.ExecuteScalar(sqlstr.ToString(), paramters.ToArray())) > 0;
        }

        /// <summary>
        /// 检查数据库是否存在该对象且对象是有效的（Oracle特有）
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public bool ObjectExsistAndValid(string objectName, string owner, DataBaseObjectType objecType)
        {
            // Always throws on MySQL, so callers must not route this check here.
            throw new NotImplementedException("Mysql下不实现这个方法");
        }

        #endregion

        #region 私有变量
        /// <summary>
        /// 根据ObjectType 获取SQL
        /// </summary>
        /// <param name="dboType"></param>
        /// <returns></returns>
        private string GetObjectSql(DataBaseObjectType dboType)
        {
            // Maps each type to a count query that uses ?TABLE_NAME, and ?TABLE_SCHEMA where the
            // object is schema-scoped. Returns null for types MySQL has no source for here.
            switch (dboType)
            {
                case DataBaseObjectType.Table:
                    return "select count(table_name) from information_schema.TABLES where TABLE_NAME = ?TABLE_NAME and TABLE_SCHEMA = ?TABLE_SCHEMA ";
                case DataBaseObjectType.Index:
                    return " select count(INDEX_NAME) from information_schema.STATISTICS where INDEX_NAME = ?TABLE_NAME and TABLE_SCHEMA = ?TABLE_SCHEMA";
                case DataBaseObjectType.Procedure:
                    // Procedures and functions both come from mysql.proc, where db holds the
                    // schema and the type column tells them apart.
                    return " select count(name) from mysql.proc where db = ?TABLE_SCHEMA and name = ?TABLE_NAME and type = 'PROCEDURE'";
                case DataBaseObjectType.Function:
                    return "select count(name) from mysql.proc where db = ?TABLE_SCHEMA and name = ?TABLE_NAME and type = 'FUNCTION' ";
                case DataBaseObjectType.Sequence:
                    // Reads the sequences table that MysqlSequence fills and deletes from,
                    // matching on seq_name only.
                    return "select count(id) from sequences where seq_name=?TABLE_NAME ";
                case DataBaseObjectType.JavaClass:
                    return null;
                case DataBaseObjectType.JavaSource:
                    return null;
                case DataBaseObjectType.Jobs:
                    return null;
                case DataBaseObjectType.Packages:
                    return null;
                case DataBaseObjectType.PackagesBody:
                    return null;
                case DataBaseObjectType.Synonyms:
                    return null;
                case DataBaseObjectType.Trigger:
                    // Triggers are matched through TRIGGER_SCHEMA, but the parameter is still
                    // named TABLE_SCHEMA.
                    return "select count(TRIGGER_NAME) from information_schema.TRIGGERS where TRIGGER_NAME = ?TABLE_NAME and TRIGGER_SCHEMA = ?TABLE_SCHEMA ";
                case DataBaseObjectType.Type:
                    return null;
                case DataBaseObjectType.TypeBody:
                    return null;
                case DataBaseObjectType.View:
                    return "select count(TABLE_NAME) from information_schema.VIEWS where TABLE_NAME = ?TABLE_NAME and TABLE_SCHEMA = ?TABLE_SCHEMA";
                case DataBaseObjectType.Cluster:
                    return null;
                default:
                    return null;
            }
        }

        #endregion
    }
}
