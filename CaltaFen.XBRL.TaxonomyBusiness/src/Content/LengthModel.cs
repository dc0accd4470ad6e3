/*
 * Wraps a LengthFacet; FacetModel supplies value, fixed flag and child rules, and this class adds
 * the typed getter, cloning, the name "length" and its type check.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class LengthModel : FacetModel
    {
        /// <summary>
        /// Hides FacetModel.InternalType while being built from it; IsModelTypeSupported below uses
        /// this one.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of LengthModel.</summary>
        public LengthModel(XBRLFile xbrlFile, NodeObject rootObj, LengthFacet lengthFacet) : base(xbrlFile, rootObj, lengthFacet)
        {
        }
        public LengthFacet GetLength()
        {
            return (LengthFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new LengthModel(GetXbrlFile(), GetRoot(), GetLength());
        }
        protected override string GetTypeName()
        {
            return "length";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
