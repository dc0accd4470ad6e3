/*
 * Represents a calculation link whose arcs are CalculationArc items. The DTS-and-role constructor
 * calls Init with FileType.Calculation; the empty one does no setup.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("link:calculationLink")]
    public class CalculationLink : RoleLink<CalculationArc>
    {
        [NodeSet(typeof(CalculationArc))]
        public override NodeCollection<CalculationArc> ArcList { get; set; }

        public CalculationLink()
        {
        }

        public CalculationLink(DTS dts, string role) 
        {
            Init(dts, FileType.Calculation, role);
        }
    }
}
