/*
 * Writes error and information messages either to a text file under the application's log folder
 * or to the Oracle table DEBUG_DaoConnectLOG, whose keys come from the sequence SEQ_DaoConnectLOG;
 * the table and sequence are created when missing. Each public write first checks the SqlLog and
 * SqlLogType app settings, then lazily creates one shared instance that does the writing. Failures
 * inside the text and database writers are caught and dropped, so a failed write does not reach
 * the caller. The class is marked obsolete with the error flag set, so any code referencing it
 * fails to compile.
 */
using System;
using System.Text;
using System.IO;
using System.Configuration;
using System.Diagnostics;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 日志管理
    /// </summary>
    [Obsolete("不再支持", true)]
    public class Log
    {
        #region 变量及常量定义
        /// <summary>
        /// _lockObj guards creation of the shared instance and the file scan in DeleteLogData; text
        /// writes lock on the instance instead.
        /// </summary>
        private static readonly object _lockObj = new object();
        //错误日志文件名称
        private const string _FileName = "error.log";
        /// <summary>
        /// 当文件写入次数等于 ModeNum的倍数时
        /// 日志文件后缀根据当前时间来；返回 文件 yyyy-MM-dd 格式名称
        /// </summary>
        public const long ModeNum = 20;
        //计数累加1至系数，如果超过该数，则更新文件名称后缀为当天日期
        private static long _countNum=0;
        //日志类型 记录错误日志
        private const string ErrorLog="error";
        //日志类型 信息日志
        private const string InforLog = "infor";
        //日期格式
        private const string DataFormat = "yyyyMMdd";
        //数据库表名称
        private const string TABLENAME_WSLOG = "DaoConnectLOG";
        //序列名称
        private const string SEQ_WSLOG = "DaoConnectLOG";
        //字段
        private const string LG_GUID = "LG_GUID";
        /// <summary>
        /// These column names double as bind parameter names in WriteLog2DB, so each :name
        /// placeholder matches its column.
        /// </summary>
        private const string LG_TYPE = "LG_TYPE";
        private const string LG_MGS = "LG_MGS";
        private const string LG_EXTINFO = "LG_EXTINFO";
        private const string LG_DATE = "LG_DATE";

        #endregion
        /// <summary>
        /// Created once by IniInstance and shared by all static entry points; its instance methods
        /// hold no per-object state.
        /// </summary>
        private static Log _Instance=null;
        /// <summary>
        /// Fixed at st_DB, so the three-argument WriteLog and ClearLog always use the database;
        /// only the overloads taking a storageType can reach the text file.
        /// </summary>
        private static StorageType StorageType = StorageType.st_DB;
        #region 方法
        /// <summary>
        /// 记录错误日志
        /// </summary>
        /// <param name="errMsg">错误信息</param>
        public static void WriteErrorLog(string errMsg)
        {
            // WriteErrorLog and WriteRecLog go through the three-argument WriteLog, so they obey
            // the same settings and write to the database.
            WriteLog(LogType.lt_Error,errMsg,null);
        }
        public static void WriteRecLog(string recMsg)
        {
            WriteLog(LogType.lt_Record, recMsg, null);
        }
        /// <summary>
        /// 日志行为是否打开
        /// </summary>
        /// <returns>如果打开则为true,否则为false</returns>
        private static bool IsLogAll()
        {
            // SqlLog is re-read while the cached value is null or empty, then trimmed and
            // lower-cased; only "true" enables logging, so " TRUE " also counts.
            if(string.IsNullOrEmpty(_sqlLog))
            {
                _sqlLog = ConfigurationManager.AppSettings["SqlLog"];
            }
            if(_sqlLog!=null)
            {
                _sqlLog = _sqlLog.Trim().ToLower();
            }
            return "true".Equals(_sqlLog);
        }
        private static string _sqlLog;
        private static string _sqlLogType;
        /// <summary>
        /// 获取日志类型字符串
        /// </summary>
        private static string GetLogType()
        {
            // Read, trimmed and lower-cased like SqlLog; returns null when the setting is absent.
            if (string.IsNullOrEmpty(_sqlLogType))
            {
                _sqlLogType = ConfigurationManager.AppSettings["SqlLogType"];
            }
            if (_sqlLogType != null)
            {
                _sqlLogType = _sqlLogType.Trim().ToLower();
            }
            return _sqlLogType;
        }
        /// <summary>
        /// 判断是否记录日志
        /// </summary>
        /// <returns>如果记录则为true,否则为false</returns>
        private static bool IsWriteLog()
        {
            //判断系统日志是否可以记录
            if (!IsLogAll())
            {
                return false;
            }
            //判断指定类型的日志是否可以记录
            //1 日志类型参数为null，返回
            string logType=GetLogType();
            // A setting containing "error" or "infor" enables logging for every LogType. The type
            // of the message being written is not compared, so a value of just "error" still lets
            // information entries through.
            if (string.IsNullOrEmpty(logType))
            {
                return false;
            }
            //2 日志类型中是否包含指定的日志类型，如果没有，返回
            if (logType.Contains(ErrorLog)||logType.Contains(InforLog))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初始化单例
        /// </summary>
        private static void IniInstance()
        {
            // Double-checked creation: the outer test skips the lock once the instance exists, and
            // the inner test stops two racing threads from both constructing it.
            if(_Instance==null)
            {
                lock(_lockObj)
                {
                    if(_Instance==null)
                    {
                        _Instance = new Log();
                    }
                }
            }
        }
        public static void WriteLog(LogType logType, string errMsg,string extInfo)
        {
            if(!IsWriteLog())
            {
                return;
            }
            IniInstance();
            if (StorageType == StorageType.st_Txt)
            {
                _Instance.WriteLog2Txt(logType, errMsg, extInfo);
                return;
            }
            _Instance.WriteLog2DB(logType, errMsg, extInfo);

        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="errMsg">日志信息</param>
        /// <param name="extInfo">扩展信息</param>
        /// <param name="storageType">存储方式</param>
        public static void WriteLog(LogType logType, string errMsg, string extInfo, StorageType storageType)
        {
            WriteLog(logType,errMsg,extInfo,storageType,null);
        }
        /// <summary>
        /// fileName only matters for text storage, and only on calls that are not on a ModeNum
        /// boundary, where the date-prefixed name is used instead.
        /// </summary>
        public static void WriteLog(LogType logType, string errMsg, string extInfo,StorageType storageType,string fileName)
        {
            if (!IsWriteLog())
            {
                return;
            }
            IniInstance();
            if(storageType==StorageType.st_Txt)
            {
                _Instance.WriteLog2Txt(logType,errMsg,extInfo,fileName);
                return;
            }
            _Instance.WriteLog2DB(logType,errMsg,extInfo);
        }
        /// <summary>
        /// 删除指定日期之前的日志文件
        /// </summary>
        /// <param name="days">指定的天数</param>
        public static void DeleteLogData(int days)
        {
            string toDay;
            string[] filePaths;
            int i;
            string fileName;
            int index;
            DateTime dt = DateTime.Today;
            // days is added to today, so a negative value looks back: with days = -7 the cutoff is
            // the yyyyMMdd string for seven days ago.
            DateTime cDt = dt.AddDays(days);
            toDay = cDt.ToString(DataFormat);
            // A missing log folder is created and nothing is deleted.
            if (!Directory.Exists(LogFilePath))
            {
                Directory.CreateDirectory(LogFilePath);
                return;
            }
            lock (_lockObj)
            {
                filePaths = Directory.GetFiles(LogFilePath);
                if (filePaths != null && filePaths.Length > 0)
                {
                    for (i = 0; i < filePaths.Length; i++)
                    {
                        fileName = toDay;
                        // The name is taken after the last backslash. If none is found past
                        // position 0, fileName stays equal to the cutoff, and CompareTo returning
                        // 0 keeps that file.
                        index = filePaths[i].LastIndexOf("\\");
                        if (index > 0)
                        {
                            fileName = filePaths[i].Substring(index + 1);
                        }
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // Names are compared as strings against the cutoff. A name of yyyyMMdd
                            // followed by error.log, dated before the cutoff, sorts below it and
                            // is deleted; one from the cutoff day sorts above it and stays.
                            if (File.Exists(filePaths[i]) && (fileName.CompareTo(toDay) < 0))
                            {
                                File.Delete(filePaths[i]);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 清空日志
        /// </summary>
        public static void ClearLog()
        {
            IniInstance();
            if (StorageType==StorageType.st_Txt)
            {
                _Instance.ResetLog();
                return;
            }
            _Instance.ClearLogTable();
        }

        /// <summary>
        /// 获取调用堆栈信息
        /// </summary>
        /// <returns>调用堆栈信息</returns>
        public static string GetStackInfo()
        {
            StackTrace st = new StackTrace(true);
            StackFrame[] sf = st.GetFrames();
            StringBuilder stacks = new StringBuilder();
            foreach (StackFrame f in sf)
            {
                stacks.AppendFormat("Method: {0}", f.GetMethod()).Append("\r\n");
                stacks.AppendFormat("File: {0}", f.GetFileName()).Append("\r\n");
                stacks.AppendFormat("Line Number:  {0}", f.GetFileLineNumber()).Append("\r\n");
            }
            // The result is StackTrace.ToString() of a trace captured with file information, and
            // its frames include this method itself.
            return st.ToString();
        }

        /// <summary>
        /// 重建wslog表及其序列
        /// </summary>
        public static void ResetTable()
        {
            // Holds a lock on the shared instance while dropping the log table if present and the
            // sequence if present, then recreates both through InitTable.
            if(_Instance==null)
            {
                _Instance = new Log();
            }
            lock(_Instance)
            {
                if (DboManager.TableExsist(_Instance.GetTableName()))
                {
                    _Instance.GetDAO().ExecuteNonQuery(" drop table " + _Instance.GetTableName());
                }
                _Instance.DropSeq("SEQ_" + SEQ_WSLOG);
                _Instance.InitTable();
            }
        }
        #endregion
        #region 辅助方法

        /// <summary>
        /// 将错误信息写入txt文件
        /// </summary>
        void WriteErrorLog2Txt(string errMsg)
        {
            WriteLog2Txt(LogType.lt_Error,errMsg,null);
        }
        /// <summary>
        /// 将信息写入txt文件
        /// </summary>
        void WriteLog2Txt(LogType logType, string errMsg,string extInfo)
        {
            WriteLog2Txt(logType,errMsg,extInfo,null);
        }
        private static string LogFilePath
        {
            get
            {
                string appPath = AppDomain.CurrentDomain.BaseDirectory;
                return Path.Combine(appPath,"log");
            }
        }
        /// <summary>
        /// The file name rotates by call count. _countNum starts at 0, so the 1st, 21st and 41st
        /// calls (every ModeNum-th) write to today's yyyyMMdd followed by error.log and ignore
        /// fName. All other calls write to fName or error.log.
        /// </summary>
        private void WriteLog2Txt(LogType logType, string errMsg,string extInfo, string fName)
        {
            try
            {
                if (!Directory.Exists(LogFilePath))
                {
                    Directory.CreateDirectory(LogFilePath);
                }
                string fileName = (string.IsNullOrEmpty(fName))? _FileName : fName;
                string errFilePath;
                StreamWriter sw;
                StringBuilder sb;
                //超出设定的计数范围
                if ((_countNum % ModeNum) == 0)
                {
                    _countNum += 1;
                    DateTime dt = DateTime.Today;
                    fileName = dt.ToString(DataFormat) + _FileName;
                }
                else
                {
                    _countNum += 1;
                }
                errFilePath = Path.Combine(LogFilePath, fileName);
                // The writer opens in append mode with UTF-8 and is disposed in finally, so the
                // file is opened and closed for every entry.
                lock (this)
                {
                    sw = new StreamWriter(errFilePath, true,Encoding.UTF8);
                    try
                    {
                        sb = new StringBuilder();
                        // The header is eight equals signs, the time, a label picked from logType
                        // (information, warning, error, or a record label for any other type) and
                        // more equals signs. The message follows on the same line with no break.
                        sb.Append("========" + DateTime.Now.ToString("M/d/yyyy hh:mm:ss tt") +
                            (logType == LogType.lt_Informattion ? "信息" :
                            logType == LogType.lt_Warning ? "警告" : logType == LogType.lt_Error ? "错误" : "记录") + "===========");
                        sb.Append(errMsg);
                        if (!string.IsNullOrEmpty(extInfo))
                        {
                            sb.Append("\r\n");
                            sb.Append(extInfo);
                        }
                        // The stack section comes from GetStackTraceInfo and includes the frames
                        // of the logging methods themselves.
                        sb.Append(GetStackTraceInfo());
                        sw.WriteLine(sb);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if(sw!=null)
                        {
                            sw.Dispose();
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns an empty string when no frames are available; otherwise each frame adds method,
        /// file and line entries between begin and end markers.
        /// </summary>
        private string GetStackTraceInfo()
        {
            StackTrace st = new StackTrace(true);
            StackFrame[] sf = st.GetFrames();
            StringBuilder stacks = new StringBuilder();
            if (sf != null)
            {
                stacks.Append("堆栈情况--------begin--------\r\n");
                foreach (StackFrame f in sf)
                {
                    stacks.AppendFormat("Method: {0}", f.GetMethod()).Append("\r\n");
                    stacks.AppendFormat("File: {0}", f.GetFileName()).Append("\r\n");
                    stacks.AppendFormat("Line Number:  {0}", f.GetFileLineNumber()).Append("\r\n");
                }
                stacks.Append("堆栈情况--------end--------\r\n");
            }
            return stacks.ToString();
        }
        /// <summary>
        /// 重设错误日志
        /// </summary>
        void ResetLog()
        {
            // Deletes only error.log in the log folder, leaving date-prefixed and custom-named
            // files; any error is ignored.
            try
            {
                string appPath = AppDomain.CurrentDomain.BaseDirectory;
                string filePath = Path.Combine(appPath, "log");
                string errFilePath = Path.Combine(filePath, _FileName);
                if (File.Exists(errFilePath))
                {
                    File.Delete(errFilePath);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将日志写入数据库
        /// </summary>
        /// <param name="logType">日志类型</param>
        /// <param name="errMsg">日志信息</param>
        void WriteLog2DB(LogType logType, string errMsg,string extInfo)
        {
            IDao dao = GetDAO();
            try
            {
                string seqName = "SEQ_" + SEQ_WSLOG;
                // The table and the sequence are checked separately. If either is missing,
                // InitTable runs; it creates the table only when absent and always issues create
                // sequence, and any error lands in the empty catch.
                if(!dao.ExistsTable(GetTableName()) 
                    || !DboManager.ObjectExsist(seqName,DataBaseObjectType.Sequence))
                {
                    //重建表结构
                    InitTable();
                }
                StringBuilder sb = new StringBuilder();
                sb.Append(" insert into ");
                sb.Append(GetTableName());
                sb.Append("(");
                sb.Append(LG_GUID).Append(",");
                sb.Append(LG_TYPE).Append(",");
                sb.Append(LG_MGS).Append(",");
                sb.Append(LG_EXTINFO).Append(",");
                sb.Append(LG_DATE);
                sb.Append(") values (");
                sb.Append(":").Append(LG_GUID).Append(",");
                sb.Append(":").Append(LG_TYPE).Append(",");
                sb.Append(":").Append(LG_MGS).Append(",");
                sb.Append(":").Append(LG_EXTINFO).Append(",");
                sb.Append(":").Append(LG_DATE);
                sb.Append(")");
                // LG_GUID takes the next sequence value, LG_TYPE the numeric value of logType, and
                // LG_DATE the client clock via DateTime.Now.
                IDaParameter[] pms = new IDaParameter[]{
                    dao.CreateParameter(LG_GUID,System.Data.DbType.Int32,GetNextVal()),
                    dao.CreateParameter(LG_TYPE,System.Data.DbType.Int32,(int)logType),
                    dao.CreateParameter(LG_MGS,System.Data.DbType.String,errMsg),
                    dao.CreateParameter(LG_EXTINFO,System.Data.DbType.String,extInfo),
                    dao.CreateParameter(LG_DATE,System.Data.DbType.DateTime,DateTime.Now)
                };
                dao.ExecuteNonQuery(sb.ToString(),pms);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 清空日志表
        /// </summary>
        void ClearLogTable()
        {
            IDao dao = GetDAO();
            // Returns when the table is missing; unlike the writers it has no catch, so a failing
            // delete reaches the caller.
            if(!dao.ExistsTable(GetTableName()))
            {
                return;
            }
            GetDAO().ExecuteNonQuery(" delete from "+GetTableName());
        }
        /// <summary>
        /// 获取序列下一个值
        /// </summary>
        /// <returns>int</returns>
        int GetNextVal()
        {
            // The sequence value is read as text and parsed as int, so int.Parse throws
            // OverflowException once it passes Int32.MaxValue; in WriteLog2DB that is dropped like
            // any other error.
            return int.Parse(GetDAO().ExecuteScalar(" select SEQ_"+SEQ_WSLOG+".nextval from dual ").ToString());
        }
        /// <summary>
        /// 获取表名称
        /// </summary>
        /// <returns>表名称</returns>
        string GetTableName()
        {
            return "DEBUG_" + TABLENAME_WSLOG;
        }

        /// <summary>
        /// 获取数据操作对象
        /// </summary>
        /// <returns>IDao</returns>
        IDao GetDAO()
        {
            return AppUtils.CurrentContext.Dao;
        }

        /// <summary>
        /// 创建日志表
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        void CreateLogTable(string tableName)
        {
            if(!DboManager.TableExsist(tableName))
            {
                // LG_MGS holds up to 3000 characters and LG_EXTINFO is a CLOB; LG_TYPE is
                // NUMBER(1), room for single-digit enum values.
                string sql = " create table " + tableName + "(" +
                " LG_GUID        NUMBER(10) not null," +
                "LG_TYPE        NUMBER(1),"+
                "LG_MGS         VARCHAR2(3000)," +
                "LG_EXTINFO     clob,"+
                "LG_DATE        DATE" +
                ")";
                GetDAO().ExecuteNonQuery(sql);
                // 创建表主键
                sql = "alter table " + tableName +
                        " add constraint PK_" + tableName + " primary key (LG_GUID )";
                // The primary key, named PK_ plus the table name, is added only right after the
                // table is created here.
                GetDAO().ExecuteNonQuery(sql);
            }
        }
        /// <summary>
        /// 创建序列
        /// </summary>
        /// <param name="seqName">序列名称</param>
        void CreateSeq(string seqName)
        {
            // Starts at 1 and steps by 1 with 20 values cached, so Oracle may skip numbers after
            // an instance restart.
            string sql = " create sequence "+ seqName+
                " minvalue 1  maxvalue 9999999999999999999999999 " +
                " start with 1  increment by 1  cache 20 ";
            GetDAO().ExecuteNonQuery(sql);
        }
        /// <summary>
        /// 初始化表结构及序列
        /// </summary>
        void InitTable() 
        {
            // CreateLogTable checks for the table first, while CreateSeq issues create sequence
            // without checking.
            CreateLogTable(GetTableName());
            string seqName = "SEQ_" + SEQ_WSLOG;
            CreateSeq(seqName);
        }
        /// <summary>
        /// 删除序列
        /// </summary>
        /// <param name="seqName">序列名称</param>
        void DropSeq(string seqName)
        {
            // Dropping is skipped when the sequence does not exist, so ResetTable also works on a
            // schema that never had it.
            if (DboManager.ObjectExsist(seqName, DataBaseObjectType.Sequence))
            {
                string sql = "drop sequence " + seqName;
                GetDAO().ExecuteNonQuery(sql);
            }
        }


        #endregion
    }

}
