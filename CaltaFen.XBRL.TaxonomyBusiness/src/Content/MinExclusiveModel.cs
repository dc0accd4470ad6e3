/*
 * Wraps a MinExclusiveFacet; apart from the typed getter, cloning over the same file, root and
 * facet, the name "minExclusive" and its type check, behaviour comes from FacetModel.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class MinExclusiveModel : FacetModel
    {
        /// <summary>
        /// Built from FacetModel.InternalType and hiding that field, so IsModelTypeSupported here
        /// answers through this class's ModelType.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of MinExclusiveModel.</summary>
        public MinExclusiveModel(XBRLFile xbrlFile, NodeObject rootObj, MinExclusiveFacet minExclusive) : base(xbrlFile, rootObj, minExclusive)
        {
        }
        public MinExclusiveFacet GetMinExclusive()
        {
            return (MinExclusiveFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new MinExclusiveModel(GetXbrlFile(), GetRoot(), GetMinExclusive());
        }
        protected override string GetTypeName()
        {
            return "minExclusive";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
