/*
 * Requires the entity identifier of every context to use the single scheme URI given in the rule
 * text. It adds one message per context that differs and returns false if any does.
 */
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No5_28_1:Interface.IValidate
    {
        private Instance _currentInstance;
        public Interface.ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new Interface.ValidateMsg();
            bool result = true;

            foreach (Context c in _currentInstance.ContextList)
            {
                // The comparison is exact and case-sensitive, so a scheme that lacks the trailing
                // slash or differs in case fails.
                if (c.Entity.Identifier.Scheme != @"http://www.saic.gov.cn/")
                {
                    Msg.Add(string.Format(@"上下文“{0}”的Scheme属性值不符合要求。", c.Id));
                    result = false;
                }
            }

            return result;
        }

        public string Define
        {
            get
            {
                return @"实例文档中报告企业的标识符（Identifier）为工商行政管理 注册号，Scheme 属性为工商行政管理总局网络域名http://www.saic.gov.cn/。";
            }
        }

        public string ValidateId
        {
            get
            {
                return "5.28.1";
            }
        }
    }
}
