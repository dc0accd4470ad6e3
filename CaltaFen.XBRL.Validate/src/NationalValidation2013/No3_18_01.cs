/*
 * Checks naming and labelling conventions for every element declared in a writable schema file.
 * Each name is split at capital letters, and each part must be one capital followed by lowercase
 * letters or digits. The name also must not start with '_' or a lowercase letter, nor match
 * NationalValidRegConst.RegElementNameInValidCharEn. The element is then classified by Abstract,
 * Type and SubstitutionGroup. Each of its labels is checked for characters, spacing,
 * capitalisation, a type-specific suffix and agreement between the English standard label and the
 * name. Fewer than two standard-role labels also produce a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_01 : IValidate
    {
        #region 成员变量
        private string _invalidCharRegax = @"[\?\|<>\:\*\+\"";\=\.&!@#\{\}]";//英文中不允许的特殊字符
        private string _validCharRegax = @"[/u4e00-/u9fa5a-zA-Z0-9\(\),-\s\[\]\/]";//英文中允许的特殊字符
        private DTS _currentDts;
        #endregion

        #region IValidate 成员
        /// <summary>
        /// 验证项目的定义
        /// </summary>
        public string Define
        {
            get
            {
                return @"  ";
            }
        }
        /// <summary>
        /// 验证编号
        /// </summary>
        public string ValidateId
        {
            get
            {
                return "3.18.1";
            }
        }
        /// <summary>
        /// 验证消息
        /// </summary>
        public ValidateMsg Msg
        {
            get;
            set;
        }

        /// <summary>
        /// 实验方法
        /// </summary>
        /// <param name="validateCase"></param>
        public bool Validate(ValidateCase validateCase)
        {

            //标签中单词首字母匹配正则
            Regex sureTitle = new Regex(@"(^[a-z])|(\s[a-z])|(\[[a-z])|(\([a-z])|(,[a-z])|(/[a-z])");
            //英文中特殊字符匹配
            Regex reg1 = new Regex(@"[^a-zA-Z0-9-_]");
            // reg2 removes everything but ASCII letters and digits, turning a rewritten label into
            // the string compared with the element name. reg1 also keeps '-' and '_' and is used
            // to split a label into words.
            Regex reg2 = new Regex(@"[^a-zA-Z0-9]");
            Regex reg = new Regex(_invalidCharRegax);
            Regex regEn = new Regex(@"[^\u4e00-\u9fa5'a-zA-Z0-9\(\)\,\-\[\]\/]");
            _currentDts = validateCase.Dts;
            string defPrefix = _currentDts.FileManager.PointFile.NamespacePrefix;
            Msg = new ValidateMsg();

            // Example: "CashAndEquivalents" splits into Cash, And, Equivalents and passes.
            // "CashFLow" splits into Cash, F, Low and also passes. "Cash_Flow" gives "Cash_" and
            // fails.
            Regex rule = new Regex(@"^[A-Z][a-z0-9]*$");
            //检查元素的命名是否符合XBRL技术规范，否则添加到错误消息             
            foreach (Element item in _currentDts.ElementList)
            {
                if (item.XBRLFile.ReadOnly) continue;
                //英文字母通过大写字母划分单词
                string[] parts = SplitCamelCase(item.Name);
                foreach (string part in parts)
                {
                    if (!rule.IsMatch(part))
                    {

                        Msg.Add(String.Format("元素“{0}”的名称不符合驼峰命名规范。", item.Key));
                        // The break limits this check to one message per element even when several
                        // parts fail.
                        break;
                    }
                }

                if (item.Name.StartsWith("_"))
                {
                    Msg.Add(String.Format("元素“{0}”的名称不能以“_”开头。", item.Key));
                }
                // A name starting with a lowercase letter also fails the camel-case check above,
                // so it gets both messages.
                if (Char.IsLower(item.Name[0]))
                {
                    Msg.Add(String.Format("元素“{0}”的名称首字母必须大写。", item.Key));
                }
                if (NationalValidRegConst.RegElementNameInValidCharEn.IsMatch(item.Name))
                {
                    Msg.Add(String.Format("元素“{0}”的名称包含非法字符。", item.Key));
                }
                if (!item.XBRLFile.ReadOnly)
                {
                    // itemType codes: 1 table (hypercube), 2 axis (dimension), 3 domain member, 4
                    // any other abstract, 5 non-abstract text block, 0 everything else. Code 0
                    // gets no label suffix check below.
                    int itemType = 0;
                    //Type标记了元素所属的类型
                    if (item.Abstract == true)
                    {
                        //表格元素和轴元素的Type属性值一样，都是“xbrli:stringItemType”
                        if ("xbrli:stringItemType".Equals(item.Type)
                            && "xbrldt:hypercubeItem".Equals(item.SubstitutionGroup))
                        { itemType = 1; }
                        else if ("xbrli:stringItemType".Equals(item.Type)
                             && "xbrldt:dimensionItem".Equals(item.SubstitutionGroup))
                        { itemType = 2; }
                        else if ("nonnum:domainItemType".Equals(item.Type)
                             && "xbrli:item".Equals(item.SubstitutionGroup))
                        { itemType = 3; }
                        else
                        { itemType = 4; }
                    }
                    //Text block元素
                    else if ("nonnum:escapedItemType".Equals(item.Type))
                    {
                        itemType = 5;
                    }
                    // This test accepts either the escaped type or a LabelText ending "[text
                    // block]", so it can also apply to elements whose itemType is not 5.
                    if ("nonnum:escapedItemType".Equals(item.Type) || item.LabelText.EndsWith("[text block]"))
                    {
                        if (!item.Name.EndsWith("Explanatory"))
                        {
                            Msg.Add(String.Format("元素“{0}”没有以“Explanatory”结尾", item.Name));
                        }
                    }

                    int count = 0;
                    // Labels are looked up by the element's RelativeUri and grouped by label link.
                    // count totals standard-role labels across all links and languages.
                    Dictionary<LabelLink, List<Label>> labelLink = _currentDts.LabelLinkList.GetLabelByRelativeUri(item.RelativeUri);
                    foreach (KeyValuePair<LabelLink, List<Label>> kvp in labelLink)
                    {
                        #region 验证英文标签不能包含非法字符，而且首字母不能是小写。

                        if (kvp.Value.Count >= 0)
                        {
                            // The character checks apply only to labels whose Lang is exactly
                            // "en", while the spacing and suffix checks apply to every language.
                            // reg is tried first, so a label gets at most one of the two character
                            // messages. Example: "Cash. Total" matches reg on '.', while "Cash %
                            // total" passes reg but fails regEn.
                            foreach (Label label in kvp.Value)
                            {
                                //"'--》Validation_OG_1.18_010702"
                                //元素的英文标签不能包含非法字符
                                if (reg.IsMatch(label.Text) && label.Lang == "en")
                                {
                                    Msg.Add(String.Format("元素“{0}”的标签“{1}”中包含特殊字符", item.Key, label.Text));
                                }
                                else if (regEn.IsMatch(label.Text.Replace(" ", "")) && label.Lang == "en")
                                {
                                    Msg.Add(String.Format("元素“{0}”的标签“{1}”中包含不推荐的字符", item.Key, label.Text));
                                }

                                // Any leading or trailing space, or any double space, is reported
                                // whatever the label's language.
                                if (label.Text.StartsWith(" ") || label.Text.EndsWith(" ") || label.Text.Contains("  "))
                                {
                                    Msg.Add(String.Format("元素“{0}”的英文标签“{1}”的开头或者结尾不能是空格，中间不能连续两个空格。", item.Name, label.Text));
                                }
                                //元素的英文标签首字母不能是小写字母
                                if (label.Lang == "en"
                                    && !string.IsNullOrWhiteSpace(label.Text))
                                {
                                    // Trim runs before indexing. A label made only of spaces
                                    // is skipped by the condition above.
                                    char firstChar = label.Text.Trim()[0];
                                    // Only letters are tested, so a label that begins with a digit
                                    // or a bracket passes. Example: "cash flow" is reported, but
                                    // "Cash flow" is not.
                                    if (Char.IsLetter(firstChar) && !Char.IsUpper(firstChar))
                                    {
                                        Msg.Add(String.Format("元素“{0}”的英文标签“{1}”的内容没有以大写字母开头。", item.Name, label.Text));
                                    }
                                }
                                #endregion
                                // Only standard-role labels are counted and get the suffix and
                                // name checks. The suffix test has no language condition, so a
                                // Chinese standard label of an axis also has to end with "[axis]".
                                if (label.Role == "http://www.xbrl.org/2003/role/label")
                                {
                                    ++count;
                                    // Example: a plain abstract element whose standard label is
                                    // "Assets [abstract]" passes, while a label of just "Assets"
                                    // is reported.
                                    if (itemType == 4
                                        && !label.Text.EndsWith("[abstract]")
                                        && !label.Text.EndsWith("[line items]")
                                        )
                                    {
                                        Msg.Add(String.Format("除轴元素、表格元素和域成员元素之外的虚元素“{0}”的标准标签“{1}”不是以[abstract]或者[line items]结尾。", item.Name, label.Text));
                                    }
                                    else if (itemType == 3 && !label.Text.EndsWith("[member]"))
                                    {
                                        Msg.Add(String.Format("域成员元素“{0}”的标准标签“{1}”不是以[member]结尾。", item.Name, label.Text));
                                    }
                                    else if (itemType == 2 && !label.Text.EndsWith("[axis]"))
                                    {
                                        Msg.Add(String.Format("轴元素“{0}”的标准标签“{1}”不是以[axis]结尾。", item.Name, label.Text));
                                    }
                                    else if (itemType == 1 && !label.Text.EndsWith("[table]"))
                                    {
                                        Msg.Add(String.Format("元素“{0}”的标准标签“{1}”不是以[table]结尾。", item.Name, label.Text));
                                    }
                                    else if (itemType == 5 && !label.Text.EndsWith("[text block]"))
                                    {
                                        Msg.Add(String.Format("元素“{0}”的标准标签“{1}”不是以[text block]结尾。", item.Name, label.Text));
                                    }

                                    //元素名称的命名方式不符合XBRL技术规范。
                                    if (label.Lang == "en")
                                    {
                                        // sureTitle matches a lowercase letter at the start or
                                        // after a space, '[', '(', ',' or '/', and each match is
                                        // handed to CustomValidate.MyMatchEvaluator. Trailing ']'
                                        // is then trimmed, and reg2 strips spaces, brackets and
                                        // punctuation.
                                        string labelForCheckRule = sureTitle.Replace(label.Text, new MatchEvaluator(CustomValidate.MyMatchEvaluator)).TrimEnd(']');
                                        labelForCheckRule = reg2.Replace(labelForCheckRule, "");
                                        // A result ending in "textblock", in any case, has those 9
                                        // characters replaced. For example, "NotesTextBlock"
                                        // becomes "NotesExplanatory", in line with the Explanatory
                                        // suffix rule above.
                                        if (labelForCheckRule.EndsWith("textblock", StringComparison.OrdinalIgnoreCase))
                                        {
                                            labelForCheckRule = labelForCheckRule.Remove(labelForCheckRule.Length - 9) + "Explanatory";
                                        }

                                        // The comparison with item.Name is exact and
                                        // case-sensitive.
                                        if (labelForCheckRule != item.Name)
                                        {
                                            Msg.Add(String.Format("元素“{0}”的名称不符合驼峰命名规范。", item.Key));
                                        }

                                        // Apostrophes are dropped first, so a possessive such as
                                        // "Owner's" stays one word instead of leaving a lone "s".
                                        // Every other character outside letters, digits, '-' and
                                        // '_' becomes a space.
                                        labelForCheckRule = reg1.Replace(label.Text.Replace("'", ""), " ").TrimEnd(']');

                                        foreach (string elm in labelForCheckRule.Split(' '))
                                        {
                                            // A one-letter word such as "a" in "Cash, a note"
                                            // yields a message, once for each such word.
                                            if (!String.IsNullOrEmpty(elm) && elm.Length == 1 && Char.IsLetter(elm[0]))
                                            {
                                                Msg.Add(String.Format("元素“{0}”的名称不符合驼峰命名规范。", item.Key));
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    //元素缺少标准标签的
                    if (count < 2)
                    {
                        // An element needs at least two standard-role labels, counted across all
                        // languages and links. An element with none also lands here.
                        Msg.Add(String.Format("元素“{0}”的缺失标准标签。", item.Name));
                    }
                }
            }
            return Msg.Count == 0 ? true : false;
        }
        /// <summary>
        /// 英文字母通过大写字母划分单词
        /// </summary>
        /// <param name="source">需要划分的字符串</param>
        /// <returns>划分成多单词的字符串数组</returns>
        private string[] SplitCamelCase(string source)
        {
            // The lookbehind prevents a split before the first character, and the lookahead splits
            // before each uppercase ASCII letter without consuming it. Example: "NetProfitLoss"
            // gives Net, Profit, Loss.
            return Regex.Split(source, @"(?<!^)(?=[A-Z])");
        }
        #endregion
    }

}
