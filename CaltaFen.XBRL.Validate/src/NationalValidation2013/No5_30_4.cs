/*
 * Reports a date used both as a duration context's start and as an instant context's date, in one
 * pass over the contexts. Instant dates are recorded with an "Instance" suffix and start dates
 * with a "StartDate" suffix. The clash is therefore found by whichever context comes second, which
 * adds the message and is not recorded. End dates and forever periods play no part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 在同一实例文档中，同一日期不能同时作为上下文的时期元素的起始日期和时点（instant）元素的日期。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_30_4 : IValidate
    {
        private Instance _currentInstance;

        #region IValidate 成员
        public string Define { get { return "在同一实例文档中，同一日期不能同时作为上下文的时期元素的起始日期和时点（instant）元素的日期。"; } }
        public string ValidateId { get { return "5.30.4"; } }
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            bool result = true;
            Msg = new ValidateMsg();

            HashSet<string> ReportDates = new HashSet<string>();
            foreach (Context context in _currentInstance.ContextList)
            {
                if (context.Period.PeriodType == PeriodTypeEnum.instant)
                {
                    // For example, a duration starting 2013-01-01 followed by an instant at
                    // 2013-01-01 is reported here, on the instant context. The message shows the
                    // date, not a context id.
                    if (ReportDates.Contains(context.Period.Instant + "StartDate"))
                    {
                        Msg.Add(string.Format("日期“{0}”不能同时作为上下文的时期元素的起始日期和时点元素的日期。", context.Period.Instant));
                        result = false;
                    }
                    else if (!ReportDates.Contains(context.Period.Instant + "Instance"))
                    {
                        ReportDates.Add(context.Period.Instant + "Instance");
                    }
                }
                else if (context.Period.PeriodType == PeriodTypeEnum.duration)
                {
                    if (ReportDates.Contains(context.Period.StartDate + "Instance"))
                    {
                        Msg.Add(string.Format("日期“{0}”不能同时作为上下文的时期元素的起始日期和时点元素的日期。", context.Period.StartDate));
                        result = false;
                    }
                    else if (!ReportDates.Contains(context.Period.Instant + "StartDate"))
                    {
                        ReportDates.Add(context.Period.StartDate + "StartDate");
                    }
                }
            }

            // The result is false if any clash was found; every context is still visited.
            return result;
        }

        #endregion
    }
}
