/*
 * Reports every context of the instance that no fact points to through ContextRef, one message per
 * unused context id. The context table comes from the shared cache in GzwValidater2013, so this
 * rule and the others in the same run read one dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.Validate.Gzw._2013;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]
    class No3_08_02 : IValidate
    {
        private Instance _currentInstance;

        public string Define
        {
            get { return "实例文档不能包含未使用的上下文。"; }
        }

        public string ValidateId
        {
            get { return "3.08.02"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Dictionary<string, Context> contextDic = GzwValidater2013.GetYieldContextDic(validateCase, _currentInstance.File.FileName);

            List<string> existsContextList = new List<string>();

            Msg = new ValidateMsg(ValidateId, Define);

            //获取上下文被事实值引用列表
            foreach (Fact fact in _currentInstance.AllFactList)
            {
                // References to ids missing from the table are ignored, and the Contains test
                // keeps each id listed once; e.g. contexts c1 and c2 with facts only on c1 give
                // one message, for c2.
                if (contextDic.ContainsKey(fact.ContextRef) && !existsContextList.Contains(fact.ContextRef))
                {
                    existsContextList.Add(fact.ContextRef);
                }
            }

            //验证是否存在没有被事实值引用的上下文。
            foreach (string contextId in contextDic.Keys)
            {
                if (!existsContextList.Contains(contextId))
                {
                    Msg.Add(string.Format("上下文“{0}”没有被任何事实值引用。" , contextId));
                }
            }

            return Msg.Count == 0;
        }
    }
}
