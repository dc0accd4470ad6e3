/*
 * Checks that no two standard-role labels in the DTS share the same text in the same language.
 * Every label link's resources are scanned once, and a set of text-plus-language keys records the
 * pairs seen so far. Each repeat adds a message and makes Validate return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 元素的标准标签名称必须唯一，不同元素的标准标签不得相同。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)] 
	public class No4_20_4 : IValidate
	{
        private DTS _currentDts;
	    public string Define
        {
            get { return "元素的标准标签名称必须唯一，不同元素的标准标签不得相同。"; }
        }
        public string ValidateId {	
            get { return "4.20.4"; }
        }
		
		public ValidateMsg Msg { get; set; }

		public bool Validate(ValidateCase validateCase)
		{
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool res = true;

            // Each key is the label text with the language appended, e.g. "资产" + "zh". Labels are
            // matched by text and language only, regardless of which element they label.
            HashSet<string> lableValue = new HashSet<string>();

            foreach (LabelLink labelLink in _currentDts.LabelLinkList)
            {
                foreach (Label label in labelLink.ResourceList)
                {
                    if (label.Role != null && label.Role.Equals("http://www.xbrl.org/2003/role/label"))
                    {
                        // Every copy after the first is reported, so n copies of one key give n-1
                        // messages.
                        if (lableValue.Contains(label.Text +  label.Lang))
                        {
                            Msg.Add(string.Format("标准标签值“{0}”出现了重复。",label.Text));
                            res = false;
                        }
                        else
                        {
                            lableValue.Add(label.Text +label.Lang);
                        }
                    }
                }
            }

            return res;
		}
	}
}
