#region Using Directives
using System;
#endregion
namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 类型说明:用于管理schema之间的直接命名空间的冲突，是从XSD:IMPORT标记中提取的属性
    /// </summary>
    [Serializable]
    [NodeSet("xsd:import")]
    public class Import
    {
        /// <summary>
        /// 引用的命名空间
        /// </summary>
        [NodeSet("namespace")]
        public string Namespace { get; set; }

        /// <summary>
        /// 引用的schema文件
        /// </summary>
        [NodeSet("schemaLocation")]
        public string SchemaLocation { get; set; }

    }
}
