/*
 * Reports every context whose entity carries a Segment, since dimensional information is allowed
 * only in the scenario. Each such context adds one message with its ID.
 */
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 维度上下文统一使用场景信息（Scenario），而不采用分段信息（Segment）。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_29_4 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get { return "维度上下文统一使用场景信息（Scenario），而不采用分段信息（Segment）。"; }
        }

        public string ValidateId
        {
            get { return "5.29.4"; }
        }

        public ValidateMsg Msg { get; set; }
        Instance _currentInstance;
        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            bool result = true;
            foreach (Context c in _currentInstance.ContextList)
            {
                // Only the presence of a Segment is tested, not its content, so even an empty
                // segment element is reported.
                if(c.Entity.Segment!=null)
                {
                    Msg.Add(string.Format("上下文“{0}”中包含了分段信息（Segment）。"
                        , c.Id));
                    result = false;
                }
            }
            return result;
        }

        #endregion
    }
}
