namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// oracle 定义表
    /// </summary>
    public class OracleTableDescribe : TableDescribe
    {
        /// <summary>
        /// 定义的表空间
        /// </summary>
        public string TableSpace { get; set; }
        /// <summary>
        /// 是否临时表（global temporary）
        /// </summary>
        public bool IsTemporary { get; set; }
        /// <summary>
        /// 临时表数据的保留范围：事务或会话
        /// </summary>
        public OracleTemporaryType TemporaryType { get; set; }
    }
}
