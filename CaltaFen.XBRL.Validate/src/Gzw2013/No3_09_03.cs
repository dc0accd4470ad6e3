/*
 * Checks the duration contexts of the instance, adding a message for each of three cases. These
 * are a context whose start and end text are equal, a context whose start is already another's end
 * or whose end is another's start, and a context whose start falls after its end. Instant and
 * forever contexts are ignored, and one context can collect up to three messages.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    /// <summary>
    /// （3.09.03）在同一实例文档中，同一日期不能同时作为上下文（Context）的时期（Period）元素的起始日期（startDate）和结束日期（endDate）。
    /// </summary>
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]   
    class No3_09_03 : IValidate
    {
        private Instance _currentInstance;

        public string Define
        {
            get { return "在同一实例文档中，同一日期不能同时作为上下文（Context）的时期（Period）元素的起始日期（startDate）和结束日期（endDate）。"; }
        }

        public string ValidateId
        {
            get { return "3.09.03"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;

            Msg = new ValidateMsg(ValidateId, Define);

            bool result = true;
            // Each date is stored with a suffix naming its role, "StartDate" or "EndDate", so a
            // date that starts one context and ends another is found by the later of the two.
            HashSet<string> tempDates = new HashSet<string>();
            foreach (Context context in _currentInstance.ContextList)
            {
                if (context.Period.PeriodType == PeriodTypeEnum.duration)
                {
                    // This is a plain string comparison, so "2013-1-1" and "2013-01-01" count as
                    // different dates.
                    if (context.Period.StartDate == context.Period.EndDate)
                    {
                        Msg.Add(string.Format("上下文“{0}”具有相同的起始日期和结束日期。", context.Id));
                        result = false;
                    }
                    // e.g. A runs 2013-01-01 to 2013-06-30, then B runs 2013-06-30 to 2013-12-31:
                    // B's start plus "EndDate" is already in the set, so B is reported and A is
                    // not.
                    if (tempDates.Contains(context.Period.StartDate + "EndDate") || tempDates.Contains(context.Period.EndDate + "StartDate"))
                    {
                        Msg.Add(string.Format("上下文“{0}”的起始日期或结束日期已是另一上下文的结束日期或起始日期。", context.Id));
                        result = false;
                    }
                    // The context's own dates are added only after the lookup, so a context never
                    // matches itself.
                    tempDates.Add(context.Period.StartDate + "StartDate");
                    tempDates.Add(context.Period.EndDate + "EndDate");

                    // The order check is only made when both dates can be parsed.
                    DateTime startDate;
                    DateTime endDate;
                    if (DateTime.TryParse(context.Period.StartDate, out startDate)
                        && DateTime.TryParse(context.Period.EndDate, out endDate)
                        && startDate > endDate)
                    {
                        Msg.Add(string.Format("上下文“{0}”的起始日期大于结束日期。", context.Id));
                        result = false;
                    }
                }
            }

            return result;
        }
    }
}
