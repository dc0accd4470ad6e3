/*
 * Abstract ModelType with no base type, plus one shared InternalType instance.
 */
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public abstract class XmlSchemaModel : ModelType
    {
        protected XmlSchemaModel()
        {
        }

        public static ModelType InternalType = new ModelType();
    }
}
