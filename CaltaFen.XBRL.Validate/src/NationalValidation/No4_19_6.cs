/*
 * Checks that each element in the DTS has as many Chinese labels as English labels for every label
 * role. For each element it gathers the labels from all label links and keeps a tally per role. It
 * then reports either that the element has no Chinese or English label at all, or each role whose
 * tally is not zero.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    class No4_19_6:Interface.IValidate
    {
        private DTS _currentDts;
        public Interface.ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new Interface.ValidateMsg();
            bool result = true;
          
            Dictionary<LabelLink, List<Label>> labels;
            Dictionary<string, int> roleCount;
            foreach (Element item in _currentDts.ElementList)
            {
                labels = _currentDts.LabelLinkList.GetLabelByRelativeUri(item.RelativeUri);
                // The tally is rebuilt for each element. A zh label adds one to its role and an en
                // label subtracts one, so zero means equal counts.
                roleCount = new Dictionary<string, int>();

                foreach (KeyValuePair<LabelLink, List<Label>> label in labels)
                {
                    if (label.Value.Count >= 0)
                    {
                        foreach (Label l in label.Value)
                        {
                            // A label without a role is a standard label.
                            string role = l.Role ?? "http://www.xbrl.org/2003/role/label";
                            // Languages are compared exactly, so tags such as zh-CN or en-US are
                            // ignored and count toward neither side.
                            if (l.Lang == "zh")
                            {
                                if (roleCount.ContainsKey(role))
                                {
                                    roleCount[role] += 1;
                                }
                                else
                                {
                                    roleCount.Add(role, 1);
                                }
                            }
                            if (l.Lang == "en")
                            {
                                if (roleCount.ContainsKey(role))
                                {
                                    roleCount[role] -= 1;
                                }
                                else
                                {
                                    roleCount.Add(role, -1);
                                }
                            }
                        }
                    }
                }


                // An empty tally means the element has no zh or en label. This is reported only
                // when the element's file is writable, so elements from read-only files are
                // exempt.
                if (roleCount.Count == 0)
                {
                    if (!item.XBRLFile.ReadOnly)
                    {
                        Msg.Add(string.Format("没有为元素“{0}”设置中英文标签。", item.Key));
                        result = false;
                    }
                }
                else
                {
                    // Example: one zh and one en standard label give 0 and pass, while two zh and
                    // one en give 1 and fail. One message is added per unbalanced role, so the
                    // same element can be reported more than once.
                    foreach (KeyValuePair<string, int> roleEntry in roleCount)
                    {
                        if (roleEntry.Value != 0)
                        {
                            Msg.Add(string.Format("元素“{0}”没有同时设置中英文标签，或有重复角色标签。", item.Key));
                            result = false;
                        }
                    }
                }
            }

            return result;
        }

        public string Define
        {
            get
            {
                return "针对同一个元素所拥有的每一个标签角色（xlink:role）属性，都应该同时定义中英文标签。";
            }
        }

        public string ValidateId
        {
            get
            {
                return "4.19.6";
            }
        }
    }
}
