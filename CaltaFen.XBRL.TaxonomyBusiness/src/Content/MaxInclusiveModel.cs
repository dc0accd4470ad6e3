/*
 * Wraps a MaxInclusiveFacet; apart from the typed getter, cloning over the same file, root and
 * facet, the name "maxInclusive" and its type check, behaviour comes from FacetModel.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class MaxInclusiveModel : FacetModel
    {
        /// <summary>
        /// Built from FacetModel.InternalType and hiding that field, so IsModelTypeSupported here
        /// answers through this class's ModelType.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of MaxInclusiveModel.</summary>
        public MaxInclusiveModel(XBRLFile xbrlFile, NodeObject rootObj, MaxInclusiveFacet maxInclusive) : base(xbrlFile, rootObj, maxInclusive)
        {
        }
        public MaxInclusiveFacet GetMaxInclusive()
        {
            return (MaxInclusiveFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new MaxInclusiveModel(GetXbrlFile(), GetRoot(), GetMaxInclusive());
        }
        protected override string GetTypeName()
        {
            return "maxInclusive";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
