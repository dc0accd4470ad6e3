/*
 * Builds schema node objects for a given XBRLFile. Each method passes the wanted type to
 * NodeFactory.InternalCreateObject and casts the result back. Most return the bare node. The Ref
 * overloads also copy a target's Key into Ref, and CreateSimpleContent sets the content type, so
 * callers fill in every other property themselves.
 */
using CaltaFen.XBRL.TaxonomyService.Schema;
namespace CaltaFen.XBRL.TaxonomyService.Schema
{
    public class ContentFactory
    {
        #region ComplexContent
        
        /// <summary>
        /// The cast throws InvalidCastException if InternalCreateObject returns an object of
        /// another type than the one requested; the same holds for every method here.
        /// </summary>
        public static Any CreateAny(XBRLFile xbrlFile)
        {
            return (Any)NodeFactory.InternalCreateObject(typeof(Any), xbrlFile);
        }

        public static All CreateAll(XBRLFile xbrlFile)
        {
            return (All)NodeFactory.InternalCreateObject(typeof(All), xbrlFile);
        }
        #endregion

        #region AttributeContent
        /// <summary>
        /// The Any and AnyAttribute builders set no properties of their own and return the node
        /// exactly as the node factory made it.
        /// </summary>
        public static AnyAttribute CreateAnyAttr(XBRLFile xbrlFile)
        {
            return (AnyAttribute)NodeFactory.InternalCreateObject(typeof(AnyAttribute), xbrlFile);
        }

        /// <summary>
        /// 指定xbrlFile创建Attribute
        /// </summary>
        /// <param name="xbrlFile">应用的XBRLFile</param>
        public static Attribute CreateAttrDecl(XBRLFile xbrlFile)
        {
            return (Attribute)NodeFactory.InternalCreateObject(typeof(Attribute), xbrlFile);
        }

        public static AttributeGroup CreateAttrGroupDecl(XBRLFile xbrlFile)
        {
            // Builds the group definition that CreateAttrGroupRef(xbrlFile, group) later points at
            // through its Key.
            return (AttributeGroup)NodeFactory.InternalCreateObject(typeof(AttributeGroup), xbrlFile);
        }

        /// <summary>
        ///     直接指定AttributeGroup的内容
        /// </summary>
        public static AttributeGroupRef CreateAttrGroupRef(XBRLFile xbrlFile, AttributeGroup tarAttrGroup)
        {
            AttributeGroupRef attrGroupRef =
                (AttributeGroupRef)NodeFactory.InternalCreateObject(typeof(AttributeGroupRef), xbrlFile);
            // Ref takes the target group's Key as it reads at this call; a null tarAttrGroup
            // throws NullReferenceException before anything is returned.
            attrGroupRef.Ref = tarAttrGroup.Key;
            return attrGroupRef;
        }

        /// <summary>
        ///     仅创建AttributeGroup的Ref, 稍后再指定content
        /// </summary>
        public static AttributeGroupRef CreateAttrGroupRef(XBRLFile xbrlFile)
        {
            // Leaves Ref unset so it can be assigned once the target group exists.
            return (AttributeGroupRef)NodeFactory.InternalCreateObject(typeof(AttributeGroupRef), xbrlFile);
        }
        #endregion

        #region ComplexType
        /// <summary>
        ///     生成ComplexContent
        /// </summary>
        public static ComplexType CreateComplexContent(XBRLFile xbrlFile)
        {
            // Despite the name, no content type is set here, so the ComplexType keeps whatever its
            // creation gives it; compare CreateSimpleContent.
            return (ComplexType)NodeFactory.InternalCreateObject(typeof(ComplexType), xbrlFile);
        }

        /// <summary>
        ///     生成SimpleContent
        /// </summary>
        public static ComplexType CreateSimpleContent(XBRLFile xbrlFile)
        {
            ComplexType complexContent = (ComplexType)NodeFactory.InternalCreateObject(typeof(ComplexType), xbrlFile);
            // Marks the new ComplexType as simple content; this call is the only difference from
            // CreateComplexContent.
            complexContent.SetContentType(ComplexContentType.cc_SimpleContent);
            return complexContent;
        }
        #endregion

        /// <summary>
        /// 创建SimpleType
        /// </summary>
        public static SimpleType CreateSimpleType(XBRLFile xbrlFile)
        {
            // The SimpleType gets no facets here; the facet builders below create them as separate
            // nodes for the caller to attach.
            return (SimpleType)NodeFactory.InternalCreateObject(typeof(SimpleType), xbrlFile);
        }

        #region Facets
        /// <summary>
        /// 创建Enumeration
        /// </summary>
        public static Facet CreateEnumeration(XBRLFile xbrlFile)
        {
            // Each facet method casts to its concrete facet class, which checks the created type,
            // and then returns the result as the Facet base.
            return (EnumerationFacet)NodeFactory.InternalCreateObject(typeof(EnumerationFacet), xbrlFile);
        }

        /// <summary>
        /// 创建FractionDigits
        /// </summary>
        public static Facet CreateFractionDigits(XBRLFile xbrlFile)
        {
            return (FractionDigitsFacet)NodeFactory.InternalCreateObject(typeof(FractionDigitsFacet), xbrlFile);
        }

        /// <summary>
        /// 创建Length
        /// </summary>
        public static Facet CreateLength(XBRLFile xbrlFile)
        {
            return (LengthFacet)NodeFactory.InternalCreateObject(typeof(LengthFacet), xbrlFile);
        }

