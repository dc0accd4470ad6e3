/*
 * Represents a presentation link whose arcs are PresentationArc items. The DTS-and-role
 * constructor calls Init with FileType.Presentation; the empty one does no setup.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("link:presentationLink")]
    public class PresentationLink : RoleLink<PresentationArc>
    {
        [NodeSet(typeof(PresentationArc))]
        public override NodeCollection<PresentationArc> ArcList { get; set; }

        public PresentationLink()
        {
        }

        public PresentationLink(DTS dts, string role)
        {
            Init(dts, FileType.Presentation, role);
        }
    }
}
