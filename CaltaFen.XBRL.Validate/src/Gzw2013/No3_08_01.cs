using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.Validate.Gzw._2013;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]
    public class No3_08_01 : IValidate
    {
        private Instance _currentInstance;

        public string Define
        {
            get { return "实例文档中报告企业的标识符（Identifier）为组织机构代码，Scheme 属性为国家质量监督检验检疫总局的网络域名http://www.aqsiq.gov.cn/。"; }
        }

        public string ValidateId
        {
            get { return "3.08.01"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;

            Msg = new ValidateMsg(ValidateId, Define);
            bool result = true;
            // Every context is checked without stopping, so result ends false if any one fails;
            // the comparison is exact and case-sensitive, so a scheme without the trailing slash
            // fails.
            foreach (Context context in _currentInstance.ContextList)
            {
                //判断Scheme属性是否是http://www.aqsiq.gov.cn/
                if (context.Entity.Identifier.Scheme != "http://www.aqsiq.gov.cn/")
                {
                    Msg.Add(string.Format("上下文“{0}”的Scheme属性值不符合要求。", context.Id));
                    result = false;
                }
            }

            return result;
        }
    }
}
