/*
 * Wraps a SimpleType in the content-model tree and lets facet models, its only child kind, be
 * inserted, removed and tested against the type's FacetList. Once a child's kind is Facet256, the
 * child methods cast it to FacetModel; any other kind throws TaxContentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class SimpleTypeModel : DerivedTypeModel
    {
        public static int InternalChildType = (int)ContentModelType.Facet256;

        public static new ModelType InternalType = new ModelType(DerivedTypeModel.InternalType);

        /// <summary>
        /// The simple type serves as both root and user object, and its file is taken from it.
        /// </summary>
        public SimpleTypeModel(SimpleType simpleType)
            : this(simpleType != null ? simpleType.XBRLFile : null, simpleType, simpleType)
        {
        }

        public SimpleTypeModel(XBRLFile xbrlFile, NodeObject rootObj, SimpleType simpleModel)
            : base(xbrlFile, rootObj, simpleModel)
        {
        }

        public SimpleType GetSimpleType()
        {
            return (SimpleType)base.GetDerivedType();
        }

        public override void AddChild(ContentModelModel contentModelModel)
        {
            this.InsertChild(contentModelModel, null);
        }

        public override void InsertChild(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2)
        {
            SimpleType simpleType = this.GetSimpleType();
            if (contentModelModel1.GetContentModelType() == ContentModelType.Facet256)
            {
                Facet facet = ((FacetModel)contentModelModel1).GetFacet();
                // The anchor facet is used only when the second model is also a facet; otherwise
                // null is passed to FacetList.Insert. No duplicate check is made before inserting.
                Facet facet2 = contentModelModel2 != null && contentModelModel2.GetContentModelType() == ContentModelType.Facet256
                                    ? ((FacetModel)contentModelModel2).GetFacet()
                                    : null;
                simpleType.FacetList.Insert(facet, facet2);
                return;
            }
            throw new TaxContentException("unexpected Type Of Child");
        }

        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            SimpleType simpleType = this.GetSimpleType();
            if (contentModelModel.GetContentModelType() == ContentModelType.Facet256)
            {
                Facet item = ((FacetModel)contentModelModel).GetFacet();
                // Removal relies on the FacetList's own lookup, and a facet the list does not hold
                // throws rather than being ignored.
                if (simpleType.FacetList.Remove(item) == false)
                {
                    throw new TaxContentException("facet Not Found");
                }
                return;
            }
            throw new TaxContentException("unexpected Type Of Child");
        }

        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            SimpleType simpleType = this.GetSimpleType();
            object userObject = contentModelModel.GetUserObject();
            // Non-facet user objects give false instead of throwing.
            return userObject is Facet && simpleType.FacetList.Contains((Facet)userObject);
        }

        public override ContentModelModel CloneModel()
        {
            // The clone shares the same SimpleType instance with this model, so edits through
            // either one change the same type.
            return new SimpleTypeModel(GetXbrlFile(), GetRoot(), GetSimpleType());
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.SimpleType16;
        }

        protected override string GetTypeName()
        {
            return "simpleType";
        }

        public override ContentModelType GetChildType()
        {
            return ContentModelType.Facet256;
        }
    }
}
