/*
 * Wraps an EnumerationFacet. Value, fixed-flag and child handling all come from FacetModel; this
 * class adds only the typed getter, cloning, its schema name and its own ModelType.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class EnumerationModel : FacetModel
    {
        /// <summary>
        /// Built from FacetModel.InternalType and hiding that field, so IsModelTypeSupported here
        /// uses this one.
        /// </summary>
        public static ModelType InternalType = new ModelType(FacetModel.InternalType);
        /// <summary>Creates a new instance of EnumerationModel.</summary>
        public EnumerationModel(XBRLFile xbrlFile, NodeObject rootObj, EnumerationFacet enumerationFacet) : base(xbrlFile, rootObj, enumerationFacet)
        {
        }
        public EnumerationFacet GetEnumeration()
        {
            return (EnumerationFacet)GetFacet();
        }
        public override ContentModelModel CloneModel()
        {
            return new EnumerationModel(GetXbrlFile(), GetRoot(), GetEnumeration());
        }
        protected override string GetTypeName()
        {
            return "enumeration";
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
