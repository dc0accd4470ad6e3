/*
 * Wraps an AnyAttribute schema object as a leaf content-model node that refuses children. Insert
 * and remove always throw TaxContentException, and AddChild throws too because it forwards to
 * InsertChild. ContainsChild is always false. Cloning builds another model over the same file,
 * root and object. The type queries report AnyAttr8 with an empty child set.
 */
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class AnyAttrModel : ContentModelModel
    {
        public static int InternalChildType = 0;
        /// <summary>
        /// Built from ContentModelModel.InternalType and hiding the base field of that name, so
        /// IsModelTypeSupported below consults this class's own ModelType.
        /// </summary>
        public static ModelType InternalType = new ModelType(ContentModelModel.InternalType);
        /// <summary>Creates a new instance of AnyAttrModel.</summary>
        public AnyAttrModel(XBRLFile xbrlFile, NodeObject rootObj, AnyAttribute anyAttr) : base(xbrlFile, rootObj, anyAttr)
        {
        }
        public AnyAttribute GetAnyAttr()
        {
            // A null user object comes back as null; an object of any type other than AnyAttribute
            // throws InvalidCastException.
            return (AnyAttribute)GetUserObject();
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
            return new AnyAttrModel(GetXbrlFile(), GetRoot(), GetAnyAttr());
        }
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.AnyAttr8;
        }
        protected override string GetTypeName()
        {
            return "anyAttribute";
        }
        public override ContentModelType GetChildType()
        {
            return ContentModelType.None;
        }
    }
}
