/*
 * Wraps a TotalDigitsFacet; apart from the typed getter, cloning over the same file, root and
 * facet, the name "totalDigits" and its type check, behaviour comes from FacetModel.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class TotalDigitsModel : FacetModel
    {
        /// <summary>
        /// Built from FacetModel.InternalType and hiding that field, so IsModelTypeSupported here
        /// answers through this class's ModelType.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of TotalDigitsModel.</summary>
        public TotalDigitsModel(XBRLFile xbrlFile, NodeObject rootObj, TotalDigitsFacet totalDigitsFacet) : base(xbrlFile, rootObj, totalDigitsFacet)
        {
        }
        public TotalDigitsFacet GetTotalDigits()
        {
            return (TotalDigitsFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new TotalDigitsModel(GetXbrlFile(), GetRoot(), GetTotalDigits());
        }
        protected override string GetTypeName()
        {
            return "totalDigits";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
