/*
 * Requires every element from an editable file whose name ends in LineItems to be abstract. The
 * name suffix alone picks the elements, so substitution group and type are not consulted, and
 * Validate returns false when any element is reported.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 行项目元素的名称应当以“LineItems”结尾，其抽象属性为true
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_10 : IValidate
    {
        private DTS _currentDts = null;
        public string Define
        {
            get { return "行项目元素的名称应当以“LineItems”结尾，其抽象属性为true"; }
        }

        public string ValidateId
        {
            get { return "3.18.10"; }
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
                // An element counts as not abstract unless Abstract equals true. For example, a
                // non-abstract IncomeStatementLineItems gets this message, while a non-abstract
                // element named LineItemsTotal is not checked.
                if (elm.Name.EndsWith("LineItems") && elm.Name.EndsWith("LineItems") && !(elm.Abstract == true))
                {
                    Msg.Add(string.Format("行项目元素“{0}”的“Abstract”属性有误。", elm.Key));
                    ret = false;
                }
            }
            return ret;
        }
    }
}
