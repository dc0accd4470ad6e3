/*
 * Wraps a GroupRef particle as a leaf model that exposes minOccurs and maxOccurs as strings. It
 * takes no children: insert and remove throw TaxContentException, and AddChild forwards to
 * InsertChild. It reports GroupRef512, which is how ComplexContentModel picks it out, casts it and
 * stores GetGroupRef in the type's group-reference slot.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class GroupRefModel : ParticleModel
    {
        public static int InternalChildType = 0;
        /// <summary>
        /// Built from ParticleModel.InternalType and hiding that field; IsModelTypeSupported below
        /// uses it.
        /// </summary>
        public static ModelType InternalType = new ModelType(ParticleModel.InternalType);
        /// <summary>Creates a new instance of GroupRefModel.</summary>
        public GroupRefModel(XBRLFile xbrlFile, NodeObject rootObj, GroupRef groupRef) : base(xbrlFile, rootObj, groupRef)
        {
        }
        public GroupRef GetGroupRef()
        {
            // A null particle casts to null; the accessors below turn that into a null result or a
            // skipped write.
            return (GroupRef)GetParticle();
        }
        public override string GetMaxOccurs()
        {
            // Returns the text as stored, not a number, or null when no reference is wrapped.
            GroupRef groupRef = GetGroupRef();
            if (groupRef != null)
            {
                return groupRef.MaxOccurs;
            }
            return null;
        }
        public override string GetMinOccurs()
        {
            GroupRef groupRef = GetGroupRef();
            if (groupRef != null)
            {
                return groupRef.MinOccurs;
            }
            return null;
        }
        public override void SetMaxOccurs(string integer)
        {
            // The string is stored without parsing; with no reference wrapped, the write is
            // dropped silently.
            GroupRef groupRef = GetGroupRef();
            if (groupRef != null)
            {
                groupRef.MaxOccurs = integer;
            }
        }
        public override void SetMinOccurs(string integer)
        {
            // Independent of SetMaxOccurs, so nothing here keeps minOccurs within maxOccurs.
            GroupRef groupRef = GetGroupRef();
            if (groupRef != null)
            {
                groupRef.MinOccurs = integer;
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
            return new GroupRefModel(GetXbrlFile(), GetRoot(), GetGroupRef());
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.GroupRef512;
        }
        protected override string GetTypeName()
        {
            // ComplexContentModel tells this model apart by GroupRef512, not by this name.
            return "group";
        }
        public override ContentModelType GetChildType()
        {
            return ContentModelType.None;
        }
    }
}
