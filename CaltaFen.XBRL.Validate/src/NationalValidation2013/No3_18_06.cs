/*
 * Flags abstract elements from editable files whose attributes or names break the rule for
 * abstract elements, leaving domain members out. Validate walks the DTS element list once and adds
 * one message per failed check to a fresh Msg, so one element can add two messages. It returns
 * true only when Msg stays empty.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 虚元素的替换组（substitutionGroup）属性为数据项（Item）、类型（type）属性是字符串类型（stringItem），抽象(abstract)属性为true，时期（period）属性是期间型(duration)
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_06 : IValidate
    {
        private DTS _currentDts = null;
        public string Define
        {
            get { return "虚元素，除域成员元素外，其类型（type）属性是字符串类型（stringItem），抽象(abstract)属性为true，时期（period）属性是期间型(duration)"; }
        }

        public string ValidateId
        {
            get { return "3.18.6"; }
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

            foreach (Element elm in _currentDts.ElementList)
            {
                if (elm.XBRLFile.ReadOnly)
                    continue;
                if (elm.Abstract == true)
                {
                    // Domain members (type nonnum:domainItemType with group xbrli:item) are left
                    // to 3.18.11. Every other abstract element, hypercube and dimension items
                    // included, must be a duration stringItemType, so an abstract instant string
                    // item is reported.
                    if (!(elm.SubstitutionGroup != null && elm.Type != null && "nonnum:domainItemType".Equals(elm.Type) && "xbrli:item".Equals(elm.SubstitutionGroup)))
                    {
                        if (!(!string.IsNullOrEmpty(elm.Type) && "xbrli:stringItemType".Equals(elm.Type) && elm.PeriodType == PeriodTypeEnum.duration))
                        {
                            Msg.Add(string.Format("虚元素“{0}”的名称或属性有误。", elm.Key));
                        }
                        // Hypercube and dimension items are exempt from the suffix check, and a
                        // name ending in LineItems or Abstract passes; for example, an abstract
                        // xbrli:item named IncomeHeading gets this message.
                        if (!"xbrldt:hypercubeItem".Equals(elm.SubstitutionGroup) && !"xbrldt:dimensionItem".Equals(elm.SubstitutionGroup) && !elm.Name.EndsWith("LineItems") && !elm.Name.EndsWith("Abstract"))
                        {
                            Msg.Add(string.Format("虚元素“{0}”的命名不是以“Abstract”结尾。", elm.Key));
                        }
                    }
                }
            }
            return Msg.Count == 0;
        }
    }
}
