/*
 * Reports each fact bound to a domain member. The fact's name is looked up among the DTS element
 * keys, and when the element's Type is "nonnum:domainItemType" a message naming the element is
 * added. Every such fact adds its own message, and Validate passes only when none did.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 域成员与行项目元素不能混用。
    /// </summary>
    class No5_28_8 : IValidate
    {
        private Instance _currentInstance;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            // Element keys are "prefix:name", the same form as fact names.
            Dictionary<string, Element> eleKeyDic = NationalValidationCommon.LoadELmKeyDic(_currentInstance.DTS);
            Msg = new ValidateMsg();
            foreach (var fact in _currentInstance.FactList)
            {
                Element ele;
                if (eleKeyDic.TryGetValue(fact.Name, out ele))
                {
                    // The type is compared as exact text, prefix included, so the same type
                    // written with another prefix is not caught. Facts whose names are not keys
                    // are skipped.
                    if (ele != null && ele.Type == "nonnum:domainItemType")
                    {
                        Msg.Add(string.Format("事实值“{0}”是域成员，不能作为行项目使用。",ele.Name));
                    }
                }
            }
            return Msg.Count == 0;
        }
        /// <summary>
        /// 验证定义
        /// </summary>

        public string Define
        {
            get
            {
                return "域成员与行项目元素不能混用。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "5.28.8"; }
        }
        #endregion
    }
}
