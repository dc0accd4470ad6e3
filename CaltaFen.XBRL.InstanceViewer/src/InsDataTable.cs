/*
 * Turns an XBRL instance document into a flat table of facts, one string row per fact, with the
 * fact's context (entity, period, dimensions) and unit resolved into the row. It can also write
 * that table as tab-separated text and read it back. LoadInstance(Stream) parses the XML.
 * DoLoadInstance then builds the context index, the unit index and the fact list, and loads
 * footnotes into FootBuffer. FillFact2Table joins these into rows, and the three indexes stay in
 * public fields afterwards. The cache path, LoadInstance(string, IniFiles), instead rebuilds the
 * table with Deserialize and reads the footnotes from an ini entry. M2MDictionary is a two-way
 * many-to-many string index with its own text form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;
using CaltaFen.JavaLib.text;

namespace CaltaFen.XBRL.InstanceViewer
{
    class InsDataTable : IDisposable
    {

        /// <summary>
        /// fact元素属性
        /// </summary>
        public static string FieldElmName = "elmName";
        public static string FieldContextRef = "contextRef";
        public static string FieldUnitRef = "unitRef";
        public static string FieldFactValue = "factValue";
        public static string FieldEntityId = "entityId";
        public static string FieldStartTime = "startTime";
        public static string FieldEndTime = "endTime";
        public static string FieldDimInfo = "dimInfo";
        public static string FieldUnit = "unit";
        public static string FieldFactId = "factId";


        /// <summary>
        /// fact元素属性序列号
        /// </summary>
        public static int IdxFieldElmName = 0;
        public static int IdxFieldContextRef = 1;
        public static int IdxFieldUnitRef = 2;
        public static int IdxFieldFactValue = 3;
        public static int IdxFieldEntityId = 4;
        public static int IdxFieldStartTime = 5;
        public static int IdxFieldEndTime = 6;
        public static int IdxFieldDimInfo = 7;
        public static int IdxFieldUnit = 8;
        public static int IdxFieldFactId = 9;


        /// <summary>
        /// Columns sit in the order CreateTable adds them, which is the order the Idx* values point
        /// at. Serialize and Deserialize also rely on there being exactly ten columns.
        /// </summary>
        private DataTable _factTable;



        public DataTable InsTable
        {
            get { return _factTable; }
        }

        /// <summary>
        /// Filled either from the instance's footnote links in DoLoadInstance or from the ini
        /// string in the cache-path LoadInstance.
        /// </summary>
        public RoleFootBuffer FootBuffer = new RoleFootBuffer();

        public IServeiceInfoWriter InfoWriter { get; set; }

        /// <summary>
        /// Called for each fact whose row breaks the table's primary key, and that row is left out
        /// of the table. When this is null, such facts are simply dropped.
        /// </summary>
        public DealLog DelWithError;


        /// <summary>
        /// 上下文索引
        /// </summary>
        public Dictionary<string, XbrlContext> ContextFinder;

        /// <summary>
        /// fact索引
        /// </summary>
        public List<XbrlFact> FactList;

        /// <summary>
        /// 单位索引
        /// </summary>
        public Dictionary<string, string> UnitFinder;

        public void LoadInstance(Stream stream)
        {
            var xmlDoc = new System.Xml.XmlDocument();
            try
            {

                xmlDoc.Load(stream);
            }
            catch (Exception ex)
            {
                throw new Exception("解析xbrl实例文档出错", ex);
            }

            Debug.WriteLine("开始解析实例文档 @" + DateTime.Now.ToString("hh:mm:ss-") + DateTime.Now.Millisecond);
            // DoLoadInstance returns false for a document with no root element or with no
            // contexts, and both cases end in this exception. The index fields are overwritten
            // through the out parameters even then.
            if (!DoLoadInstance(xmlDoc, out ContextFinder, out FactList, out UnitFinder))
                throw new Exception("解析实例文档出错");


            Debug.WriteLine("开始解析实例文档 填充数据 @" + DateTime.Now.ToString("hh:mm:ss-") + DateTime.Now.Millisecond);
            _factTable = FillFact2Table(ContextFinder, FactList, UnitFinder);
            Debug.WriteLine("解析实例文档结束 @" + DateTime.Now.ToString("hh:mm:ss-") + DateTime.Now.Millisecond);
        }

        private bool DoLoadInstance(XmlDocument xmlDoc, out Dictionary<string, XbrlContext> contextFinder,
                                           out List<XbrlFact> factList, out Dictionary<string, string> unitFinder)
        {
            contextFinder = null;
            factList = null;
            unitFinder = null;
            var root = xmlDoc.DocumentElement;

            if (root == null)
                return false;

            // The root's prefix, e.g. "xbrli" from "xbrli:xbrl", is used to name context, unit,
            // footnotes and tuples. An unprefixed root gives null, and plain names are used.
            var rootNodeName = root.Name;
            var arrRootNodeName = rootNodeName.Split(':');
            var prefixStr = arrRootNodeName.Length > 1 ? arrRootNodeName[0] : null;

            //获取脚注的命名空间
            var prefixFoot = xmlDoc.DocumentElement.GetPrefixOfNamespace("http://www.xbrl.org/2003/linkbase");

            // GetPrefixOfNamespace gives an empty string when the linkbase namespace is not
            // declared, and the linkbase names below are then matched unprefixed.
            FootBuffer.Load(root, prefixFoot);

            //加载上下文
            contextFinder = FilterContext(root, prefixStr);

            //加载单位
            unitFinder = FilterUnit(root, prefixStr);

            // An instance with no units is accepted, but one with no contexts is rejected.
            if (contextFinder == null || contextFinder.Count == 0)
                return false;

            // Names of root children that are not facts; the dictionary serves only as a set.
            // Matching is by the qualified name as written, prefix included.
            Dictionary<string, string> nodeNotFilter = new Dictionary<string, string>();
            nodeNotFilter.Add(XmlUtil.GetNodeName(prefixStr, "context"), null);
            nodeNotFilter.Add(XmlUtil.GetNodeName(prefixStr, "unit"), null);
            nodeNotFilter.Add("link:schemaRef", null);
            // linkbaseRef, roleRef and arcroleRef are in the linkbase namespace, as schemaRef.
            nodeNotFilter.Add(XmlUtil.GetNodeName(prefixFoot, "linkbaseRef"), null);
            nodeNotFilter.Add(XmlUtil.GetNodeName(prefixFoot, "roleRef"), null);
            nodeNotFilter.Add(XmlUtil.GetNodeName(prefixFoot, "arcroleRef"), null);
            nodeNotFilter.Add(XmlUtil.GetNodeName(prefixStr, "footnotes"), null);
            nodeNotFilter.Add(XmlUtil.GetNodeName(prefixFoot, "footnoteLink"), null);
            nodeNotFilter.Add(XmlUtil.GetNodeName(prefixStr, "tuples"), null);

            factList = new List<XbrlFact>();
            // Only direct children of the root can become facts. Any child that
            // XbrlFact.LoadFromXml returns null for is dropped.
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element) continue;
                if (nodeNotFilter.ContainsKey(node.Name)) continue;

                var oneFact = XbrlFact.LoadFromXml(node as XmlElement);
                if (oneFact != null)
                    factList.Add(oneFact);
            }


            return true;
        }

        private Dictionary<string, string> FilterUnit(XmlElement rootNode, string prefixStr)
        {
            // GetElementsByTagName searches all descendants, not only the root's children.
            XmlNodeList lstNode = rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "unit"));
            Dictionary<string, string> finder = new Dictionary<string, string>();
            foreach (XmlNode node in lstNode)
            {
                // The key is the upper-cased id, which is how FillFact2Table looks units up. The
                // value is the text of the unit's first child, e.g. <unit
                // id="cny"><measure>iso4217:CNY</measure></unit> gives "CNY" mapped to
                // "iso4217:CNY". A repeated id, ignoring case, makes Add throw.
                finder.Add(XmlUtil.GetValue(node, "id").ToUpper(), node.ChildNodes[0].InnerText);
            }
            return finder;
        }

        private DataTable FillFact2Table(IDictionary<string, XbrlContext> contextFinder, IEnumerable<XbrlFact> factList,
                                  IDictionary<string, string> unitFinder)
        {
            DataTable table = CreateTable();

            foreach (XbrlFact fact in factList)
            {
                // Both index lookups below use upper-cased refs. They throw KeyNotFoundException
                // for an id that is not in the index, which aborts the whole load.
                DataRow row = table.NewRow();
                // Names and refs are upper-cased so that lookups and the primary key ignore case.
                row[IdxFieldElmName] = fact.ElmName.ToUpper();
                row[IdxFieldContextRef] = fact.ContextRef.ToUpper();
                row[IdxFieldUnitRef] = string.IsNullOrEmpty(fact.UnitRef) ? "" : fact.UnitRef.ToUpper();

                row[IdxFieldFactValue] = FormatFactValue(fact.DecimalValue, fact.Precision, fact.Value);

                //设置上下文数据
                XbrlContext context = contextFinder[fact.ContextRef.ToUpper()];
                row[IdxFieldEntityId] = context.EntityId.ToUpper();
                row[IdxFieldStartTime] = context.StartDate;
                row[IdxFieldEndTime] = context.EndDate;
                row[IdxFieldDimInfo] = context.DimInfo.ToUpper();

                //填充单位数据
                var unit = string.IsNullOrEmpty(fact.UnitRef) ? "" : unitFinder[fact.UnitRef.ToUpper()];
                // A fact without a unitRef gets an empty unit and an empty unitRef.
                row[IdxFieldUnit] = unit;
                row[IdxFieldFactId] = fact.Id;
                try
                {
                    // The primary key leaves out contextRef, so two facts with the same element,
                    // unit, entity, period and dimensions clash even under different context ids.
                    // The later fact raises ConstraintException and is not added.
                    table.Rows.Add(row);
                }
                catch (ConstraintException e)
                {
                    if (DelWithError != null)
                        DelWithError(e, fact, context, unit);
                }

            }
            return table;
        }

        private string FormatFactValue(string decimalValue,string precision,string factValue)
        {
            // Empty values and values that do not parse as a number are returned unchanged; only
            // numbers are reformatted.
            if (string.IsNullOrEmpty(factValue))
                return factValue;

            double val;

            //此处抱有强大的期望寄托于Math.Round,转换出来的结果必须是X#,非常强.但是经测试只能是右侧0.差强人意.若作截取处理,限制得会很大.
            if (!Double.TryParse(factValue, out val))
                return factValue;

            int decimals;
            if (!string.IsNullOrEmpty(decimalValue))
            {
                //decimal为负数时,非标准. 解析时报错,为空.现对decimal作处理.
                if (!decimalValue.Equals("INF", StringComparison.OrdinalIgnoreCase) && int.TryParse(decimalValue, out decimals))
                {
                    // Non-negative decimals build a "#,#.##" format with one optional '#' per
                    // place, so trailing zeros drop. For decimals=2, 1234.5 gives "1,234.5", and
                    // 0.5 gives ".5", which is patched to "0.5" below. Because every digit place
                    // is optional, 0 formats to an empty string.
                    if (decimals >= 0)
                    {
                        string outString;
                        outString = string.Format("{0:#,#" + (decimals > 0 ? ("." + "".PadRight(decimals, '#')) : "") + "}", val);
                        if (outString.StartsWith("."))
                            outString = "0" + outString;

                        return outString;
                    }
                    else
                    {
                        // Negative decimals round to a power of ten. For decimals=-3 the factor
                        // Math.Pow(0.1, -3) is 1000, so 1234567/1000=1234.567 rounds to 1235 and
                        // prints as "1,235,000". Math.Round sends midpoints to the even neighbour.
                        return string.Format("{0:#,#}", Math.Round(val / Math.Pow(0.1, decimals), 0) * Math.Pow(0.1, decimals));
                    }
                }
            }

            // With no decimals, "INF", or decimals that are not an integer, the value is shown in
            // whole units with grouping, e.g. 1234.56 gives "1,235".
            string groupedText = string.Format("{0:#,#}", val);

            if (groupedText.StartsWith("."))
                groupedText = "0" + groupedText;

            return groupedText;
        }

        private DataTable CreateTable()
        {
            var factTable = new DataTable("xbrlfact");
            DataColumn elmName = factTable.Columns.Add(FieldElmName, typeof(string));
            DataColumn contextRef = factTable.Columns.Add(FieldContextRef, typeof(string));
            DataColumn unitRef = factTable.Columns.Add(FieldUnitRef, typeof(string));
            DataColumn factValue = factTable.Columns.Add(FieldFactValue, typeof(string));
            DataColumn entityId = factTable.Columns.Add(FieldEntityId, typeof(string));
            DataColumn startTime = factTable.Columns.Add(FieldStartTime, typeof(string));
            DataColumn endTime = factTable.Columns.Add(FieldEndTime, typeof(string));
            DataColumn dimInfo = factTable.Columns.Add(FieldDimInfo, typeof(string));
            DataColumn unit = factTable.Columns.Add(FieldUnit, typeof(string));
            DataColumn fid = factTable.Columns.Add(FieldFactId, typeof(string));

            // Every column is a string, the times included. The primary key makes Rows.Add reject
            // a repeated fact, both when filling from XML and in Deserialize.
            factTable.PrimaryKey = new DataColumn[] { elmName, unitRef, entityId, startTime, endTime, dimInfo };
            return factTable;
        }

        /// <summary>
        /// 获取指定报告期的上下文
        /// </summary>
        /// <param name="rootNode"></param>
        /// <param name="prefixStr"></param>
        /// <returns></returns>
        private Dictionary<string, XbrlContext> FilterContext(XmlElement rootNode, string prefixStr)
        {

            // Searches all descendants for context elements. Keys are the upper-cased ContextRef,
            // so ids that differ only in case count as duplicates and throw. Contexts that
            // LoadFromXml returns null for are skipped.
            XmlNodeList lstNode = rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "context"));
            Dictionary<string, XbrlContext> lstContext = new Dictionary<string, XbrlContext>();

            foreach (XmlNode node in lstNode)
            {
                if (node.NodeType != XmlNodeType.Element) continue;

                XbrlContext context = XbrlContext.LoadFromXml(node as XmlElement, prefixStr);
                if (context != null)
                {
                    if (!lstContext.ContainsKey(context.ContextRef.ToUpper()))
                        lstContext.Add(context.ContextRef.ToUpper(), context);
                    else
                        throw new Exception(string.Format("上下文{0}重复", context.ContextRef));
                }

            }


            return lstContext;
        }

        /// <summary>
        /// 序列化DataSet
        /// </summary>
        /// <param name="stream">序列化到的流</param>
        public void Serialize(Stream stream)
        {
            // Disposing the StreamWriter also closes the caller's stream. Each row becomes one
            // CRLF-ended line of ten tab-separated fields in column order. Tabs in values become
            // "~#" and newlines "~@" (e.g. "a<TAB>b" becomes "a~#b"), so a value cannot split a
            // field or a line.
            using (var sw = new StreamWriter(stream))
            {
                foreach (DataRow row in _factTable.Rows)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if(i>0)sw.Write("\t");
                        sw.Write(row[i].ToString().Replace("\t","~#").Replace("\n","~@"));
                    }
                    sw.Write("\r\n");
                }
            }
        }

        public void Deserialize(Stream stream)
        {
            // Replaces the table, then reads the Serialize format back. Blank lines are skipped,
            // and every other line must hold at least ten tab-separated fields. The escapes are
            // undone in the reverse order they were applied. A line that repeats a primary key
            // makes Rows.Add throw.
            _factTable = CreateTable();

            using (var sr = new StreamReader(stream))
            {
                var line = sr.ReadLine();
                while (line != null)
                {
                    if (string.IsNullOrEmpty(line))
                    {
                        line = sr.ReadLine();
                        continue;
                    }

                    var objs = line.Split('\t');

                    var row = _factTable.NewRow();

                    for (int i = 0; i < 10; i++)
                    {
                        row[i] = objs[i].Replace("~@", "\n").Replace("~#", "\t");
                    }

                    _factTable.Rows.Add(row);

                    line = sr.ReadLine();
                }
            }
        }

        public void Dispose()
        {
            if (_factTable != null)
                _factTable.Dispose();
        }


        /// <summary>
        /// Cache path: rebuilds the table from a file written by Serialize, and the footnotes from
        /// the ini value DATASTR in section FOOTNOTE. ContextFinder, FactList and UnitFinder are
        /// not set on this path.
        /// </summary>
        internal void LoadInstance(string dataFileName, IniFiles iniFile)
        {
            using (var stream = new FileStream(dataFileName, FileMode.Open, FileAccess.Read))
            {
                Deserialize(stream);
            }

            var footstr = iniFile.ReadString("FOOTNOTE", "DATASTR", null);
            FootBuffer.Deserialize(footstr);

        }

        internal string GetRowKey(DataRow row)
        {
            // Identifies a fact by element, dimensions, entity and period joined with '|'. Unlike
            // the primary key, it leaves out unitRef, so facts that differ only in unit share a
            // key.
            return string.Join("|",
                               row[IdxFieldElmName].ToString(),
                               row[IdxFieldDimInfo].ToString(),
                               row[IdxFieldEntityId].ToString(),
                               row[IdxFieldStartTime].ToString(),
                               row[IdxFieldEndTime].ToString());
        }
    }

    /// <summary>
    /// 多对多的索引
    /// </summary>
    class M2MDictionary
    {
        /// <summary>
        /// Each link is stored in both directions. Lists keep repeats, so adding the same link
        /// twice lists it twice.
        /// </summary>
        private readonly Dictionary<string, List<string>> _finderByLeft = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, List<string>> _finderByRight = new Dictionary<string, List<string>>();


        public void AddLink(string mapLeft, string mapRight)
        {
            AddHalfLink(_finderByLeft, mapLeft, mapRight);
            AddHalfLink(_finderByRight, mapRight, mapLeft);
        }

        private void AddHalfLink(Dictionary<string, List<string>> finder, string key, string value)
        {
            List<string> lst;
            if (!finder.TryGetValue(key, out lst))
            {
                lst = new List<string>();
                finder.Add(key, lst);
            }

            lst.Add(value);
        }

        /// <summary>
        /// 通过左(子)项查找右(父)项
        /// </summary>
        /// <param name="keyLeft"></param>
        /// <returns></returns>
        public List<string> FindMapByLeft(string keyLeft)
        {
            return FindMap(_finderByLeft, keyLeft);
        }

        private List<string> FindMap(Dictionary<string, List<string>> finder, string key)
        {
            List<string> lst;
            // An unknown key gives an empty list: a fact with no footnote is looked up too.
            if (!finder.TryGetValue(key, out lst))
                lst = new List<string>();

            // A found list is the stored one, so changing it changes the index. The empty list
            // returned for an unknown key is not stored.
            return lst;
        }

        /// <summary>
        /// 通过右(父)项查找左(子)项
        /// </summary>
        /// <param name="keyRight"></param>
        /// <returns></returns>
        public List<string> FindMapByRight(string keyRight)
        {
            return FindMap(_finderByRight, keyRight);
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            // Writes the left index, then '|', then the right index; entries have the form
            // "key:v1-v2" and are joined by ';'. For example, links (f1,n1) and (f1,n2) give
            // "f1:n1-n2|n1:f1;n2:f1". Keys and values must not contain '|', ';', ':' or '-' if
            // Deserialize is to read them back.
            System.Text.StringBuilder outstr = new System.Text.StringBuilder();
            var dics = _finderByLeft;

            for (int i = 0; i < 2; i++)
            {
                if (i > 0)
                {
                    outstr.Append("|");
                    dics = _finderByRight;
                }
                int cnt = 0;
                foreach (var item in dics)
                {
                    if (cnt++ > 0) outstr.Append(";");
                    outstr.Append(item.Key).Append(":").Append(string.Join("-", item.Value.ToArray()));
                }
            }

            return outstr.ToString();
        }

        public void Deserialize(string str)
        {
            var dics = _finderByLeft;
            int i = 0;
            // The first '|' part fills the left index and the second fills the right; any further
            // parts are ignored. An empty index serialises to "|", which yields no entries.
            // Entries are added without merging, so a key that is already present makes Add throw.
            foreach (var dic in str.Split('|'))
            {
                if (i > 0) dics = _finderByRight;
                if (i > 1) return;

                foreach (var dicitem in dic.Split(';'))
                {
                    if (string.IsNullOrEmpty(dicitem)) continue;
                    var arr = dicitem.Split(':');
                    var lst = new List<string>();
                    lst.AddRange(arr[1].Split('-'));
                    dics.Add(arr[0], lst);
                }

                i++;
            }

        }
    }
}
