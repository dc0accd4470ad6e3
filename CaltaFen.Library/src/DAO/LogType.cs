namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 错误日志
        /// </summary>
        lt_Error = 0,

        /// <summary>
        /// 警告日志
        /// </summary>
        lt_Warning = 1,

        /// <summary>
        /// 提示日志
        /// </summary>
        lt_Informattion = 2,

        /// <summary>
        /// 普通记录日志
        /// </summary>
        lt_Record = 3
    }
}