        /// <summary>
        /// 创建MaxExclusive
        /// </summary>
        public static Facet CreateMaxExclusive(XBRLFile xbrlFile)
        {
            return (MaxExclusiveFacet)NodeFactory.InternalCreateObject(typeof(MaxExclusiveFacet), xbrlFile);
        }

        /// <summary>
        /// 创建MaxInclusive
        /// </summary>
        public static Facet CreateMaxInclusive(XBRLFile xbrlFile)
        {
            return (MaxInclusiveFacet)NodeFactory.InternalCreateObject(typeof(MaxInclusiveFacet), xbrlFile);
        }

        /// <summary>
        /// 创建MaxLength
        /// </summary>
        public static Facet CreateMaxLength(XBRLFile xbrlFile)
        {
            return (MaxLengthFacet)NodeFactory.InternalCreateObject(typeof(MaxLengthFacet), xbrlFile);
        }

        /// <summary>
        /// 创建MinExclusive
        /// </summary>
        public static Facet CreateMinExclusive(XBRLFile xbrlFile)
        {
            return (MinExclusiveFacet)NodeFactory.InternalCreateObject(typeof(MinExclusiveFacet), xbrlFile);
        }

        /// <summary>
        /// 创建MinInclusive
        /// </summary>
        public static Facet CreateMinInclusive(XBRLFile xbrlFile)
        {
            return (MinInclusiveFacet)NodeFactory.InternalCreateObject(typeof(MinInclusiveFacet), xbrlFile);
        }

        /// <summary>
        /// 创建MinLength
        /// </summary>
        public static Facet CreateMinLength(XBRLFile xbrlFile)
        {
            return (MinLengthFacet)NodeFactory.InternalCreateObject(typeof(MinLengthFacet), xbrlFile);
        }

        /// <summary>
        /// 创建Pattern
        /// </summary>
        public static Facet CreatePattern(XBRLFile xbrlFile)
        {
            return (PatternFacet)NodeFactory.InternalCreateObject(typeof(PatternFacet), xbrlFile);
        }

        /// <summary>
        /// 创建TotalDigits
        /// </summary>
        public static Facet CreateTotalDigits(XBRLFile xbrlFile)
        {
            return (TotalDigitsFacet)NodeFactory.InternalCreateObject(typeof(TotalDigitsFacet), xbrlFile);
        }

        /// <summary>
        /// 创建WhiteSpace
        /// </summary>
        public static Facet CreateWhiteSpace(XBRLFile xbrlFile)
        {
            return (WhiteSpaceFacet)NodeFactory.InternalCreateObject(typeof(WhiteSpaceFacet), xbrlFile);
        }
        #endregion

        #region ModelGroup
        /// <summary>
        ///     通过name=GroupName设置
        ///     定义group
        /// </summary>
        public static Group CreateGroupDecl(XBRLFile xbrlFile)
        {
            // Returns the Group with no name set; CreateGroupRef(xbrlFile, group) reads its Key,
            // so set what the Key depends on before building references to it.
            return (Group)NodeFactory.InternalCreateObject(typeof(Group), xbrlFile);
        }
        #endregion
        #region Element
        public static Element CreateElementDecl(XBRLFile xbrlFile)
        {
            // The returned Element is the target that CreateElementRef expects, and its Key
            // becomes that reference's Ref.
            return (Element)NodeFactory.InternalCreateObject(typeof(Element), xbrlFile);
        }

        public static ElementRef CreateElementRef(XBRLFile xbrlFile, Element tarElem)
        {
            ElementRef element =
                (ElementRef)NodeFactory.InternalCreateObject(typeof(ElementRef), xbrlFile);
            // Ref gets the target element's Key as it reads now; a null tarElem throws
            // NullReferenceException once the ElementRef has already been created.
            element.Ref = tarElem.Key;
            return element;
        }
        #endregion
        #region GroupRef
        /// <summary>
        ///     通过name或ref设置
        /// </summary>
        public static GroupRef CreateGroupRef(XBRLFile xbrlFile)
        {
            // Leaves Ref unset, for a caller that names the group or assigns Ref later.
            return (GroupRef)NodeFactory.InternalCreateObject(typeof(GroupRef), xbrlFile);
        }

        public static GroupRef CreateGroupRef(XBRLFile xbrlFile, Group tarGroup)
        {
            GroupRef groupRef =
                (GroupRef)NodeFactory.InternalCreateObject(typeof(GroupRef), xbrlFile);
            // Follows the same pattern as the other Ref builders: the target group's Key becomes
            // Ref, and a null tarGroup throws NullReferenceException.
            groupRef.Ref = tarGroup.Key;
            return groupRef;
        }
        #endregion

        #region Model Structrue
        /// <summary>
        /// 创建Choice
        /// </summary>
        public static Choice CreateChoice(XBRLFile xbrlFile)
        {
            // No particles or attributes are set here; Choice and Sequence are returned as
            // created.
            return (Choice)NodeFactory.InternalCreateObject(typeof(Choice), xbrlFile);
        }

        /// <summary>
        /// 创建Sequence
        /// </summary>
        public static Sequence CreateSequence(XBRLFile xbrlFile)
        {
            return (Sequence)NodeFactory.InternalCreateObject(typeof(Sequence), xbrlFile);
        }
        #endregion

        #region 其他
        /// <summary>
        /// 创建Appinfo
        /// </summary>
        public static Appinfo CreateAppinfo(XBRLFile xbrlFile)
        {
            // Returned as created, with no content filled in by this factory.
            return (Appinfo)NodeFactory.InternalCreateObject(typeof(Appinfo), xbrlFile);
        }
        #endregion
    }
}
