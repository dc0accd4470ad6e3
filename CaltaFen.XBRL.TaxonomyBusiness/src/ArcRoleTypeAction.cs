namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// 系统操作
    /// First string:nameSpace
    /// Last string:className	
    /// </summary>
    public class ArcRoleTypeAction
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "ArcRoleType_Add";
        /// <summary>
        /// 修改
        /// </summary>
        public const string Modify = "ArcRoleType_Modify";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "ArcRoleType_Delete";
    }
}
