/*
 * Collects XBRL footnotes from a footnote link and places them on the cells of a grid template.
 * Load fills two shared stores: Fid2DataFinder holds each footnote label's texts per language, and
 * DictFootId2FactId links footnote labels to the fact ids their locators point at. GetCurFootNode
 * looks up each non-empty cell Script in DictFootId2FactId and returns the footnote texts with
 * their cell positions. Serialize and Deserialize carry both stores as one string, so Load or
 * Deserialize has to run before GetCurFootNode.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using System.Xml;
using System.Text.RegularExpressions;
using com.miletra.grid;

namespace CaltaFen.XBRL.InstanceViewer
{
    class RoleFootBuffer
    {
        public string Serialize()
        {
            // The '@' between the two parts is also the separator between languages inside a
            // footnote value, so Deserialize splits on the last '@'.
            return XmlUtil.Serialize(Fid2DataFinder) + "@" + DictFootId2FactId.Serialize();
        }
        public void Deserialize(string dataStr)
        {
            int i = 0;
            // With no '@' in the string, the whole string is taken as the dictionary part and
            // DictFootId2FactId is left as it is.
            int split = dataStr.LastIndexOf('@');
            foreach (var subStr in split < 0 ? new[] { dataStr } : new[] { dataStr.Substring(0, split), dataStr.Substring(split + 1) })
            {
                // The part before the last '@' is the dictionary, and the rest is handed to
                // DictFootId2FactId.Deserialize.
                if (i++ > 0)
                    DictFootId2FactId.Deserialize(subStr);
                else
                    Fid2DataFinder = XmlUtil.Deserialize(subStr);

            }
        }
        /// <summary>
        /// Maps a footnote label to its "lang`text" entries. When Load meets the same label again,
        /// it appends the new entry after an '@', e.g. "fr`Texte@en-US`Note".
        /// </summary>
        public Dictionary<string, string> Fid2DataFinder = new Dictionary<string, string>();
        /// <summary>
        /// The left side holds footnote labels (the arc's 'to'), and the right side holds fact ids
        /// taken from the locator href without its leading '#'.
        /// </summary>
        public M2MDictionary DictFootId2FactId = new M2MDictionary();
        //载入脚注节点
        internal void Load(XmlElement rootNode, string prefixStr)
        {
            // This is the prefix bound to the XLink namespace on the root; the label, href, from
            // and to attribute names are all built with it.
            string link = rootNode.GetPrefixOfNamespace("http://www.w3.org/1999/xlink");
            Dictionary<string, string> DictTmp = new Dictionary<string, string>();
            //获取引用节点
            XmlNodeList lst_loc = rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "loc"));
            foreach (XmlNode node in lst_loc)
            {
                // Maps a locator label to its href fragment; a repeated locator label makes Add
                // throw.
                DictTmp.Add(node.Attributes[XmlUtil.GetNodeName(link, "label")].Value, node.Attributes[XmlUtil.GetNodeName(link, "href")].Value.TrimStart(new char[] { '#' }));//引用节点name+引用XBRLELEMENT的NAME
            }
            //获取脚注具体信息
            XmlNodeList lstFootNote = rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "footnote"));
            string strTmp;
            foreach (XmlNode node in lstFootNote)
            {
                strTmp = node.Attributes[XmlUtil.GetNodeName(link, "label")].Value.TrimStart('#');
                string preInfo;
                //脚注信息整合到Fid2DataFinder
                if (Fid2DataFinder.TryGetValue(strTmp, out preInfo))
                {
                    Fid2DataFinder[strTmp] = preInfo + "@" + XmlUtil.GetValue(node, "xml:lang") + "`" + node.InnerText;
                }
                else
                    Fid2DataFinder.Add(strTmp, XmlUtil.GetValue(node, "xml:lang") + "`" + node.InnerText);
            }
            XmlNodeList lstFootArcTmp = rootNode.GetElementsByTagName(XmlUtil.GetNodeName(prefixStr, "footnoteArc"));
            //获取脚注节点的Arc关联信息
            foreach (XmlNode node in lstFootArcTmp)
            {
                // The arc's 'from' must name a locator loaded above, otherwise the indexer throws
                // KeyNotFoundException.
                DictFootId2FactId.AddLink(node.Attributes[XmlUtil.GetNodeName(link, "to")].Value, DictTmp[node.Attributes[XmlUtil.GetNodeName(link, "from")].Value]);
            }
        }

        //在表格模板上定义的脚注所在位置
        internal string[] GetCurFootNode(GridData gridEn)
        {
            // Maps a footnote label to the cells whose Script links to it, as "[row,col]" joined
            // by ';'. For example, cells at row 2 col 3 and row 5 col 1 give "[2,3];[5,1]".
            Dictionary<string, string> tmpQuickFinder = new Dictionary<string, string>();
            for (int i = 0; i < gridEn.RowCount; i++)
            {
                for (int j = 0; j < gridEn.ColCount; j++)
                {
                    // getCell takes the column first, then the row.
                    GridCell cell = gridEn.getCell(j, i);
                    if (string.IsNullOrEmpty(cell.Script))
                    {
                        continue;
                    }
                    foreach (var item in DictFootId2FactId.FindMapByRight(cell.Script))
                    {
                        string strInfo;
                        if (!tmpQuickFinder.TryGetValue(item, out strInfo))
                        {
                            tmpQuickFinder.Add(item, string.Format("[{0},{1}]", i, j));
                        }
                        else
                        {
                            tmpQuickFinder[item] = strInfo + ";" + string.Format("[{0},{1}]", i, j);
                        }
                    }
                }
            }
            // Index 0 gathers the non-English texts and index 1 the en-US ones; a slot that gets
            // no entries stays null.
            string[] codeInfo = new string[2];
            foreach (var item in tmpQuickFinder)
            {
                // new char[1] trims trailing '\0' characters from the label. The split only breaks
                // at an '@' followed by a language-tag-like run and a backtick, so an '@' inside
                // footnote text stays in place.
                foreach (var subStr in Regex.Split(Fid2DataFinder[item.Key.TrimEnd(new char[1])], "@(?=[A-Za-z0-9-]*`)"))
                {
                    string[] subInfo = subStr.Split('`');
                    // Each entry becomes "positions:text|", e.g. "[2,3];[5,1]:Note|"; the last '|'
                    // is trimmed below.
                    if (subInfo[0].Equals("en-US", StringComparison.OrdinalIgnoreCase))
                        codeInfo[1] += item.Value + ":" + subInfo[1] + "|";
                    else
                        codeInfo[0] += item.Value + ":" + subInfo[1] + "|";
                }
            }
            if (!string.IsNullOrEmpty(codeInfo[0]))
                codeInfo[0] = codeInfo[0].TrimEnd(new char[] { '|' });
            if (!string.IsNullOrEmpty(codeInfo[1]))
                codeInfo[1] = codeInfo[1].TrimEnd(new char[] { '|' });
            return codeInfo;
        }
    }
}
