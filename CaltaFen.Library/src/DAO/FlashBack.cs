/*
 * Reads Oracle flashback and force-logging status from v$database and records the instance's
 * current system change number in a scnlog table for the current owner. LogSCN() is the entry
 * point. It gets the instance name and requires flashback to be on. It turns force logging on when
 * it is off, then collects the client host and IP from USERENV and reads the SCN. It hands a
 * ScnLog to LogSCN(ScnLog), which creates the table and its primary key on first use and inserts a
 * row only when that SID and SCN pair is not stored yet. All statements run through
 * AppUtils.CurrentContext.Dao.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;


namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Oracle Flashback技术访问器
    /// </summary>
    public class FlashBack
    {
        #region 变量及常量定义
        private const string PurgeRecyclebinSql = "purge recyclebin";
        private const string GetSCNSql = "select current_scn from v$database";
        private const string ForceLoggingSql = "alter database {0} force logging";
        /// <summary>
        /// The v$database queries are finished by the methods below, which append a WHERE clause
        /// holding either rownum=1 or a bound :Name filter.
        /// </summary>
        private const string IsFlashbackOnSql = "select flashback_on from v$database ";
        private const string IsFroceLoggingSql = "select force_logging from v$database ";
        private const string UserEnvSql = "select  SYS_CONTEXT('USERENV','HOST') host,SYS_CONTEXT('USERENV','IP_ADDRESS') ip  from  dual";
        /// <summary>
        /// Table and column names are used both in the SQL text and as bind parameter names, so
        /// every :name placeholder matches its column; the DESC strings only label columns when the
        /// table is created.
        /// </summary>
        private const string ScnLogTable = "scnlog";
        private const string FieldSID = "log_sid";
        private const string FieldSIDDESC = "数据库实例";
        private const string FieldSCN = "log_scn";
        private const string FieldSCNDESC = "scn号";
        private const string FieldDatatime = "log_datatime";
        private const string FieldDatatimeDESC = "日志记录日期";
        private const string FieldHost = "HOST";
        private const string FieldHostDESC = "客户端主机名称";
        private const string FieldIP = "IPADDRESS";
        private const string FieldIPDESC = "客户端IP";
        #endregion
        #region 方法

        /// <summary>
        /// 清空回收站
        /// </summary>
        /// <param name="sid">数据库SID</param>
        public static void PurgeRecyclebin(string sid)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sql = new StringBuilder(PurgeRecyclebinSql);
            dao.ExecuteNonQuery(sql.ToString(), 0);
        }

        /// <summary>
        /// 获取指定数据库的当前SCN,如果实例名称不指定，则返回库中第一条记录的Current SCN 
        /// </summary>
        /// <param name="sid">数据库SID</param>
        /// <returns>Current SCN</returns>
        public static string GetSCN(string sid)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sql = new StringBuilder(GetSCNSql);
            // With an empty sid the text becomes "select current_scn from v$database WHERE
            // rownum=1", which takes the first row with no flashback condition.
            sql.Append(" WHERE ");
            object obj= null;
            if (string.IsNullOrEmpty(sid))
            {
                sql.Append(" rownum=1");
                obj=dao.ExecuteScalar(sql.ToString(), 0);
            }
            else
            {
                // With a sid the filter is "flashback_on=:flashback_on and Name=:Name". The name
                // is upper-cased, so "orcl" matches ORCL. No row comes back unless flashback_on is
                // YES.
                sql.AppendFormat("{0}={1}{0} ", "flashback_on", ":");
                sql.AppendFormat("and {0}={1}{0}", "Name", ":");
                IDaParameter[] pms = new IDaParameter[]{
                dao.CreateParameter("flashback_on",DbType.String,"YES"),
                dao.CreateParameter("Name",DbType.String,sid.ToUpper())
                };
                obj = dao.ExecuteScalar(sql.ToString(), 0, pms);
            }
            // current_scn is unboxed as decimal, so a row is required: a null result makes the
            // cast throw NullReferenceException rather than return null.
            return ((decimal)obj).ToString();
        }

        /// <summary>
        /// 开启数据库强制日志
        /// </summary>
        /// <param name="forceLoggingOn">如果为true说明开启强制日志，为false说明关闭强制日志</param>
        public static void ForceLogging(bool forceLoggingOn)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            string sql = null;
            // ForceLoggingSql with an empty argument gives "alter database  force logging", and
            // with "no" it gives "alter database no force logging".
            if (forceLoggingOn)
            {
                sql = string.Format(ForceLoggingSql, "");
            }
            else
            {
                sql = string.Format(ForceLoggingSql,"no");
            }
            dao.ExecuteNonQuery(sql, 0);
        }

        /// <summary>
        /// 判断Flashback是否已经打开
        /// </summary>
        /// <param name="sid">数据库SID</param>
        /// <returns>如果打开则为true,否则为false</returns>
        public static bool IsFlashbackOn(string sid)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sql = new StringBuilder(IsFlashbackOnSql);
            sql.Append(" WHERE ");
            object obj = null;
            if (string.IsNullOrEmpty(sid))
            {
                sql.Append(" rownum=1");
                obj = dao.ExecuteScalar(sql.ToString(), 0);
            }
            else
            {
                sql.AppendFormat("{0}={1}{0}", "Name", ":");
                IDaParameter pm = dao.CreateParameter("Name", DbType.String, sid.ToUpper());
                obj = dao.ExecuteScalar(sql.ToString(), 0, new IDaParameter[] { pm });
            }
            // Only the exact upper-case string "YES" counts as on; a missing row (null) or any
            // other value yields false.
            if (obj != null && obj.ToString()=="YES")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断是否开启强制日志
        /// </summary>
        /// <param name="sid">数据库SID</param>
        /// <returns>如果已开启则为true,否则为false</returns>
        public static bool IsFroceLogging(string sid)
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder sql = new StringBuilder(IsFroceLoggingSql);
            sql.Append(" WHERE ");
            object obj = null;
            if (string.IsNullOrEmpty(sid))
            {
                sql.Append(" rownum=1");
                obj = dao.ExecuteScalar(sql.ToString(), 0);
            }
            else
            {
                sql.AppendFormat("{0}={1}{0}", "Name", ":");
                IDaParameter pm = dao.CreateParameter("Name", DbType.String, sid.ToUpper());
                obj = dao.ExecuteScalar(sql.ToString(), 0, new IDaParameter[] { pm });
            }
            // Same rule as IsFlashbackOn: true only when force_logging reads exactly "YES", with
            // an empty sid falling back to the first row.
            if (obj != null && obj.ToString()=="YES")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取用户主机名称及IP地址环境变量
        /// </summary>
        public static UserEnv GetUerEnv()
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            UserEnv env = new UserEnv();
            // The SYS_CONTEXT query against dual yields one row; if the reader has none, the
            // returned UserEnv keeps null Host and IpAddress.
            using (IDataReader reader = dao.ExecuteReader(UserEnvSql, 0))
            {
                if (reader.Read())
                {
                    env.Host = reader.GetString(0);
                    env.IpAddress = reader.GetString(1);
                }
                return env;
            }
        }

        /// <summary>
        /// 记录当前实例的SCN号
        /// </summary>
        public static void LogSCN()
        {
            //1 获取SID
            string sid = OralceDictData.GetSID();
            //2 判断Flashback是否已经开启
            if (IsFlashbackOn(sid))
            {
                //3 判断Force Logging是否已经开启
                if (!IsFroceLogging(sid))
                {
                    // Any failure while switching force logging on is replaced by
                    // DatabaseException with ForcLogError, and the original exception is not
                    // carried along.
                    try
                    {
                        ForceLogging(true);
                    }
                    catch
                    {
                        throw new DatabaseException(ExceptionDescribe.ForcLogError);
                    }
                }
                //4 记录SCN日志
                ScnLog scnLog = new ScnLog();
                // DataTime on the ScnLog is left unset because InsertSCN stamps the row with
                // sysdate.
                UserEnv env = GetUerEnv();
                // The same sid feeds the flashback check and the SCN read; if GetSID returned
                // null, both fall back to the rownum=1 query.
                scnLog.SCN = GetSCN(sid);
                scnLog.SId = sid;
                scnLog.Host = env.Host;
                scnLog.IpAddress = env.IpAddress;
                LogSCN(scnLog);
            }
            else
            {
                //4 如果没有开启Flashback功能，抛出错误信息
                throw new DatabaseException(ExceptionDescribe.FlashBackOnError);
            }
        }
        #endregion
        #region 辅助方法

        /// <summary>
        /// 记录SCNLog
        /// </summary>
        /// <param name="scnLog">ScnLog</param>
        public static void LogSCN(ScnLog scnLog)
        {
            // The table lookup is scoped to the owner reported for the current Dao, so each schema
            // gets its own scnlog table.
            string currentOwner = Commonage.GetCurrentDbOwner(AppUtils.CurrentContext.Dao);
            bool tabExist = AppUtils.CurrentContext.Dao.ExistsTable(ScnLogTable, currentOwner);
            //如果日志表不存在，新建
            if (!tabExist)
            {
                // The table must exist before SCNExist runs, since its count query targets scnlog.
                CreateSCNLogTable();
            }
            //判断日志是否存在
            if (!SCNExist(scnLog))
            {
                //插入新数据
                InsertSCN(scnLog);

            }
        }
        /// <summary>
        /// Counts scnlog rows with the same log_sid and log_scn. Both are bound as strings,
        /// matching the string columns defined in CreateSCNLogTable.
        /// </summary>
        private static bool SCNExist(ScnLog scnLog)
        {
            StringBuilder sb = new StringBuilder();
            IDao dao = AppUtils.CurrentContext.Dao;
            IDaParameter[] pms = new IDaParameter[]{
                    dao.CreateParameter(FieldSID,DbType.String,scnLog.SId),
                    dao.CreateParameter(FieldSCN,DbType.String,scnLog.SCN)
                };
            // The assembled text reads "select count(*)   from  scnlog WHERE log_sid=:log_sid  AND
            // log_scn=:log_scn", with the extra spaces carried into the statement.
            sb.Append("select count(*) ").Append(" ");
            sb.Append(" from ").Append(" ");
            sb.Append(ScnLogTable);
            sb.Append(" WHERE ");
            sb.AppendFormat("{0}=:{0}", FieldSID);
            sb.Append(" ").Append(" AND ").Append(" ");
            sb.AppendFormat("{0}=:{0}", FieldSCN);
            object obj = dao.ExecuteScalar(sb.ToString(), 0, pms);
            if (obj != null)
            {
                // count(*) is unboxed as decimal; a null result is treated the same as zero
                // matches.
                decimal count = (decimal)obj;
                if (count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Inserts one row. The four client values are bound by name, and log_datatime takes the
        /// server's sysdate, so the stored time follows the database clock.
        /// </summary>
        private static void InsertSCN(ScnLog scnLog)
        {
            StringBuilder sb = new StringBuilder();
            IDao dao = AppUtils.CurrentContext.Dao;
            IDaParameter[] pms = new IDaParameter[]{
                    dao.CreateParameter(FieldSID,DbType.String,scnLog.SId),
                    dao.CreateParameter(FieldSCN,DbType.String,scnLog.SCN),
                    dao.CreateParameter(FieldHost,DbType.String,scnLog.Host),
                    dao.CreateParameter(FieldIP,DbType.String,scnLog.IpAddress)
                };
            sb.Append("INSERT INTO ").Append(" ");
            sb.Append(ScnLogTable).Append(" ");
            sb.Append("(")
                .Append(FieldSID)
                .Append(",")
                .Append(FieldSCN)
                .Append(",")
                .Append(FieldHost)
                .Append(",")
                .Append(FieldIP)
                .Append(",")
                .Append(FieldDatatime)
                .Append(")")
                .Append(" ");
            // The VALUES part reads "(:log_sid,:log_scn,:HOST,:IPADDRESS,sysdate)", in the same
            // order as the column list above.
            sb.Append("VALUES")
                .Append("(")
                .AppendFormat(":{0},:{1},:{2},:{3},{4}",
                FieldSID,
                FieldSCN,
                FieldHost,
                FieldIP,
                "sysdate")
                .Append(")");

            dao.ExecuteNonQuery(sb.ToString(), pms);
        }
        /// <summary>
        /// Builds the five-column definition for scnlog and creates it through DboManager, then
        /// adds constraint PK_scnlog unless a key with that name already exists for the current
        /// owner.
        /// </summary>
        private static void CreateSCNLogTable()
        {
            Dictionary<string, FieldItem> fieldHash = new Dictionary<string, FieldItem>();
            FieldItem item = new FieldItem();
            // log_sid and log_scn are the only fields flagged IsKey and non-nullable, the same
            // pair SCNExist checks before inserting.
            item = Getfield(FieldSID, FieldSIDDESC, 30, DataType.String, null, true, 0, 0, ScnLogTable, null, false);
            // Fields are keyed by ColumnDbName, so adding the same column name twice makes
            // Dictionary.Add throw ArgumentException.
            fieldHash.Add(item.ColumnDbName, item);
            item = Getfield(FieldSCN, FieldSCNDESC, 30, DataType.String, null, true, 0, 0, ScnLogTable, null, false);
            fieldHash.Add(item.ColumnDbName, item);

            // log_datatime has size 0 and allows nulls; its value is filled by sysdate in
            // InsertSCN.
            item = Getfield(FieldDatatime, FieldDatatimeDESC, 0, DataType.Date, null, false, 0, 0, ScnLogTable, null, true);
            fieldHash.Add(item.ColumnDbName, item);

            item = Getfield(FieldHost, FieldHostDESC, 100, DataType.String, null, false, 0, 0, ScnLogTable, null, true);
            fieldHash.Add(item.ColumnDbName, item);

            item = Getfield(FieldIP, FieldIPDESC, 30, DataType.String, null, false, 0, 0, ScnLogTable, null, true);
            fieldHash.Add(item.ColumnDbName, item);
            DboManager.CreateTable(ScnLogTable, fieldHash);
            //创建主键
            TableDescribe describe = new OracleTableDescribe();
            describe.Name = ScnLogTable;
            string pkey = "PK_" + ScnLogTable;
            string dbOwner = Commonage.GetCurrentDbOwner(AppUtils.CurrentContext.Dao);
            if (!DboManager.PrimaryKeyExsist(pkey, dbOwner))
            {
                DboManager.AddConstraint(pkey, describe, fieldHash);
            }
        }
        /// <summary>
        /// Copies its arguments into a new FieldItem, storing tableTitle as TableName. A null or
        /// empty owner is replaced by the current Dao owner, and every call in this class passes
        /// null.
        /// </summary>
        private static FieldItem Getfield(string colunmDbName, string columnName, int columnSize, DataType dbDataType, string defaultValue, bool isKey, int numericPrecision, int numericScale, string tableTitle, string owner, bool allowDbNull)
        {
            FieldItem item = new FieldItem();
            item.ColumnDbName = colunmDbName;
            item.ColumnName = columnName;
            item.ColumnSize = columnSize;
            item.NumericPrecision = numericPrecision;
            item.NumericScale = numericScale;
            item.DbDataType = dbDataType;
            item.Defaultvalue = defaultValue;
            item.IsKey = isKey;
            item.TableName = tableTitle;
            string sOwner = owner;
            if (string.IsNullOrEmpty(sOwner))
            {
                sOwner = Commonage.GetCurrentDbOwner(AppUtils.CurrentContext.Dao);
            }
            item.Owner = sOwner;
            item.AllowDBNull = allowDbNull;
            return item;
        }
        #endregion
    }

}
