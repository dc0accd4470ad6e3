/*
 * Bridges the attribute part of a complex type into the model tree. A model wraps a ComplexType
 * and adds, inserts, removes or tests child models for an any-attribute, attribute declarations
 * and attribute group references by editing that ComplexType. Each Sub method dispatches on the
 * child's ContentModelType and casts the child to the matching model class, so a child reporting
 * one of these kinds must be of that class. Kinds outside the three return false rather than
 * throwing, which leaves subclasses free to handle other children themselves. A matching kind that
 * is duplicated or missing throws TaxContentException.
 */
using System;
using System.Linq;

using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public abstract class ContentTypeModel : DerivedTypeModel
    {
        /// <summary>
        /// Flag set of the child kinds this model takes: the three attribute-related kinds ORed
        /// with one more bit, 8192.
        /// </summary>
        public static int InternalChildType = (int)(ContentModelType.AttrDecl4
                | ContentModelType.AttrGroupRef2048
                | ContentModelType.AnyAttr8) | 8192;

        /// <summary>
        /// Hides the base field and is built from DerivedTypeModel.InternalType, so
        /// IsModelTypeSupported below answers through this level of the type chain.
        /// </summary>
        public static new ModelType InternalType = new ModelType(DerivedTypeModel.InternalType);

        protected ContentTypeModel(XBRLFile xbrlFile, NodeObject rootObj, ComplexType contentModel)
            : base(xbrlFile, rootObj, contentModel)
        {
        }

        public ComplexType GetContentType()
        {
            // The user object is cast here, so a model built around any other XmlSchemaType fails
            // with an InvalidCastException.
            return (ComplexType)base.GetDerivedType();
        }

        protected bool AddChildSub(ContentModelModel contentModelModel)
        {
            // Passes no anchor, which leaves placement to the ComplexType insert methods.
            return this.InsertChildSub(contentModelModel, null);
        }

        protected bool InsertChildSub(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2)
        {
            ComplexType complexType = this.GetContentType();
            // The second model is an anchor, used only when it is the same kind as the first; any
            // other anchor, or null, is passed on as null. Example: inserting an attribute
            // declaration with an attribute-group-ref anchor calls InsertAttrDecl(attribute,
            // null).
            if (contentModelModel1.GetContentModelType() == ContentModelType.AnyAttr8)
            {
                AnyAttribute anyAttribute = ((AnyAttrModel)contentModelModel1).GetAnyAttr();
                // There is a single any-attribute slot, so a second one is refused instead of
                // replacing the first.
                if (complexType.GetAnyAttr() == null)
                {
                    complexType.SetAnyAttr(anyAttribute);
                    return true;
                }
                throw new TaxContentException("any Attribute has already specified");
            }
            else if (contentModelModel1.GetContentModelType() == ContentModelType.AttrDecl4)
            {
                CaltaFen.XBRL.TaxonomyService.Attribute attribute = ((AttrDeclModel)contentModelModel1).GetAttrDecl();
                // The duplicate check runs before the anchor is resolved, so a clash throws
                // without touching the type.
                if (!this.AttrExists(attribute))
                {
                    CaltaFen.XBRL.TaxonomyService.Attribute attribute2 = contentModelModel2 != null
                            && contentModelModel2.GetContentModelType() == ContentModelType.AttrDecl4
                            ? ((AttrDeclModel)contentModelModel2).GetAttrDecl() : null;
                    complexType.InsertAttrDecl(attribute, attribute2);
                    return true;
                }
                throw new TaxContentException("attr Already Exist");
            }
            else if (contentModelModel1.GetContentModelType() != ContentModelType.AttrGroupRef2048)
            {
                return false;
            }
            else
            {
                AttributeGroupRef item = ((AttrGroupRefModel)contentModelModel1).GetAttrGroupRef();
                if (!this.AttrGroupRefExists(item))
                {
                    AttributeGroupRef attributeGroupRef = contentModelModel2 != null
                            && contentModelModel2.GetContentModelType() == ContentModelType.AttrGroupRef2048
                            ? ((AttrGroupRefModel)contentModelModel2).GetAttrGroupRef() : null;
                    complexType.InsertAttrGroupRef(item, attributeGroupRef);
                    return true;
                }
                throw new TaxContentException("attr Group Ref Already Exist");
            }
        }

        protected bool RemoveChildSub(ContentModelModel contentModelModel)
        {
            ComplexType complexType = this.GetContentType();
            if (contentModelModel.GetContentModelType() == ContentModelType.AnyAttr8)
            {
                AnyAttribute anyAttribute = ((AnyAttrModel)contentModelModel).GetAnyAttr();
                // Matched by reference: a different AnyAttribute object with equal content is
                // reported as not found.
                if (complexType.GetAnyAttr() == anyAttribute)
                {
                    complexType.SetAnyAttr(null);
                    return true;
                }
                throw new TaxContentException("any Attr Not Found");
            }
            else if (contentModelModel.GetContentModelType() == ContentModelType.AttrDecl4)
            {
                CaltaFen.XBRL.TaxonomyService.Attribute item = ((AttrDeclModel)contentModelModel).GetAttrDecl();
                if (complexType.RemoveAttrDecl(item))
                {
                    return true;
                }
                throw new TaxContentException("attr Decl Not Found");
            }
            else if (contentModelModel.GetContentModelType() != ContentModelType.AttrGroupRef2048)
            {
                return false;
            }
            else
            {
                AttributeGroupRef groupRef = ((AttrGroupRefModel)contentModelModel).GetAttrGroupRef();
                if (complexType.RemoveAttrGroupRef(groupRef))
                {
                    return true;
                }
                throw new TaxContentException("attr Group Ref Not Found");
            }
        }

        protected bool ContainsChildSub(ContentModelModel contentModelModel)
        {
            ComplexType complexType = this.GetContentType();
            // Membership is tested by reference on the wrapped object, not by name.
            object userObject = contentModelModel.GetUserObject();
            return complexType.GetAnyAttr() == userObject
                    || ((userObject is CaltaFen.XBRL.TaxonomyService.Attribute)
                            && complexType.GetAttrDecls().Contains((CaltaFen.XBRL.TaxonomyService.Attribute)userObject))
                    || ((userObject is AttributeGroupRef)
                            && complexType.GetAttrGroupRefs().Contains((AttributeGroupRef)userObject));
        }

        /// <summary>
        /// Scans the declarations in order and stops at the first decisive item. Reaching the very
        /// instance being added returns false, so an attribute already in the list counts as a
        /// duplicate only if an earlier entry clashes with it. A clash is a key-to-ref, key-to-key
        /// or ref-to-key match through NodeBase.Equal; ref-to-ref is not compared.
        /// </summary>
        private bool AttrExists(CaltaFen.XBRL.TaxonomyService.Attribute attrDecl)
        {
            ComplexType complexType = this.GetContentType();
            foreach (CaltaFen.XBRL.TaxonomyService.Attribute item in complexType.GetAttrDecls())
            {
                if (item == attrDecl)
                {
                    return false;
                }
                if (NodeBase.Equal(item.Key, attrDecl.Ref)
                        || NodeBase.Equal(item.Key, attrDecl.Key)
                        || NodeBase.Equal(item.Ref, attrDecl.Key))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same ordered scan as AttrExists, but here a clash means both references point
        /// to the same group declaration object.
        /// </summary>
        private bool AttrGroupRefExists(AttributeGroupRef attrGroupRef)
        {
            ComplexType complexType = this.GetContentType();
            foreach (AttributeGroupRef item in complexType.GetAttrGroupRefs())
            {
                if (item == attrGroupRef)
                {
                    return false;
                }
                if (item.GetAttrGroupDecl() == attrGroupRef.GetAttrGroupDecl())
                {
                    return true;
                }
            }
            return false;
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            // Answers from this class's own InternalType, not the inherited one.
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
