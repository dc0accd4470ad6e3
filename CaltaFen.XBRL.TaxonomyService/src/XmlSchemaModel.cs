/*
 * Models XML Schema declarations: simple and complex types, attributes, attribute groups and their
 * references, choice groups, element references, documentation and facets. Types whose content
 * cannot be mapped attribute by attribute implement LoadNode and SaveNode. On load they read the
 * relevant child elements into objects; on save they delete those children before writing the
 * objects back, so old and new content never sit side by side. ComplexType holds one content kind
 * at a time and routes attribute and anyAttribute access either to its simpleContent derivation or
 * to its own fields. BaseType resolves a base type name through the file's prefixes and the DTS
 * type lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 简单类型与复杂类型的基类
    /// </summary>
    [Serializable]
    public abstract class XmlSchemaType : Annotated
    {
        /// <summary>
        /// 基类型的限定名（restriction/extension的base）
        /// </summary>
        public abstract string BaseTypeName { get; }

        /// <summary>
        /// 基类型：DTS中声明的类型；未声明时为只带名称和所在文件的类型
        /// </summary>
        public XmlSchemaType BaseType
        {
            get
            {
                if (string.IsNullOrEmpty(BaseTypeName) || XBRLFile == null)
                    return null;
                // The prefix is resolved through the declaring file's namespace bindings; an
                // unprefixed name uses the empty prefix.
                QName qname = new QName(BaseTypeName);
                string ns = XBRLFile.GetNamespaceOfPrefix(qname.Prefix ?? string.Empty);
                DTS dts = XBRLFile.DTS;
                // Simple types are searched before complex types, and both local name and
                // namespace must match.
                XmlSchemaType found = (XmlSchemaType)dts.SimpleTypeList.FirstOrDefault(t => t.Name == qname.LocalName && t.NameSpaceURI == ns)
                    ?? dts.ComplexTypeList.FirstOrDefault(t => t.Name == qname.LocalName && t.NameSpaceURI == ns);
                // When nothing matches, a new SimpleType is returned holding only the local name
                // and the file registered for that namespace; it is created anew on each read, so
                // results cannot be compared by reference.
                return found ?? new SimpleType { Name = qname.LocalName, XBRLFile = dts.FileManager.GetFileByNameSpace(ns) };
            }
        }
    }

    /// <summary>
    /// xsd:simpleType
    /// </summary>
    [Serializable]
    [NodeSet("xsd:simpleType")]
    public class SimpleType : XmlSchemaType, ILoadAndSaveNode
    {
        /// <summary>
        /// restriction、list或union
        /// </summary>
        public SimpleTypeContent Content { get; set; }

        public override string BaseTypeName
        {
            // Only a restriction names a base; list and union content give null.
            get { return Content is SimpleTypeRestriction ? ((SimpleTypeRestriction)Content).BaseTypeName : null; }
        }

        /// <summary>
        /// restriction的facet；没有restriction时创建一个
        /// </summary>
        public FacetList FacetList
        {
            get
            {
                // Reading the facets of a type with no content gives it an empty restriction as a
                // side effect.
                if (Content == null)
                    Content = new SimpleTypeRestriction { XBRLFile = XBRLFile };
                var restriction = Content as SimpleTypeRestriction;
                // For list or union content a new, detached FacetList is returned on each call, so
                // facets added to it are not stored.
                return restriction == null ? new FacetList() : restriction.FacetList;
            }
        }

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                    continue;
                // Only the last restriction, list or union child is kept; annotation and other
                // children are skipped.
                switch (child.LocalName)
                {
                    case "restriction":
                        Content = (SimpleTypeContent)NodeFactory.CreateObject(typeof(SimpleTypeRestriction), child, file);
                        break;
                    case "list":
                        Content = (SimpleTypeContent)NodeFactory.CreateObject(typeof(XmlSchemaSimpleTypeList), child, file);
                        break;
                    case "union":
                        Content = (SimpleTypeContent)NodeFactory.CreateObject(typeof(SimpleTypeUnion), child, file);
                        break;
                }
            }
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // Old content children are removed first so the rewritten content does not sit beside
            // them; with no Content the type is saved empty.
            NodeBase.DeleteXmlNode(node, "restriction", "list", "union");
            if (Content != null)
                NodeFactory.WriteXmlNodeEx(Content.GetType(), file, node, Content);
        }

        public override string GetContentName()
        {
            return "[simpleType] " + Name;
        }
    }

    /// <summary>
    /// xsd:complexType：直接的模型组、simpleContent或complexContent，以及属性
    /// </summary>
    [Serializable]
    [NodeSet("xsd:complexType")]
    public class ComplexType : XmlSchemaType, ILoadAndSaveNode
    {
        /// <summary>
        /// GetContentType的返回值
        /// </summary>
        public static class ContentType
        {
            /// <summary>
            /// The three content kinds; _contentType holds one of them.
            /// </summary>
            public const short None = 0;
            public const short SimpleContent = 1;
            public const short ComplexContent = 2;
        }

        /// <summary>
        /// Set by LoadNode and SetContentType; decides how BaseTypeName, HasContent and SaveNode
        /// treat the type.
        /// </summary>
        private short _contentType;

        [NodeSet("abstract")]
        public bool? Abstract { get; set; }

        [NodeSet("mixed")]
        public bool? Mixed { get; set; }

        /// <summary>
        /// simpleContent的restriction或extension
        /// </summary>
        public Content Content { get; set; }

        /// <summary>
        /// complexContent的派生方式（restriction或extension）及基类型
        /// </summary>
        public string DerivationMethod { get; set; }

        public string ComplexBaseTypeName { get; set; }

        private GroupBase _modelGroup;
        private GroupRef _groupRef;
        private AnyAttribute _anyAttr;
        /// <summary>
        /// Attribute uses and attribute group references in document order, used for complexContent
        /// and for types with no content.
        /// </summary>
        private List<Annotated> _attributes = new List<Annotated>();

        public override string BaseTypeName
        {
            get
            {
                // For simpleContent the base comes from the derivation object; otherwise the
                // complexContent base is returned, which is null when none was read or set.
                if (_contentType == ContentType.SimpleContent)
                {
                    if (Content is SimpleContentRestriction)
                        return ((SimpleContentRestriction)Content).BaseTypeName;
                    if (Content is SimpleContentExtension)
                        return ((SimpleContentExtension)Content).BaseTypeName;
                }
                return ComplexBaseTypeName;
            }
        }

        public short GetContentType()
        {
            return _contentType;
        }

        /// <summary>
        /// 设为simpleContent（restriction）、complexContent或无
        /// </summary>
        public void SetContentType(short contentType)
        {
            _contentType = contentType;
            // Switching to simpleContent keeps an existing restriction or extension and otherwise
            // creates an empty restriction.
            if (contentType == ContentType.SimpleContent && !(Content is SimpleContentRestriction || Content is SimpleContentExtension))
                Content = new SimpleContentRestriction { XBRLFile = XBRLFile };
            // Any other kind drops the simpleContent derivation, along with its attributes and
            // facets.
            if (contentType != ContentType.SimpleContent)
                Content = null;
            // complexContent defaults to restriction, which is also SaveNode's fallback.
            if (contentType == ContentType.ComplexContent && DerivationMethod == null)
                DerivationMethod = "restriction";
        }

        public void SetContentType(ComplexContentType contentType)
        {
            SetContentType((short)contentType);
        }

        /// <summary>
        /// 是否有simpleContent或complexContent
        /// </summary>
        public bool HasContent
        {
            get { return _contentType != ContentType.None; }
        }

        private List<Annotated> Attributes
        {
            get
            {
                // Attribute edits go to the simpleContent restriction or extension while one is
                // set, and to the type's own list otherwise.
                var restriction = Content as SimpleContentRestriction;
                if (restriction != null)
                    return restriction.AttributeList;
                var extension = Content as SimpleContentExtension;
                return extension != null ? extension.AttributeList : _attributes;
            }
        }

        public AnyAttribute GetAnyAttr()
        {
            // Same routing as Attributes, applied to the anyAttribute wildcard.
            if (Content is SimpleContentRestriction)
                return ((SimpleContentRestriction)Content).AnyAttribute;
            if (Content is SimpleContentExtension)
                return ((SimpleContentExtension)Content).AnyAttribute;
            return _anyAttr;
        }

        public void SetAnyAttr(AnyAttribute anyAttr)
        {
            if (Content is SimpleContentRestriction)
                ((SimpleContentRestriction)Content).AnyAttribute = anyAttr;
            else if (Content is SimpleContentExtension)
                ((SimpleContentExtension)Content).AnyAttribute = anyAttr;
            else
                _anyAttr = anyAttr;
        }

        public List<Attribute> GetAttrDecls()
        {
            return Attributes.OfType<Attribute>().ToList();
        }

        public List<AttributeGroupRef> GetAttrGroupRefs()
        {
            return Attributes.OfType<AttributeGroupRef>().ToList();
        }

        public void InsertAttrDecl(Attribute attr, Attribute before)
        {
            // Moves attr before the given one when present; AttributeUse.Insert handles the
            // end-of-list case.
            AttributeUse.Insert(Attributes, attr, before);
        }

        public bool RemoveAttrDecl(Attribute attr)
        {
            return Attributes.Remove(attr);
        }

        public void InsertAttrGroupRef(AttributeGroupRef groupRef, AttributeGroupRef before)
        {
            AttributeUse.Insert(Attributes, groupRef, before);
        }

        public bool RemoveAttrGroupRef(AttributeGroupRef groupRef)
        {
            return Attributes.Remove(groupRef);
        }

        /// <summary>
        /// simpleContent restriction的facet，其它情况为null
        /// </summary>
        public FacetList GetFacets()
        {
            var restriction = Content as SimpleContentRestriction;
            return restriction == null ? null : restriction.Facets;
        }

        public GroupRef GetGroupRef()
        {
            return _groupRef;
        }

        /// <summary>
        /// 组引用与模型组只能有一个
        /// </summary>
        public void SetGroupRef(GroupRef groupRef)
        {
            _groupRef = groupRef;
            // Setting a group reference clears the model group; setting null leaves the model
            // group alone.
            if (groupRef != null)
                _modelGroup = null;
        }

        public GroupBase GetModelGroup()
        {
            return _modelGroup;
        }

        public void SetModelGroup(GroupBase modelGroup)
        {
            _modelGroup = modelGroup;
            // Setting a model group clears the group reference; null leaves the reference alone.
            if (modelGroup != null)
                _groupRef = null;
        }

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            // Reset so that a type with no content children is read as None.
            _contentType = ContentType.None;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                    continue;
                if (child.LocalName == "simpleContent" || child.LocalName == "complexContent")
                {
                    // The derivation is the first element child that is not an annotation; an
                    // empty simpleContent or complexContent leaves Content or the base unread.
                    XmlNode derivation = child.ChildNodes.Cast<XmlNode>().FirstOrDefault(t => t.NodeType == XmlNodeType.Element && t.LocalName != "annotation");
                    if (child.LocalName == "simpleContent")
                    {
                        _contentType = ContentType.SimpleContent;
                        if (derivation != null)
                            Content = (Content)NodeFactory.CreateObject(derivation.LocalName == "extension" ? typeof(SimpleContentExtension) : typeof(SimpleContentRestriction), derivation, file);
                    }
                    else
                    {
                        _contentType = ContentType.ComplexContent;
                        if (derivation != null)
                        {
                            // The derivation's element name, "restriction" or "extension", is kept
                            // as the method, together with its base attribute.
                            DerivationMethod = derivation.LocalName;
                            ComplexBaseTypeName = NodeBase.GetAttributes(derivation, "base");
                            // complexContent particles and attributes live inside the derivation
                            // element.
                            LoadParticlesAndAttributes(derivation, file);
                        }
                    }
                }
            }
            if (_contentType == ContentType.None)
                LoadParticlesAndAttributes(node, file);
        }

        private void LoadParticlesAndAttributes(XmlNode node, XBRLFile file)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                    continue;
                // A later sequence, choice or all replaces an earlier one; group references go to
                // a separate field.
                switch (child.LocalName)
                {
                    case "sequence":
                        _modelGroup = (GroupBase)NodeFactory.CreateObject(typeof(Sequence), child, file);
                        break;
                    case "choice":
                        _modelGroup = (GroupBase)NodeFactory.CreateObject(typeof(Choice), child, file);
                        break;
                    case "all":
                        _modelGroup = (GroupBase)NodeFactory.CreateObject(typeof(All), child, file);
                        break;
                    case "group":
                        _groupRef = (GroupRef)NodeFactory.CreateObject(typeof(GroupRef), child, file);
                        break;
                    case "anyAttribute":
                        _anyAttr = (AnyAttribute)NodeFactory.CreateObject(typeof(AnyAttribute), child, file);
                        break;
                    default:
                        // Remaining children go to AttributeUse, which accepts attribute and
                        // attributeGroup and returns null for others such as annotation.
                        Annotated attr = AttributeUse.Load(child, file);
                        if (attr != null)
                            _attributes.Add(attr);
                        break;
                }
            }
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // All content-model children are removed before writing, so the saved type holds only
            // what is set now.
            NodeBase.DeleteXmlNode(node, "simpleContent", "complexContent", "sequence", "choice", "all", "group",
                "attribute", "attributeGroup", "anyAttribute");
            XmlNode parent = node;
            if (_contentType == ContentType.SimpleContent)
            {
                parent = node.AppendChild(NodeBase.CreateXmlElement(node.OwnerDocument, "xsd:simpleContent", null));
                if (Content != null)
                    NodeFactory.WriteXmlNodeEx(Content.GetType(), file, parent, Content);
                // simpleContent is complete once its derivation is written; the fields below apply
                // to the other two kinds.
                return;
            }
            if (_contentType == ContentType.ComplexContent)
            {
                parent = node.AppendChild(NodeBase.CreateXmlElement(node.OwnerDocument, "xsd:complexContent", null));
                // complexContent particles and attributes are written inside the derivation
                // element, which defaults to restriction.
                parent = parent.AppendChild(NodeBase.CreateXmlElement(node.OwnerDocument, "xsd:" + (DerivationMethod ?? "restriction"), null));
                NodeBase.SetAttributes(parent, "base", ComplexBaseTypeName);
            }
            // Order follows XML Schema: particle first, then attribute uses, then anyAttribute; if
            // both a model group and a group reference are set, the model group is written.
            if (_modelGroup != null)
                NodeFactory.WriteXmlNodeEx(_modelGroup.GetType(), file, parent, _modelGroup);
            else if (_groupRef != null)
                NodeFactory.WriteXmlNodeEx(typeof(GroupRef), file, parent, _groupRef);
            AttributeUse.Save(parent, file, _attributes);
            if (_anyAttr != null)
                NodeFactory.WriteXmlNodeEx(typeof(AnyAttribute), file, parent, _anyAttr);
        }

        public override string GetContentName()
        {
            return "[complexType] " + Name;
        }
    }

    [Serializable]
    public class ComplexTypeCollection : SchemaCollection<ComplexType>
    {
        internal ComplexTypeCollection(DTS dts)
            : base(dts)
        {
        }
    }

    /// <summary>
    /// 属性声明与属性组引用的读写
    /// </summary>
    internal static class AttributeUse
    {
        internal static Annotated Load(XmlNode node, XBRLFile file)
        {
            // attributeGroup children inside a type are read as references, not declarations.
            if (node.LocalName == "attribute")
                return (Annotated)NodeFactory.CreateObject(typeof(Attribute), node, file);
            if (node.LocalName == "attributeGroup")
                return (Annotated)NodeFactory.CreateObject(typeof(AttributeGroupRef), node, file);
            return null;
        }

        internal static void Save(XmlNode node, XBRLFile file, List<Annotated> attributes)
        {
            foreach (Annotated item in attributes)
            {
                // Each item is written with its runtime type, so declarations and references each
                // use their own mapping.
                NodeFactory.WriteXmlNodeEx(item.GetType(), file, node, item);
            }
        }

        /// <summary>
        /// 插到before之前；before为null或不在列表中时加到末尾
        /// </summary>
        internal static void Insert(List<Annotated> list, Annotated item, Annotated before)
        {
            // Removing first lets the method move an item already in the list: [a, b, c] with
            // Insert(c, b) becomes [a, b], then [a, c, b]. If before is the item itself, it is no
            // longer found and the item goes to the end.
            list.Remove(item);
            int index = before == null ? -1 : list.IndexOf(before);
            if (index < 0)
                list.Add(item);
            else
                list.Insert(index, item);
        }
    }

    /// <summary>
    /// xsd:attribute
    /// </summary>
    [Serializable]
    [NodeSet("xsd:attribute")]
    public class Attribute : Annotated
    {
        [NodeSet("ref")]
        public string Ref { get; set; }

        [NodeSet("type")]
        public string Type { get; set; }

        [NodeSet("use")]
        public string Use { get; set; }

        [NodeSet("default")]
        public string Default { get; set; }

        [NodeSet("fixed")]
        public string Fixed { get; set; }

        [NodeSet(typeof(SimpleType))]
        public SimpleType SimpleType { get; set; }

        public override string GetContentName()
        {
            // A reference shows its ref; a local declaration shows its name.
            return "[attribute] " + (Ref ?? Name);
        }
    }

    /// <summary>
    /// 全局xsd:attributeGroup声明
    /// </summary>
    [Serializable]
    [NodeSet("xsd:attributeGroup")]
    public class AttributeGroup : Annotated, ILoadAndSaveNode
    {
        private List<Annotated> _attributes = new List<Annotated>();

        public AnyAttribute AnyAttribute { get; set; }

        public List<Attribute> GetAttrDecls()
        {
            return _attributes.OfType<Attribute>().ToList();
        }

        public List<AttributeGroupRef> GetAttrGroupRefs()
        {
            return _attributes.OfType<AttributeGroupRef>().ToList();
        }

        public void InsertAttrDecl(Attribute attr, Attribute before)
        {
            AttributeUse.Insert(_attributes, attr, before);
        }

        public bool RemoveAttrDecl(Attribute attr)
        {
            return _attributes.Remove(attr);
        }

        public void InsertAttrGroupRef(AttributeGroupRef groupRef, AttributeGroupRef before)
        {
            AttributeUse.Insert(_attributes, groupRef, before);
        }

        public bool RemoveAttrGroupRef(AttributeGroupRef groupRef)
        {
            return _attributes.Remove(groupRef);
        }

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                    continue;
                // anyAttribute is stored separately; other children go through AttributeUse in
                // document order.
                if (child.LocalName == "anyAttribute")
                {
                    AnyAttribute = (AnyAttribute)NodeFactory.CreateObject(typeof(AnyAttribute), child, file);
                    continue;
                }
                Annotated attr = AttributeUse.Load(child, file);
                if (attr != null)
                    _attributes.Add(attr);
            }
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // Old children are removed, then attributes are written first and anyAttribute last.
            NodeBase.DeleteXmlNode(node, "attribute", "attributeGroup", "anyAttribute");
            AttributeUse.Save(node, file, _attributes);
            if (AnyAttribute != null)
                NodeFactory.WriteXmlNodeEx(typeof(AnyAttribute), file, node, AnyAttribute);
        }

        public override string GetContentName()
        {
            return "[attributeGroup] " + Name;
        }
    }

    /// <summary>
    /// xsd:attributeGroup引用
    /// </summary>
    [Serializable]
    [NodeSet("xsd:attributeGroup")]
    public class AttributeGroupRef : Annotated
    {
        /// <summary>
        /// This class shares its element name with AttributeGroup; which class is used depends on
        /// where the element is read, and AttributeUse.Load makes references.
        /// </summary>
        [NodeSet("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// 按Ref在DTS中找到的属性组声明
        /// </summary>
        public AttributeGroup GetAttrGroupDecl()
        {
            if (string.IsNullOrEmpty(Ref) || XBRLFile == null)
                return null;
            // Ref is matched exactly against each declaration's Key and the first match wins; null
            // with no Ref or no file.
            return XBRLFile.DTS.AttributeGroupList.FirstOrDefault(t => Ref.Equals(t.Key));
        }

        public override string GetContentName()
        {
            return "[attributeGroupRef] " + Ref;
        }
    }

    /// <summary>
    /// xsd:choice
    /// </summary>
    [Serializable]
    [NodeSet("xsd:choice")]
    public class Choice : GroupBase, ILoadAndSaveNode
    {
        /// <summary>
        /// A Sequence does the reading and writing of child particles for this choice.
        /// </summary>
        private readonly Sequence _reader = new Sequence();

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            _reader.LoadNode(node, file);
            // The list read by the Sequence becomes this choice's particle list.
            ParticleList = _reader.ParticleList;
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // Handed back before each save so edits made through ParticleList are written.
            _reader.ParticleList = ParticleList;
            _reader.SaveNode(node, file);
        }

        public override short GetParticleType()
        {
            return 1;
        }

        public override string GetModelGroupName()
        {
            return "choice";
        }

        public override string GetContentName()
        {
            return "[group] Choice";
        }
    }

    /// <summary>
    /// 引用全局元素的xsd:element
    /// </summary>
    [Serializable]
    [NodeSet("xsd:element")]
    public class ElementRef : Particle
    {
        [NodeSet("ref")]
        public string Ref { get; set; }

        public Element GetRefElement()
        {
            // Resolved by key through the DTS element list; null when Ref is empty or the
            // reference has no file.
            if (string.IsNullOrEmpty(Ref) || XBRLFile == null)
                return null;
            return XBRLFile.DTS.ElementList.GetElementByKey(Ref);
        }

        public override short GetParticleType()
        {
            return 5;
        }

        public override string GetContentName()
        {
            return "[elementRef] " + Ref;
        }
    }

    /// <summary>
    /// xsd:documentation
    /// </summary>
    [Serializable]
    [NodeSet("xsd:documentation")]
    public class Documentation : SchemaObject
    {
        [NodeSet("source")]
        public string Source { get; set; }

        [NodeSet("xml:lang")]
        public string Lang { get; set; }

        [NodeSet("")]
        public string Text { get; set; }

        public override string GetContentName()
        {
            return "[documentation]";
        }
    }

    /// <summary>
    /// 约束（facet），值与fixed属性
    /// </summary>
    [Serializable]
    public abstract class Facet : SchemaObject
    {
        public FacetType FacetType { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Kept as the attribute text, not parsed as a boolean.
        /// </summary>
        public string IsFixed { get; set; }

        /// <summary>
        /// schema中的元素本地名，如"minExclusive"
        /// </summary>
        public string GetFacetName()
        {
            switch (FacetType)
            {
                case FacetType.ft_MIN_EXCLUSIVE: return "minExclusive";
                case FacetType.ft_MIN_INCLUSIVE: return "minInclusive";
                case FacetType.ft_MAX_EXCLUSIVE: return "maxExclusive";
                case FacetType.ft_MAX_INCLUSIVE: return "maxInclusive";
                case FacetType.ft_TOTAL_DIGITS: return "totalDigits";
                case FacetType.ft_FRACTION_DIGITS: return "fractionDigits";
                case FacetType.ft_LENGTH: return "length";
                case FacetType.ft_MAX_LENGTH: return "maxLength";
                case FacetType.ft_MIN_LENGTH: return "minLength";
                case FacetType.ft_WHITE_SPACE: return "whiteSpace";
                case FacetType.ft_PATTERN: return "pattern";
                // Every type not listed, ft_ENUMERATION included, maps to "enumeration".
                default: return "enumeration";
            }
        }

        public void SetFactValue(string value)
        {
            Value = value;
        }

        public void SetFixed(string isFixed)
        {
            IsFixed = isFixed;
        }

        public override string GetContentName()
        {
            // An enumeration facet with Value "A" shows "[enumeration] A".
            return "[" + GetFacetName() + "] " + Value;
        }
    }

    [Serializable]
    public class EnumerationFacet : Facet
    {
        public EnumerationFacet()
        {
            FacetType = FacetType.ft_ENUMERATION;
        }
    }

    [Serializable]
    public class FractionDigitsFacet : Facet
    {
        public FractionDigitsFacet()
        {
            FacetType = FacetType.ft_FRACTION_DIGITS;
        }
    }

    /// <summary>
    /// facet列表
    /// </summary>
    [Serializable]
    public class FacetList : List<Facet>
    {
        /// <summary>
        /// 插到before之前；before为null或不在列表中时加到末尾
        /// </summary>
        public void Insert(Facet facet, Facet before)
        {
            // Null is ignored; otherwise the rule matches AttributeUse.Insert, so a facet already
            // in the list is moved rather than duplicated.
            if (facet == null)
                return;
            Remove(facet);
            int index = before == null ? -1 : IndexOf(before);
            if (index < 0)
                Add(facet);
            else
                Insert(index, facet);
        }
    }
}
