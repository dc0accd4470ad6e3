/*
 * Checks that standard labels are unique across the whole DTS. Every label link is scanned,
 * including those from read-only files. Each label whose role is exactly the standard label role
 * is keyed by its text joined with its language. A key seen before adds a message naming the text
 * and sets the result to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.19.2	元素的标准标签名称必须唯一，不同元素的标准标签不得相同。
    /// @date 2015年2月11日 14:39:57
    /// </summary>
    public class No4_19_2 : IValidate
    {
        private DTS _currentDts;
        public ValidateMsg Msg
        {
            get;
            set;
        }
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            var tStandardLabelSet=new HashSet<string>();
            var result = true;

            foreach (LabelLink curLabelLink in _currentDts.LabelLinkList)
            {
                foreach (Label curLabel in curLabelLink.ResourceList)
                {
                    // Labels with a null role or any other role are ignored.
                    if (curLabel.Role != null && curLabel.Role.Equals("http://www.xbrl.org/2003/role/label"))
                    {
                        // Text "Assets" in language "en" gives the key "Assetsen". The same text
                        // in two languages is therefore allowed, while a second "Assetsen" is
                        // reported.
                        if (tStandardLabelSet.Contains(curLabel.Text + curLabel.Lang))
                        {
                            Msg.Add(string.Format("标准标签值“{0}”出现了重复。", curLabel.Text));
                            result = false;
                        }
                        else
                        {
                            tStandardLabelSet.Add(curLabel.Text + curLabel.Lang);
                        }
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get { return "元素的标准标签名称必须唯一，不同元素的标准标签不得相同。"; }
        }

        public string ValidateId
        {
            get { return "4.19.2"; }
        }
    }
}
