/*
 * Checks duration contexts only, in one pass over the instance. A context is reported when its
 * start and end strings are equal, when its start is an end date already seen, when its end is a
 * start date already seen, when either date fails to parse, or when its start is later than its
 * end. Each rule adds its own message, so one context can be reported more than once.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 在同一实例文档中，同一日期不能同时作为上下文（Context）的时期（Period）元素的起始日期（startDate）和结束日期（endDate）。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_30_3 : IValidate
    {
        private Instance _currentInstance;

        #region IValidate 成员
        public string Define { get { return "在同一实例文档中，同一日期不能同时作为上下文（Context）的时期（Period）元素的起始日期（startDate）和结束日期（endDate）。"; } }
        public string ValidateId { get { return "5.30.3"; } }
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            bool result = true;
            // Each date is stored with a suffix naming its role, "StartDate" or "EndDate", so a
            // date that starts one context and ends another is found by the later of the two.
            HashSet<string> ReportDates = new HashSet<string>();

            foreach (Context tmp in _currentInstance.ContextList)
            {
                if (tmp.Period.PeriodType == PeriodTypeEnum.duration)
                {
                    if (tmp.Period.StartDate == tmp.Period.EndDate)
                    {
                        Msg.Add(string.Format("上下文“{0}”具有相同的起始日期和结束日期。", tmp.Id));
                        result = false;
                    }
                    // The lookup runs before this context's own dates are stored, so a context is
                    // compared only with those before it. For example, 2012-01-01 to 2012-12-31
                    // followed by 2012-12-31 to 2013-12-31 reports the second context.
                    if (ReportDates.Contains(tmp.Period.StartDate + "EndDate") || ReportDates.Contains(tmp.Period.EndDate + "StartDate"))
                    {
                        Msg.Add(string.Format("上下文“{0}”的起始日期或结束日期已是另一上下文的结束日期或起始日期。", tmp.Id));
                        result = false;
                    }
                    ReportDates.Add(tmp.Period.StartDate + "StartDate");
                    ReportDates.Add(tmp.Period.EndDate + "EndDate");
                    DateTime startDate, endDate;
                    // Because of the ||, an unparseable start date means the end date is never
                    // parsed. TryParse follows the current culture's date rules.
                    if (!DateTime.TryParse(tmp.Period.StartDate, out startDate) || !DateTime.TryParse(tmp.Period.EndDate, out endDate))
                    {
                        Msg.Add(string.Format("上下文“{0}”的起始日期或结束日期不是有效日期。", tmp.Id));
                        result = false;
                    }
                    else if (startDate > endDate)
                    {
                        Msg.Add(string.Format("上下文“{0}”的起始日期大于结束日期。", tmp.Id));
                        result = false;
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
