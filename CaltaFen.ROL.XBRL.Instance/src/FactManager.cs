/*
 * Collects the fact elements of the current instance document into Data, pairing each XML node
 * with its taxonomy Element. Lookup, creation and removal keep that list and the XML in step. The
 * constructor needs Instance.Current.Document and Instance.DTS.ElementManager to be ready.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Instance
{
    public class FactManager
    {
        internal List<Fact> Data;
        public List<Fact> ListData
        {
            get
            {
                return Data.ToList();
            }
        }

        /// <summary>
        /// 注意这里的Key使用Element.Txt+ContextRef，
        /// </summary>
        public Dictionary<string, Fact> FactMap
        {
            get
            {
                // Rebuilt on every read. The key is the name and context id joined with no
                // separator, so cas:Cash and c1 give cas:Cashc1. When several facts share a key,
                // for example with different units, only the first in Data is kept.
                return Data.GroupBy(k => string.Format("{0}{1}", k.Name, k.ContextRef)).ToDictionary(k => k.Key, v => v.ToArray().ElementAt(0));
            }
        }

        /// <summary>
        /// Builds a key in the same format as FactMap, for lookups in it.
        /// </summary>
        public string GetKey(string elementKey, string contextId)
        {
            return string.Format("{0}{1}", elementKey, contextId);
        }


        public FactManager()
        {
            Data = new List<Fact>();
            Element element;
            foreach (XmlNode x1 in Instance.Current.Document.DocumentElement.ChildNodes)
            {
                // Contexts, units and the schema reference are not facts; any other child whose
                // name matches no taxonomy element is also left out.
                if (x1.Name == "link:schemaRef" || x1.Name == "xbrli:context" || x1.Name == "xbrli:unit") continue;
                element = Instance.DTS.ElementManager.GetNodeByKey(x1.Name);
                if (element != null)
                {
                    Data.Add(new Fact(element, x1));
                }
            }
        }

        public List<Fact> GetFactByUnit(string unit)
        {
            return this.Data.Where(t => t.UnitRef == unit).ToList();
        }

        public Fact Create(Element element, string contextRef, string unitRef)
        {
            // The node is named by element.Key and appended to the root before the context and
            // unit refs are set.
            Fact item = new Fact(element, NodeBase.CreateXmlElement(Instance.Current.Document, element.Key, null));
            Instance.Current.Document.DocumentElement.AppendChild(item.Node);
            Data.Add(item);

            item.ContextRef = contextRef;
            item.UnitRef = unitRef;

            return item;
        }


        public Fact FindFact(string elementKey, string contextRef, string unitRef)
        {
            // Returns the first match in Data order, or null when there is none.
            List<Fact> factitempool = Data.Where(t => t.Name == elementKey && t.ContextRef == contextRef && t.UnitRef == unitRef).ToList();
            if (factitempool.Count() > 0)
                return factitempool[0];
            return null;
        }

        public void Remove(Fact fact)
        {
            Data.Remove(fact);
            fact.Node.ParentNode.RemoveChild(fact.Node);
        }
    }
}
