/*
 * Wraps an Any wildcard particle as a leaf model that exposes minOccurs and maxOccurs as strings.
 * Every child operation is refused with TaxContentException, and AddChild forwards to InsertChild,
 * so it throws as well. ContainsChild answers false without looking. Cloning creates a new model
 * over the same file, root and particle.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class AnyModel : ParticleModel
    {
        public static int InternalChildType = 0;
        /// <summary>
        /// Hides ParticleModel.InternalType while being built from it; IsModelTypeSupported uses
        /// this instance.
        /// </summary>
        public static ModelType InternalType = new ModelType(ParticleModel.InternalType);
        /// <summary>Creates a new instance of AnyModel.</summary>
        public AnyModel(XBRLFile xbrlFile, NodeObject rootObj, Any any) : base(xbrlFile, rootObj, any)
        {
        }
        public Any GetAny()
        {
            // Goes through ParticleModel's GetParticle; a null particle casts to null, which the
            // occurs accessors below check for.
            return (Any)GetParticle();
        }
        public override string GetMaxOccurs()
        {
            // Returns the attribute text unparsed, or null when no particle is wrapped, so callers
            // must be ready for null.
            Any any = GetAny();
            if (any != null)
            {
                return any.MaxOccurs;
            }
            return null;
        }
        public override string GetMinOccurs()
        {
            Any any = GetAny();
            if (any != null)
            {
                return any.MinOccurs;
            }
            return null;
        }
        public override void SetMaxOccurs(string integer)
        {
            // Stores the string as given, with no parsing or range check; with no particle
            // wrapped, the call does nothing and reports nothing.
            Any any = GetAny();
            if (any != null)
            {
                any.MaxOccurs = integer;
            }
        }
        public override void SetMinOccurs(string integer)
        {
            // Same null rule as SetMaxOccurs; min and max are set independently, so nothing here
            // keeps min at or below max.
            Any any = GetAny();
            if (any != null)
            {
                any.MinOccurs = integer;
            }
        }
        public override void AddChild(ContentModelModel contentModelModel)
        {
            InsertChild(contentModelModel, null);
        }
        /// <exception cref="T:CaltaFen.XBRL.TaxonomyBusiness.Content.TaxContentException"></exception>
        public override void InsertChild(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2)
        {
            throw new TaxContentException("unexpected Type Of Child");
        }
        /// <exception cref="T:CaltaFen.XBRL.TaxonomyBusiness.Content.TaxContentException"></exception>
        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            throw new TaxContentException("unexpected Type Of Child");
        }
        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            return false;
        }
        public override ContentModelModel CloneModel()
        {
            return new AnyModel(GetXbrlFile(), GetRoot(), GetAny());
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.Any1024;
        }
        protected override string GetTypeName()
        {
            return "any";
        }
        public override ContentModelType GetChildType()
        {
            return ContentModelType.None;
        }
    }
}
