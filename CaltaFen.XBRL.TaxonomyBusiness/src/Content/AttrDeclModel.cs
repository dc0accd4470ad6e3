/*
 * Wraps an attribute declaration and lets it hold at most one simple type, either inline or
 * referenced by name. InsertChild and RemoveChild accept only simple-type models and use IsGlobal
 * to decide where the type goes. A global type is stored as its name in Type, and a local one as
 * the object in SimpleType. ContainsChild looks only at the inline slot.
 */
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// attribute
    /// </summary>
    public class AttrDeclModel : ContentModelModel
    {
        /// <summary>
        /// Matches the single flag GetChildType returns, SimpleType16.
        /// </summary>
        public static int InternalChildType = 16;

        public static ModelType InternalType = new ModelType(ContentModelModel.InternalType);

        /// <summary>
        /// The attribute serves as both root and user object; a null attribute gives a null file
        /// instead of throwing here.
        /// </summary>
        public AttrDeclModel(Attribute attrDecl)
            : this(attrDecl == null ? null : attrDecl.XBRLFile, attrDecl, attrDecl)
        {
        }

        public AttrDeclModel(XBRLFile xbrlFile, NodeObject rootObj, Attribute attrDecl)
            : base(xbrlFile, rootObj, attrDecl)
        {
        }

        public Attribute GetAttrDecl()
        {
            return (Attribute)GetUserObject();
        }

        public override void AddChild(ContentModelModel contentModelModel)
        {
            InsertChild(contentModelModel, null);
        }

        public override void InsertChild(ContentModelModel contentModelModel1,
                ContentModelModel contentModelModel2)
        {
            Attribute attrDecl = GetAttrDecl();
            if (contentModelModel1.GetContentModelType() == ContentModelType.SimpleType16)
            {
                SimpleType simpleType = ((SimpleTypeModel)contentModelModel1).GetSimpleType();
                // Either slot being filled blocks a second type, so replacing a type needs
                // RemoveChild first.
                if (attrDecl.SimpleType == null && attrDecl.Type == null)
                {
                    if (contentModelModel1.IsGlobal())
                    {
                        attrDecl.Type = simpleType.Name;
                    }
                    else
                    {
                        attrDecl.SimpleType = simpleType;
                    }
                }
                else
                {
                    throw new TaxContentException("simple Type Already Specified");
                }
            }
            else
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            Attribute attrDecl = GetAttrDecl();
            if (contentModelModel.GetContentModelType() == ContentModelType.SimpleType16)
            {
                SimpleType simpleType = ((SimpleTypeModel)contentModelModel).GetSimpleType();
                // A match is by object identity for an inline type, or by name equality through
                // NodeBase.Equal for a referenced one.
                if (attrDecl.SimpleType == simpleType
                        || NodeBase.Equal(attrDecl.Type, simpleType.Name))
                {
                    // The slot that is cleared follows the child's IsGlobal, not which of the two
                    // tests above matched.
                    if (contentModelModel.IsGlobal())
                    {
                        attrDecl.Type = null;
                    }
                    else
                    {
                        attrDecl.SimpleType = null;
                    }
                }
                else
                {
                    throw new TaxContentException("simple Type Not Found");
                }
            }
            else
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            Attribute attrDecl = GetAttrDecl();
            object userObject = contentModelModel.GetUserObject();
            // A global type stored only by name in Type gives false here, since its object never
            // sits in SimpleType.
            return attrDecl.SimpleType == userObject;
        }

        public override ContentModelModel CloneModel()
        {
            return new AttrDeclModel(GetXbrlFile(), GetRoot(), GetAttrDecl());
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.AttrDecl4;
        }

        protected override string GetTypeName()
        {
            return "attribute";
        }

        public override ContentModelType GetChildType()
        {
            return ContentModelType.SimpleType16;
        }
    }
}
