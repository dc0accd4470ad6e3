/*
 * Checks elements whose file is not read-only in two passes: first that each Id is a prefix, an
 * underscore and exactly the element Name, then that no Name is in the set returned by
 * NationalValidationCommon.LoadCasElm. Messages accumulate in a freshly created Msg, and the
 * method returns true only when none were added.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System;
using System.Collections.Generic;
using System.Linq;


namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No3_17_2 : IValidate
    {

        private DTS _currentDts;

        #region IValidate 成员

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();

            // 扩展元素不能与通用分类标准重名；

            foreach (Element item in _currentDts.ElementList)
            {
                if (!item.XBRLFile.ReadOnly)
                {
                    //扩展元素的Id都要遵循“企业命名空间前缀_元素名称”的模式
                    int prefixIndex = item.Id.IndexOf('_');
                    // Splits at the first underscore: "abc_CashFlow" with Name "CashFlow" passes,
                    // while "abc_def_Cash" needs Name "def_Cash"; a missing underscore (-1) or one
                    // at position 0 fails.
                    if (prefixIndex <= 0 || !item.Id.Substring(prefixIndex + 1).Equals(item.Name))
                    {
                        // The braces are passed as arguments because literal braces inside a
                        // string.Format pattern would be read as placeholders.
                        Msg.Add(string.Format("元素“{0}”的Id不符合规则：“{1}企业扩展分类标准命名空间前缀{2}_{1}元素名称{2}”", item.Name, "{", "}"));
                    }
                }
            }

            // Loaded once per call; each extension Name is then checked with a single set lookup.
            HashSet<string> cas = NationalValidationCommon.LoadCasElm(false, true);

            //扩展的元素不能与通用分类标准重名。
            foreach (Element item in _currentDts.ElementList)
            {
                if (!item.XBRLFile.ReadOnly)
                {
                    if (cas.Contains(item.Name))
                    {
                        Msg.Add(string.Format("扩展元素“{0}”的名称与通用分类标准中的元素重名。", item.Name));
                    }
                }
            }
            // True only if neither pass added a message.
            return Msg.Count == 0;
        }

        public string Define
        {
            get { return "扩展的元素不能与通用分类标准重名，元素ID格式为{企业扩展分类标准命名空间前缀}_{元素名称}，企业扩展分类标准命名空间前缀中不能包含XBRL技术规范禁止使用的特殊字符"; }
        }

        public string ValidateId
        {
            get { return "3.17.2"; }
        }
        #endregion
    }
}
