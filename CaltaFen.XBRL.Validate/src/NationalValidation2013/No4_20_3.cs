/*
 * Reports editable elements that have more than one label with the same role and language inside a
 * single label link. For each link returned for the element's relative URI, a set of
 * role-plus-language keys detects repeats. Validate returns false once any repeat is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 企业在自定义元素标签时，在同一语言下同一个元素不能同时拥有多个标签角色（xlink:role）属性相同的标签。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No4_20_3 : IValidate
    {
        private DTS _currentDts = null;
        public string Define
        {
            get { return "企业在自定义元素标签时，在同一语言下同一个元素不能同时拥有多个标签角色（xlink:role）属性相同的标签。"; }
        }

        public string ValidateId
        {
            get { return "4.20.3"; }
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
            bool ret = true;

            foreach (Element elm in _currentDts.ElementList)
            {
                if (elm.XBRLFile.ReadOnly)
                    continue;
                Dictionary<LabelLink, List<Label>> labelList = _currentDts.LabelLinkList.GetLabelByRelativeUri(elm.RelativeUri);
                foreach (KeyValuePair<LabelLink, List<Label>> item in labelList)
                {
                    // A link holding a single label cannot contain a repeat, so it is skipped. The
                    // set is rebuilt per link, so identical labels held in two different label
                    // links are not compared.
                    if (item.Value.Count > 1)
                    {
                        HashSet<string> roleSet = new HashSet<string>();

                        foreach (Label label in item.Value)
                        {
                            // Role and language are joined without a separator, and each repeat
                            // after the first adds a message, so three standard English labels
                            // give two messages.
                            if (roleSet.Contains(label.Role+label.Lang))
                            {
                                Msg.Add(string.Format("自定义元素“{0}”拥有多个相同标签角色(xlink:role)属性相同的标签。", elm.Key));
                                ret = false;
                            }
                            else
                            {
                                roleSet.Add(label.Role + label.Lang);
                            }
                        }
                    }
                }
            }
            return ret;
        }
    }
}
