/*
 * Wraps a MaxExclusiveFacet; apart from the typed getter, cloning over the same file, root and
 * facet, the name "maxExclusive" and its type check, behaviour comes from FacetModel.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class MaxExclusiveModel : FacetModel
    {
        /// <summary>
        /// Built from FacetModel.InternalType and hiding that field, so IsModelTypeSupported here
        /// answers through this class's ModelType.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of MaxExclusiveModel.</summary>
        public MaxExclusiveModel(XBRLFile xbrlFile, NodeObject rootObj, MaxExclusiveFacet maxExclusive) : base(xbrlFile, rootObj, maxExclusive)
        {
        }
        public MaxExclusiveFacet GetMaxExclusive()
        {
            return (MaxExclusiveFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new MaxExclusiveModel(GetXbrlFile(), GetRoot(), GetMaxExclusive());
        }
        protected override string GetTypeName()
        {
            return "maxExclusive";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
