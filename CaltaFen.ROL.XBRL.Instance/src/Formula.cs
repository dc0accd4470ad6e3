/*
 * Loads formula definitions from an XBRL formula linkbase and evaluates them as XPath over the
 * current instance, returning numeric results keyed by element qname. The constructor opens a
 * schema and follows its linkbaseRef to the linkbase. It registers the linkbase's namespace
 * prefixes in the shared XBRLFile.Namespace, then scans every gen:link for formulas, variable
 * arcs, concept-name and explicit-dimension filters, and variable-filter arcs. It joins these into
 * one FormulaItem per formula, mapping each variable name to a filter qname. Execute substitutes
 * those qnames into the formula text and evaluates it against the instance document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Instance
{
    /// <summary>
    /// 公式验证
    /// </summary>
    public class Formula
    {
        /// <summary>
        /// 公式项
        /// </summary>
        internal class FormulaItem
        {
            public FormulaItem()
            {
            }
            /// <summary>
            /// The formula's value attribute, an XPath expression that refers to variables as
            /// "$name".
            /// </summary>
            public string FormulaText;
            /// <summary>
            /// 源参考
            /// </summary>
            public string SourceVar;
            /// <summary>
            /// 源元素
            /// </summary>
            public string SourceElement;
            public string Linkrole;
            /// <summary>
            /// Variable name to the qname of the filter chosen for that variable.
            /// </summary>
            public Dictionary<string, string> VarDict = new Dictionary<string, string>();
        }
        internal XmlDataDocument Document;
        internal Dictionary<string, FormulaItem> FormulaDict;
        public Formula(string path)
        {
            XmlDataDocument doc = new XmlDataDocument();
            doc.Load(path);
            Document = new XmlDataDocument();
            // The linkbase path is the href from the schema's linkbaseRef, joined with a backslash
            // to the schema's directory.
            Document.Load(Path.GetDirectoryName(path) + "\\" + NodeBase.GetAttributes(doc.DocumentElement, "xsd:annotation/xsd:appinfo/link:linkbaseRef", "xlink:href"));
            foreach (XmlAttribute attr in Document.DocumentElement.Attributes)
            {
                // The prefixes are added to the shared manager so that qnames pasted into formulas
                // later resolve during evaluation.
                if (attr.Prefix == "xmlns") XBRLFile.Namespace.AddNamespace(attr.LocalName, attr.Value);
            }
            FormulaDict = new Dictionary<string, FormulaItem>();
            // Formula label to the labels of its variables.
            Dictionary<string, List<string>> varArcs = new Dictionary<string, List<string>>();
            Dictionary<string, string> varNames = new Dictionary<string, string>();
            // Filter label to the qname it names, for both concept and dimension filters.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Variable label to its kept filter label.
            Dictionary<string, string> dimm = new Dictionary<string, string>();
            // Dimension filter label to its member linkrole, only where one is given.
            Dictionary<string, string> dimmvalue = new Dictionary<string, string>();
            List<KeyValuePair<string, string>> filterArcs = new List<KeyValuePair<string, string>>();
            HashSet<string> concepts = new HashSet<string>();
            foreach (XmlNode link in Document.GetElementsByTagName("gen:link"))
            {
                foreach (XmlNode node in link.ChildNodes)
                {
                    if (node.Name == "formula:formula")
                    {
                        // Dictionary.Add throws if two formulas share a label.
                        FormulaDict.Add(NodeBase.GetAttributes(node, "xlink:label"), new FormulaItem { FormulaText = NodeBase.GetAttributes(node, "value"), SourceVar = NodeBase.GetAttributes(node, "source") });
                    }
                    else if (node.Name == "variable:variableArc")
                    {
                        string from = NodeBase.GetAttributes(node, "xlink:from");
                        string to = NodeBase.GetAttributes(node, "xlink:to");
                        if (!varArcs.ContainsKey(from)) varArcs.Add(from, new List<string>());
                        varArcs[from].Add(to);
                        // A variable shared by two formulas keeps the name each formula's arc gives it.
                        varNames[from + "#" + to] = NodeBase.GetAttributes(node, "name");
                    }
                    else if (node.Name == "cf:conceptName")
                    {
                        dict.Add(NodeBase.GetAttributes(node, "xlink:label"), NodeBase.GetAttributes(node, "cf:concept/cf:qname", null));
                        concepts.Add(NodeBase.GetAttributes(node, "xlink:label"));
                    }
                    else if (node.Name == "df:explicitDimension")
                    {
                        string label = NodeBase.GetAttributes(node, "xlink:label");
                        dict.Add(label, NodeBase.GetAttributes(node, "df:dimension/df:qname", null));
                        string linkrole = NodeBase.GetAttributes(node, "df:member/df:linkrole", null);
                        if (!string.IsNullOrEmpty(linkrole))
                        {
                            dimmvalue.Add(label, linkrole);
                        }
                    }
                    else if (node.Name == "variable:variableFilterArc")
                    {
                        string to = NodeBase.GetAttributes(node, "xlink:to");
                        // Filter arcs are collected and matched to filters once all nodes are read.
                        filterArcs.Add(new KeyValuePair<string, string>(NodeBase.GetAttributes(node, "xlink:from"), to));
                    }
                }
            }
            // Only filter arcs that point at a concept-name or explicit-dimension
            // filter are kept, mapping variable label to filter label; a concept filter wins over
            // a dimension filter of the same variable.
            foreach (var arc in filterArcs)
            {
                if (dict.ContainsKey(arc.Value) && (!dimm.ContainsKey(arc.Key) || concepts.Contains(arc.Value)))
                    dimm[arc.Key] = arc.Value;
            }
            // Removals are collected and applied after the loop, since FormulaDict cannot change
            // while it is enumerated.
            List<string> skipped = new List<string>();
            foreach (var pair in FormulaDict)
            {
                List<string> list;
                varArcs.TryGetValue(pair.Key, out list);
                // A formula with no variable arcs, or with a variable that has no kept filter, is
                // left out, as its XPath could not be built.
                if (list == null)
                {
                    skipped.Add(pair.Key);
                    continue;
                }
                foreach (string str in list)
                {
                    // Looked up by the "formula#variable" key, so the name comes from this
                    // formula's own arc.
                    string scode = varNames[pair.Key + "#" + str];
                    string idcode;
                    if (!dimm.TryGetValue(str, out idcode))
                    {
                        skipped.Add(pair.Key);
                        // Stops at the first variable without a filter; the formula is removed
                        // afterwards, so its partly filled VarDict is discarded.
                        break;
                    }
                    string des = dict[idcode];
                    // If several variables' filters carry a linkrole, the last one read wins.
                    if (dimmvalue.ContainsKey(idcode)) pair.Value.Linkrole = dimmvalue[idcode];

                    // The source element is the qname of the variable whose arc name equals the
                    // formula's source attribute.
                    if (scode == pair.Value.SourceVar) pair.Value.SourceElement = des;

                    pair.Value.VarDict.Add(scode, des);
                }
            }
            foreach (string label in skipped)
                FormulaDict.Remove(label);
        }

        public Dictionary<string, double> Execute()
        {
            XPathNavigator nav = Instance.Current.Document.DocumentElement.CreateNavigator();
            Dictionary<string, double> dict = new Dictionary<string, double>();
            // Used only as a set of fact names present in the instance.
            SortedDictionary<string, string> keys = new SortedDictionary<string, string>();
            foreach (Fact item in Instance.Current.FactManager.Data)
                keys[item.Name] = null;
            foreach (FormulaItem item in FormulaDict.Values)
            {
                string formula = item.FormulaText;
                bool ignore = false;
                foreach (var seek in item.VarDict.OrderByDescending(v => v.Key.Length))
                {
                    // A formula is skipped when one of its elements has no fact. The source
                    // variable is excused unless it is the only one. For variables t (source), a
                    // and b, only a's and b's elements must exist.
                    if ((item.VarDict.Count == 1 || item.SourceVar != seek.Key) && !keys.ContainsKey(seek.Value))
                    {
                        ignore = true;
                        break;
                    }
                    // Each "$name" is replaced textually by the element qname, giving a plain
                    // XPath over the instance. Longer names are replaced first, so "$a" is not
                    // replaced inside "$ab".
                    formula = formula.Replace("$" + seek.Key, seek.Value);
                }
                if (ignore) continue;
                XPathExpression xe = nav.Compile(formula);
                // The shared namespace manager lets the prefixed qnames in the formula resolve.
                xe.SetContext(XBRLFile.Namespace);
                object result = nav.Evaluate(xe);
                // Only numeric results are kept; NaN, node-sets, strings and booleans are dropped.
                // A later formula with the same source element overwrites an earlier value.
                if (result is double && !double.IsNaN((double)result))
                    dict[item.SourceElement] = (double)result;
            }
            return dict;
        }
    }
}
