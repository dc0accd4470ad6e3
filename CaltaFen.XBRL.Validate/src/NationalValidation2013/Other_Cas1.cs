/*
 * Cross-checks numeric facts shown in note tables against the numbers in the note text. It groups
 * facts by element name, pulls digit runs out of each text fact under a level-2 presentation link,
 * and files them under the matching level-4 code. It then walks every cell of level-1 and level-4
 * links, and CheckFactInLevel2 sorts each matching fact into found or not found, keyed by name
 * plus context id. A fact found under any link is dropped from the not-found set, and each fact
 * left there adds one message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CaltaFen.XBRL.Core.CellModel;
using CaltaFen.XBRL.Core.DimensionViewer;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 辅助校验1：实例文档数据与财务报告自动核对，核对四级标注中的数据是否出现在二级标注的文本中
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class Other_Cas1 : IValidate
    {
        #region IValidate 成员
        public string Define { get { return "实例文档数据与财务报告自动核对。核对实例文档数据在财务报告中有没有出现，精度是否准确。"; } }
        public string ValidateId { get { return "辅助校验1.0.1"; } }
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            Instance currentInstance = validateCase.Instance;
            DTS dts = currentInstance.DTS;

            Dictionary<string, Element> elementDic = new Dictionary<string, Element>();
            foreach (Element element in dts.ElementList)
            {
                // Add throws ArgumentException when two elements share a key, or share a name when
                // the key is null.
                elementDic.Add(element.Key ?? element.Name, element);
            }

            //按元素名称归集事实，百分率和每股收益类型的元素以空值作为标记
            Dictionary<string, List<Fact>> factDic = new Dictionary<string, List<Fact>>();
            List<Fact> facts;
            Element elm;
            foreach (Fact fact in currentInstance.FactList)
            {
                // The null marker is added only when an element's list is first created. It
                // therefore always sits ahead of that element's facts, and CheckFactInLevel2
                // treats all of them as ratios.
                if (!factDic.TryGetValue(fact.Name, out facts))
                {
                    facts = new List<Fact>();
                    factDic.Add(fact.Name, facts);
                    if (elementDic.TryGetValue(fact.Name, out elm)
                        && (elm.Type == "num:perShareItemType" || elm.Type == "num:percentItemType"))
                    {
                        facts.Add(null);
                    }
                }
                facts.Add(fact);
            }

            //二级标注文本中出现的数字，按对应的四级标注归集
            Dictionary<string, List<HashSet<string>>> noteNumberDic = new Dictionary<string, List<HashSet<string>>>();
            // tagRegex matches one tag with no angle bracket inside it. nonDigitRegex matches
            // anything but a digit or a newline, so it keeps the breaks placed by the earlier
            // steps.
            Regex tagRegex = new Regex("<[^<>]+>");
            Regex nonDigitRegex = new Regex("[^\\n0-9]");
            Regex wordRegex = new Regex("[一-龥a]");
            string roleCode;
            string level4Code;
            List<HashSet<string>> noteNumbers;
            List<Fact> elementFacts;
            foreach (PresentationLink preLink in dts.PresentationLinkList)
            {
                // The first six characters of the role's last path segment form a code whose final
                // digit is the level. Level 2 is note text, level 4 is note tables and level 1 is
                // the main statements. A shorter segment is padded with spaces and matches no level.
                roleCode = preLink.Role.Split('/').Last().PadRight(6).Substring(0, 6);
                if (!roleCode.EndsWith("2"))
                    continue;

                // For example, a code ABCDE2 files its numbers under ABCDE4, and several level-2
                // links sharing the first five characters add to the same list.
                level4Code = roleCode.Substring(0, 5) + "4";
                if (!noteNumberDic.TryGetValue(level4Code, out noteNumbers))
                {
                    noteNumbers = new List<HashSet<string>>();
                    noteNumberDic.Add(level4Code, noteNumbers);
                }

                foreach (Loc rootLoc in preLink.GetRootLoc())
                {
                    foreach (Arc arc in rootLoc.GetArc())
                    {
                        if (arc.GetLoc() == null)
                            continue;
                        Element childElement = arc.GetLoc().Element;
                        if (!factDic.TryGetValue(childElement.Key, out elementFacts))
                            continue;

                        foreach (Fact fact in elementFacts)
                        {
                            // The HTML is reduced to digit runs. Tags, &nbsp;, CJK characters, 'a'
                            // and spaces become breaks, then all other non-digits are removed.
                            // This joins "1,234.50" into "123450". Trailing zeros are trimmed so
                            // that "123450" becomes "12345" and matches 1234.5.
                            string text = tagRegex.Replace(fact.Value, "\n").Replace("&nbsp;", "\n");
                            text = wordRegex.Replace(text, "\n");
                            text = text.Replace(" ", "\n");
                            text = nonDigitRegex.Replace(text, "");

                            HashSet<string> numbers = new HashSet<string>();
                            foreach (string part in text.Split('\n'))
                            {
                                if (!string.IsNullOrEmpty(part))
                                {
                                    numbers.Add(part.TrimEnd('0'));
                                }
                            }
                            // Each text fact keeps its own set, so a value must equal a whole run
                            // inside one text block to be found.
                            noteNumbers.Add(numbers);
                        }
                    }
                }
            }

            //上下文ID与维度键的对应关系
            Dictionary<string, string> contextDimDic = new Dictionary<string, string>();
            foreach (Context context in currentInstance.ContextList)
            {
                // Trailing semicolons are trimmed so the key compares with a cell's domain key. A
                // context with no dimension key maps to an empty string, and a repeated context id
                // makes Add throw.
                contextDimDic.Add(context.Id, (context.GetDimKey() ?? string.Empty).TrimEnd(';'));
            }

            CheckedInfo checkedInfo = new CheckedInfo();
            Dictionary<string, InsViewLocWrapper> primaryItems;
            foreach (PresentationLink preLink in dts.PresentationLinkList)
            {
                roleCode = preLink.Role.Split('/').Last().PadRight(6).Substring(0, 6);

                List<HashSet<string>> noteList = null;
                // Level-1 links pass with noteList left null. Level-4 links pass only when some
                // level-2 link produced a list under the same code, and every other link is
                // skipped.
                if (!roleCode.EndsWith("1")
                    && !(roleCode.EndsWith("4") && noteNumberDic.TryGetValue(roleCode, out noteList)))
                    continue;

                primaryItems = InsViewHelper.GetPrimaryItems(preLink);
                foreach (KeyValuePair<string, InsViewLocWrapper> item in primaryItems)
                {
                    // One table is built per primary item. Each of its cells sends its element,
                    // and its domain key built with the instance's default dimension key, to the
                    // check.
                    TableParas tableParas = new TableParas(preLink, item.Value.Loc, primaryItems, currentInstance);
                    foreach (CellParaInfo cellPara in tableParas.CellFinder.Values)
                    {
                        ElmWrapper elmWrapper = cellPara.ToElmWrappper();
                        CheckFactInLevel2(factDic, noteList, preLink, elmWrapper.ElmItem,
                            elmWrapper.GetDomainKey(currentInstance.DimesionDefualtKey), contextDimDic, ref checkedInfo);
                    }
                }
            }

            // This runs after every link is checked. A fact found under any link, including each
            // fact matched in a level-1 cell, which always counts as found, never produces a
            // message even if another link missed it.
            foreach (string key in checkedInfo.ReportedDic.Keys)
            {
                checkedInfo.NotReportedDic.Remove(key);
            }

            foreach (Wrapper wrapper in checkedInfo.NotReportedDic.Values)
            {
                Msg.Add(string.Format("四级标注[{0}]中所引用的元素{1}的数据项[{2}]，没有出现在二级标注的文本中);", wrapper.PreLink.Role, wrapper.Elm.Key, wrapper.Fact.Value));
            }

            return Msg.Count == 0;
        }

        #endregion

        /// <summary>
        /// Sorts each fact of the element that sits in the cell's dimension into found or not found
        /// for this link. Facts without decimals are ignored. An empty domain key matches only
        /// contexts with no dimension key; otherwise the keys must match, ignoring case. With a
        /// note list, the fact's digits must equal a run in one text set; without one, the fact
        /// counts as found.
        /// </summary>
        private void CheckFactInLevel2(Dictionary<string, List<Fact>> factDic, List<HashSet<string>> noteFactList, PresentationLink preLink, Element element, string domainKey, Dictionary<string, string> contextDimDicById, ref CheckedInfo checkedInfo)
        {
            List<Fact> facts;
            if (!factDic.TryGetValue(element.Key, out facts))
                return;

            bool isRatio = false;
            foreach (Fact fact in facts)
            {
                if (fact == null)
                {
                    isRatio = true;
                    continue;
                }
                if (string.IsNullOrEmpty(fact.Decimals))
                    continue;

                // The indexer throws KeyNotFoundException when a fact names a context id that is
                // not in the instance.
                string dimKey = contextDimDicById[fact.ContextRef];
                if (string.IsNullOrEmpty(domainKey))
                {
                    if (!string.IsNullOrEmpty(dimKey))
                        continue;
                }
                else if (!domainKey.Equals(dimKey, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                bool found = false;
                if (noteFactList != null && noteFactList.Count > 0)
                {
                    double value;
                    // A value that does not parse, or is zero, is left out of both sets, so it is
                    // never reported.
                    if (!double.TryParse(fact.Value, out value) || 0d == value)
                        continue;

                    // For example, -1234.50 parses to -1234.5, becomes "1234.5" and then "12345",
                    // which matches the run taken from "1,234.50" in the text.
                    string digits = Math.Abs(value).ToString().Replace(".", "").TrimEnd('0');
                    foreach (HashSet<string> numbers in noteFactList)
                    {
                        if (numbers.Contains(digits))
                        {
                            found = true;
                            break;
                        }
                        if (isRatio)
                        {
                            // Ratio values are also tried as a percent: 0.1234 becomes 12.34 and
                            // then "1234".
                            string percentDigits = Math.Abs(value * 100d).ToString().Replace(".", "").TrimEnd('0');
                            if (numbers.Contains(percentDigits))
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    found = true;
                }

                // The name and context id are joined without a separator. The indexer overwrites,
                // so the last link to see a fact decides its wrapper in each set.
                string key = fact.Name + fact.ContextRef;
                Wrapper wrapper = new Wrapper { Elm = element, Fact = fact, PreLink = preLink };
                if (found)
                    checkedInfo.ReportedDic[key] = wrapper;
                else
                    checkedInfo.NotReportedDic[key] = wrapper;
            }
        }

        /// <summary>
        /// A fact can sit in both sets when links disagree. Validate removes the reported keys from
        /// NotReportedDic before it builds messages.
        /// </summary>
        private class CheckedInfo
        {
            internal Dictionary<string, Wrapper> ReportedDic = new Dictionary<string, Wrapper>();
            internal Dictionary<string, Wrapper> NotReportedDic = new Dictionary<string, Wrapper>();
        }

        private class Wrapper
        {
            internal PresentationLink PreLink;
            internal Fact Fact;
            internal Element Elm;
        }
    }
}
