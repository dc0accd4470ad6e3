/*
 * Wraps a WhiteSpaceFacet; FacetModel supplies value, fixed flag and child rules, and this class
 * adds the typed getter, cloning, the name "whiteSpace" and its type check.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class WhiteSpaceModel : FacetModel
    {
        /// <summary>
        /// Hides FacetModel.InternalType while being built from it; IsModelTypeSupported below
        /// consults this instance.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of WhiteSpaceModel.</summary>
        public WhiteSpaceModel(XBRLFile xbrlFile, NodeObject rootObj, WhiteSpaceFacet whiteSpaceFacet) : base(xbrlFile, rootObj, whiteSpaceFacet)
        {
        }
        public WhiteSpaceFacet GetWhiteSpace()
        {
            return (WhiteSpaceFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new WhiteSpaceModel(GetXbrlFile(), GetRoot(), GetWhiteSpace());
        }
        protected override string GetTypeName()
        {
            return "whiteSpace";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
