/*
 * Scans facts for percent signs. Each fact's name is looked up among the DTS element keys, and the
 * element's type is mapped to an ElmDataType. A cash or percent fact whose value contains "%" is
 * reported. The scan stops at the first such fact, so at most one message is added and Validate
 * then returns false.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Core;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 实例文档中不能使用百分号，应当以小数的形式表示百分比区间数据。
    /// </summary>
    class No5_28_6 : IValidate
    {
        private Instance _currentInstance;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            // Fact names are looked up as element keys, for example "cas:Rate".
            Dictionary<string, Element> eleKeyDic = NationalValidationCommon.LoadELmKeyDic(_currentInstance.DTS);
            foreach (Fact fact in _currentInstance.FactList)
            {
                Element ele;
                // Facts whose names are not element keys are skipped without a message.
                if (eleKeyDic.TryGetValue(fact.Name, out ele))
                {
                    ElmDataType tp = TypeTranslateDic.GetDataType(ele.Type);
                    if (tp == ElmDataType.DataCash || tp == ElmDataType.DataPercent)
                    {
                        if (fact.Value.Contains("%"))
                        {
                            Msg.Add(string.Format("事实值“{0}”中使用了百分比数字，应当以小数的形式表示。", fact.Name));
                            // This break ends the whole fact loop, so later facts containing "%"
                            // are not reported.
                            break;
                        }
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
                return "百分比数字的标记不得包含百分号，而应当以小数的形式来表示。例如，20%应表示为0.2。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "5.28.6"; }
        }
        #endregion
    }
}
