namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// 系统操作
    /// First string:nameSpace
    /// Last string:className	
    /// </summary>
    public class ElementAction
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "Element_Add";
        /// <summary>
        /// 修改
        /// </summary>
        public const string Modify = "Element_Modify";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "Element_Delete";
    }
}
