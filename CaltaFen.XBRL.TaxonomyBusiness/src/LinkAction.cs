namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// Action keys for link changes; the first argument is an IRoleLink.
    /// </summary>
    public class LinkAction
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "Link_Add";
        /// <summary>
        /// 修改
        /// </summary>
        public const string Modify = "Link_Modify";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "Link_Delete";

        /// <summary>
        /// Unlike the other keys, an import also rebuilds the link's dictionary.
        /// </summary>
        public const string Import = "Link_Import";
    }
}
