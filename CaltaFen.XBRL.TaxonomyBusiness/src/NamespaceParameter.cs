using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// NamespaceParameter
    /// </summary>
    public class NamespaceParameter
    {
        /// <summary>
        /// 可能为文件所有的命名空间
        /// </summary>
        public XBRLFile File;

        /// <summary>
        /// 原始前缀
        /// </summary>
        public string OldPrefix;

        /// <summary>
        /// 新前缀
        /// </summary>
        public string NewPrefix;

        /// <summary>
        /// 原始URI
        /// </summary>
        public string OldNamespace;

        /// <summary>
        /// 新URI
        /// </summary>
        public string NewNamespace;
    }
}
