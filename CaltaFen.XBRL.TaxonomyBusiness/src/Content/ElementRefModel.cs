/*
 * Wraps an element reference as a leaf particle that accepts no children. The minOccurs and
 * maxOccurs accessors read and write the referenced particle's string values. ModelGroupModel
 * calls GetElementRef when deciding whether a referenced element inside a tuple's content is an
 * item or a tuple.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// element
    /// </summary>
    public class ElementRefModel : ParticleModel
    {
        /// <summary>
        /// Zero matches GetChildType returning None.
        /// </summary>
        public static int InternalChildType = 0;
        public static new ModelType InternalType = new ModelType(ParticleModel.InternalType);

        public ElementRefModel(XBRLFile xbrlFile, NodeObject rootObj,
                ElementRef elementRef) : base(xbrlFile, rootObj, elementRef)
        {
        }

        public ElementRef GetElementRef()
        {
            return (ElementRef)GetParticle();
        }

        public override string GetMaxOccurs()
        {
            // Occurs values are strings kept as written; nothing here parses or checks them, and a
            // missing particle gives null.
            ElementRef particle = GetElementRef();
            if (particle != null)
            {
                return particle.MaxOccurs;
            }
            return null;
        }

        public override string GetMinOccurs()
        {
            ElementRef particle = GetElementRef();
            if (particle != null)
            {
                return particle.MinOccurs;
            }
            return null;
        }

        /// <summary>
        /// With no wrapped particle, the value is silently dropped.
        /// </summary>
        public override void SetMaxOccurs(string integer)
        {
            ElementRef particle = GetElementRef();
            if (particle != null)
            {
                particle.MaxOccurs = integer;
            }
        }

        public override void SetMinOccurs(string integer)
        {
            ElementRef particle = GetElementRef();
            if (particle != null)
            {
                particle.MinOccurs = integer;
            }
        }

        public override void AddChild(ContentModelModel contentModelModel)
        {
            InsertChild(contentModelModel, null);
        }

        /// <summary>
        /// Every insert throws, whatever the child is, since an element reference holds no content
        /// of its own.
        /// </summary>
        public override void InsertChild(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2)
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
            // The copy wraps the same ElementRef, so occurs changes made through either wrapper
            // affect both.
            return new ElementRefModel(GetXbrlFile(), GetRoot(), GetElementRef());
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.ElementRef2;
        }

        protected override string GetTypeName()
        {
            return "element";
        }

        public override ContentModelType GetChildType()
        {
            return ContentModelType.None;
        }
    }
}
