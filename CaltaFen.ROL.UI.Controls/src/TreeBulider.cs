/*
 * Builds a forest from a flat object array by reflection. Three parameterless methods read each
 * object's id, parent id and order. Nodes are first indexed by id, then linked to their parents,
 * and any node left without a parent becomes a root. An optional comparer keeps siblings and roots
 * ordered as they are inserted, and Node.ToJson turns a subtree into nested dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CaltaFen.ROL.UI.Controls
{
    public class TreeBulider
    {
        private readonly List<Node> _root;

        /// <summary>
        /// Each MethodInfo is invoked with an empty argument array, so it must take no parameters.
        /// </summary>
        public TreeBulider(object[] sources, MethodInfo mid, MethodInfo mpid, MethodInfo morder, OrderComparer comparer)
        {
            _root = new List<Node>();
            Dictionary<object, Node> nodes = new Dictionary<object, Node>();

            Node node;
            foreach (object source in sources)
            {
                node = new Node
                {
                    Source = source,
                    Id = mid.Invoke(source, new object[] { }),
                    Pid = mpid.Invoke(source, new object[] { }),
                    Order = morder.Invoke(source, new object[] { }),
                };
                // A repeated id replaces the earlier node, which is dropped; a null id throws,
                // since dictionary keys cannot be null.
                nodes[node.Id] = node;
            }

            Node parentNode;
            List<Node> children;
            foreach (Node childNode in nodes.Values)
            {
                // Nodes with a null or unknown parent id stay unlinked and become roots in the
                // next pass.
                if (null == childNode.Pid || !nodes.ContainsKey(childNode.Pid))
                {
                    continue;
                }
                parentNode = nodes[childNode.Pid];
                childNode.ParentNode = parentNode;
                children = parentNode.ChildNodes;
                if (null != comparer)
                {
                    // Inserts before the first sibling that compares greater, so equal orders keep
                    // arrival order. Example: for siblings ordered 1,3,3, a new 2 goes to index 1
                    // and a new 3 is appended.
                    int i = 0;
                    for (; i < children.Count; i++)
                    {
                        if (comparer(childNode.Order, children[i].Order) < 0)
                        {
                            break;
                        }
                    }
                    if (i < children.Count)
                    {
                        children.Insert(i, childNode);
                        continue;
                    }
                }
                
                children.Add(childNode);
            }

            // Must follow the linking pass, which is the only place ParentNode is set; a node
            // whose Pid equals its own Id becomes its own child and never a root.
            foreach (Node rootCandidate in nodes.Values)
            {
                if (null == rootCandidate.ParentNode)
                {
                    if (null != comparer)
                    {
                        int i = 0;
                        for (; i < _root.Count; i++)
                        {
                            if (comparer(rootCandidate.Order, _root[i].Order) < 0)
                            {
                                break;
                            }
                        }
                        if (i < _root.Count)
                        {
                            _root.Insert(i, rootCandidate);
                            continue;
                        }
                    }
                    _root.Add(rootCandidate);
                }
            }
        }

        public List<Node> Root
        {
            get { return _root; }
        }

        public class Node
        {
            private List<Node> _childNodes;
            public object Source { get; set; }

            public object Id { get; set; }

            public object Pid {  get; set; }

            public object Order { get; set; }

            public Node ParentNode { get; set; }

            public List<Node> ChildNodes
            {
                get { return _childNodes ?? (_childNodes = new List<Node>()); }
            }

            /// <summary>
            /// Checks the field directly, so asking does not create an empty list.
            /// </summary>
            public bool HasChild
            {
                get { return null != _childNodes && _childNodes.Count > 0; }
            }

            public delegate object GetValue(object source, string name);

            /// <summary>
            /// Reads each requested name from Source through the callback. A childs entry holding
            /// the children's dictionaries is added only when children exist, and it overwrites a
            /// requested name of the same spelling.
            /// </summary>
            public Dictionary<string, object> ToJson(GetValue getValue, params string[] names)
            {
                Dictionary<string, object> node = new Dictionary<string, object>();
                foreach (string name in names)
                {
                    node[name] = getValue.Invoke(Source, name);
                }
                if (HasChild)
                {
                    List<Dictionary<string, object>> childs = new List<Dictionary<string, object>>();
                    foreach (Node childNode in ChildNodes)
                    {
                        childs.Add(childNode.ToJson(getValue, names));
                    }
                    node["childs"] = childs;
                }
                return node;
            }
        }
        /// <summary>
        /// A negative result places order1 before order2.
        /// </summary>
        public delegate int OrderComparer(object order1, object order2);
    }
}
