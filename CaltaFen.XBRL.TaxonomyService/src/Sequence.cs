/*
 * Models an xsd:sequence model group as a GroupBase whose ParticleList is read from and written
 * back to XML. LoadNode turns each recognised child element into a Particle through NodeFactory,
 * keeping document order. SaveNode removes those child kinds from the target node and writes
 * ParticleList back in list order, so the list alone decides the saved content.
 */
using System;

using System.Xml;
using System.Xml.Schema;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("xsd:sequence")]
    public class Sequence : GroupBase, ILoadAndSaveNode
    {

        #region ILoadAndSaveNode メンバ

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            Particle p;
            foreach (XmlNode item in node.ChildNodes)
            {
                // Text, comment and whitespace children are skipped so only elements become
                // particles.
                if (item.NodeType != XmlNodeType.Element)
                    continue;
                p = null;
                switch (item.LocalName)
                {
                    case "any":
                        p = (Any)NodeFactory.CreateObject(typeof(Any), item, file);
                        break;
                    case "choice":
                        p = (Choice)NodeFactory.CreateObject(typeof(Choice), item, file);
                        break;
                    case "group":
                        p = (GroupRef)NodeFactory.CreateObject(typeof(GroupRef), item, file);
                        break;
                    case "sequence":
                        p = (Sequence)NodeFactory.CreateObject(typeof(Sequence), item, file);
                        break;
                    // An element carrying a ref attribute loads as ElementRef, otherwise as a
                    // local Element declaration.
                    case "element":
                        if (item.Attributes != null && item.Attributes["ref"] != null)
                            p = (ElementRef)NodeFactory.CreateObject(typeof(ElementRef), item, file);
                        else
                            p = (Element)NodeFactory.CreateObject(typeof(Element), item, file);
                        break;
                    default: break;
                }
                // Children not matched above, such as annotation, leave p null and are dropped.
                if (p != null)
                    this.ParticleList.Add(p);
            }
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // Old particle children are deleted first so the writes below replace rather than
            // duplicate them.
            NodeBase.DeleteXmlNode(node, "any", "choice", "sequence", "element", "group");
            foreach (Particle item in this.ParticleList)
            {
                // Passing the runtime type rather than Particle lets each item be written as its
                // own class.
                NodeFactory.WriteXmlNodeEx(item.GetType(), file, node, item);
            }
        }

        #endregion


        public override short GetParticleType()
        {
            return 2;
        }

        public override string GetModelGroupName()
        {
            return "sequence";
        }

        public override string GetContentName()
        {
            return "[group] Sequence";
        }
    }
}
