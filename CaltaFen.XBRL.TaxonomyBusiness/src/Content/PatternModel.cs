/*
 * Wraps a PatternFacet; FacetModel supplies value, fixed flag and child rules, and this class adds
 * the typed getter, cloning, the name "pattern" and its type check.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class PatternModel : FacetModel
    {
        /// <summary>
        /// Hides FacetModel.InternalType while being built from it; IsModelTypeSupported below uses
        /// this one.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of PatternModel.</summary>
        public PatternModel(XBRLFile xbrlFile, NodeObject rootObj, PatternFacet patternFacet) : base(xbrlFile, rootObj, patternFacet)
        {
        }
        public PatternFacet GetPattern()
        {
            return (PatternFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new PatternModel(GetXbrlFile(), GetRoot(), GetPattern());
        }
        protected override string GetTypeName()
        {
            return "pattern";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
