/*
 * Links a model type to an optional base type. IsModelTypeSupported walks that chain, so a type
 * supports itself and every ancestor, matched by reference identity.
 */
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class ModelType
    {
        public ModelType()
        {
        }

        public ModelType(ModelType modelType)
        {
            _baseType = modelType;
        }

        public virtual bool IsModelTypeSupported(ModelType modelType)
        {
            if (_baseType != null && _baseType.IsModelTypeSupported(modelType))
            {
                return true;
            }
            return (modelType == this);
        }

        private readonly ModelType _baseType;
    }
}
