/*
 * Lets an element declaration sit in the content-model tree with at most one type child: a simple
 * type, or a complex type reached through a simple-content or complex-content model. InsertChild
 * and RemoveChild choose the allowed child kind from the element's item, tuple and part flags.
 * They then either record a global type as a namespace-and-name reference or embed a local type in
 * the element. Occurrence bounds are read and written directly on the wrapped Element as strings,
 * and each of those accessors does nothing when no element is wrapped.
 */
using System;
using System.Linq;

using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class ElementDeclModel : ParticleModel
    {
        /// <summary>
        /// The same three kinds that GetChildType returns at the end of the class.
        /// </summary>
        public static int InternalChildType = (int)(ContentModelType.SimpleType16
                | ContentModelType.SimpleContent32
                | ContentModelType.ComplexContent64);

        public static new ModelType InternalType = new ModelType(ParticleModel.InternalType);

        /// <summary>
        /// Builds a model with no file, root or element. The child methods dereference the element,
        /// so one must be set through SetElementDecl before they are used.
        /// </summary>
        public ElementDeclModel()
            : this(null, null, null)
        {
        }

        /// <summary>
        /// The element serves as both root and user object, and its file is taken from it.
        /// </summary>
        public ElementDeclModel(Element elementDecl)
            : this(elementDecl != null ? elementDecl.XBRLFile : null, elementDecl, elementDecl)
        {
        }

        public ElementDeclModel(XBRLFile xbrlFile, NodeObject rootObj, Element elementDecl)
            : base(xbrlFile, rootObj, elementDecl)
        {
        }

        public Element GetElementDecl()
        {
            return (Element)GetUserObject();
        }

        /// <summary>
        /// Keeps file, root and user object in step. The root is the element itself only when its
        /// file lists it among its element declarations, and null otherwise; a null element clears
        /// all three.
        /// </summary>
        public void SetElementDecl(Element elementDecl)
        {
            if (elementDecl != null)
            {
                this.SetXbrlFile(elementDecl.XBRLFile);
                this.SetRoot(elementDecl.XBRLFile.GetElementDecls().Contains(elementDecl) ? elementDecl : null);
            }
            else
            {
                this.SetXbrlFile(null);
                this.SetRoot(null);
            }
            this.SetUserObject(elementDecl);
        }

        /// <summary>
        /// Returned unparsed, as stored on the element; null when no element is wrapped.
        /// </summary>
        public override string GetMaxOccurs()
        {
            Element elementDecl = this.GetElementDecl();
            if (elementDecl != null)
            {
                return elementDecl.MaxOccurs;
            }
            return null;
        }

        public override string GetMinOccurs()
        {
            Element elementDecl = this.GetElementDecl();
            if (elementDecl != null)
            {
                return elementDecl.MinOccurs;
            }
            return null;
        }

        /// <summary>
        /// Stores the string without validation, and silently does nothing when no element is
        /// wrapped.
        /// </summary>
        public override void SetMaxOccurs(string integer)
        {
            Element elementDecl = this.GetElementDecl();
            if (elementDecl != null)
            {
                elementDecl.MaxOccurs = integer;
            }
        }

        public override void SetMinOccurs(string integer)
        {
            Element elementDecl = this.GetElementDecl();
            if (elementDecl != null)
            {
                elementDecl.MinOccurs = integer;
            }
        }

        public override void AddChild(ContentModelModel contentModelModel)
        {
            this.InsertChild(contentModelModel, null);
        }

        public override void InsertChild(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2)
        {
            Element elementDecl = this.GetElementDecl();
            // && binds tighter than ||, so this reads as: a non-tuple, non-part element with a
            // simple-content child, or a non-item, non-part element with a complex-content child.
            // Such a child must be a ContentTypeModel, or the cast below throws.
            if (elementDecl.IsTuple() == false && elementDecl.IsPart() == false
                    && contentModelModel1.GetContentModelType() == ContentModelType.SimpleContent32
                    || elementDecl.IsItem() == false && elementDecl.IsPart() == false
                    && contentModelModel1.GetContentModelType() == ContentModelType.ComplexContent64)
            {
                ComplexType xmlSchemaType = ((ContentTypeModel)contentModelModel1).GetContentType();
                // The type slot counts as free only when there is no embedded content type and no
                // named type reference; otherwise the element already has a type and the insert
                // throws.
                if (elementDecl.GetContentType() == null
                        && elementDecl.GetTypeNamespaceURI() == null && elementDecl.GetTypeLocalName() == null)
                {
                    // A global type is referenced by its namespace and name rather than copied
                    // into the element, while a local one is embedded. The anchor argument is
                    // never used here.
                    if (contentModelModel1.IsGlobal())
                    {
                        elementDecl.SetType(xmlSchemaType.NameSpaceURI, xmlSchemaType.Name);
                        return;
                    }
                    elementDecl.SetContentType(xmlSchemaType);
                    return;
                }
                throw new TaxContentException("content Type Already Specified");
            }
            // Simple types are accepted only for elements that are neither items nor tuples.
            if (elementDecl.IsItem() == false && elementDecl.IsTuple() == false
                    && contentModelModel1.GetContentModelType() == ContentModelType.SimpleType16)
            {
                SimpleType simpleType = ((SimpleTypeModel)contentModelModel1).GetSimpleType();
                if (elementDecl.GetSimpleType() == null
                        && elementDecl.GetTypeNamespaceURI() == null && elementDecl.GetTypeLocalName() == null)
                {
                    if (contentModelModel1.IsGlobal())
                    {
                        elementDecl.SetType(simpleType.NameSpaceURI, simpleType.Name);
                        return;
                    }
                    elementDecl.SetSimpleType(simpleType);
                    return;
                }
                throw new TaxContentException("simple Type Already Specified");
            }
            throw new TaxContentException("unexpected Type Of Child");
        }

        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            Element elementDecl = this.GetElementDecl();
            if (elementDecl.IsTuple() == false && elementDecl.IsPart() == false
                    && contentModelModel.GetContentModelType() == ContentModelType.SimpleContent32
                    || elementDecl.IsItem() == false && elementDecl.IsPart() == false
                    && contentModelModel.GetContentModelType() == ContentModelType.ComplexContent64)
            {
                ComplexType xmlSchemaType = ((ContentTypeModel)contentModelModel).GetContentType();
                // Matches either the embedded instance, or a named reference whose namespace and
                // non-null local name agree with the child's, compared through
                // ContentModelUtils.StrEquals. Example: an element typed as {ns}T and a child
                // complex type with NameSpaceURI ns and Name T match, so the reference is cleared.
                if (elementDecl.GetContentType() == xmlSchemaType
                        || ContentModelUtils.StrEquals(elementDecl.GetTypeNamespaceURI(), xmlSchemaType.NameSpaceURI) && elementDecl.GetTypeLocalName() != null
                        && ContentModelUtils.StrEquals(elementDecl.GetTypeLocalName(), xmlSchemaType.Name))
                {
                    // Clears the same place the insert wrote to: a global child clears the named
                    // reference, and a local one clears the embedded type.
                    if (contentModelModel.IsGlobal())
                    {
                        elementDecl.SetType(null, null);
                        return;
                    }
                    elementDecl.SetContentType(null);
                    return;
                }
                throw new TaxContentException("content Type Not Found");
            }
            if (elementDecl.IsItem() == false && elementDecl.IsTuple() == false
                    && contentModelModel.GetContentModelType() == ContentModelType.SimpleType16)
            {
                SimpleType simpleType = ((SimpleTypeModel)contentModelModel).GetSimpleType();
                if (elementDecl.GetSimpleType() == simpleType
                        || ContentModelUtils.StrEquals(elementDecl.GetTypeNamespaceURI(), simpleType.NameSpaceURI)
                        && elementDecl.GetTypeLocalName() != null
                        && ContentModelUtils.StrEquals(elementDecl.GetTypeLocalName(), simpleType.Name))
                {
                    if (contentModelModel.IsGlobal())
                    {
                        elementDecl.SetType(null, null);
                        return;
                    }
                    elementDecl.SetSimpleType(null);
                    return;
                }
                throw new TaxContentException("simple Type Not Found");
            }
            throw new TaxContentException("unexpected Type Of Child");
        }

        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            Element elementDecl = this.GetElementDecl();
            object userObject = contentModelModel.GetUserObject();

            // Only embedded types are found, by reference; a type attached as a named reference is
            // not reported as contained.
            return elementDecl.GetContentType() == userObject || elementDecl.GetSimpleType() == userObject;
        }

        public override ContentModelModel CloneModel()
        {
            // The clone shares the same Element instance, so edits made through either model
            // change the same declaration.
            return new ElementDeclModel(GetXbrlFile(), GetRoot(), GetElementDecl());
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.ElementDecl1;
        }

        protected override string GetTypeName()
        {
            return "element";
        }

        public override ContentModelType GetChildType()
        {
            // Must agree with InternalChildType above.
            return ContentModelType.SimpleType16 | ContentModelType.SimpleContent32
                    | ContentModelType.ComplexContent64;
        }
    }
}
