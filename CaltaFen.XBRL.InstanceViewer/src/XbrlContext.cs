/*
 * Turns an XBRL context element into an entity id, a period kind, dates and a sorted dimension
 * string, and builds a lookup key from them. LoadFromXml fills the fields from the XML, and
 * GetContextKey reads them back as one string. XbrlContextWrapper is a separate holder whose Key
 * joins the entity id and the begin time.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CaltaFen.XBRL.InstanceViewer
{
    class XbrlContext
    {
        /// <summary>
        /// ID
        /// </summary>
        private string _contextRef;
        /// <summary>
        /// 实体ID
        /// </summary>
        private string _entityId;
        /// <summary>
        /// 期间类型: 0/text为定期；1/text为时点；2/text为持续
        /// </summary>
        private int _periodType;
        /// <summary>
        /// 开始日期
        /// </summary>
        private string _startDate;
        /// <summary>
        /// 结束日期
        /// </summary>
        private string _endDate;
        /// <summary>
        /// 多余维度信息
        /// </summary>
        private string _dimInfo;
        private object _tag;

        /// <summary>
        /// All strings start empty and PeriodType starts at 0, so a context that was never loaded
        /// still gives the key "|||".
        /// </summary>
        public XbrlContext()
        {
            _dimInfo= _endDate = _startDate = _entityId = _contextRef = string.Empty;
        }
        public string ContextRef
        {
            get { return _contextRef; }
            set { _contextRef = value; }
        }
        public string EntityId
        {
            get { return _entityId; }
            set { _entityId = value; }
        }
        public int PeriodType
        {
            get { return _periodType; }
            set { _periodType = value; }
        }
        public string StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        public string EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        public string DimInfo
        {
            get { return _dimInfo; }
            set { _dimInfo = value; }
        }

        public static XbrlContext LoadFromXml(XmlElement contextNode,string prefixStr)
        {
            if (contextNode == null)
                return null;
            XbrlContext result = new XbrlContext();
            result.ContextRef = XmlUtil.GetValue(contextNode, "id");
            // Takes the text of the first child node of the first entity element. Element names
            // are matched with the given prefix, and a context with no entity or period element
            // throws NullReferenceException here or on the next line.
            result.EntityId = contextNode.GetElementsByTagName(prefixStr + ":entity")[0].ChildNodes[0].InnerText;
            XmlElement rootNode = contextNode.GetElementsByTagName(prefixStr + ":period")[0] as XmlElement;
            // The indexer gives null when there is no instant element, which selects the start/end
            // branch.
            XmlNode period = rootNode.GetElementsByTagName(prefixStr + ":instant")[0];
            if (period != null)
            {
                //时点，开始日期为instant
                result.PeriodType = 1;
                // EndDate stays empty for an instant, so its key ends in '|'.
                result.StartDate = period.InnerText;
            }
            else
            {
                XmlNode startPeriod = rootNode.GetElementsByTagName(prefixStr + ":startDate")[0];
                XmlNode endPeriod = rootNode.GetElementsByTagName(prefixStr + ":endDate")[0];
                if (startPeriod != null && endPeriod != null)
                {
                    //取开始和结束日期
                    result.PeriodType = 2;
                    result.StartDate = startPeriod.InnerText;
                    result.EndDate = endPeriod.InnerText;
                }
                else
                {
                    // This covers a period with neither an instant nor a start/end pair, e.g. a
                    // forever period; both dates stay empty.
                    result.PeriodType = 0;
                }
            }//摘取vDim信息,没有就置为空
            XmlNode degNode = contextNode.GetElementsByTagName(prefixStr + ":scenario")[0];//vd情报一定是定义在scenario节点上
            if (degNode != null)
            {
                List<string> strLst = new List<string>();
                foreach (XmlNode node in degNode.ChildNodes)
                {
                    if (node.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    // Each element child needs a dimension attribute, and it yields
                    // "dimension-member".
                    strLst.Add(node.Attributes["dimension"].Value + "-" + node.InnerText);
                }
                // Sorting makes the string independent of member order: members b:Y=m2 then a:X=m1
                // give "a:X-m1|b:Y-m2".
                strLst.Sort();
                result.DimInfo = string.Join("|",strLst.ToArray());
            }
            // Tag holds the element the context was read from.
            result.Tag = contextNode;
            return result;
        }
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        //获取关于上下文对应的核心key值unit暂不列在其中
        internal string GetContextKey()
        {
            // PeriodType is not part of the key, so an instant and a duration differ only through
            // the empty EndDate. For example, no scenario, entity E1 and instant S give "|E1|S|".
            return string.Join("|", new string[] { DimInfo, EntityId, StartDate, EndDate });
        }
    }
    class XbrlContextWrapper
    {
        public string EntityId;
        public string BeginTime;
        public string EndTime;
        public string Key
        {
            // EndTime is not in the key, so wrappers that differ only in EndTime share a Key.
            get { return EntityId + "-" + BeginTime; }
        }
    }
}
