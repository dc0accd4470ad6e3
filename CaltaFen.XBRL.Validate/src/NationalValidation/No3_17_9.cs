/*
 * Picks out domain members, meaning elements of type nonnum:domainItemType in the substitution
 * group xbrli:item, from every file including read-only ones. Each must have a name ending in
 * "Member" and Abstract set to true; each failing element adds one message to a new Msg, and false
 * is returned if any did.
 */
using System;


using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No3_17_9 : IValidate
    {
        private DTS _currentDts;
        #region IValidate 成员

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();

            bool ret = true;
            foreach (Element item in this._currentDts.ElementList)
            {
                //枚举类
                if (item.Type == "nonnum:domainItemType"
                    && item.SubstitutionGroup == "xbrli:item"
                    )
                {
                    // Elements of domainItemType in another substitution group are not selected;
                    // within the selection a null Abstract or a name like "EastMembers" is
                    // reported.
                    if (!item.Name.EndsWith("Member") ||!(item.Abstract ?? false))
                    {
                        Msg.Add(string.Format("域元素“{0}”的“Abstract”属性或名称有误。", item.Key));

                        ret = false;
                    }
                }
            }
            return ret;
        }

        public string Define
        {
            get { return "域成员元素的名称应当以“Member”结尾，其抽象属性为true"; }
        }

        public string ValidateId
        {
            get { return "3.17.9"; }
        }
        #endregion
    }
}
