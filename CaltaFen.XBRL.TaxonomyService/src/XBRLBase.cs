/*
 * Maps XBRL taxonomy XML to .NET objects and back, driven by NodeSetAttribute markers that a
 * static registry collects by reflection. NodeFactory's reader takes an XmlNode and creates the
 * registered type. It fills each marked property either from values returned by
 * NodeBase.GetAttributes (converted to numbers, booleans, enums or HTML-decoded strings) or by
 * selecting child elements and recursing, then calls an optional ILoadAndSaveNode hook. The writer
 * walks the same property map in reverse: it reuses or creates the element, replaces child element
 * lists and encodes scalar values before its own hook. TaxFactory builds new elements, locators,
 * arcs with fixed arcroles, and label or reference resources keyed through NodeBase.StructureKey.
 */
namespace CaltaFen.XBRL.TaxonomyService
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Web;
    using System.Xml;

    /// <summary>
    /// Holds only static state. The registry built by the static constructor is shared by every
    /// reader and writer call, so a type must be registered, by that constructor or by LoadDll,
    /// before it is read or written; otherwise the dictionary lookups throw KeyNotFoundException.
    /// </summary>
    [Serializable]
    public class NodeFactory
    {
        /// <summary>
        /// Maps each registered type to the first NodeSetAttribute declared directly on it. Readers
        /// and writers look a type up here first and then use that attribute as the key into
        /// InfoDict.
        /// </summary>
        private static Dictionary<Type, NodeSetAttribute> TypeDict = null;
        /// <summary>
        /// Keyed by the type's attribute object, not by the type. Each entry holds every mapped
        /// public property of that type with its first NodeSetAttribute, and properties are read
        /// and written in this inner dictionary's enumeration order.
        /// </summary>
        private static Dictionary<NodeSetAttribute, Dictionary<PropertyInfo, NodeSetAttribute>> InfoDict = new Dictionary<NodeSetAttribute, Dictionary<PropertyInfo, NodeSetAttribute>>();
        /// <summary>
        /// Runs once before NodeFactory is first used and registers this library's own types,
        /// loading the assembly by name; types in any other assembly need an explicit LoadDll call.
        /// </summary>
        static NodeFactory()
        {
            if (TypeDict == null)
            {
                TypeDict = new Dictionary<Type, NodeSetAttribute>();
                LoadDll(Assembly.Load("CaltaFen.XBRL.TaxonomyService"));
            }
        }

        /// <summary>
        /// Registers every exported type that carries a NodeSetAttribute. Type attributes are read
        /// with inherit false, so a subclass is registered only if it declares its own attribute.
        /// GetProperties does return inherited public properties, which is how Label picks up the
        /// xlink properties declared on the abstract Resource. Loading the same assembly twice
        /// makes Dictionary.Add throw ArgumentException partway through, and the types added before
        /// that point stay registered.
        /// </summary>
        public static void LoadDll(Assembly assembly)
        {
            Type[] exportedTypes = assembly.GetExportedTypes();
            for (int i = 0; i < exportedTypes.Length; i++)
            {
                Type type = exportedTypes[i];
                NodeSetAttribute[] typeAttributes = type.GetCustomAttributes(false).Where<object>(t => t is NodeSetAttribute).Select<object, NodeSetAttribute>(t => (NodeSetAttribute)t).ToArray<NodeSetAttribute>();
                if (typeAttributes.Length > 0)
                {
                    // Only the first NodeSetAttribute counts when a type has several; SetKey is
                    // called before the attribute is stored as a key in either dictionary.
                    NodeSetAttribute key = typeAttributes[0];
                    key.SetKey(type);
                    TypeDict.Add(type, key);
                    Dictionary<PropertyInfo, NodeSetAttribute> dictionary = new Dictionary<PropertyInfo, NodeSetAttribute>();
                    InfoDict.Add(key, dictionary);
                    // Properties without a NodeSetAttribute, and public fields such as
                    // Reference.PartList, never enter the map, so the generic reader and writer
                    // ignore them.
                    PropertyInfo[] properties = type.GetProperties();
                    for (int j = 0; j < properties.Length; j++)
                    {
                        PropertyInfo info = properties[j];
                        NodeSetAttribute[] propertyAttributes = info.GetCustomAttributes(false).Where<object>(t => t is NodeSetAttribute).Select<object, NodeSetAttribute>(t => (NodeSetAttribute)t).ToArray<NodeSetAttribute>();
                        if (propertyAttributes.Length > 0)
                        {
                            dictionary.Add(info, propertyAttributes[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the indexer lookups elsewhere in this class, returns null for an unregistered
        /// type instead of throwing.
        /// </summary>
        internal static NodeSetAttribute GetNodeSetAttribute(Type type)
        {
            NodeSetAttribute attribute = null;
            TypeDict.TryGetValue(type, out attribute);
            return attribute;
        }

        /// <summary>
        /// Builds an object of a registered type from node through its public parameterless
        /// constructor. The file and node are attached first and the ILoadAndSaveNode hook runs
        /// last, so the hook sees every mapped property already filled; nested objects are built by
        /// recursive calls with the same file.
        /// </summary>
        public static object CreateObject(Type type, XmlNode node, XBRLFile file)
        {
            object instance = Activator.CreateInstance(type);
            if (instance is IXBRLFilePropertie)
            {
                ((IXBRLFilePropertie) instance).XBRLFile = file;
            }
            if (instance is NodeObject)
            {
                ((NodeObject) instance).Node = node;
            }
            foreach (KeyValuePair<PropertyInfo, NodeSetAttribute> pair in InfoDict[TypeDict[type]])
            {
                object objValue = null;
                // A property whose attribute names a NodeType holds child objects. The child
                // type's registered name, optionally placed under the property's XPath, selects
                // the elements to convert.
                if (pair.Value.NodeType != null)
                {
                    NodeSetAttribute attribute = TypeDict[pair.Value.NodeType];
                    // For a child type named "link:label", a null XPath selects "link:label" and
                    // an XPath of "a" selects "a/link:label".
                    string xpath = (pair.Value.XPath == null ? "" : pair.Value.XPath + "/") + attribute.Name;
                    XmlNodeList list = node.SelectNodes(xpath, NodeBase.Namespace);
                    // A list property gets a new instance of its declared type even when nothing
                    // matches, so it ends up empty rather than null, and that type needs a
                    // parameterless constructor. A single-object property takes only the first
                    // match and stays null when there is none.
                    if (pair.Key.PropertyType.GetInterfaces().Contains<Type>(typeof(IList)))
                    {
                        objValue = Activator.CreateInstance(pair.Key.PropertyType);
                        foreach (XmlNode childNode in list)
                        {
                            ((IList) objValue).Add(CreateObject(pair.Value.NodeType, childNode, file));
                        }
                    }
                    else if (list.Count > 0)
                    {
                        objValue = CreateObject(pair.Value.NodeType, list[0], file);
                    }
                }
                else if (pair.Value.XPath != null)
                {
                    // Scalar values come from NodeBase.GetAttributes; the overload with a path is
                    // used when the property's attribute has an XPath.
                    objValue = NodeBase.GetAttributes(node, pair.Value.XPath, pair.Value.Name);
                }
                else
                {
                    objValue = NodeBase.GetAttributes(node, pair.Value.Name);
                }
                // Nullable int, decimal and bool keep null for a missing value. A present value is
                // converted by Convert.ChangeType to the underlying type, so "42" becomes 42 for
                // an int?, and text that does not parse throws FormatException.
                if ((pair.Key.PropertyType == typeof(int?)) || ((pair.Key.PropertyType == typeof(decimal?)) || (pair.Key.PropertyType == typeof(bool?))))
                {
                    if (objValue != null)
                    {
                        objValue = Convert.ChangeType(objValue, pair.Key.PropertyType.GetGenericArguments()[0]);
                    }
                }
                else if ((pair.Key.PropertyType == typeof(int)) || ((pair.Key.PropertyType == typeof(decimal)) || (pair.Key.PropertyType == typeof(bool))))
                {
                    // A missing value for a plain int, decimal or bool is first set to 0, so after
                    // conversion the property gets 0, 0m or false.
                    if (objValue == null)
                    {
                        objValue = 0;
                    }
                    objValue = Convert.ChangeType(objValue, pair.Key.PropertyType);
                }
                else if (pair.Key.PropertyType.IsEnum)
                {
                    // A missing enum value becomes the enum's 0 value whether or not any member
                    // has that value. A present value is parsed case-sensitively, and unknown text
                    // makes Enum.Parse throw ArgumentException.
                    if (objValue == null)
                    {
                        objValue = Enum.ToObject(pair.Key.PropertyType, 0);
                    }
                    else
                    {
                        objValue = Enum.Parse(pair.Key.PropertyType, objValue.ToString());
                    }
                }
                else if (pair.Key.PropertyType.IsGenericType && (pair.Key.PropertyType.GetGenericArguments()[0].IsEnum && (objValue != null)))
                {
                    // Reached for generic property types whose first type argument is an enum,
                    // such as a nullable enum. Here parsing ignores case, and a missing value
                    // stays null.
                    objValue = Enum.Parse(pair.Key.PropertyType.GetGenericArguments()[0], objValue.ToString(), true);
                }
                else if (pair.Key.PropertyType == typeof(string))
                {
                    // Strings are HTML-decoded, reversing the HtmlEncode applied by the writer, so
                    // a value returned as "a&amp;b" is stored as "a&b".
                    objValue = HttpUtility.HtmlDecode((string) objValue);
                }
                // Values of any other property type are assigned exactly as returned, and SetValue
                // throws ArgumentException when the returned object does not fit the property.
                pair.Key.SetValue(instance, objValue, null);
            }
            if (instance is ILoadAndSaveNode)
            {
                ((ILoadAndSaveNode) instance).LoadNode(node, file);
            }
            return instance;
        }

        /// <summary>
        /// Builds and compiles a "new T()" expression into a delegate on every call; T needs a
        /// public parameterless constructor, or Expression.New throws.
        /// </summary>
        private static Func<T> GetCreateFunc<T>()
        {
            return Expression.Lambda<Func<T>>(Expression.New(typeof(T)), new ParameterExpression[0]).Compile();
        }

        /// <summary>
        /// Uses the same property mapping as the non-generic overload, but the instance comes from
        /// T while the map comes from type, so every property mapped for type must exist on T.
        /// Nested child objects are still built through the non-generic overload.
        /// </summary>
        public static T CreateObject<T>(Type type, XmlNode node, XBRLFile file)
        {
            T instance = GetCreateFunc<T>()();
            if (instance is IXBRLFilePropertie)
            {
                ((IXBRLFilePropertie) instance).XBRLFile = file;
            }
            if (instance is NodeObject)
            {
                ((NodeObject) ((object) instance)).Node = node;
            }
            foreach (KeyValuePair<PropertyInfo, NodeSetAttribute> pair in InfoDict[TypeDict[type]])
            {
                object objValue = null;
                if (pair.Value.NodeType != null)
                {
                    NodeSetAttribute attribute = TypeDict[pair.Value.NodeType];
                    string xpath = (pair.Value.XPath == null ? "" : pair.Value.XPath + "/") + attribute.Name;
                    XmlNodeList list = node.SelectNodes(xpath, NodeBase.Namespace);
                    if (pair.Key.PropertyType.GetInterfaces().Contains<Type>(typeof(IList)))
                    {
                        objValue = Activator.CreateInstance(pair.Key.PropertyType);
                        foreach (XmlNode childNode in list)
                        {
                            ((IList) objValue).Add(CreateObject(pair.Value.NodeType, childNode, file));
                        }
                    }
                    else if (list.Count > 0)
                    {
                        objValue = CreateObject(pair.Value.NodeType, list[0], file);
                    }
                }
                else if (pair.Value.XPath != null)
                {
                    objValue = NodeBase.GetAttributes(node, pair.Value.XPath, pair.Value.Name);
                }
                else
                {
                    objValue = NodeBase.GetAttributes(node, pair.Value.Name);
                }
                if ((pair.Key.PropertyType == typeof(int?)) || ((pair.Key.PropertyType == typeof(decimal?)) || (pair.Key.PropertyType == typeof(bool?))))
                {
                    if (objValue != null)
                    {
                        objValue = Convert.ChangeType(objValue, pair.Key.PropertyType.GetGenericArguments()[0]);
                    }
                }
                else if ((pair.Key.PropertyType == typeof(int)) || ((pair.Key.PropertyType == typeof(decimal)) || (pair.Key.PropertyType == typeof(bool))))
                {
                    if (objValue == null)
                    {
                        objValue = 0;
                    }
                    objValue = Convert.ChangeType(objValue, pair.Key.PropertyType);
                }
                else if (pair.Key.PropertyType.IsEnum)
                {
                    if (objValue == null)
                    {
                        objValue = Enum.ToObject(pair.Key.PropertyType, 0);
                    }
                    else
                    {
                        objValue = Enum.Parse(pair.Key.PropertyType, objValue.ToString());
                    }
                }
                else if (pair.Key.PropertyType.IsGenericType && (pair.Key.PropertyType.GetGenericArguments()[0].IsEnum && (objValue != null)))
                {
                    objValue = Enum.Parse(pair.Key.PropertyType.GetGenericArguments()[0], objValue.ToString(), true);
                }
                else if (pair.Key.PropertyType == typeof(string))
                {
                    objValue = HttpUtility.HtmlDecode((string) objValue);
                }
                pair.Key.SetValue(instance, objValue, null);
            }
            if (instance is ILoadAndSaveNode)
            {
                ((ILoadAndSaveNode) instance).LoadNode(node, file);
            }
            return instance;
        }

        /// <summary>
        /// Writes obj as a top-level node. The parent is the document element, or the element found
        /// at the type's own XPath with the flag set to true, and obj's node is reused or appended
        /// under that parent.
        /// </summary>
        public static XmlNode WriteXmlNode(Type type, XBRLFile file, object obj)
        {
            NodeSetAttribute key = TypeDict[type];
            XmlNode parentNode = file.Document.DocumentElement;
            if (!string.IsNullOrEmpty(key.XPath))
            {
                parentNode = NodeBase.FindXmlElement(parentNode, key.XPath, true);
            }
            return WriteXmlNode(key, parentNode, file, obj);
        }

        /// <summary>
        /// Writes obj's mapped properties into the given existing node, without creating, moving or
        /// rebinding that node.
        /// </summary>
        public static XmlNode WriteXmlNode(Type type, XBRLFile file, XmlNode node, object obj)
        {
            return WriteXmlNode(TypeDict[type], file.Document.DocumentElement, node, file, obj);
        }

        /// <summary>
        /// Works like the first overload, but appends under a parent the caller chooses and ignores
        /// the type's own XPath.
        /// </summary>
        public static XmlNode WriteXmlNodeEx(Type type, XBRLFile file, XmlNode parentNode, object obj)
        {
            return WriteXmlNode(TypeDict[type], parentNode, file, obj);
        }

        /// <summary>
        /// A null object writes nothing and returns null. A NodeObject's current node is reused
        /// only while it is a direct child of parentNode. Otherwise, and for any object that is not
        /// a NodeObject, a new element named after the type is appended; a NodeObject is rebound to
        /// it so later writes update that element.
        /// </summary>
        private static XmlNode WriteXmlNode(NodeSetAttribute nodeSet, XmlNode parentNode, XBRLFile file, object obj)
        {
            if (obj == null)
            {
                return null;
            }
            XmlNode xmlNode = null;
            if (obj is NodeObject)
            {
                xmlNode = ((NodeObject) obj).Node;
            }
            if ((xmlNode == null) || (xmlNode.ParentNode != parentNode))
            {
                xmlNode = NodeBase.CreateXmlElement(parentNode.OwnerDocument, nodeSet.Name, null);
                parentNode.AppendChild(xmlNode);
                if (obj is NodeObject)
                {
                    ((NodeObject) obj).Node = xmlNode;
                }
            }
            return WriteXmlNode(nodeSet, parentNode, xmlNode, file, obj);
        }

        /// <summary>
        /// Writes each mapped property of obj into node and runs the SaveNode hook last, so the
        /// hook can adjust what the generic pass wrote.
        /// </summary>
        private static XmlNode WriteXmlNode(NodeSetAttribute nodeSet, XmlNode parentNode, XmlNode node, XBRLFile file, object obj)
        {
            foreach (KeyValuePair<PropertyInfo, NodeSetAttribute> pair in InfoDict[nodeSet])
            {
                object value = pair.Key.GetValue(obj, null);
                if (pair.Value.NodeType != null)
                {
                    NodeSetAttribute attribute = TypeDict[pair.Value.NodeType];
                    // Child elements always go under node, or under the element found at the
                    // property's XPath below it. The flag passed to FindXmlElement is true only
                    // when the property has a value, and a null result skips the property.
                    parentNode = node;
                    if (!string.IsNullOrEmpty(pair.Value.XPath))
                    {
                        parentNode = NodeBase.FindXmlElement(parentNode, pair.Value.XPath, value != null);
                    }
                    if (parentNode == null)
                    {
                        continue;
                    }
                    // Every existing child element with the child type's name is removed before
                    // the current values are written. A list of two items therefore leaves exactly
                    // two such elements here, and a null value leaves none. Because a removed
                    // element no longer has a parent, the reuse check in the appending writer
                    // fails, so each item gets a fresh element.
                    foreach (XmlNode oldChild in parentNode.SelectNodes(attribute.Name, NodeBase.Namespace))
                    {
                        parentNode.RemoveChild(oldChild);
                    }
                    if (value == null)
                    {
                        continue;
                    }
                    if (pair.Key.PropertyType.GetInterfaces().Contains<Type>(typeof(IList)))
                    {
                        foreach (object item in (IList) value)
                        {
                            WriteXmlNode(TypeDict[pair.Value.NodeType], parentNode, file, item);
                        }
                        continue;
                    }
                    WriteXmlNode(TypeDict[pair.Value.NodeType], parentNode, file, value);
                    continue;
                }
                // Scalars become strings. A bool is lower-cased because bool.ToString gives
                // "True", an enum goes through NodeBase.EnumText, and anything else is
                // HTML-encoded, so "a<b" is stored as "a&lt;b". A null value reaches SetAttributes
                // as null.
                if (value != null)
                {
                    if ((value is bool) || (value is bool?))
                    {
                        value = value.ToString().ToLower();
                    }
                    else if (value is Enum)
                    {
                        // Enums with alias members are written under their first-declared name.
                        value = NodeBase.EnumText((Enum)value);
                    }
                    else
                    {
                        value = HttpUtility.HtmlEncode(value.ToString());
                    }
                }
                if (pair.Value.XPath != null)
                {
                    NodeBase.SetAttributes(node, pair.Value.XPath, pair.Value.Name, value as string);
                }
                else
                {
                    NodeBase.SetAttributes(node, pair.Value.Name, value as string);
                }
            }
            if (obj is ILoadAndSaveNode)
            {
                ((ILoadAndSaveNode) obj).SaveNode(node, file);
            }
            return node;
        }

        /// <summary>
        /// Creates an instance for objects built in code. Only the file is attached; no XML node is
        /// bound and no mapped property is filled.
        /// </summary>
        internal static object InternalCreateObject(Type type, XBRLFile file)
        {
            object instance = Activator.CreateInstance(type);
            if (instance is IXBRLFilePropertie)
            {
                ((IXBRLFilePropertie)instance).XBRLFile = file;
            }
            return instance;
        }
    }

    /// <summary>
    /// Creates new taxonomy objects in code, giving each new element, arc or resource the defaults
    /// and arcroles it needs before it is written.
    /// </summary>
    public class TaxFactory
    {
        /// <summary>
        /// A new element starts nillable and not abstract and is not yet bound to any XML node.
        /// </summary>
        public static Element NewElement(XBRLFile xbrlFile)
        {
            Element element = NewObject<Element>(xbrlFile);
            element.Nillable = true;
            element.Abstract = false;
            return element;
        }

        private static T NewObject<T>(XBRLFile xbrlFile)
        {
            return (T) NodeFactory.InternalCreateObject(typeof(T), xbrlFile);
        }

        public static Loc NewLoc(IRoleLink roleLink, Element element)
        {
            return new Loc(roleLink, element);
        }

        /// <summary>
        /// The arcrole depends on the child element that curLoc points to, checked in this order: a
        /// hypercube gets "all", and a dimension gets "hypercube-dimension". A domain member gets
        /// "dimension-domain" when its parent is a dimension and "domain-member" otherwise, and any
        /// other element also gets "domain-member". For example, a member placed under another
        /// member gets "domain-member".
        /// </summary>
        public static DefinitionArc NewDefArc(DefinitionLink roleLink, Loc parentLoc, Loc curLoc)
        {
            DefinitionArc arc = new DefinitionArc(roleLink, parentLoc, curLoc);
            Element element = curLoc.Element;
            if (Element.IsHypercube(element))
            {
                arc.Arcrole = "http://xbrl.org/int/dim/arcrole/all";
                return arc;
            }
            if (Element.IsDimension(element))
            {
                arc.Arcrole = "http://xbrl.org/int/dim/arcrole/hypercube-dimension";
                return arc;
            }
            if (Element.IsDomainMember(element))
            {
                if (Element.IsDimension(parentLoc.Element))
                {
                    arc.Arcrole = "http://xbrl.org/int/dim/arcrole/dimension-domain";
                    return arc;
                }
                arc.Arcrole = "http://xbrl.org/int/dim/arcrole/domain-member";
                return arc;
            }
            arc.Arcrole = "http://xbrl.org/int/dim/arcrole/domain-member";
            return arc;
        }

        public static PresentationArc NewPreArc(PresentationLink roleLink, Loc parentLoc, Loc curLoc)
        {
            return new PresentationArc(roleLink, parentLoc, curLoc) {
                Arcrole = "http://www.xbrl.org/2003/arcrole/parent-child"
            };
        }

        /// <summary>
        /// Only the summation-item arcrole is set; every other setting of the arc stays as the
        /// constructor leaves it.
        /// </summary>
        public static CalculationArc NewCalArc(CalculationLink roleLink, Loc parentLoc, Loc curLoc)
        {
            return new CalculationArc(roleLink, parentLoc, curLoc) {
                Arcrole = "http://www.xbrl.org/2003/arcrole/summation-item"
            };
        }

        /// <summary>
        /// Gathers the label keys and ids of every label resource in every label link of
        /// labelLink's DTS, not only labelLink's own. Both lists go to StructureKey with the base
        /// "label_" plus the element name. The new label is built here but not added to any
        /// resource list.
        /// </summary>
        public static Label NewLabel(XBRLFile xbrlFile, LabelLink labelLink, Element element)
        {
            List<string> labels = new List<string>();
            List<string> ids = new List<string>();
            foreach (LabelLink link in labelLink.DTS.LabelLinkList)
            {
                foreach (Label label in link.ResourceList)
                {
                    labels.Add(label.Label);
                    ids.Add(label.ID);
                }
            }
            return new Label(labelLink, NodeBase.StructureKey(labels, "label_" + element.Name)) { ID = NodeBase.StructureKey(ids, "label_" + element.Name) };
        }

        /// <summary>
        /// Unique keys are drawn from the references already in the given reference link.
        /// </summary>
        public static Reference NewReference(XBRLFile xbrlFile, ReferenceLink refLink, Element element)
        {
            List<string> labels = new List<string>();
            List<string> ids = new List<string>();
            foreach (Reference reference in refLink.ResourceList)
            {
                labels.Add(reference.Label);
                ids.Add(reference.ID);
            }
            // The label key and the ID are generated separately from the two lists, both starting
            // from "reference_" plus the element name.
            return new Reference(refLink, NodeBase.StructureKey(labels, "reference_" + element.Name)) { ID = NodeBase.StructureKey(ids, "reference_" + element.Name) };
        }
    }

    /// <summary>
    /// Base for linkbase resources. The xlink properties marked here enter the property map of each
    /// registered subclass, while XBRLFile and RoleLink carry no attribute and are never read from
    /// XML. RoleLink is set by Init, not by the reader.
    /// </summary>
    [Serializable]
    public abstract class Resource : NodeBase, IXBRLFilePropertie
    {
        public XBRLFile XBRLFile { get; set; }

        public IRoleLink RoleLink { get; set; }

        [NodeSet("xlink:label")]
        public string Label { get; set; }

        /// <summary>
        /// On reading, a missing xlink:type yields the enum's 0 value, and present text is parsed
        /// case-sensitively.
        /// </summary>
        [NodeSet("xlink:type")]
        public XlinkTypeEnum Type { get; set; }

        [NodeSet("xlink:role")]
        public string Role { get; set; }

        [NodeSet("xlink:title")]
        public string Title { get; set; }

        [NodeSet("id")]
        public string ID { get; set; }

        /// <summary>
        /// Returns the first arc from GetArcByTo whose to end is this resource's label, and First
        /// throws InvalidOperationException when no arc points here. This needs RoleLink, which the
        /// reader does not set.
        /// </summary>
        public Arc GetArc()
        {
            return this.RoleLink.GetArcByTo(this.Label).First<Arc>();
        }

        /// <summary>
        /// Follows that arc's from label back to the locator it names, so it throws in the same
        /// cases as GetArc.
        /// </summary>
        public Loc GetLoc()
        {
            return this.RoleLink.GetLoc(this.GetArc().From);
        }

        /// <summary>
        /// Used by the constructors that build resources in code. It sets the label key and link,
        /// marks the xlink type as resource and takes the file from the link, so link must not be
        /// null.
        /// </summary>
        protected void Init(IRoleLink link, string label)
        {
            this.Label = label;
            this.RoleLink = link;
            this.Type = XlinkTypeEnum.resource;
            this.XBRLFile = link.GetFile();
        }
    }

    /// <summary>
    /// Standard link:label resource; its parameterless constructor is the one the reader's
    /// Activator call uses.
    /// </summary>
    [Serializable, NodeSet("link:label")]
    public class Label : Resource
    {
        [NodeSet("xml:lang")]
        public string Lang { get; set; }

        [NodeSet("")]
        public string Text { get; set; }

        public Label()
        {
        }

        /// <summary>
        /// Derives the label key and the ID from the resources already in this link only, both
        /// starting from "label_" plus the element name. The chained constructor runs first, so
        /// Init and the label role are set before ID.
        /// </summary>
        public Label(LabelLink link, Element element) : this(link, NodeBase.StructureKey(link.ResourceList.Select<Label, string>(t => t.Label).ToList<string>(), "label_" + element.Name))
        {
            this.ID = NodeBase.StructureKey(link.ResourceList.Select<Label, string>(t => t.ID).ToList<string>(), "label_" + element.Name);
        }

        public Label(LabelLink link, string label)
        {
            this.Init(link, label);
            this.Role = "http://www.xbrl.org/2003/role/label";
        }
    }

    /// <summary>
    /// A reference resource whose part elements can have any names, so they are kept as raw child
    /// elements through the ILoadAndSaveNode hooks rather than through mapped properties.
    /// </summary>
    [Serializable, NodeSet("link:reference")]
    public class Reference : Resource, ILoadAndSaveNode
    {
        /// <summary>
        /// A field, not a property, so the generic reader and writer skip it; only LoadNode and
        /// SaveNode fill and write it.
        /// </summary>
        public List<NameValueItem> PartList = new List<NameValueItem>();

        public Reference()
        {
        }

        public Reference(ReferenceLink link, Element element) : this(link, NodeBase.StructureKey(link.ResourceList.Select<Reference, string>(t => t.Label).ToList<string>(), "reference_" + element.Name))
        {
            this.ID = NodeBase.StructureKey(link.ResourceList.Select<Reference, string>(t => t.ID).ToList<string>(), "reference_" + element.Name);
        }

        public Reference(ReferenceLink link, string label)
        {
            this.Init(link, label);
            this.Role = "http://www.xbrl.org/2003/role/reference";
        }

        /// <summary>
        /// Runs after the reader's generic pass and replaces PartList with one item per child node,
        /// keeping InnerXml so nested markup is preserved.
        /// </summary>
        public void LoadNode(XmlNode node, XBRLFile file)
        {
            this.PartList.Clear();
            foreach (XmlNode child in node.ChildNodes)
            {
                this.PartList.Add(new NameValueItem { 
                    Name = child.Name,
                    Value = child.InnerXml,
                    LocalName = child.LocalName,
                    Prefix = child.Prefix,
                    Namespace = child.NamespaceURI
                });
            }
        }

        /// <summary>
        /// Copies the child list before removing, because ChildNodes is live and removing while
        /// enumerating it would skip nodes. The children are then rebuilt in PartList order from
        /// each item's Name and Value only.
        /// </summary>
        public void SaveNode(XmlNode node, XBRLFile file)
        {
            foreach (XmlNode child in node.ChildNodes.Cast<XmlNode>().ToList<XmlNode>())
            {
                node.RemoveChild(child);
            }
            foreach (NameValueItem item in this.PartList)
            {
                node.AppendChild(NodeBase.CreateXmlElement(node.OwnerDocument, item.Name, item.Value));
            }
        }
    }

    /// <summary>
    /// Label resource of the generic link namespace, read and written through the same Lang and
    /// Text mappings as Label, but with no constructor that builds it in code or sets a default
    /// role.
    /// </summary>
    [Serializable, NodeSet("label:label")]
    public class GenLabel : Resource
    {
        [NodeSet("xml:lang")]
        public string Lang { get; set; }

        [NodeSet("")]
        public string Text { get; set; }
    }
}
