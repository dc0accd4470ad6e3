/*
 * Wraps a reference to an attributeGroup as a leaf of the content-model tree. It accepts no
 * children: every insert or removal throws, ContainsChild is always false, and GetChildType
 * reports None. A parent AttrGroupDeclModel reads the wrapped reference through GetAttrGroupRef
 * when adding or removing it.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// attributeGroup
    /// </summary>
    public class AttrGroupRefModel : ContentModelModel
    {
        /// <summary>
        /// Zero matches the None child type, meaning no child flag is allowed.
        /// </summary>
        public static int InternalChildType = 0;
        public static ModelType InternalType = new ModelType(ContentModelModel.InternalType);

        public AttrGroupRefModel(XBRLFile xbrlFile, NodeObject rootObj,
                AttributeGroupRef attrGroupRef)
            : base(xbrlFile, rootObj, attrGroupRef)
        {
        }

        public AttributeGroupRef GetAttrGroupRef()
        {
            return (AttributeGroupRef)GetUserObject();
        }
        public override void AddChild(ContentModelModel contentModelModel)
        {
            InsertChild(contentModelModel, null);
        }
        public override void InsertChild(ContentModelModel contentModelModel1,
                ContentModelModel contentModelModel2)
        {
            throw new TaxContentException("unexpected Type Of Child");
        }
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
            // The copy wraps the same reference object rather than a new one.
            return new AttrGroupRefModel(GetXbrlFile(), GetRoot(), GetAttrGroupRef());
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.AttrGroupRef2048;
        }
        protected override string GetTypeName()
        {
            return "attributeGroup";
        }
        public override ContentModelType GetChildType()
        {
            return ContentModelType.None;
        }
    }
}
