/*
 * Maps an xsd:group schema node to the one model group it holds: all, sequence or choice. LoadNode
 * builds that group from the child element through NodeFactory. SaveNode removes any existing
 * group children and writes the current group back through NodeFactory. The ModelGroup setter
 * rejects any other group type.
 */
using System;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// Schema组
    /// </summary>
    [Serializable]
    [NodeSet("xsd:group")]
    public class Group : Annotated, ILoadAndSaveNode
    {
        private GroupBase _modelGroup;
        /// <summary>
        /// 根据组类型对应创建的组对象
        /// </summary>
        public GroupBase ModelGroup
        {
            get
            {
                return this._modelGroup;
            }
            // A null value is ignored, so the current group stays in place. Any GroupBase that is
            // not All, Sequence or Choice throws SchemaException.
            set
            {
                if (value != null)
                {
                    if ((value is All) || (value is Sequence) || (value is Choice))
                    {
                        this._modelGroup = value;
                        return;
                    }
                }
                if (value != null)
                    throw new CaltaFen.XBRL.TaxonomyService.Schema.SchemaException("不支持的ModelGroup类型");
            }
        }

        /// <summary>
        /// Only element children are examined, so whitespace and comments are skipped. If the node
        /// has more than one all, sequence or choice child, the last one read replaces the earlier
        /// ones.
        /// </summary>
        public void LoadNode(XmlNode node, XBRLFile file)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.NodeType != XmlNodeType.Element)
                    continue;

                switch (childNode.LocalName)
                {
                    case "all":
                        ModelGroup = (All)NodeFactory.CreateObject(typeof(All), childNode, file);
                        break;
                    case "sequence":
                        ModelGroup = (Sequence)NodeFactory.CreateObject(typeof(Sequence), childNode, file);
                        break;
                    case "choice":
                        ModelGroup = (Choice)NodeFactory.CreateObject(typeof(Choice), childNode, file);
                        break;
                }
            }
        }

        /// <summary>
        /// Old all, sequence and choice children are deleted first, so saving twice leaves one
        /// group element rather than two. Nothing is written when ModelGroup is null.
        /// </summary>
        public void SaveNode(XmlNode node, XBRLFile file)
        {
            NodeBase.DeleteXmlNode(node, new string[] { "all", "sequence", "choice" });
            if (ModelGroup != null)
            {
                if (ModelGroup is All)
                    NodeFactory.WriteXmlNodeEx(typeof(All), file, node, ModelGroup);
                else if (ModelGroup is Choice)
                    NodeFactory.WriteXmlNodeEx(typeof(Choice), file, node, ModelGroup);
                else if (ModelGroup is Sequence)
                    NodeFactory.WriteXmlNodeEx(typeof(Sequence), file, node, ModelGroup);
            }
        }

        /// <summary>
        /// Fixed display name for every group.
        /// </summary>
        public override string GetContentName()
        {
            return "[group]";
        }
    }
}
