/*
 * Edits the content of a ComplexType treated as simple content. Facet models go into the type's
 * facet collection, ahead of a given facet when one is passed. Other kinds go to the inherited
 * InsertChildSub, RemoveChildSub and ContainsChildSub. A kind that nothing accepts raises
 * TaxContentException. GetChildType lists facets and attribute kinds but no model groups or group
 * references.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class SimpleContentModel : ContentTypeModel
    {
        /// <summary>
        /// Public, static and writable, so a change is shared by every instance.
        /// </summary>
        public static int InternalChildType = 10508;
        public static ModelType InternalType = new ModelType(ContentTypeModel.InternalType);
        /// <summary>Creates a new instance of SimpleContentModel.</summary>
        public SimpleContentModel(ComplexType simpleContent)
            : this(simpleContent != null ? simpleContent.XBRLFile : null, simpleContent, simpleContent)
        {
        }
        /// <summary>Creates a new instance of SimpleContentModel.</summary>
        public SimpleContentModel(XBRLFile xbrlFile, NodeObject rootObj, ComplexType simpleContent) : base(xbrlFile, rootObj, simpleContent)
        {
        }
        public ComplexType GetSimpleContent()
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
            ComplexType simpleContent = GetSimpleContent();
            // Any FacetModel subclass qualifies, since each reports Facet256; the cast assumes
            // that a model reporting this type is a FacetModel.
            if (contentModelModel1.GetContentModelType() == ContentModelType.Facet256)
            {
                Facet facet = ((FacetModel)contentModelModel1).GetFacet();
                // The second model serves as a position only when it is itself a facet. For
                // example, inserting a pattern before a length model passes the length's facet,
                // while an attribute model or null gives a null position.
                Facet beforeFacet = contentModelModel2 != null && contentModelModel2.GetContentModelType() == ContentModelType.Facet256
                    ? ((FacetModel)contentModelModel2).GetFacet()
                    : null;
                // Facets return right after this insert, so they never reach InsertChildSub.
                simpleContent.GetFacets().Insert(facet, beforeFacet);
                return;
            }
            if (!InsertChildSub(contentModelModel1, contentModelModel2))
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }
        /// <exception cref="T:CaltaFen.XBRL.TaxonomyBusiness.Content.TaxContentException"></exception>
        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            ComplexType simpleContent = GetSimpleContent();
            if (contentModelModel.GetContentModelType() == ContentModelType.Facet256)
            {
                Facet facet = ((FacetModel)contentModelModel).GetFacet();
                // The facet collection is a List<Facet>, so Remove matches with Equals. A
                // facet not in the list throws "facet Not Found" instead of passing quietly.
                if (!simpleContent.GetFacets().Remove(facet))
                {
                    throw new TaxContentException("facet Not Found");
                }
            }
            else if (!RemoveChildSub(contentModelModel))
            {
                // Non-facet kinds reach the inherited helper; a false result means the model is of
                // a kind neither branch handles.
                throw new TaxContentException("unexpected Type Of Child");
            }
        }
        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            ComplexType simpleContent = GetSimpleContent();
            object userObject = contentModelModel.GetUserObject();
            // A facet counts only if the collection exists and contains it; when there is no facet
            // list, the facet test is false and the helper is asked instead.
            return (userObject is Facet && simpleContent.GetFacets() != null && simpleContent.GetFacets().Contains((Facet)userObject))
                || ContainsChildSub(contentModelModel);
        }
        public override ContentModelModel CloneModel()
        {
            return new SimpleContentModel(GetXbrlFile(), GetRoot(), GetSimpleContent());
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.SimpleContent32;
        }
        protected override string GetTypeName()
        {
            return "simpleContent";
        }
        public override ContentModelType GetChildType()
        {
            // Compared with ComplexContentModel, facets are added and model groups, group
            // references and group declarations are left out.
            return ContentModelType.AttrDecl4 | ContentModelType.AnyAttr8 | ContentModelType.Facet256 | ContentModelType.AttrGroupRef2048 | ContentModelType.AttrGroupDecl8192;
        }
    }
}
