/*
 * Holds every xbrli:context element of the current instance document as a Context wrapper keyed by
 * its id, and lets callers look one up, add one or remove one while keeping the XML and the
 * dictionary in step. The constructor reads the contexts from Instance.Current.Document, so that
 * document must be loaded first. Two derived lookups are rebuilt lazily from DictNode the next
 * time either is read after Create or Remove marks them stale: one groups contexts by identifier
 * text, the other is keyed by id. Context reads and writes its period, entity and scenario parts
 * straight on its XML node through the NodeBase helpers, so no values are held on the wrapper
 * itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Instance
{
    public class ContextManager
    {
        /// <summary>
        /// Primary store mapping context id to wrapper, filled from the document and by Create;
        /// both derived maps are built from its values.
        /// </summary>
        public Dictionary<string, Context> DictNode;
        /// <summary>
        /// Returns a new list on each call, so adding to or removing from it does not change the
        /// manager.
        /// </summary>
        public List<Context> ListData
        {
            get
            {
                return DictNode.Values.ToList();
            }
        }

        /// <summary>
        /// Filled by ConverList2EntityMap, which clears and refills this same instance, so a
        /// reference taken earlier also sees the rebuilt contents.
        /// </summary>
        private Dictionary<string, List<Context>> _entityContextMap = new Dictionary<string, List<Context>>();

        /// <summary>
        /// Entity+Identity 相同的context
        /// </summary>
        public Dictionary<string, List<Context>> EntityContextMap
        {
            get
            {
                InitContextDic();
                return _entityContextMap;
            }
        }

        private readonly Dictionary<string, Context> _keyMap = new Dictionary<string, Context>();

        /// <summary>
        /// context的ID 和 context的值的对应关系 为了只做一次生成
        /// </summary>
        public Dictionary<string, Context> KeyMap
        {
            get
            {
                InitContextDic();
                return _keyMap;
            }
        }

        private readonly Dictionary<string, Context> _IdContextMap = new Dictionary<string, Context>();

        public Dictionary<string, Context> IdContextMap
        {
            get { return _IdContextMap; }
        }

        /// <summary>
        /// Starts true so that the first read of EntityContextMap or KeyMap builds both maps;
        /// Create and Remove set it to true again.
        /// </summary>
        private bool _contextDicInvalid = true;
        internal ContextManager()
        {
            DictNode = new Dictionary<string, Context>();
            Context item;
            // Only direct xbrli:context children of the root are read; a second context with an id
            // already seen makes Dictionary.Add throw.
            foreach (XmlNode x1 in Instance.Current.Document.DocumentElement.SelectNodes("xbrli:context", XBRLFile.Namespace))
            {
                item = new Context(x1);
                DictNode.Add(item.ID, item);
            }
        }

        /// <summary>
        /// 初始化 上下文和元素字典
        /// </summary>
        private void InitContextDic()
        {
            if (_contextDicInvalid)
            {
                // The flag is cleared before building, so the rebuild runs once per invalidation;
                // both maps are rebuilt together, so reading either one refreshes the other.
                _contextDicInvalid = false;

                var contextList = DictNode.Values.ToList();

                //生成Entity+Identity 相同的context
                ConverList2EntityMap(contextList);

                //生成context的值的对应关系
                ConverList2KeyMap(contextList);
            }
        }

        /// <summary>
        /// 生成Entity+Identity 相同的context
        /// </summary>
        private void ConverList2EntityMap(IEnumerable<Context> list)
        {
            _entityContextMap.Clear();
            List<Context> contexts;
            string key;
            foreach (var context in list)
            {
                // The key is the identifier text alone, so contexts that share an identifier but
                // differ in scheme, period or scenario land in one list, in DictNode order.
                // Example: c1 and c2 both with identifier 123 give key 123 and the list [c1, c2].
                key = string.Format("{0}", context.Identifier);
                if (_entityContextMap.ContainsKey(key))
                {
                    _entityContextMap.TryGetValue(key, out contexts);
                    contexts.Add(context);
                }
                else
                {
                    contexts = new List<Context>();
                    contexts.Add(context);
                    _entityContextMap.Add(key, contexts);
                }
            }
        }

        /// <summary>
        /// 生成context的值的对应关系
        /// </summary>
        private void ConverList2KeyMap(IEnumerable<Context> list)
        {
            _keyMap.Clear();
            string key;
            foreach (var context in list)
            {
                key = string.Format("{0}", context.ID);
                // When two contexts report the same ID, only the first in DictNode order is kept.
                if (!_keyMap.ContainsKey(key)) _keyMap.Add(key, context);
            }
        }

        /// <summary>
        /// Returns null when the id is unknown instead of throwing; a null id makes TryGetValue
        /// throw.
        /// </summary>
        public Context GetContextByID(string id)
        {
            Context node = null;
            DictNode.TryGetValue(id, out node);
            return node;
        }

        public Context Create(string id)
        {
            // The derived maps are marked stale so that the next read of EntityContextMap or
            // KeyMap includes the new context.
            _contextDicInvalid = true;

            Context context = new Context(NodeBase.CreateXmlElement(Instance.Current.Document, "xbrli:context", null));
            // The element is appended to the root before its id is set, and DictNode is keyed by
            // the id that was passed in; a duplicate id makes Add throw after the element is
            // already in the document.
            Instance.Current.Document.DocumentElement.AppendChild(context.Node);
            context.ID = id;
            DictNode.Add(id, context);
            return context;
        }

        public void Remove(Context context)
        {
            _contextDicInvalid = true;

            // The entry is removed by the context's current ID, and then the node is detached; the
            // node must still have a parent, because ParentNode is null on a detached node.
            DictNode.Remove(context.ID);
            context.Node.ParentNode.RemoveChild(context.Node);
        }
    }

    /// <summary>
    /// Wraps one xbrli:context element; each property reads or writes XML under Node by a path
    /// relative to it, resolved with the prefixes in XBRLFile.Namespace.
    /// </summary>
    public class Context : NodeBase
    {
        public XmlNode Node;
        public string ID
        {
            get
            {
                return GetAttributes(Node, "id");
            }
            internal set
            {
                SetAttributes(Node, "id", value);
            }
        }

        public PeriodType PeriodType
        {
            // The result depends on which period child has text: instant wins, then startDate.
            // With neither, Forever is returned even when no forever element exists. Example: a
            // startDate value with no instant gives Duration.
            get
            {
                if (!string.IsNullOrEmpty(Instant))
                    return PeriodType.Instant;
                else if (!string.IsNullOrEmpty(StartDate))
                    return PeriodType.Duration;
                else
                    return PeriodType.Forever;
            }
        }

        public string StartDate
        {
            get
            {
                return GetAttributes(Node, "xbrli:period/xbrli:startDate", null);
            }
            set
            {
                // A null value removes only the first startDate element under period and leaves
                // the period element in place; any other value is written through SetAttributes.
                if (value == null)
                {
                    XmlNodeList xnl = Node.SelectNodes("xbrli:period/xbrli:startDate", XBRLFile.Namespace);
                    if (xnl.Count > 0)
                        xnl[0].ParentNode.RemoveChild(xnl[0]);
                }
                else
                    SetAttributes(Node, "xbrli:period/xbrli:startDate", null, value);
            }
        }

        public string EndDate
        {
            get
            {

                return GetAttributes(Node, "xbrli:period/xbrli:endDate", null);
            }
            set
            {
                // As with StartDate, null removes the first endDate element and any other value is
                // written.
                if (value == null)
                {
                    XmlNodeList xnl = Node.SelectNodes("xbrli:period/xbrli:endDate", XBRLFile.Namespace);
                    if (xnl.Count > 0)
                        xnl[0].ParentNode.RemoveChild(xnl[0]);
                }
                else
                    SetAttributes(Node, "xbrli:period/xbrli:endDate", null, value);
            }
        }

        /// <summary>
        /// This is the scheme attribute of the entity identifier; Identifier below is that
        /// element's text, which is the value EntityContextMap groups by.
        /// </summary>
        public string Scheme
        {
            get
            {
                return GetAttributes(Node, "xbrli:entity/xbrli:identifier", "scheme");
            }
            set
            {
                SetAttributes(Node, "xbrli:entity/xbrli:identifier", "scheme", value);
            }
        }

        public string Identifier
        {
            get
            {
                return GetAttributes(Node, "xbrli:entity/xbrli:identifier", null);
            }
            set
            {
                SetAttributes(Node, "xbrli:entity/xbrli:identifier", null, value);
            }
        }

        /// <summary>
        /// Single-member view of the first path match under scenario; the Scenario property returns
        /// every member.
        /// </summary>
        public string ExplicitMember
        {
            get
            {
                return GetAttributes(Node, "xbrli:scenario/xbrldi:explicitMember", null);
            }
            set
            {
                SetAttributes(Node, "xbrli:scenario/xbrldi:explicitMember", null, value);
            }
        }

        public string Dimension
        {
            get
            {
                return GetAttributes(Node, "xbrli:scenario/xbrldi:explicitMember", "dimension");
            }
            set
            {
                SetAttributes(Node, "xbrli:scenario/xbrldi:explicitMember", "dimension", value);
            }
        }

        public string Instant
        {
            get
            {
                return GetAttributes(Node, "xbrli:period/xbrli:instant", null);
            }
            set
            {
                // Null removes the first instant element; clearing it makes PeriodType fall
                // through to startDate.
                if (value == null)
                {
                    XmlNodeList xnl = Node.SelectNodes("xbrli:period/xbrli:instant", XBRLFile.Namespace);
                    if (xnl.Count > 0)
                        xnl[0].ParentNode.RemoveChild(xnl[0]);
                }
                else
                    SetAttributes(Node, "xbrli:period/xbrli:instant", null, value);
            }
        }

        public bool Forever
        {
            get
            {
                // True when at least one forever element exists under period; setting false
                // removes only the first one.
                XmlNodeList xnl = Node.SelectNodes("xbrli:period/xbrli:forever", XBRLFile.Namespace);
                if (xnl.Count > 0)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value)
                    SetAttributes(Node, "xbrli:period/xbrli:forever", null, null);
                else
                {
                    XmlNodeList xnl = Node.SelectNodes("xbrli:period/xbrli:forever", XBRLFile.Namespace);
                    if (xnl.Count > 0)
                        xnl[0].ParentNode.RemoveChild(xnl[0]);
                }
            }
        }

        /// <summary>
        /// Members under entity/segment, whereas Scenario reads the scenario element directly under
        /// the context.
        /// </summary>
        public List<ExplicitMember> Segment
        {
            get
            {
                return GetExplicitMember("xbrli:entity/xbrli:segment");
            }
            set
            {
                SetExplicitMember(value, "xbrli:entity/xbrli:segment");
            }
        }

        public List<ExplicitMember> Scenario
        {
            get
            {
                return GetExplicitMember("xbrli:scenario");
            }
            set
            {
                SetExplicitMember(value, "xbrli:scenario");
            }
        }

        /// <summary>
        /// Builds a fresh list on each call, so editing it changes nothing in the XML until the
        /// list is assigned back through Segment or Scenario. Value is the member's InnerXml, so
        /// any markup inside a member is kept as raw text.
        /// </summary>
        private List<ExplicitMember> GetExplicitMember(string text)
        {
            XmlNodeList xnl = Node.SelectNodes(string.Format("{0}/xbrldi:explicitMember", text), XBRLFile.Namespace);
            List<ExplicitMember> list = new List<ExplicitMember>();
            foreach (XmlNode node in xnl)
                list.Add(new ExplicitMember { Dimension = GetAttributes(node, "dimension"), Value = node.InnerXml });

            return list;
        }

        private void SetExplicitMember(List<ExplicitMember> value, string text)
        {
            SetAttributes(Node, text, null, "");

            XmlNodeList xnl = Node.SelectNodes(text, XBRLFile.Namespace);
            // This is the container at the given path; the members are appended to it in list
            // order, and a null list throws at the foreach.
            XmlNode parentNode = xnl[0];

            XmlNode node;
            // SetAttributes above empties the container, so it holds only the given members.
            foreach (var item in value)
            {
                node = CreateXmlElement(Node.OwnerDocument, "xbrldi:explicitMember", null);
                parentNode.AppendChild(node);
                // The InnerXml setter parses item.Value as markup, so the value must be
                // well-formed XML content.
                node.InnerXml = item.Value;
                SetAttributes(node, "dimension", item.Dimension);
            }
        }

        internal Context(XmlNode node)
        {
            Node = node;
        }
    }
}
