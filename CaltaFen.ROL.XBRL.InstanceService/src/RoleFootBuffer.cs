/*
 * Reads an XBRL footnote link and builds two tables. One maps each footnote label to its
 * language-tagged texts. The other is a many-to-many map from footnote labels to the fact ids that
 * the arcs point from. Serialize/Deserialize carry both through an ini value. GetCurFootNode scans
 * a grid for cells whose Script holds a fact id and gathers, per language, which cell positions
 * each linked footnote applies to.
 */
using System.Xml;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using com.miletra.grid;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    class RoleFootBuffer
    {
        public string Serialize()
        {
            // Format: "label:text|...@" followed by the link map. Footnote text holding "|" or ":"
            // breaks Deserialize.
            return XmlUtil.Serialize(Fid2DataFinder) + "@" + DictFootId2FactId.Serialize();
        }

        public void Deserialize(string dataStr)
        {
            // Everything before the last "@" is the label dictionary and the rest goes to the link
            // map, so footnote values may contain "@", as Load joins languages with "@".
            var iIndex = 0;
            var splitIndex = dataStr.LastIndexOf('@');
            var strs = splitIndex < 0 ? new[] { dataStr } : new[] { dataStr.Substring(0, splitIndex), dataStr.Substring(splitIndex + 1) };
            // The first piece restores the label dictionary and the second the link map. Without
            // any "@", only the dictionary is replaced and the link map keeps its current
            // contents.
            for (int i = 0; i < strs.Length; i++)
            {
                var rightStr = strs[i];
                if (iIndex++ > 0)
                {
                    DictFootId2FactId.Deserialize(rightStr);
                }
                else
                {
                    Fid2DataFinder = XmlUtil.Deserialize(rightStr);
                }
            }
        }

        /// <summary>
        /// Each value is "lang`text", and several languages for one label are joined with "@", for
        /// example "zh-CN`甲@en-US`B".
        /// </summary>
        public Dictionary<string, string> Fid2DataFinder = new Dictionary<string, string>();
        /// <summary>
        /// Filled with (footnote label, fact id) pairs by Load and searched by fact id in
        /// GetCurFootNode.
        /// </summary>
        public M2MDictionary DictFootId2FactId = new M2MDictionary();
      
        internal void Load(XmlElement rootNode, string prefixStr)
        {
            // GetPrefixOfNamespace yields an empty string when the xlink namespace is not
            // declared, and GetNodeName then uses bare attribute names.
            var linkPrefix = rootNode.GetPrefixOfNamespace("http://www.w3.org/1999/xlink");
            //字典格式：key的Label编号，右侧Element编号（L1_c4）
            var labelopDictionary = new Dictionary<string, string>();
            var locNodeList = rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "loc"));
            foreach (XmlNode locNode in locNodeList)
            {
                // Maps each loc's label to its href target without the leading "#". A repeated
                // label makes Add throw.
                labelopDictionary.Add(locNode.Attributes[XmlUtil.GetNodeName(linkPrefix, "label")].Value,
                                      locNode.Attributes[XmlUtil.GetNodeName(linkPrefix, "href")].Value.TrimStart('#'));
            }

            var footnoteNodeList = rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "footnote"));
            foreach (XmlNode footnoteNode in footnoteNodeList)
            {
                // A second footnote with the same label, such as another language, is appended
                // with "@" instead of replacing the first.
                var curFootNoteDataFinder = footnoteNode.Attributes[XmlUtil.GetNodeName(linkPrefix, "label")].Value.TrimStart('#');
                if (Fid2DataFinder.ContainsKey(curFootNoteDataFinder))
                    Fid2DataFinder[curFootNoteDataFinder] = Fid2DataFinder[curFootNoteDataFinder] + "@" + XmlUtil.GetValue(footnoteNode, "xml:lang") + "`" + footnoteNode.InnerText;
                else
                    Fid2DataFinder.Add(curFootNoteDataFinder, XmlUtil.GetValue(footnoteNode, "xml:lang") + "`" + footnoteNode.InnerText);
            }
            var footnoteArcNodeList = rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "footnoteArc"));
            foreach (XmlNode footnoteArcNode in footnoteArcNodeList)
            {
                // The arc's "from" must name a loc read above, otherwise the indexer throws
                // KeyNotFoundException.
                DictFootId2FactId.AddLink(
                    footnoteArcNode.Attributes[XmlUtil.GetNodeName(linkPrefix, "to")].Value, 
                    labelopDictionary[footnoteArcNode.Attributes[XmlUtil.GetNodeName(linkPrefix, "from")].Value]);
            }
        }

        internal string[] GetCurFootNode(GridData gridEn)
        {
            // Footnote label mapped to the cells it applies to. Cells at row 2 col 3 and row 5 col
            // 1 give "[2,3];[5,1]".
            var dictionary = new Dictionary<string, string>();
            for (int row = 0; row < gridEn.RowCount; row++)
            {
                for (int col = 0; col < gridEn.ColCount; col++)
                {
                    var gridCell = gridEn.getCell(col, row);
                    if (string.IsNullOrEmpty(gridCell.Script)) continue;
                    foreach (var curFacefidString in DictFootId2FactId.FindMapByRight(gridCell.Script))
                    {
                        string curPiantString;
                        if (!dictionary.TryGetValue(curFacefidString, out curPiantString))
                        {
                            dictionary.Add(curFacefidString, string.Format("[{0},{1}]", row, col));
                        }
                        else
                        {
                            dictionary[curFacefidString] = curPiantString + ";" + string.Format("[{0},{1}]", row, col);
                        }
                    }
                }
            }

            // Slot 0 collects every non-en-US text and slot 1 the en-US texts. A slot stays null
            // when it receives nothing.
            var result = new string[2];
            foreach (var item in dictionary)
            {
                // Trailing NUL characters are stripped from the key before lookup. The split
                // happens only at an "@" followed by a language code and a backtick, so an "@"
                // inside footnote text survives: "zh`甲@en-US`B" gives ["zh`甲","en-US`B"].
                var curFootValues = Regex.Split(Fid2DataFinder[item.Key.TrimEnd('\0')], "@(?=[A-Za-z0-9-]*`)");
                foreach (var curFootValue in curFootValues)
                {
                    // Only the part between the first and second backtick is kept as the text.
                    var curFootValueTmps = curFootValue.Split('`');
                    if (curFootValueTmps[0].Equals("en-US", System.StringComparison.OrdinalIgnoreCase))
                    {
                        result[1] += item.Value + ":" + curFootValueTmps[1] + "|";
                    }
                    else
                    {
                        result[0] += item.Value + ":" + curFootValueTmps[1] + "|";
                    }
                }
            }
            // Drops the separator left after the last entry.
            if (!string.IsNullOrEmpty(result[0])) result[0] = result[0].TrimEnd('|');
            if (!string.IsNullOrEmpty(result[1])) result[1] = result[1].TrimEnd('|');
            return result;
        }
    }
}
