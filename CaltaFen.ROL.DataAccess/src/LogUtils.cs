/*
 * Builds operation-log entries and writes them as rows of SYS_LOG. NewLogInfo captures every value
 * in an immutable private LogInfo, and its Write inserts exactly one row through the Dao of
 * whatever context it is given. The same entry can therefore be written later, or more than once,
 * and each write adds another row.
 */
using System;
using System.Data;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.Nep.Logging;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>Entries of the operation log (table SYS_LOG, Sql/log.sql), written through a context.</summary>
    public class LogUtils
    {
        public static ILogInfo NewLogInfo(LogKind logKind, string description, string detail, int userId, string moduleName, int taskId, string dataAreaCode)
        {
            return new LogInfo(logKind, description, detail, userId, moduleName, taskId, dataAreaCode);
        }

        private class LogInfo : ILogInfo
        {
            private readonly LogKind _logKind;
            private readonly string _description;
            private readonly string _detail;
            private readonly int _userId;
            private readonly string _moduleName;
            private readonly int _taskId;
            private readonly string _dataAreaCode;
            /// <summary>
            /// The time is local and taken when the entry is created, not when Write runs, so a
            /// delayed write keeps the creation time.
            /// </summary>
            private readonly DateTime _occurTime = DateTime.Now;

            public LogInfo(LogKind logKind, string description, string detail, int userId, string moduleName, int taskId, string dataAreaCode)
            {
                _logKind = logKind;
                _description = description;
                _detail = detail;
                _userId = userId;
                _moduleName = moduleName;
                _taskId = taskId;
                _dataAreaCode = dataAreaCode;
            }

            public void Write(IContext context)
            {
                var dao = context.Dao;
                // Every value is bound as a typed parameter. LogKind is stored as its integer
                // value, and a null data area code becomes DBNull.
                dao.ExecuteNonQuery("insert into SYS_LOG (LogKind, Description, Detail, UserID, ModuleName, OccurTime, TaskId, DataAreaCode) values (@k, @d, @t, @u, @m, @o, @task, @a)",
                    dao.CreateParameter("k", DbType.Int32, (int)_logKind),
                    dao.CreateParameter("d", DbType.String, _description),
                    dao.CreateParameter("t", DbType.String, _detail),
                    dao.CreateParameter("u", DbType.Int32, _userId),
                    dao.CreateParameter("m", DbType.String, _moduleName),
                    dao.CreateParameter("o", DbType.DateTime, _occurTime),
                    dao.CreateParameter("task", DbType.Int32, _taskId),
                    dao.CreateParameter("a", DbType.String, (object)_dataAreaCode ?? DBNull.Value));
            }
        }
    }
}
