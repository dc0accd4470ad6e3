/*
 * Checks that only domain elements are the target of dimension-domain or dimension-default arcs.
 * Validate walks every definition link in the DTS. For each arc with one of those two arcroles, it
 * looks up the element at the arc's target locator. If that element's type is not the exact string
 * nonnum:domainItemType, a message names the element key and the result becomes false.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyBusiness;
namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.22.2	企业扩展分类标准定义链接库中，只有域元素才可设置为“维度-域（dimension-domain）”和“维度-默认（dimension-default）”属性。
    /// @date 2015年2月11日 16:22:28
    /// </summary>
    public class No4_22_2 : IValidate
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
            var result = true;
            foreach (DefinitionLink curDefinitionLink in _currentDts.DefinitionLinkList)
            {
                foreach (DefinitionArc curDefinitionArc in curDefinitionLink.ArcList)
                {
                    if (curDefinitionArc.Arcrole.Equals("http://xbrl.org/int/dim/arcrole/dimension-domain") || curDefinitionArc.Arcrole.Equals("http://xbrl.org/int/dim/arcrole/dimension-default"))
                    {
                        var curElement = curDefinitionArc.GetLoc().Element;
                        // An arc whose target has no resolved element is passed over. The type
                        // test is a plain string comparison, so the prefix must be nonnum.
                        if (curElement!=null&&curElement.Type != "nonnum:domainItemType")
                        {
                            Msg.Add(string.Format("元素“{0}”不是域元素，不能设置“维度-域（dimension-domain）”或“维度-默认（dimension-default）”属性。", curElement.Key));
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get { return "企业扩展分类标准定义链接库中，只有域元素才可设置为“维度-域（dimension-domain）”和“维度-默认（dimension-default）”属性。"; }
        }

        public string ValidateId
        {
            get { return "4.22.2"; }
        }
    }
}
