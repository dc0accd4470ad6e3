namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// 系统操作
    /// First string:nameSpace
    /// Last string:className	
    /// </summary>
    public class FileAction
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string Add = "File_Add";
        /// <summary>
        /// 修改
        /// </summary>
        public const string Modify = "File_Modify";
        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "File_Delete";
    }
}
