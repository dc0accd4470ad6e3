/*
 * Represents a reference link that pairs ReferenceArc arcs with Reference resources. Its
 * DTS-and-role constructor calls Init with FileType.Reference and starts an empty resource list.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("link:referenceLink")]
    public class ReferenceLink : ResourceLink<ReferenceArc, Reference>
    {
        [NodeSet(typeof(ReferenceArc))]
        public override NodeCollection<ReferenceArc> ArcList { get; set; }
        [NodeSet(typeof(Reference))]
        public override NodeCollection<Reference> ResourceList { get; set; }

        public ReferenceLink()
        {
        }

        public ReferenceLink(DTS dts, string role)
        {
            Init(dts, FileType.Reference, role);
            // Only this constructor creates ResourceList; the parameterless one leaves it as it
            // is.
            ResourceList = new NodeCollection<Reference>();
        }
    }
}
