/*
 * For every element in the DTS, checks that each label role has matching Chinese and English
 * labels, while documentation labels may be Chinese only. Labels are gathered per element through
 * its relative URI. A per-role counter goes up for each zh label and down for each en label, and
 * any role whose count does not end at zero is reported, apart from a documentation role at
 * exactly one. Elements with no zh or en label at all are reported only when their file is
 * editable.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    // 针对同一个元素所拥有的每一个标签角色（xlink:role）属 性，都应该同时定义中英文标签。对于文档标签，企业可仅定义中文 标签。
    [XbrlValidate("CAS", ValidateType.vt_Tax)] 
    internal class No4_20_9 : IValidate
	{
        private DTS _currentDts;
	    public string Define
        {
            get
            {
                return "针对同一个元素所拥有的每一个标签角色（xlink:role）属 性，都应该同时定义中英文标签。对于文档标签，企业可仅定义中文 标签。";
            }
        }
        public string ValidateId
        {
            get { return "4.20.9"; }
        }

		public ValidateMsg Msg { get; set; }

		public bool Validate(ValidateCase validateCase)
		{
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool res = true;

            foreach (var ele in _currentDts.ElementList)
            {
                var lableValue = _currentDts.LabelLinkList.GetLabelByRelativeUri(ele.RelativeUri);

                // Maps each role to its zh count minus its en count. For example, one zh and one
                // en standard label give 0, a lone zh documentation label gives 1, and a lone en
                // label gives -1. Labels in other languages are not counted at all.
                Dictionary<string, int> Dic = new Dictionary<string, int>();
                foreach (var llist in lableValue)
                {
                    if (llist.Value.Count >= 0)
                    {
                        foreach (var lValue in llist.Value)
                        {
                            // A label without a role is a standard label.
                            string role = lValue.Role ?? "http://www.xbrl.org/2003/role/label";
                            if (lValue.Lang == "zh")
                            {
                                if (Dic.ContainsKey(role))
                                {
                                    Dic[role]++;
                                }
                                else
                                {
                                    Dic.Add(role, 1);
                                }
                            }
                            if (lValue.Lang == "en")
                            {
                                if (Dic.ContainsKey(role))
                                {
                                    Dic[role]--;
                                }
                                else
                                {
                                    Dic.Add(role, -1);
                                }
                            }

                        }
                    }
                }

                // An empty dictionary means no zh or en label was found. Elements in read-only
                // files are skipped here, but unbalanced roles in the else branch are reported
                // whatever the file.
                if (Dic.Count == 0)
                {
                    if (ele.XBRLFile.ReadOnly == false)
                    {
                        Msg.Add(string.Format("没有为元素“{0}”设置中英文标签。", ele.Key));
                        res = false;
                    }
                }
                else
                {
                    // One message is added per unbalanced role (a documentation role with only a zh
                    // label is allowed), so an element can be reported
                    // several times. Two zh and two en labels in a role still balance to zero.
                    foreach (var item in Dic)
                    {
                        // A count of 1 passes only for roles ending in "/documentation". A
                        // documentation role with two zh labels and no en label gives 2 and is
                        // still reported.
                        if (item.Value != 0 && !(item.Value == 1 && item.Key != null && item.Key.EndsWith("/documentation")))
                        {
                            Msg.Add(string.Format("元素“{0}”没有同时设置中英文标签，或有重复角色标签。", ele.Key));
                            res = false;
                        }
                    }
                }
            }
			return res;
		}
	}
}
