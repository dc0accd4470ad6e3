namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// DAO全局成员常量
    /// </summary>
    public abstract class DAOConsts
    {
        /// <summary>
        /// Sql日志表名
        /// </summary>
        public static string LogTableName = "DaoLog";
    }
}
