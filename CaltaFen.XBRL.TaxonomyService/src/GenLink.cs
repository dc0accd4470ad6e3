/*
 * Declares a resource link whose arcs are GenArc items and whose resources are GenLabel items.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("gen:link")]
    public class GenLink : ResourceLink<GenArc, GenLabel>
    {
        [NodeSet(typeof(GenArc))]
        public override NodeCollection<GenArc> ArcList { get; set; }
        [NodeSet(typeof(GenLabel))]
        public override NodeCollection<GenLabel> ResourceList { get; set; }
    }
}
