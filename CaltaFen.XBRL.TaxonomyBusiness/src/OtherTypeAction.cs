namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// OtherTypeAction
    /// 系统操作
    /// </summary>
    public class OtherTypeAction
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "OtherTypeAction_Add";
        /// <summary>
        /// 修改
        /// </summary>
        public const string Modify = "OtherTypeAction_Modify";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "OtherTypeAction_Delete";
    }
}
