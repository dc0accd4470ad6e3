/*
 * Reads and writes ConfigInfo rows in the SYS_CONFIGINFO table through the IDao of the context
 * each caller passes in. Every operation first checks TableExist; while the table is missing,
 * writes return false and reads return null, and ConfigInfoManager changes its cache only when a
 * write returns true. When the table exists, insert, update and delete either return true or
 * throw, after recording the error on the context. Reads map each column with ToString and do not
 * mark errors on the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 数据库数据存储
    /// </summary>
    public class DbConfigInfoDao : IConfigInfoDao
    {

        /// <summary>
        /// Set once SYS_CONFIGINFO is found; until then every operation checks again, and returns
        /// false or null while the table is missing.
        /// </summary>
        private static bool _tableExist = false;
        /// <summary>
        /// Formatted into every SQL statement and passed to the table existence check, so changing
        /// it changes both.
        /// </summary>
        private const string TableName = "SYS_CONFIGINFO";
        

        static DbConfigInfoDao()
        {
           
        }

        #region IConfigInfoDao 成员

        /// <summary>
        /// Implemented explicitly, so it is reachable only through IConfigInfoDao, as
        /// ConfigInfoManager holds it. There is no duplicate check here; Exist is a separate call.
        /// </summary>
        bool IConfigInfoDao.Insert(ConfigInfo ci, IContext context)
        {
            if (!TableExist)
            {
                return false;
            }
            try
            {
                IDao dao = context.Dao;
                // Named ':' parameters are used; the value is always bound as a parameter, and
                // only the constant table name is formatted into the SQL text.
                string sql = string.Format("insert into {0} (C_CONFIGCODE,C_CONFIGINFO,C_CONFIGNAME,C_MODULE) values (:code,:info,:name,:module)", TableName);
                IDaParameter pCode = dao.CreateParameter("code", DbType.String, ci.ConfigCode);
                IDaParameter pValue = dao.CreateParameter("info", DbType.String, ci.ConfigInf);
                IDaParameter pName = dao.CreateParameter("name", DbType.String, ci.ConfigName);
                IDaParameter pModule = dao.CreateParameter("module", DbType.String, ci.Module);
                
                // The affected row count is not checked on insert, unlike update and delete.
                dao.ExecuteNonQuery(sql, pCode, pValue, pName, pModule);
            }
            catch (Exception ex)
            {
                // The error is recorded on the context and rethrown, so callers see both.
                context.MarkException(ex);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Rows are matched on both code and module, so the same code in another module is left
        /// untouched.
        /// </summary>
        bool IConfigInfoDao.Update(ConfigInfo ci, IContext context)
        {
            if (!TableExist)
            {
                return false;
            }
            try
            {
                IDao dao = context.Dao;
                // Only the value is updated; the name is not changed.
                string sql = string.Format("update {0} set C_CONFIGINFO=:info where C_CONFIGCODE=:code and C_MODULE=:module", TableName);
                IDaParameter pCode = dao.CreateParameter("code", DbType.String, ci.ConfigCode);
                IDaParameter pValue = dao.CreateParameter("info", DbType.String, ci.ConfigInf);
                IDaParameter pModule = dao.CreateParameter("module", DbType.String, ci.Module);
                // The count is the number of rows the database reports as affected.
                int count=dao.ExecuteNonQuery(sql, pCode, pValue, pModule);
                // A missing row is reported as an exception, not as false.
                if (count == 0)
                {
                    throw new Exception("更新了0行数据。");
                }
            }
            catch (Exception ex)
            {
                context.MarkException(ex);
                throw;
            }
            return true;
        }

        /// <summary>
        /// With the table present, a missing row throws instead of returning false, so the caller's
        /// cache removal never runs for it.
        /// </summary>
        bool IConfigInfoDao.Delete(string configCode, string module, IContext context)
        {
            if (!TableExist)
            {
                return false;
            }
            try
            {
                IDao dao = context.Dao;
                string sql = string.Format("delete from {0}  where C_CONFIGCODE=:code and C_MODULE=:module", TableName);
                IDaParameter pCode = dao.CreateParameter("code", DbType.String, configCode);
                IDaParameter pModule = dao.CreateParameter("module", DbType.String, module);
                int count = dao.ExecuteNonQuery(sql, pCode, pModule);
                if (count == 0)
                {
                    throw new Exception("删除了0行数据。");
                }
            }
            catch (Exception ex)
            {
                context.MarkException(ex);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the table is missing or no row matches. There is no try/catch here, so
        /// a failing query is not marked on the context.
        /// </summary>
        ConfigInfo IConfigInfoDao.GetConfigInfo(string configCode, string module, IContext context)
        {
            if (!TableExist)
            {
                return null;
            }
            ConfigInfo result=null;
            IDao dao = context.Dao;
            string sql = string.Format(" SELECT * FROM {0} WHERE C_CONFIGCODE =:code and C_MODULE=:module", TableName);
            IDaParameter pCode = dao.CreateParameter("code", DbType.String, configCode);
            IDaParameter pModule = dao.CreateParameter("module", DbType.String, module);
            IDaReader reader = dao.ExecuteReader(sql, pCode, pModule);
            // The using block closes the reader even if reading a column throws.
            using (reader)
            {
                
                // If duplicate rows exist, the last one read wins.
                while (reader.Read())
                {
                    ConfigInfo ci = new ConfigInfo();
                    // A DBNull column becomes an empty string through ToString, not null. For
                    // example, a row with no name gives ConfigName "".
                    ci.ConfigCode = reader["C_CONFIGCODE"].ToString();
                    ci.ConfigName = reader["C_CONFIGNAME"].ToString();
                    ci.Module = reader["C_MODULE"].ToString();
                    ci.ConfigInf = reader["C_CONFIGINFO"].ToString();
                    result = ci;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a dictionary keyed by code within one module, or null if the table is missing.
        /// An empty dictionary means the module has no rows.
        /// </summary>
        Dictionary<string, ConfigInfo> IConfigInfoDao.GetConfigInfoList(string module, IContext context)
        {
            if (!TableExist)
            {
                return null;
            }
            Dictionary<string, ConfigInfo> dic = new Dictionary<string, ConfigInfo>();
            IDao dao = context.Dao;
            string sql = string.Format(" SELECT C_CONFIGCODE,C_CONFIGINFO,C_CONFIGNAME FROM {0} WHERE C_MODULE =:module", TableName);
            IDaParameter pModule = dao.CreateParameter("module", DbType.String, module);
            IDaReader reader = dao.ExecuteReader(sql, pModule);
            using (reader)
            {
                
                while (reader.Read())
                {
                    ConfigInfo ci = new ConfigInfo();
                    ci.ConfigCode = reader["C_CONFIGCODE"].ToString();
                    ci.ConfigName = reader["C_CONFIGNAME"].ToString();
                    // The module column is not selected, so Module is copied from the argument.
                    ci.Module = module;
                    ci.ConfigInf = reader["C_CONFIGINFO"].ToString();
                    // Codes that repeat within a module throw on Add.
                    dic.Add(ci.ConfigCode, ci);
                }
            }
            return dic;
        }

        /// <summary>
        /// Reads every row in the table. The result is null only when the table is missing.
        /// </summary>
        Dictionary<string, ConfigInfo> IConfigInfoDao.GetConfigInfoList(IContext context)
        {
            if (!TableExist)
            {
                return null;
            }
            Dictionary<string, ConfigInfo> dic = new Dictionary<string, ConfigInfo>();
            IDao dao = context.Dao;
            string sql = string.Format(" SELECT C_CONFIGCODE,C_CONFIGINFO,C_CONFIGNAME,C_MODULE FROM {0} ", TableName);
            using (IDaReader reader = dao.ExecuteReader(sql))
            {

                while (reader.Read())
                {
                    ConfigInfo ci = new ConfigInfo();
                    ci.ConfigCode = reader["C_CONFIGCODE"].ToString();
                    ci.ConfigName = reader["C_CONFIGNAME"].ToString();
                    ci.Module = reader["C_MODULE"].ToString();
                    ci.ConfigInf = reader["C_CONFIGINFO"].ToString();
                    // Keyed by code only, across all modules, so when the same code is in two
                    // modules the last one read is kept.
                    dic[ci.ConfigCode] = ci;
                }
            }
            return dic;
        }

        /// <summary>
        /// ExecuteScalar reads the first column of the first matching row. Only its presence
        /// matters here; the value is not used.
        /// </summary>
        bool IConfigInfoDao.Exist(string configCode, string module, IContext context)
        {
            if (!TableExist)
            {
                return false;
            }
            IDao dao = context.Dao;
            string sql = string.Format(" SELECT C_CONFIGCODE FROM {0} WHERE C_CONFIGCODE =:code and C_MODULE=:module ",TableName);
            IDaParameter pCode = dao.CreateParameter("code", DbType.String, configCode);
            IDaParameter pModule = dao.CreateParameter("module", DbType.String, module);
            object value = dao.ExecuteScalar(sql, pCode, pModule);
            // A row holding a DBNull code still counts as existing; only a null scalar (no row)
            // gives false.
            if (value == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Only a true result is remembered. A false result is checked again on the next access, so
        /// a table created later is picked up without a restart.
        /// </summary>
        public static bool TableExist
        {
            get
            {
                if (!_tableExist)
                {
                    // The check uses AppUtils.CurrentContext, not the context passed to the
                    // operation, so a current context must exist even when the caller supplies its
                    // own.
                    _tableExist = AppUtils.CurrentContext.Dao.ExistsTable(TableName);
                }
                return _tableExist;
            }
        }
        #endregion
    }
}
