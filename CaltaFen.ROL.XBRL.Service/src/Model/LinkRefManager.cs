using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// The extended links of one kind (presentation, calculation or definition) over all DTS
    /// files, one LinkRefItem per role. Links of the same role in several files are merged into
    /// the first one's item.
    /// </summary>
    public class LinkRefManager
    {
        internal Dictionary<string, LinkRefItem> DictRef;

        public LinkType LinkType { get; private set; }

        internal LinkRefManager(LinkType linkType)
        {
            LinkType = linkType;
            DictRef = new Dictionary<string, LinkRefItem>();
            string linkName = GetLinkText(linkType);
            foreach (XBRLFile file in DTS.Current.XBRLFileList.Where(t => t.Type == linkType))
            {
                foreach (XmlNode node in file.Document.DocumentElement.SelectNodes("link:" + linkName + "Link", XBRLFile.Namespace))
                {
                    string role = NodeBase.GetAttributes(node, "xlink:role") ?? string.Empty;
                    LinkRefItem item;
                    if (DictRef.TryGetValue(role, out item))
                        LinkRefItem.AnalyseNode(item, node, linkType, file);
                    else
                        DictRef.Add(role, new LinkRefItem(node, linkType, file));
                }
            }
        }

        public LinkRefItem GetLinkRefItem(string role)
        {
            LinkRefItem item;
            DictRef.TryGetValue(role, out item);
            return item;
        }

        /// <summary>
        /// Stem of the link and arc element names: presentation gives "presentationLink" and
        /// "presentationArc".
        /// </summary>
        public static string GetLinkText(LinkType linkType)
        {
            switch (linkType)
            {
                case LinkType.Presentation: return "presentation";
                case LinkType.Calculation: return "calculation";
                case LinkType.Definition: return "definition";
                case LinkType.Label: return "label";
                case LinkType.Reference: return "reference";
                default: return string.Empty;
            }
        }
    }
}
