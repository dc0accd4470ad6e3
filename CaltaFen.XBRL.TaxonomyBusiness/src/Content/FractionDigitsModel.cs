/*
 * Wraps a FractionDigitsFacet; everything but the typed getter, cloning over the same file, root
 * and facet, the name "fractionDigits" and the type check comes from FacetModel.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class FractionDigitsModel : FacetModel
    {
        /// <summary>
        /// Hides FacetModel.InternalType while being built from it, so IsModelTypeSupported below
        /// answers through this class's ModelType.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of FractionDigitsModel.</summary>
        public FractionDigitsModel(XBRLFile xbrlFile, NodeObject rootObj, FractionDigitsFacet fractionDigitsFacet) : base(xbrlFile, rootObj, fractionDigitsFacet)
        {
        }
        public FractionDigitsFacet GetFractionDigits()
        {
            return (FractionDigitsFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new FractionDigitsModel(GetXbrlFile(), GetRoot(), GetFractionDigits());
        }
        protected override string GetTypeName()
        {
            return "fractionDigits";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
