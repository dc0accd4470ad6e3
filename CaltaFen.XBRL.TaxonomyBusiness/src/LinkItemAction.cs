namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// Action keys for link item changes; the first argument is a LinkItemParameter.
    /// </summary>
    public class LinkItemAction
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "LinkItem_Add";
        /// <summary>
        /// 修改
        /// </summary>
        public const string Modify = "LinkItem_Modify";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "LinkItem_Delete";
    }
}
