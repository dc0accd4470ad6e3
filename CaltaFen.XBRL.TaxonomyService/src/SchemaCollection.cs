/*
 * A list of schema nodes that records the DTS it belongs to. GroupCollection fixes the item type
 * to Group. Both constructors are internal, so only code in this assembly creates these lists.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// Schema子节点的集合基类，子节点类需要派生自Schema单元
    /// </summary>
    [Serializable]
    public partial class SchemaCollection<T> : List<T> where T : SchemaNode
    {
        internal SchemaCollection(DTS dts)
        {
            this.DTS = dts;
        }
    }

    /// <summary>
    /// Holds the Group objects parsed from xsd:group nodes.
    /// </summary>
    [Serializable]
    public class GroupCollection : SchemaCollection<Group>
    {
        internal GroupCollection(DTS dts)
            : base(dts)
        { }
    }
}
