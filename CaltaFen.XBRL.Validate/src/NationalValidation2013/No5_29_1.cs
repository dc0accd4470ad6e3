using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 实例文档中报告企业的标识符（Identifier）为工商行政管理 注册号，Scheme 属性为工商行政管理总局网络域名http://www.saic.gov.cn/。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    public class No5_29_1 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get { return "实例文档中报告企业的标识符（Identifier）为工商行政管理 注册号，Scheme 属性为工商行政管理总局网络域名http://www.saic.gov.cn/。"; }
        }

        public string ValidateId
        {
            get { return "5.29.1"; }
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
                if( c.Entity.Identifier.Scheme!="http://www.saic.gov.cn/")
                {
                    Msg.Add(string.Format("上下文“{0}”的Scheme属性值不符合要求。"
                        , c.Id));
                    result = false;
                }
            }
            // The value matches Msg.Count == 0, since result is cleared exactly when a message is
            // added.
            return result;
        }
        #endregion
    }
}
