/*
 * Reports English labels that use the article the, a or an as a standalone word. Validate fetches
 * labels for elements from editable files from every label link and splits each English label on
 * spaces. It adds at most one message per label and returns true only when Msg stays empty.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 英文标签不能包含冠词“the”、“an”、“a”；但当上述词汇具有实际业务含义而非作为冠词使用时，可以出现在英文标签中。
    /// 如：英文标签“A-shares [member]”，元素名称“AsharesMember”
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No4_20_2 : IValidate
    {
        private DTS _currentDts = null;
        private string _invalidCharRegax = @"[\?\|<>\:\*\+\"";\=\.&!@#\{\}]";
        private string _validCharRegax = @"[/u4e00-/u9fa5a-zA-Z0-9\(\),-\s\[\]\/]";
        public string Define
        {
            get { return "英文标签不能包含冠词“the”、“an”、“a”；但当上述词汇具有实际业务含义而非作为冠词使用时，可以出现在英文标签中。如：英文标签“A\u00AD-shares [member]”，元素名称“AsharesMember”"; }
        }

        public string ValidateId
        {
            get { return "4.20.2"; }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            this.Msg = new ValidateMsg();

            foreach (Element elm in _currentDts.ElementList)
            {
                if (elm.XBRLFile.ReadOnly)
                    continue;
                Dictionary<LabelLink, List<Label>> labelList = _currentDts.LabelLinkList.GetLabelByRelativeUri(elm.RelativeUri);
                foreach (KeyValuePair<LabelLink, List<Label>> item in labelList)
                {
                    if (item.Value.Count >= 0)
                    {
                        foreach (Label label in item.Value)
                        {
                            // Only labels whose Lang is exactly en are checked, so labels marked
                            // en-US or EN pass unexamined.
                            if (label.Lang == "en" && !string.IsNullOrEmpty(label.Text))
                            {
                                // Splitting on the space character alone keeps words joined by
                                // hyphens or punctuation whole: A-shares [member] gives the tokens
                                // A-shares and [member] and passes.
                                string[] values = label.Text.Split(new char[] { ' ' });
                                for (int i = 0; i < values.Length;i++ )
                                {
                                    // Runs of consecutive spaces produce empty tokens, which are
                                    // skipped.
                                    if (!string.IsNullOrEmpty(values[i]))
                                    {
                                        if (values[i].Equals("the", StringComparison.OrdinalIgnoreCase)
                                            || values[i].Equals("a", StringComparison.OrdinalIgnoreCase)
                                            || values[i].Equals("an", StringComparison.OrdinalIgnoreCase))
                                        {
                                            Msg.Add(string.Format("元素“{0}”的英文标签“{1}”中不能包含冠词“The，A，An”。", elm.Name, label.Text));
                                            // Stopping at the first article keeps one message per
                                            // label; for example, Profit of the year is reported
                                            // once, with the whole label text in the message.
                                            break;
                                        }
                                    }
                                }                                
                            }
                        }
                    } 
                }
            }
            return Msg.Count == 0;
        }
    }
}
