/*
 * Requires every element from an editable file to use one of three substitution groups:
 * xbrli:item, xbrldt:dimensionItem or xbrldt:hypercubeItem. Each other value adds a message, and
 * ret turns false with the first one.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 元素的替代组(substitutionGroup)属性其属性值只能是维度数据项(dimensionItem)、超立方体数据项(hypercubeItem)或数据项(Item)。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_07 : IValidate
    {
        private DTS _currentDts = null;
        public string Define
        {
            get { return "元素的替代组(substitutionGroup)属性只能是维度数据项(dimensionItem)、超立方体数据项(hypercubeItem)或数据项(Item)三者之一"; }
        }

        public string ValidateId
        {
            get { return "3.18.7"; }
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
                // String != compares exact, case-sensitive values, so a null group, xbrli:tuple,
                // or a differently cased prefix such as XBRLI:item is reported.
                if (elm.SubstitutionGroup != "xbrli:item" && elm.SubstitutionGroup != "xbrldt:dimensionItem" && elm.SubstitutionGroup != "xbrldt:hypercubeItem")
                {
                    Msg.Add(string.Format("元素“{0}”的替换组有误。", elm.Key));
                    ret = false;
                }
            }
            return ret;
        }
    }
}
