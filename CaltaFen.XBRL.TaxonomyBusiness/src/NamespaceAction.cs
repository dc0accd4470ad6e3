namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// 系统操作
    /// First string:nameSpace
    /// Last string:className	
    /// </summary>
    public class NamespaceAction
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "Namespace_Add";
        /// <summary>
        /// 修改
        /// </summary>
        public const string Modify = "Namespace_Modify";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "Namespace_Delete";
    }
}
