using System;

using System.Xml;

using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.InstanceService
{
    /// <summary>
    /// period
    /// </summary>
    [Serializable]
    [NodeSet("xbrli:period")]
    public class Period : NodeBase, ILoadAndSaveNode
    {
        /// <summary>
        /// forever's judge-flag
        /// </summary>
        public bool Forever;

        [NodeSet("", XPath = "xbrli:instant")]
        /// <summary>
        /// instant  'date'
        /// </summary>
        public string Instant { get; set; }

        [NodeSet("", XPath = "xbrli:startDate")]
        /// <summary>
        /// start date   'date'
        /// </summary>
        public string StartDate { get; set; }

        [NodeSet("", XPath = "xbrli:endDate")]
        /// <summary>
        /// end date   'date'
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// Period Type Enum
        /// </summary>
        public PeriodTypeEnum PeriodType
        {
            // Precedence matters: the Forever flag wins over any instant date, and a period with
            // neither counts as During even if start and end dates are empty.
            get
            {
                if (Forever == true)
                {
                    return PeriodTypeEnum.Forever;
                }
                if (!string.IsNullOrEmpty(Instant))
                {
                    return PeriodTypeEnum.Instant;
                }
                return PeriodTypeEnum.During;
            }
        }

        #region Methods - Link/Unlink Node

        /// <summary>
        /// load node.
        /// <br/> when load node, there will sub-nodes be created.
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="file">file</param>
        public void LoadNode(XmlNode node, XBRLFile file)
        {
            // Only presence of the forever element is checked, looked up by local name in the
            // instance namespace; its content is ignored.
            var forever = node["forever", "http://www.xbrl.org/2003/instance"];
            if (forever != null)
            {
                Forever = true;
            }
        }

        /// <summary>
        /// save node.
        /// <br/> when save node, if not created, sub-nodes will be created.
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="file">file</param>
        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // Keeps the XML in step with the flag, adding the forever element when set and
            // removing any existing one when cleared.
            if (Forever)
            {
                // Appended without checking for an existing forever element, so saving the same
                // node twice may add it twice.
                node.AppendChild(CreateXmlElement(node.OwnerDocument, "xbrli:forever", null));
            }
            else
            {
                DeleteXmlNode(node, "xbrli:forever");
            }
        }

        #endregion
        
    }
}
