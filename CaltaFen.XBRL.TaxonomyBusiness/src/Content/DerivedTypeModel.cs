/*
 * Base for models whose wrapped user object is an XmlSchemaType; it exposes that object typed and
 * chains its ModelType to ContentModelModel's.
 */
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public abstract class DerivedTypeModel : ContentModelModel
    {
        public static ModelType InternalType = new ModelType(ContentModelModel.InternalType);

        protected DerivedTypeModel(XBRLFile xbrlFile, NodeObject rootObj, XmlSchemaType xbrlFileModel)
            : base(xbrlFile, rootObj, xbrlFileModel)
        {
        }

        public XmlSchemaType GetDerivedType()
        {
            // Casts the stored user object; subclasses narrow it further.
            return (XmlSchemaType)GetUserObject();
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
