/*
 * Wraps a MinInclusiveFacet; apart from the typed getter, cloning over the same file, root and
 * facet, the name "minInclusive" and its type check, behaviour comes from FacetModel.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class MinInclusiveModel : FacetModel
    {
        /// <summary>
        /// Built from FacetModel.InternalType and hiding that field, so IsModelTypeSupported here
        /// answers through this class's ModelType.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of MinInclusiveModel.</summary>
        public MinInclusiveModel(XBRLFile xbrlFile, NodeObject rootObj, MinInclusiveFacet minInclusive) : base(xbrlFile, rootObj, minInclusive)
        {
        }
        public MinInclusiveFacet GetMinInclusive()
        {
            return (MinInclusiveFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new MinInclusiveModel(GetXbrlFile(), GetRoot(), GetMinInclusive());
        }
        protected override string GetTypeName()
        {
            return "minInclusive";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
