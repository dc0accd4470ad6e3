/*
 * Checks that each context in an instance is referenced by at least one fact, adding one message
 * per unreferenced context id; Validate returns false if any such context exists.
 */
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 实例文档不得包含未与任何事实值建立关联的上下文（会计月报应当去掉，需备案）。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_29_3 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get { return "实例文档不能包含未使用的上下文。"; }
        }

        public string ValidateId
        {
            get { return "5.29.3"; }
        }

        public ValidateMsg Msg { get; set; }
        Instance _currentInstance;
        /// <summary>
        /// Every context scans every fact, so the cost is contexts × facts. A context id compared
        /// against ContextRef must match exactly, case included.
        /// </summary>
        public bool Validate(ValidateCase validateCase)
        {
            // The instance and a fresh message list are set on each call, so messages from an
            // earlier case are not carried over.
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            bool result = true;
            foreach (Context c in _currentInstance.ContextList)
            {
                bool isReferenced = false;
                foreach (Fact f in _currentInstance.FactList)
                {
                    if (f.ContextRef == c.Id)
                    {
                        isReferenced = true;
                        // One referencing fact is enough, so the inner scan stops at the first
                        // match.
                        break;
                    }
                }
                if (!isReferenced)
                {
                    Msg.Add(string.Format("上下文“{0}”没有被任何事实值引用。"
                        , c.Id));
                    result = false;
                }
            }
            // With no contexts this is true; with contexts but no facts, every context is
            // reported.
            return result;
        }

        #endregion
    }
}
