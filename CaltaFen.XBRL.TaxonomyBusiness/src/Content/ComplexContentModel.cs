/*
 * Edits the content of a ComplexType treated as complex content. A model group and a group
 * reference each fill one slot on the type, and other child kinds go to the inherited
 * InsertChildSub, RemoveChildSub and ContainsChildSub. Insert fails if the slot is already filled,
 * and remove fails unless the slot holds that object. Either throws TaxContentException for kinds
 * nothing accepts.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class ComplexContentModel : ContentTypeModel
    {
        /// <summary>
        /// Public, static and writable, so a change made anywhere applies to every instance.
        /// </summary>
        public static int InternalChildType = 14988;
        public static ModelType InternalType = new ModelType(ContentTypeModel.InternalType);
        /// <summary>Creates a new instance of ComplexContentModel.</summary>
        public ComplexContentModel(ComplexType complexContent)
            : this(complexContent != null ? complexContent.XBRLFile : null, complexContent, complexContent)
        {
        }
        /// <summary>Creates a new instance of ComplexContentModel.</summary>
        public ComplexContentModel(XBRLFile xbrlFile, NodeObject rootObj, ComplexType complexContent) : base(xbrlFile, rootObj, complexContent)
        {
        }
        public ComplexType GetComplexContent()
        {
            return GetContentType();
        }
        public override void AddChild(ContentModelModel contentModelModel)
        {
            InsertChild(contentModelModel, null);
        }
        /// <exception cref="T:CaltaFen.XBRL.TaxonomyBusiness.Content.TaxContentException"></exception>
        public override void InsertChild(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2)
        {
            ComplexType complexContent = GetComplexContent();
            // The cast assumes any model reporting ModelGroup128 is a ModelGroupModel. The second
            // argument is ignored for this kind and for group references, because each fills a
            // single slot.
            if (contentModelModel1.GetContentModelType() == ContentModelType.ModelGroup128)
            {
                GroupBase group = ((ModelGroupModel)contentModelModel1).Group;
                // Only an empty slot is filled: inserting a second group, even the same one again,
                // throws rather than replacing it.
                if (complexContent.GetModelGroup() == null)
                {
                    complexContent.SetModelGroup(group);
                    return;
                }
                throw new TaxContentException("model Group Already Specified");
            }
            if (contentModelModel1.GetContentModelType() == ContentModelType.GroupRef512)
            {
                GroupRef groupRef = ((GroupRefModel)contentModelModel1).GetGroupRef();
                // The group-reference slot is checked on its own, so a type may end up holding
                // both a model group and a group reference.
                if (complexContent.GetGroupRef() == null)
                {
                    complexContent.SetGroupRef(groupRef);
                    return;
                }
                throw new TaxContentException("group Ref Already Specified");
            }
            // Every other kind goes to the inherited helper; a false result means no handler took
            // it, and the insert fails.
            if (!InsertChildSub(contentModelModel1, contentModelModel2))
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }
        /// <exception cref="T:CaltaFen.XBRL.TaxonomyBusiness.Content.TaxContentException"></exception>
        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            ComplexType complexContent = GetComplexContent();
            if (contentModelModel.GetContentModelType() == ContentModelType.ModelGroup128)
            {
                GroupBase group = ((ModelGroupModel)contentModelModel).Group;
                // Removal clears the slot only when it holds this group; otherwise the slot is
                // left unchanged and "model Group Not Found" is thrown.
                if (complexContent.GetModelGroup() == group)
                {
                    complexContent.SetModelGroup(null);
                    return;
                }
                throw new TaxContentException("model Group Not Found");
            }
            if (contentModelModel.GetContentModelType() == ContentModelType.GroupRef512)
            {
                GroupRef groupRef = ((GroupRefModel)contentModelModel).GetGroupRef();
                // Same rule for the group-reference slot: a mismatch throws instead of clearing a
                // different reference.
                if (complexContent.GetGroupRef() == groupRef)
                {
                    complexContent.SetGroupRef(null);
                    return;
                }
                throw new TaxContentException("group Ref Not Found");
            }
            if (!RemoveChildSub(contentModelModel))
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }
        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            ComplexType complexContent = GetComplexContent();
            object userObject = contentModelModel.GetUserObject();
            // Because userObject is typed object, each == here compares references; the two slots
            // are checked first, then the inherited helper.
            return complexContent.GetModelGroup() == userObject
                || complexContent.GetGroupRef() == userObject
                || ContainsChildSub(contentModelModel);
        }
        public override ContentModelModel CloneModel()
        {
            return new ComplexContentModel(GetXbrlFile(), GetRoot(), GetComplexContent());
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.ComplexContent64;
        }
        protected override string GetTypeName()
        {
            return "complexContent";
        }
        public override ContentModelType GetChildType()
        {
            // Facets are not among these seven kinds, unlike SimpleContentModel, which takes
            // facets but no model groups or group references.
            return ContentModelType.AttrDecl4 | ContentModelType.AnyAttr8 | ContentModelType.ModelGroup128 | ContentModelType.GroupRef512 | ContentModelType.AttrGroupRef2048 | ContentModelType.GroupDecl4096 | ContentModelType.AttrGroupDecl8192;
        }
    }
}
