namespace CaltaFen.Library.ThreadManager
{
    /// <summary>
    /// 执行类型枚举
    /// </summary>
    enum ExecutionType
    {
        /// <summary>
        /// 异步执行(SendOrPostCallback委托)
        /// </summary>
        Post,

        /// <summary>
        /// 同步执行(SendOrPostCallback委托)
        /// </summary>
        Send,
    }
}
