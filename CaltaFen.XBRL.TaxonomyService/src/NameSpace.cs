using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 命名空间对象。
    /// 保持前缀，方便搜索。
    /// </summary>
    [Serializable]
    public class NameSpace
    {
        /// <summary>
        /// 命名空间地址
        /// </summary>
        public Uri URL { get; set; }
        /// <summary>
        /// 命名空间在当前XBRL文件中对应的前缀
        /// </summary>
        public string PreFix { get; set; }

        /// <summary>
        /// URL and PreFix are both left null until they are set.
        /// </summary>
        public NameSpace()
        {

        }
    }
}
