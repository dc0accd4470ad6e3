/*
 * Reports every fact whose element, found by the fact's name in a lookup built from the taxonomy
 * set, has the type nonnum:domainItemType, and adds one message for each such fact. Validate
 * replaces Msg on each call, and its result is true only when no message was added.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_29_8 : IValidate
    {
        private Instance _currentInstance;

        #region IValidate 成员
        public string Define { get { return "域成员与行项目元素不能混用。"; } }
        public string ValidateId { get { return "5.29.8"; } }
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Dictionary<string, Element> elmKeyDic = NationalValidationCommon.LoadELmKeyDic(_currentInstance.DTS);

            Msg = new ValidateMsg();
            foreach (Fact fact in _currentInstance.FactList)
            {
                Element elm;
                // The dictionary is keyed by element key, so "cas:Foo" is looked up as is.
                if (elmKeyDic.TryGetValue(fact.Name, out elm))
                {
                    // A fact whose name has no entry, or whose entry is null, passes without a
                    // message.
                    if (elm != null && "nonnum:domainItemType".Equals(elm.Type))
                    {
                        Msg.Add(string.Format("事实值“{0}”是域成员，不能作为行项目使用。", elm.Name));
                    }
                }
            }

            return Msg.Count == 0;
        }

        #endregion
    }
}
