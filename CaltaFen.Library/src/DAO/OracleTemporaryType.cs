namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Oracle 临时表类型
    /// </summary>
    public enum OracleTemporaryType
    {
        /// <summary>
        /// 事务相关数据，会话结束数据消失
        /// </summary>
        Transaction = 0,
        
        /// <summary>
        /// 会话相关数据，表示会话结束后数据依然存在
        /// </summary>
        Session = 1
    }
}
