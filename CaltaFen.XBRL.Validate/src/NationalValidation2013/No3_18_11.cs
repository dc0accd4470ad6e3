/*
 * Checks domain members, recognised by type nonnum:domainItemType together with group xbrli:item,
 * for a Member suffix and abstract set to true. These are the same elements 3.18.6 exempts.
 * Read-only files are not skipped, and any failure makes Validate return false.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 域成员元素的名称应当以“Member”结尾，其抽象属性为true
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_11 : IValidate
    {
        private DTS _currentDts = null;
        public string Define
        {
            get { return "域成员元素的名称应当以“Member”结尾，其抽象属性为true"; }
        }

        public string ValidateId
        {
            get { return "3.18.11"; }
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
            bool ret = true ;
            foreach (Element elm in _currentDts.ElementList)
            {
                // Both values must match exactly; a domainItemType element in another substitution
                // group is not treated as a member.
                if (elm.Type=="nonnum:domainItemType" && elm.SubstitutionGroup=="xbrli:item")
                {
                    if (!(elm.Name.EndsWith("Member") && elm.Abstract == true))
                    {
                        Msg.Add(string.Format("域元素“{0}”的“Abstract”属性或名称有误。", elm.Key));
                        ret = false;
                    }
                }
            }
            return ret;
        }
    }
}
