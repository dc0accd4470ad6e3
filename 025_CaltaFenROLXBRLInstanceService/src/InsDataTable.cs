using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using CaltaFen.JavaLib.text;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    /// <summary>
    /// The facts of an instance as one table row each, with their context and unit resolved, plus
    /// the instance's footnotes. Loaded from the instance document, or from the buffer file
    /// Serialize writes. Keys are upper-cased, so matching ignores case.
    /// Ported from the newer twin in 031 (CaltaFen.XBRL.InstanceViewer.InsDataTable).
    /// </summary>
    class InsDataTable : IDisposable
    {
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
        /// Column positions; they follow the column order of CreateTable.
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

        private DataTable _factTable;

        public DataTable InsTable
        {
            get { return _factTable; }
        }

        public RoleFootBuffer FootBuffer = new RoleFootBuffer();

        /// <summary>
        /// A document with no usable context throws.
        /// </summary>
        public void LoadInstance(Stream stream)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(stream);
            }
            catch (Exception ex)
            {
                throw new Exception("解析xbrl实例文档出错", ex);
            }

            Dictionary<string, XbrlContext> contextFinder;
            List<XbrlFact> factList;
            Dictionary<string, string> unitFinder;
            if (!DoLoadInstance(xmlDoc, out contextFinder, out factList, out unitFinder))
                throw new Exception("解析实例文档出错");
            _factTable = FillFact2Table(contextFinder, factList, unitFinder);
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

            // Contexts and units are named with the root's prefix ("xbrli" of "xbrli:xbrl"), the
            // footnotes with the prefix bound to the linkbase namespace.
            var arrRootNodeName = root.Name.Split(':');
            var prefixStr = arrRootNodeName.Length > 1 ? arrRootNodeName[0] : null;
            var prefixFoot = root.GetPrefixOfNamespace("http://www.xbrl.org/2003/linkbase");

            FootBuffer.Load(root, prefixFoot);
            contextFinder = FilterContext(root, prefixStr);
            unitFinder = FilterUnit(root, prefixStr);
            if (contextFinder.Count == 0)
                return false;

            // Root children with these names are structure, not facts.
            var nodeNotFilter = new Dictionary<string, string>();
            nodeNotFilter[XmlUtil.GetNodeName(prefixStr, "context")] = null;
            nodeNotFilter[XmlUtil.GetNodeName(prefixStr, "unit")] = null;
            nodeNotFilter[XmlUtil.GetNodeName(prefixFoot, "schemaRef")] = null;
            nodeNotFilter[XmlUtil.GetNodeName(prefixFoot, "linkbaseRef")] = null;
            nodeNotFilter[XmlUtil.GetNodeName(prefixFoot, "roleRef")] = null;
            nodeNotFilter[XmlUtil.GetNodeName(prefixFoot, "arcroleRef")] = null;
            nodeNotFilter[XmlUtil.GetNodeName(prefixFoot, "footnoteLink")] = null;

            factList = new List<XbrlFact>();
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
            // Unit id (upper-cased) to the text of the unit's content, e.g. "iso4217:CNY".
            var finder = new Dictionary<string, string>();
            foreach (XmlNode node in rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "unit")))
            {
                finder.Add(XmlUtil.GetValue(node, "id").ToUpper(), node.InnerText.Trim());
            }
            return finder;
        }

        /// <summary>
        /// A fact whose context is missing throws. Facts with the same element, unit, entity,
        /// period and dimensions collide on the key; the first one is kept.
        /// </summary>
        private DataTable FillFact2Table(IDictionary<string, XbrlContext> contextFinder, IEnumerable<XbrlFact> factList,
                                         IDictionary<string, string> unitFinder)
        {
            DataTable table = CreateTable();
            foreach (XbrlFact fact in factList)
            {
                DataRow row = table.NewRow();
                row[IdxFieldElmName] = fact.ElmName.ToUpper();
                row[IdxFieldContextRef] = fact.ContextRef.ToUpper();
                row[IdxFieldUnitRef] = string.IsNullOrEmpty(fact.UnitRef) ? "" : fact.UnitRef.ToUpper();
                row[IdxFieldFactValue] = fact.Value;

                XbrlContext context = contextFinder[fact.ContextRef.ToUpper()];
                row[IdxFieldEntityId] = context.EntityId.ToUpper();
                row[IdxFieldStartTime] = context.StartDate;
                row[IdxFieldEndTime] = context.EndDate;
                row[IdxFieldDimInfo] = context.DimInfo.ToUpper();

                row[IdxFieldUnit] = string.IsNullOrEmpty(fact.UnitRef) ? "" : unitFinder[fact.UnitRef.ToUpper()];
                row[IdxFieldFactId] = fact.Id;
                try
                {
                    table.Rows.Add(row);
                }
                catch (ConstraintException)
                {
                }
            }
            return table;
        }

        private DataTable CreateTable()
        {
            var factTable = new DataTable("xbrlfact");
            DataColumn elmName = factTable.Columns.Add(FieldElmName, typeof(string));
            factTable.Columns.Add(FieldContextRef, typeof(string));
            DataColumn unitRef = factTable.Columns.Add(FieldUnitRef, typeof(string));
            factTable.Columns.Add(FieldFactValue, typeof(string));
            DataColumn entityId = factTable.Columns.Add(FieldEntityId, typeof(string));
            DataColumn startTime = factTable.Columns.Add(FieldStartTime, typeof(string));
            DataColumn endTime = factTable.Columns.Add(FieldEndTime, typeof(string));
            DataColumn dimInfo = factTable.Columns.Add(FieldDimInfo, typeof(string));
            factTable.Columns.Add(FieldUnit, typeof(string));
            factTable.Columns.Add(FieldFactId, typeof(string));
            factTable.PrimaryKey = new DataColumn[] { elmName, unitRef, entityId, startTime, endTime, dimInfo };
            return factTable;
        }

        /// <summary>
        /// Contexts by upper-cased id; a repeated id throws.
        /// </summary>
        private Dictionary<string, XbrlContext> FilterContext(XmlElement rootNode, string prefixStr)
        {
            var lstContext = new Dictionary<string, XbrlContext>();
            foreach (XmlNode node in rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "context")))
            {
                XbrlContext context = XbrlContext.LoadFromXml(node as XmlElement, prefixStr);
                if (context == null) continue;
                if (lstContext.ContainsKey(context.ContextRef.ToUpper()))
                    throw new Exception(string.Format("上下文{0}重复", context.ContextRef));
                lstContext.Add(context.ContextRef.ToUpper(), context);
            }
            return lstContext;
        }

        /// <summary>
        /// One line per row, ten tab-separated fields; tabs and newlines inside a value become
        /// "~#" and "~@". Closes the stream.
        /// </summary>
        public void Serialize(Stream stream)
        {
            using (var sw = new StreamWriter(stream))
            {
                foreach (DataRow row in _factTable.Rows)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (i > 0) sw.Write("\t");
                        sw.Write(row[i].ToString().Replace("\t", "~#").Replace("\n", "~@"));
                    }
                    sw.Write("\r\n");
                }
            }
        }

        public void Deserialize(Stream stream)
        {
            _factTable = CreateTable();
            using (var sr = new StreamReader(stream))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (string.IsNullOrEmpty(line)) continue;
                    var objs = line.Split('\t');
                    var row = _factTable.NewRow();
                    for (int i = 0; i < 10; i++)
                        row[i] = objs[i].Replace("~@", "\n").Replace("~#", "\t");
                    _factTable.Rows.Add(row);
                }
            }
        }

        public void Dispose()
        {
            if (_factTable != null)
                _factTable.Dispose();
        }

        /// <summary>
        /// Facts from the buffer file, footnotes from FOOTNOTE/DATASTR of the instance info ini.
        /// </summary>
        internal void LoadInstance(string dataFileName, IniFiles iniFile)
        {
            using (var stream = new FileStream(dataFileName, FileMode.Open, FileAccess.Read))
            {
                Deserialize(stream);
            }
            FootBuffer.Deserialize(iniFile.ReadString("FOOTNOTE", "DATASTR", null));
        }
    }

    /// <summary>
    /// A many-to-many index between left and right keys.
    /// </summary>
    class M2MDictionary
    {
        private readonly Dictionary<string, List<string>> _finderByLeft = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, List<string>> _finderByRight = new Dictionary<string, List<string>>();

        public void AddLink(string mapLeft, string mapRight)
        {
            AddHalfLink(_finderByLeft, mapLeft, mapRight);
            AddHalfLink(_finderByRight, mapRight, mapLeft);
        }

        private static void AddHalfLink(Dictionary<string, List<string>> finder, string key, string value)
        {
            List<string> lst;
            if (!finder.TryGetValue(key, out lst))
            {
                lst = new List<string>();
                finder.Add(key, lst);
            }
            lst.Add(value);
        }

        public List<string> FindMapByLeft(string keyLeft)
        {
            return FindMap(_finderByLeft, keyLeft);
        }

        public List<string> FindMapByRight(string keyRight)
        {
            return FindMap(_finderByRight, keyRight);
        }

        /// <summary>
        /// An unknown key gives an empty list: callers walk the result directly (a fact with no
        /// footnote is looked up too).
        /// </summary>
        private static List<string> FindMap(Dictionary<string, List<string>> finder, string key)
        {
            List<string> lst;
            return finder.TryGetValue(key, out lst) ? lst : new List<string>();
        }

        /// <summary>
        /// "left:r1-r2;left2:r3|right:l1;..." — the left index, then the right one.
        /// </summary>
        public string Serialize()
        {
            var outstr = new System.Text.StringBuilder();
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
            foreach (var dic in str.Split('|'))
            {
                if (i > 0) dics = _finderByRight;
                if (i > 1) return;
                foreach (var dicitem in dic.Split(';'))
                {
                    if (string.IsNullOrEmpty(dicitem)) continue;
                    var arr = dicitem.Split(':');
                    dics.Add(arr[0], new List<string>(arr[1].Split('-')));
                }
                i++;
            }
        }
    }
}
