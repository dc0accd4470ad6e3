namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// ORACLE表-索引操作
    /// </summary>
    public class OracleConstraintDescribe : IConstraintDescribe
    {
        /// <summary>
        /// 所属表的owner
        /// </summary>
        public string TableOwner { get; set; }

        /// <summary>
        /// 索引的名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 索引类型 （触发执行类型）
        /// </summary>
        public OracleIndexType IndexType { get; set; }

        /// <summary>
        /// 索引对应的表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 是否为唯一性索引（默认为非唯一性）
        /// </summary>
        public bool IsUnique { get; set; }

        /// <summary>
        /// 索引是否有效
        /// </summary>
        public bool IsValid { get; set; }
    }
}
