/*
 * Wraps a MinLengthFacet; FacetModel supplies value, fixed flag and child rules, and this class
 * adds the typed getter, cloning, the name "minLength" and its type check.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class MinLengthModel : FacetModel
    {
        /// <summary>
        /// Hides FacetModel.InternalType while being built from it; IsModelTypeSupported below
        /// consults this instance.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of MinLengthModel.</summary>
        public MinLengthModel(XBRLFile xbrlFile, NodeObject rootObj, MinLengthFacet minLengthFacet) : base(xbrlFile, rootObj, minLengthFacet)
        {
        }
        public MinLengthFacet GetMinLength()
        {
            return (MinLengthFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new MinLengthModel(GetXbrlFile(), GetRoot(), GetMinLength());
        }
        protected override string GetTypeName()
        {
            return "minLength";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
