/*
 * Checks that no element defined in a writable file has two labels with the same role and language
 * inside one label link. Validate walks the DTS element list and skips elements whose file is
 * read-only. For each remaining element it fetches the element's labels grouped by label link, and
 * keeps a set of role-plus-language keys that is rebuilt for every link. A key seen a second time
 * adds a message and makes the result false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.19.1	企业在自定义元素标签时，在同一语言下同一个元素不能同时拥有多个标签角色（xlink:role）属性相同的标签。
    /// @date 2015年2月11日 13:24:16
    /// </summary>
    public class No4_19_1 : IValidate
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
            // Msg and result are reset on every call, so messages from an earlier run are not
            // carried into this one.
            Msg = new ValidateMsg();
            var result = true;

            foreach (Element curElement in _currentDts.ElementList)
            {
                if (!curElement.XBRLFile.ReadOnly)
                {
                    Dictionary<LabelLink, List<Label>> labelLinkDic = _currentDts.LabelLinkList.GetLabelByRelativeUri(curElement.RelativeUri);
                    foreach (var item in labelLinkDic)
                    {
                        // A link holding a single label cannot contain a repeat, so it is skipped.
                        if (item.Value.Count > 1)
                        {

                            var roleAndLangSet = new HashSet<string>();
                            foreach (var label in item.Value)
                            {
                                // Role and language are joined into one string key. With three
                                // labels sharing a role and language, the first is stored and the
                                // next two each add a message.
                                if (roleAndLangSet.Contains(label.Role + label.Lang))
                                {
                                    Msg.Add(string.Format("自定义元素“{0}”拥有多个相同标签角色(xlink:role)属性相同的标签。", curElement.Key));
                                    result = false;
                                }
                                else
                                {
                                    roleAndLangSet.Add(label.Role + label.Lang);
                                }
                            }


                        }
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get { return "企业在自定义元素标签时，在同一语言下同一个元素不能同时拥有多个标签角色（xlink:role）属性相同的标签。"; }
        }

        public string ValidateId
        {
            get { return "4.19.1"; }
        }


    }
}
