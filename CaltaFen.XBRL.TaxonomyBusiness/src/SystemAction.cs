namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// 系统操作
    /// First string:nameSpace
    /// Last string:className	
    /// </summary>
    public class SystemAction
    {
        /// <summary>
        /// 打开XBRL文件
        /// </summary>
        public const string OpenFile = "System_OpenFile";
        /// <summary>
        /// 新建XBRL文件
        /// </summary>
        public const string NewFile = "System_NewFile";
        /// <summary>
        /// 导入XBRL文件
        /// </summary>
        public const string ImportFile = "System_ImportFile";
        /// <summary>
        /// 保存XBRL文件
        /// </summary>
        public const string SaveFile = "System_SaveFile";
    }
}
