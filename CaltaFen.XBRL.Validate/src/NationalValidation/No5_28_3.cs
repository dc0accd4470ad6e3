/*
 * Reports each context in a report instance that no fact refers to.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    class No5_28_3 : IValidate
    {
        private Instance _currentInstance;

        public ValidateMsg Msg
        {
            get;set;
        }
        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance=validateCase.Instance;
            Msg=new ValidateMsg();
            var result = true;
            foreach (Context curContext in _currentInstance.ContextList)
            {
                var isUsed = false;
                // For each context, the fact list is scanned until a fact's context reference
                // equals the context id, so the work grows with contexts times facts. With no
                // facts at all, every context is reported.
                foreach (Fact t in _currentInstance.FactList)
                {
                    if (t.ContextRef == curContext.Id)
                    {
                        isUsed = true;
                        break;
                    }
                }
                if (!isUsed)
                {
                    // One message is added per unused context, naming its id.
                    Msg.Add(string.Format("上下文“{0}”没有被任何事实值引用。", curContext.Id));
                    result = false;
                }

            }
            return result;
        }

        public string Define
        {
            get { return "实例文档不能包含未使用的上下文。"; } 
        }

        public string ValidateId
        {
            get { return "5.28.3"; }
        }
    }
}
