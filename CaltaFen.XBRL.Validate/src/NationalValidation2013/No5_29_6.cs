/*
 * Looks for a numeric or percent fact whose value text contains "%". It resolves each fact's
 * element through the key dictionary and maps the element type to an ElmDataType. The first such
 * fact adds one message, the loop then stops, and the check passes only when none was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 百分比数字的标记不得包含百分号，而应当以小数的形式来表示。例如，20%应表示为0.2。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_29_6 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get { return "百分比数字的标记不得包含百分号，而应当以小数的形式来表示。例如，20%应表示为0.2。"; }
        }

        public string ValidateId
        {
            get { return "5.29.6"; }
        }

        Instance _currentInstance;
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            // The lookup keys are element keys ("prefix:name"), the same form as fact names.
            Dictionary<string, Element> elmKey = NationalValidationCommon.LoadELmKeyDic(_currentInstance.DTS);
            Element ele;
         
            foreach (Fact f in _currentInstance.FactList)
            {
                // Facts whose names are not in the dictionary are skipped.
                if(elmKey.TryGetValue(f.Name,out ele ))
                {
                    // Only types that map to num or num_percentItemType are checked. For example,
                    // the value "20%" on such a fact is reported, while "0.2" passes.
                    ElmDataType dataType = TypeTranslateDic.GetDataType(ele.Type);
                    if((dataType == ElmDataType.num||dataType==ElmDataType.num_percentItemType) && f.Value.Contains("%"))
                    {
                        Msg.Add(string.Format("事实值“{0}”中使用了百分比数字，应当以小数的形式表示。"
                            , f.Name ));
                        // The scan ends at the first offending fact, so at most one message is
                        // produced even when several facts contain "%".
                        break;
                    }
                }
            }
            return Msg.Count == 0;
        }

        #endregion
    }
}
