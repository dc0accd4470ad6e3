using System;
using CaltaFen.XBRL.Core;


namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// One core schema entry: the namespace, the location it is loaded from, and its prefix.
    /// </summary>
    public class CoreXsdMap
    {
        /// <summary>
        /// 命名空间
        /// </summary>
        public string Namespace { get; set; }

        /// <summary>
        /// URL
        /// </summary>
        public string Uri { get; set; }

        /// <summary>
        /// 前缀
        /// </summary>
        public string Prefix { get; set; }

    }
}
