/*
 * Wraps a MaxLengthFacet; FacetModel supplies value, fixed flag and child rules, and this class
 * adds the typed getter, cloning, the name "maxLength" and its type check.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class MaxLengthModel : FacetModel
    {
        /// <summary>
        /// Hides FacetModel.InternalType while being built from it; IsModelTypeSupported below
        /// consults this instance.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of MaxLengthModel.</summary>
        public MaxLengthModel(XBRLFile xbrlFile, NodeObject rootObj, MaxLengthFacet maxLengthFacet) : base(xbrlFile, rootObj, maxLengthFacet)
        {
        }
        public MaxLengthFacet GetMaxLength()
        {
            return (MaxLengthFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new MaxLengthModel(GetXbrlFile(), GetRoot(), GetMaxLength());
        }
        protected override string GetTypeName()
        {
            return "maxLength";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
