/*
 * Base for the facet models: it keeps a Facet as the user object, reads and writes its value and
 * fixed flag, and reports every facet as Facet256 with no children. Subclasses supply CloneModel
 * and GetTypeName. SimpleContentModel recognises any of them through Facet256 and casts them to
 * FacetModel. Child insert and remove always throw TaxContentException.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public abstract class FacetModel : ContentModelModel
    {
        protected FacetModel(XBRLFile xbrlFile, NodeObject rootObj, Facet facet) : base(xbrlFile, rootObj, facet)
        {
        }
        public static int InternalChildType = 0;
        public static ModelType InternalType = new ModelType(ContentModelModel.InternalType);
        public Facet GetFacet()
        {
            return (Facet)GetUserObject();
        }
        public bool GetFixed()
        {
            // The fixed flag is read and written through ContentModelUtils, not through a property
            // on the facet.
            return ContentModelUtils.GetFixed(GetFacet());
        }
        public string GetValue()
        {
            // A null facet makes this throw NullReferenceException; unlike the particle models'
            // occurs accessors, there is no null fallback here.
            return GetFacet().Value;
        }
        public void SetFixed(bool boolean)
        {
            ContentModelUtils.SetFixed(GetFacet(), boolean);
        }
        public void SetValue(string str)
        {
            // Writes through SetFactValue rather than assigning Value, the property that GetValue
            // reads.
            GetFacet().SetFactValue(str);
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
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.Facet256;
        }
        public override ContentModelType GetChildType()
        {
            return ContentModelType.None;
        }
    }
}
