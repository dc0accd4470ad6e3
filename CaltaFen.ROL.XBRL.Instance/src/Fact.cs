/*
 * Wraps one XML node of an instance document as a fact, with its name parts, inner XML and common
 * attributes as properties that read and write the node directly, so every change lands in the
 * document itself. Footnotes go through the current instance's footnote manager. PeriodType lists
 * the instant, duration and forever period kinds.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Instance
{
    public class Fact : NodeBase
    {
        internal XmlNode Node;
        public Element Element { get; private set; }
        public String Name { get { return Node.Name; } }
        public String Prefix { get { return Node.Prefix; } }
        public String LocalName { get { return Node.LocalName; } }
        /// <summary>
        /// InnerXml is parsed as markup, so a value with tags becomes child nodes rather than
        /// escaped text.
        /// </summary>
        public String Value { get { return Node.InnerXml; } set { Node.InnerXml = value; } }
        public String ContextRef { get { return GetAttributes(Node, "contextRef"); } set { SetAttributes(Node, "contextRef", value); } }
        public String UnitRef { get { return GetAttributes(Node, "unitRef"); } set { SetAttributes(Node, "unitRef", value); } }
        public String Id { get { return GetAttributes(Node, "id"); } set { SetAttributes(Node, "id", value); } }
        public String Decimals { get { return GetAttributes(Node, "decimals"); } set { SetAttributes(Node, "decimals", value); } }
        public String Precision { get { return GetAttributes(Node, "precision"); } set { SetAttributes(Node, "precision", value); } }
        public String Language { get { return GetAttributes(Node, "xml:lang"); } set { SetAttributes(Node, "xml:lang", value); } }
        /// <summary>
        /// Looked up through Instance.Current on each get and set, so the result depends on which
        /// instance is current at that moment.
        /// </summary>
        public List<FootnoteItem> FootnoteList { get { return Instance.Current.FootnoteManager.GetFootnoteList(this); } set { Instance.Current.FootnoteManager.SetFootnoteList(this, value); } }
        /// <summary>
        /// A fact counts as a tuple only when ContextRef yields null.
        /// </summary>
        public bool IsTuple { get { return ContextRef == null; } }

        internal Fact(Element element, XmlNode node)
        {
            Element = element;
            Node = node;
        }

    }

    public enum PeriodType
    {
        Instant,
        Duration,
        Forever
    }

}
