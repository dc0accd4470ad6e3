namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// DAO类型
    /// </summary>
    public enum DAOType
    {
        /// <summary>
        /// 事务日志条件DB
        /// </summary>
        BaseOnThread = 0,

        /// <summary>
        /// DB日志条件DB
        /// </summary>
        ForLog = 1,

        /// <summary>
        /// 查询
        /// </summary>
        ForQuery = 2,

        /// <summary>
        /// 不基于线程的DAO，DAOTrace只跟踪这一类
        /// </summary>
        NotOnThread = 3
    }
}
