/*
 * Wraps an attributeGroup declaration and edits its three kinds of content: one optional
 * any-attribute, a list of attribute declarations, and a list of attributeGroup references.
 * InsertChild dispatches on the child's content-model type and rejects duplicates through
 * AttrExists and AttrGroupRefExists. It leaves the ordering to the group's own InsertAttrDecl and
 * InsertAttrGroupRef. RemoveChild mirrors the same dispatch and throws when the item is not
 * present. Each branch reads the wrapped AttributeGroup afresh through GetUserObject, so the
 * wrapper itself holds no list state.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// attributeGroup
    /// </summary>
    public class AttrGroupDeclModel : ContentModelModel
    {
        /// <summary>
        /// Equals 4 + 8 + 2048 + 8192, the numeric suffixes of the four flags GetChildType returns.
        /// </summary>
        public static int InternalChildType = 10252;

        public static ModelType InternalType = new ModelType(ContentModelModel.InternalType);

        /// <summary>
        /// The group serves as both root and user object; a null group yields a null file.
        /// </summary>
        public AttrGroupDeclModel(AttributeGroup attrGroupDecl)
            : this(attrGroupDecl == null ? null : attrGroupDecl.XBRLFile,
                    attrGroupDecl, attrGroupDecl)
        {
        }

        public AttrGroupDeclModel(XBRLFile xbrlFile, NodeObject rootObj,
                AttributeGroup attrGroupDecl)
            : base(xbrlFile, rootObj, attrGroupDecl)
        {
        }

        public AttributeGroup GetAttrGroupDecl()
        {
            return (AttributeGroup)GetUserObject();
        }

        public override void AddChild(ContentModelModel contentModelModel)
        {
            InsertChild(contentModelModel, null);
        }

        public override void InsertChild(ContentModelModel contentModelModel1,
                ContentModelModel contentModelModel2)
        {
            AttributeGroup attrGroupDecl = GetAttrGroupDecl();
            if (contentModelModel1.GetContentModelType() == ContentModelType.AnyAttr8)
            {
                AnyAttribute anyAttr = ((AnyAttrModel)contentModelModel1).GetAnyAttr();
                // Only one any-attribute is kept; a second insert throws until the first is
                // removed.
                if (attrGroupDecl.AnyAttribute == null)
                {
                    attrGroupDecl.AnyAttribute = anyAttr;
                    return;
                }
                throw new TaxContentException("any Attr Already Specified");
            }
            else if (contentModelModel1.GetContentModelType() == ContentModelType.AttrDecl4)
            {
                Attribute attrDecl = ((AttrDeclModel)contentModelModel1).GetAttrDecl();
                if (AttrExists(attrDecl))
                {
                    throw new TaxContentException("attr Decl Already Exist");
                }
                // The anchor is used only when it is also an attribute declaration; any other
                // second model, or null, gives a null anchor.
                Attribute beforeAttrDecl = contentModelModel2 != null
                    && contentModelModel2.GetContentModelType() == ContentModelType.AttrDecl4 ?
                        ((AttrDeclModel)contentModelModel2).GetAttrDecl() : null;
                attrGroupDecl.InsertAttrDecl(attrDecl, beforeAttrDecl);
                return;
            }
            else if (contentModelModel1.GetContentModelType()
                    == ContentModelType.AttrGroupRef2048)
            {
                AttributeGroupRef attrGroupRef = ((AttrGroupRefModel)contentModelModel1).GetAttrGroupRef();
                if (AttrGroupRefExists(attrGroupRef))
                {
                    throw new TaxContentException("attr Group Ref Already Exist");
                }
                // Same anchor rule as for attribute declarations: only another attributeGroup
                // reference is passed on as the position.
                AttributeGroupRef beforeAttrGroupRef =
                        contentModelModel2 != null
                                && contentModelModel2.GetContentModelType()
                                == ContentModelType.AttrGroupRef2048 ?
                        ((AttrGroupRefModel)contentModelModel2).GetAttrGroupRef() : null;
                attrGroupDecl.InsertAttrGroupRef(attrGroupRef, beforeAttrGroupRef);
                return;
            }
            else
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            AttributeGroup attrGroupDecl = GetAttrGroupDecl();
            if (contentModelModel.GetContentModelType() == ContentModelType.AnyAttr8)
            {
                AnyAttribute anyAttr = ((AnyAttrModel)contentModelModel).GetAnyAttr();
                // The any-attribute is matched by object identity, not by content.
                if (attrGroupDecl.AnyAttribute == anyAttr)
                {
                    attrGroupDecl.AnyAttribute = null;
                    return;
                }
                throw new TaxContentException("any Attr Not Found");
            }
            else if (contentModelModel.GetContentModelType() == ContentModelType.AttrDecl4)
            {
                Attribute attrDecl = ((AttrDeclModel)contentModelModel).GetAttrDecl();
                // A false result from the group's removal becomes an exception, so callers never
                // get a silent no-op.
                if (!attrGroupDecl.RemoveAttrDecl(attrDecl))
                {
                    throw new TaxContentException("attr Decl Not Found");
                }
            }
            else if (contentModelModel.GetContentModelType()
                    == ContentModelType.AttrGroupRef2048)
            {
                AttributeGroupRef attrGroupRef = ((AttrGroupRefModel)contentModelModel).GetAttrGroupRef();
                if (!attrGroupDecl.RemoveAttrGroupRef(attrGroupRef))
                {
                    throw new TaxContentException("attr Group Ref Not Found");
                }
            }
            else
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            AttributeGroup attrGroupDecl = GetAttrGroupDecl();
            object userObject = contentModelModel.GetUserObject();
            // Only the any-attribute slot is checked here; attribute declarations and references
            // held in the lists give false.
            return attrGroupDecl.AnyAttribute == userObject;
        }
        
        private bool AttrExists(Attribute attrDecl)
        {
            AttributeGroup attrGroupDecl = GetAttrGroupDecl();
            foreach (Attribute decl in attrGroupDecl.GetAttrDecls())
            {
                if (decl == attrDecl)
                {
                    return false;
                }
                // Two declarations clash when their Ref values or their Name values are equal
                // under NodeBase.Equal; the first clash found returns true.
                if (NodeBase.Equal(decl.Ref, attrDecl.Ref)
                    || NodeBase.Equal(decl.Name, attrDecl.Name))
                {
                    return true;
                }
            }
            return false;
        }

        private bool AttrGroupRefExists(AttributeGroupRef attrGroupRef)
        {
            AttributeGroup attrGroupDecl = GetAttrGroupDecl();
            List<AttributeGroupRef> attrGroupRefs = attrGroupDecl.GetAttrGroupRefs();
            int size = attrGroupRefs.Count;
            for (int i = 0; i < size; i++)
            {
                AttributeGroupRef existingRef = attrGroupRefs[i];
                if (existingRef == attrGroupRef)
                {
                    return false;
                }
                // Two references count as duplicates when they resolve to the same declaration
                // object, even if the reference objects themselves differ.
                if (existingRef.GetAttrGroupDecl()
                    == attrGroupRef.GetAttrGroupDecl())
                {
                    return true;
                }
            }
            return false;
        }

        public override ContentModelModel CloneModel()
        {
            return new AttrGroupDeclModel(GetXbrlFile(), GetRoot(), GetAttrGroupDecl());
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.AttrGroupDecl8192;
        }

        protected override string GetTypeName()
        {
            return "attrGroup";
        }

        public override ContentModelType GetChildType()
        {
            return ContentModelType.AttrDecl4
                    | ContentModelType.AnyAttr8
                    | ContentModelType.AttrGroupRef2048
                    | ContentModelType.AttrGroupDecl8192
                    ;
        }
    }
}
