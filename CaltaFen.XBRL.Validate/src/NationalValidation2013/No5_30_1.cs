/*
 * Checks every context's period dates against a yyyy-mm-dd pattern. Instant contexts test their
 * Instant value, duration contexts test StartDate and EndDate separately, and other period types
 * are not tested. Each failing date adds its own message and clears result, so one duration
 * context can produce two messages.
 */
using System.Text.RegularExpressions;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 实例文档中日期的格式应当定义为yyyy-mm-dd
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_30_1 : IValidate
    {
        private Instance _currentInstance;

        #region IValidate 成员
        public string Define { get { return "实例文档中日期的格式应当定义为yyyy-mm-dd"; } }
        public string ValidateId { get { return "5.30.1"; } }
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            // The anchors reject any extra text, so 2013-12-31 matches while 2013-12-31T00:00:00,
            // 13-12-31 and 2013-1-5 do not. The month must start with 0 or be 10 to 12, and the
            // day must start with 0, 1 or 2 or be 30 or 31.
            Regex dateRegex = new Regex("^(\\d{4})-(0\\d{1}|1[0-2])-(0\\d{1}|[12]\\d{1}|3[01])$");
            bool result = true;

            foreach (Context context in _currentInstance.ContextList)
            {
                if (context.Period.PeriodType == PeriodTypeEnum.instant)
                {
                    if (!dateRegex.IsMatch(context.Period.Instant))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id, context.Period.Instant));
                        result = false;
                    }
                }
                else if (context.Period.PeriodType == PeriodTypeEnum.duration)
                {
                    if (!dateRegex.IsMatch(context.Period.StartDate))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id, context.Period.StartDate));
                        result = false;
                    }
                    if (!dateRegex.IsMatch(context.Period.EndDate))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id, context.Period.EndDate));
                        result = false;
                    }
                }
            }

            // Every message above also clears result, so this equals Msg.Count == 0.
            return result;
        }

        #endregion
    }
}
