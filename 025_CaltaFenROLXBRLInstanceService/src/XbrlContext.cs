using System.Collections.Generic;
using System.Xml;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    /// <summary>
    /// One context's id, entity, period and dimension members as strings. Ported from 031's
    /// XbrlContext.
    /// </summary>
    class XbrlContext
    {
        public string ContextRef = string.Empty;
        public string EntityId = string.Empty;
        /// <summary>
        /// 0 none, 1 instant, 2 duration.
        /// </summary>
        public int PeriodType;
        /// <summary>
        /// An instant is stored as the start date, with an empty end date.
        /// </summary>
        public string StartDate = string.Empty;
        public string EndDate = string.Empty;
        /// <summary>
        /// "dimension-member" pairs of the scenario, sorted and joined by "|".
        /// </summary>
        public string DimInfo = string.Empty;

        public static XbrlContext LoadFromXml(XmlElement contextNode, string prefixStr)
        {
            if (contextNode == null)
                return null;
            XbrlContext result = new XbrlContext();
            result.ContextRef = XmlUtil.GetValue(contextNode, "id");
            result.EntityId = contextNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "identifier"))[0].InnerText.Trim();
            XmlElement period = (XmlElement)contextNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "period"))[0];
            XmlNode instant = period.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "instant"))[0];
            if (instant != null)
            {
                result.PeriodType = 1;
                result.StartDate = instant.InnerText.Trim();
            }
            else
            {
                XmlNode start = period.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "startDate"))[0];
                XmlNode end = period.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "endDate"))[0];
                if (start != null && end != null)
                {
                    result.PeriodType = 2;
                    result.StartDate = start.InnerText.Trim();
                    result.EndDate = end.InnerText.Trim();
                }
            }
            XmlNode scenario = contextNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "scenario"))[0];
            if (scenario != null)
            {
                List<string> members = new List<string>();
                foreach (XmlNode node in scenario.ChildNodes)
                {
                    if (node.NodeType != XmlNodeType.Element) continue;
                    members.Add(node.Attributes["dimension"].Value + "-" + node.InnerText.Trim());
                }
                members.Sort();
                result.DimInfo = string.Join("|", members.ToArray());
            }
            return result;
        }
    }

    /// <summary>
    /// An entity and period that a block of grid columns stands for.
    /// </summary>
    class XbrlContextWrapper
    {
        public string EntityId;
        public string BeginTime;
        public string EndTime;

        /// <summary>
        /// Entity and begin time only.
        /// </summary>
        public string Key
        {
            get { return EntityId + "-" + BeginTime; }
        }
    }
}
