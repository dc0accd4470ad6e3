/*
 * Reports element labels that contain any character from a fixed set of ASCII punctuation.
 * Validate fetches labels for editable elements from every label link by relative URI and tests
 * each non-empty text against one shared regex.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System.Text.RegularExpressions;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 标签不得包括下列特殊字符：？ | > <　*　“　” ;　= . & ! @ # { }　
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No4_20_1 : IValidate
    {
        private DTS _currentDts = null;
        /// <summary>
        /// Matches any one of the characters ? | &lt; &gt; : * " ; = . &amp; ! @ # { }; for
        /// example, the text Revenue, net. fails on its final period.
        /// </summary>
        private Regex _invalidCharRegax = new Regex(@"[\?\|<>\:\*\"";\=\.&!@#\{\}]");
        public string Define
        {
            get { return "标签不得包括下列特殊字符：？ | > <\u00A0*\u00A0“\u00A0” ;\u00A0= . & ! @ # { }\u00A0"; }
        }

        public string ValidateId
        {
            get { return "4.20.1"; }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        /// <summary>
        /// Scans labels of every element, skipping elements from read-only files. Each offending
        /// label adds one message, and empty or null texts are skipped.
        /// </summary>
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
                            if (!string.IsNullOrEmpty(label.Text))
                            {
                                // The message carries the element name and the full label text,
                                // and the same text held in two label links is reported twice.
                                if (_invalidCharRegax.IsMatch(label.Text))
                                {
                                    Msg.Add(string.Format("元素{0}的标签{1}包含非法字符", elm.Name, label.Text));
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
