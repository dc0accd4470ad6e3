namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// Action keys for role type changes, used by the validator and manager.
    /// </summary>
    public class RoleTypeAction
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "RoleType_Add";
        /// <summary>
        /// 修改
        /// </summary>
        public const string Modify = "RoleType_Modify";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "RoleType_Delete";
    }
}
