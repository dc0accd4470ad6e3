/*
 * Runs the 3.17.1 naming and labelling checks over each element of the DTS whose file is not
 * read-only. For each such element it checks the camel-case name and sorts the element into table,
 * axis, domain member, other abstract or text block. It then walks every label found for the
 * element's relative URI, testing characters, spacing, capitalisation, articles and the suffix
 * expected for that class on standard-role labels. Each failure adds a message to Msg, which is
 * recreated on every call, and the result is true only when no message was added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No3_17_1 : IValidate
    {
        private DTS _currentDts;
        /// <summary>
        /// Matches one occurrence of any of ? | &lt; &gt; : * + " ; = . &amp; ! @ # { }; it is
        /// compiled into invalidChar and applied only to labels whose Lang is "en".
        /// </summary>
        private string _invalidCharRegax = @"[\?\|<>\:\*\+\"";\=\.&!@#\{\}]";
        private string _validCharRegax=@"[/u4e00-/u9fa5a-zA-Z0-9\(\),-\s\[\]\/]";//汉字以及标课输入字符之外的字母和特殊字符 
        #region IValidate 成员

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Regex invalidChar = new Regex(_invalidCharRegax);
            Regex validChar = new Regex(@"[^\u4e00-\u9fa5'a-zA-Z0-9\(\)\,\-\[\]\/]");
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            // Each piece produced by SplitCamelCase must be one uppercase letter followed only by
            // lowercase letters or digits; "CashAndEquivalents" gives "Cash", "And", "Equivalents"
            // and passes, while "cashFlow" fails on "cash" and "Cash_Flow" fails on "Cash_".
            Regex regex = new Regex(@"^[A-Z][a-z0-9]*$");
            //3.17.1	1.核查各扩展元素是否符合驼峰命名规范
            foreach (Element item in this._currentDts.ElementList)
            {
                // Elements whose file is read-only are skipped entirely and add no messages.
                if (!item.XBRLFile.ReadOnly)
                {
                    // For example, "ABCTotal" splits into "A", "B", "C", "Total", and every piece
                    // passes the pattern.
                    string[] camelWords = SplitCamelCase(item.Name);

                    foreach (string camelWord in camelWords)
                    {
                        if (!regex.IsMatch(camelWord))
                        {
                            Msg.Add(string.Format("元素“{0}”的名称不符合驼峰命名规范。", item.Key));
                            // Stops at the first bad piece so an element gets at most one
                            // camel-case message.
                            break;
                        }
                    }

                    if (!item.XBRLFile.ReadOnly)
                    {
                        // An element that is neither abstract nor of escaped type keeps state 0,
                        // so its standard labels are counted but get no suffix check.
                        int state = 0; //虚元素类型标志位  1表示表格  2表示轴  3表示域成员 4表示抽象  5:文本块
                        // A null Abstract is treated as not abstract, so such an element can only
                        // reach state 5 or 0.
                        if (item.Abstract ?? false)
                        {
                            //表格
                            if ("xbrli:stringItemType".Equals(item.Type) && "xbrldt:hypercubeItem".Equals(item.SubstitutionGroup))
                            {
                                state = 1;
                            }
                            //轴
                            else if ("xbrli:stringItemType".Equals(item.Type) && "xbrldt:dimensionItem".Equals(item.SubstitutionGroup))
                            {
                                state = 2;
                            }
                            ////域成员
                            else if ("nonnum:domainItemType".Equals(item.Type) && "xbrli:item".Equals(item.SubstitutionGroup))
                            {
                                state = 3;
                            }
                            ////抽象
                            else state = 4;
                        }
                        ////文本块
                        else if ("nonnum:escapedItemType".Equals(item.Type)) state = 5;

                        //文本块应当以“Explanatory”（说明）结尾。
                        if ("nonnum:escapedItemType".Equals(item.Type) || item.LabelText.EndsWith("[text block]"))
                        {
                            // Reached either by the escaped type or by the element's LabelText
                            // ending in "[text block]", so an element of another type can still
                            // require the "Explanatory" suffix.
                            if (!item.Name.EndsWith("Explanatory"))
                            {
                                Msg.Add(string.Format("元素“{0}”没有以“Explanatory”结尾", item.Name));
                            }
                        }


                        //遍历该元素下的所有标签
                        int count = 0;
                        // Labels are grouped per label link; every list in the dictionary is
                        // walked, so one element may have labels from several links.
                        Dictionary<LabelLink, List<Label>> labelLinkDic = this._currentDts.LabelLinkList.GetLabelByRelativeUri(item.RelativeUri);
                        foreach (KeyValuePair<LabelLink, List<Label>> labelLinkItem in labelLinkDic)
                        {
                            if (labelLinkItem.Value.Count >= 0)
                            {
                                foreach (Label label in labelLinkItem.Value)
                                {
                                    //标签中包含无效字符
                                    if (invalidChar.IsMatch(label.Text) && label.Lang == "en")
                                    {
                                        // The two character checks are chained with else, so a
                                        // label gets at most one of them; "Cash; net" is reported
                                        // here because ';' is in the invalid set, and the second
                                        // regex is not tried.
                                        Msg.Add(string.Format("元素“{0}”的标签“{1}”中包含特殊字符", item.Key, label.Text));
                                    }
                                    //标签中如果包含不合法的特殊字符
                                    else if (validChar.IsMatch(label.Text.Replace(" ", "")) && label.Lang == "en")
                                    {
                                        Msg.Add(string.Format("元素“{0}”的标签“{1}”中包含不推荐的字符", item.Key, label.Text));
                                    }
                                    //英文标签的开头或者结尾不能是空格，中间不能连续两个空格；
                                    if (label.Text.StartsWith(" ") || label.Text.EndsWith(" ") || label.Text.Contains("  "))
                                    {
                                        // The condition does not test Lang, so this applies to
                                        // labels in any language; "Cash  flow" (two spaces) or "
                                        // Cash" each add this message.
                                        Msg.Add(string.Format("元素“{0}”的英文标签“{1}”的开头或者结尾不能是空格，中间不能连续两个空格。", item.Name, label.Text));
                                    }
                                     //英文标签的内容应当以字母大写开头。
                                    if (label.Lang == "en" && !string.IsNullOrWhiteSpace(label.Text))
                                    {
                                        // IsNullOrWhiteSpace above guarantees that Trim leaves at
                                        // least one character, so index 0 is valid.
                                        char c = label.Text.Trim()[0];
                                        // Only a leading letter is tested; a label such as "(Loss)
                                        // gain" begins with '(' and passes.
                                        if (char.IsLetter(c) && !char.IsUpper(c))
                                        {
                                            Msg.Add(string.Format("元素“{0}”的英文标签“{1}”的内容没有以大写字母开头。", item.Name, label.Text));
                                        }

                                        //英文标签中应当不能包含冠词“The”、“A”、“An”。
                                        string[] words = label.Text.Split(' ');
                                        // Splitting on a single space yields empty pieces where
                                        // spaces repeat, and those are skipped below.
                                        foreach (string word in words)
                                        {
                                            if (!string.IsNullOrEmpty(word))
                                            {
                                                // Whole-word, case-insensitive comparison: "A" or
                                                // "THE" is reported, but "Another" or "a," (with
                                                // punctuation attached) is not.
                                                if (word.Equals("the", StringComparison.OrdinalIgnoreCase)
                                                    || word.Equals("a", StringComparison.OrdinalIgnoreCase)
                                                    || word.Equals("an", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    Msg.Add(string.Format("元素“{0}”的英文标签“{1}”中不能包含冠词“The，A，An”。", item.Name, label.Text));
                                                    // One article message per label, however many
                                                    // articles it contains.
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    //判断标准标签的结尾
                                    if (label.Role == "http://www.xbrl.org/2003/role/label")
                                    {
                                        // Counts standard-role labels of every language across all
                                        // label links of the element; the total is checked after
                                        // the loops.
                                        count++;
                                        //abstract
                                        if (state == 4 && !label.Text.EndsWith(@"[abstract]") && !label.Text.EndsWith(@"[line items]"))
                                        {
                                            // State 4 accepts either "[abstract]" or "[line
                                            // items]"; each later branch checks only the single
                                            // suffix for its state, and the comparison is
                                            // case-sensitive.
                                            Msg.Add(string.Format("除轴元素、表格元素和域成员元素之外的虚元素“{0}”的标准标签“{1}”不是以[abstract]或者[line items]结尾。", item.Name, label.Text));
                                        }
                                        //域成员
                                        else if (state == 3 && !label.Text.EndsWith(@"[member]"))
                                        {
                                            Msg.Add(string.Format("域成员元素“{0}”的标准标签“{1}”不是以[member]结尾。", item.Name, label.Text));
                                        }
                                        //轴
                                        else if (state == 2 && !label.Text.EndsWith(@"[axis]"))
                                        {
                                            Msg.Add(string.Format("轴元素“{0}”的标准标签“{1}”不是以[axis]结尾。", item.Name, label.Text));
                                        }
                                        //表格元素
                                        else if (state == 1 && !label.Text.EndsWith(@"[table]"))
                                        {
                                            Msg.Add(string.Format("表格元素“{0}”的标准标签“{1}”不是以[table]结尾。", item.Name, label.Text));
                                        }
                                        //标准标签应该以[text block]结尾
                                        else if (state == 5 && !label.Text.EndsWith(@"[text block]"))
                                        {
                                            Msg.Add(string.Format("元素“{0}”的标准标签“{1}”不是以[text block]结尾。", item.Name, label.Text));
                                        }
                                    }
                                }
                            }
                        }
                        //缺少标准标签
                        if (count < 2)
                        {
                            // Reported whenever fewer than two standard-role labels were counted,
                            // e.g. an element with only one such label, or none at all.
                            Msg.Add(string.Format("元素“{0}”的缺失标准标签。", item.Name));
                        }
                    }
                }
            }
            // Msg.Count reflects every check above, so any single message makes the whole case
            // fail.
            return Msg.Count == 0;
        }
        private string[] SplitCamelCase(string source)
        {
            // Zero-width split before each uppercase letter except at the very start:
            // "CashFlow2Net" gives "CashFlow2" then... more exactly "Cash", "Flow2", "Net", since
            // digits stay with the preceding piece.
            return System.Text.RegularExpressions.Regex.Split(source, @"(?<!^)(?=[A-Z])");
        }
        public string Define
        {
            get { return "元素名称以英文标准标签为基础，遵循“驼峰命名法”，英文标准标签的定义规则参见通用分类标准指南。"; }
        }

        public string ValidateId
        {
            get { return "3.17.1"; }
        }
        #endregion
    }
}
