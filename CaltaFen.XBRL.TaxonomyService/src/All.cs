/*
 * Reads and writes the xsd:all model group. LoadNode turns each child element declaration into an
 * Element or ElementRef particle and adds it to the inherited ParticleList. SaveNode writes that
 * list back under the given node, using each particle's runtime type.
 */
using System;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// xsd:all
    /// </summary>
    [Serializable]
    [NodeSet("xsd:all")]
    public class All : GroupBase, ILoadAndSaveNode
    {

        public virtual void LoadNode(XmlNode node, XBRLFile file)
        {
            object particle;
            // Only element children named "element" become particles. The local name is matched
            // exactly and any prefix is ignored, so annotation and other children are skipped.
            foreach (XmlNode xmlNode in node.ChildNodes)
            {
                if (xmlNode.NodeType == XmlNodeType.Element)
                {
                    // Reset for each child so that a skipped child never re-adds the previous
                    // particle.
                    particle = null;
                    switch (xmlNode.LocalName)
                    {
                        case "element":
                            // A ref attribute gives an ElementRef; without it the child is loaded
                            // as a local Element.
                            if (xmlNode.Attributes != null && xmlNode.Attributes["ref"] != null)
                            {
                                particle = NodeFactory.CreateObject(typeof(ElementRef), xmlNode, file);
                            }
                            else
                            {
                                particle = NodeFactory.CreateObject(typeof(Element), xmlNode, file);
                            }
                            break;
                    }
                    if (particle != null)
                    {
                        this.ParticleList.Add(particle as Particle);
                    }
                }
            }
        }

        public virtual void SaveNode(XmlNode node, XBRLFile file)
        {
            NodeBase.DeleteXmlNode(node, new string[] { "element" });

            //element
            foreach (Particle particle in this.ParticleList)
            {
                NodeFactory.WriteXmlNodeEx(particle.GetType(), file, node, particle);
            }
        }

        public override short GetParticleType()
        {
            return 3;
        }

        public override string GetModelGroupName()
        {
            return "all";
        }

        public override string GetContentName()
        {
            return "[group] All";
        }
    }
}
