/*
 * Reports every context whose entity carries a Segment, one message per context naming its id, and
 * returns false if any was found. Only contexts with a null Segment pass.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;


namespace CaltaFen.XBRL.Validate.NationalValidation
{
    class No5_28_4 : IValidate
    {
        private Instance _currentInstance;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            bool pass = true;
            #region 实现

            foreach (var context in _currentInstance.ContextList)
            {
                // Only the presence of a Segment is tested; its content is not examined.
                if (context.Entity.Segment != null)
                {
                    Msg.Add(string.Format("上下文“{0}”中包含了分段信息（Segment）。", context.Id));
                    pass = false;
                }
                
            }
            #endregion
            return pass;
        }
        /// <summary>
        /// 验证定义
        /// </summary>

        public string Define
        {
            get
            {
                return "维度上下文统一使用场景信息（Scenario），而不采用分段信息（Segment）。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "5.28.4"; }
        }
        #endregion
    }
}
