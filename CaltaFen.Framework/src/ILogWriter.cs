using System;

namespace CaltaFen.Framework
{
    /// <summary>
    /// High nibble groups severity: 0x1_ covers information, actions and debugging, 0x20 warnings,
    /// 0x3_ errors and exceptions.
    /// </summary>
    public enum LogKind
    {
        /// <summary>
        /// 普通
        /// </summary>
        Infomation = 0x10,
        /// <summary>
        /// 操作类型
        /// </summary>
        Action = 0x11,
        /// <summary>
        /// 调试信息
        /// </summary>
        Debug = 0x12,
        /// <summary>
        /// 数据操作
        /// </summary>
        DataOperate = 0x13,
        /// <summary>
        /// 警告
        /// </summary>
        Warnning = 0x20,
        Error = 0x30,
        Exception = 0x31
    }

    public interface ILogWriter
    {
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="logKind">日志类别</param>
        /// <param name="detail">详情</param>
        void WriteLog(LogKind logKind, string description, string detail, int userId, string moduleName, DateTime occurTime, string filterTag, int taskId, string dataAreaCode);
        /// <summary>
        /// Same entry without a task id or data area code.
        /// </summary>
        void WriteLog(LogKind logKind, string description, string detail, int userId, string moduleName, DateTime occurTime, string filterTag);
        /// <summary>
        /// Queues an entry; AddLogToDb writes the queued entries to the database in one batch.
        /// </summary>
        void AddLog(object LogInfor);
        void AddLogToDb();
    }
}
