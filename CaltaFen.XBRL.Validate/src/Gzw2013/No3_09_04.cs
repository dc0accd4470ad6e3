/*
 * Flags a date that is used both as the instant of one context and as the start date of a duration
 * context. Dates seen so far are kept in one set, tagged "Instance" for instants and "StartDate"
 * for start dates. Whichever context comes later is reported, with the shared date in the message.
 * Forever contexts and duration end dates play no part.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    /// <summary>
    /// （3.09.04）在同一实例文档中，同一日期不能同时作为上下文的时期元素的起始日期和时点（instant）元素的日期
    /// </summary>
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]
    class No3_09_04 : IValidate
    {
        private Instance _currentInstance;

        public string Define
        {
            get { return "在同一实例文档中，同一日期不能同时作为上下文的时期元素的起始日期和时点（instant）元素的日期。"; }
        }

        public string ValidateId
        {
            get { return "3.09.04"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            bool result = true;

            Msg = new ValidateMsg(ValidateId, Define);

            HashSet<string> tempDates = new HashSet<string>(); 

            foreach (Context context in _currentInstance.ContextList)
            {
                if (context.Period.PeriodType == PeriodTypeEnum.instant)
                {
                    if (tempDates.Contains(context.Period.Instant + "StartDate"))
                    {
                        Msg.Add(string.Format("日期“{0}”不能同时作为上下文的时期元素的起始日期和时点元素的日期。",
                                                    context.Period.Instant));
                        result = false;
                    }
                    else if (!tempDates.Contains(context.Period.Instant + "Instance"))
                    {
                        // A date that was reported is not recorded here, so only instants that
                        // passed the check are stored.
                        tempDates.Add(context.Period.Instant + "Instance");
                    }
                }
                else if (context.Period.PeriodType == PeriodTypeEnum.duration)
                {
                    // e.g. an instant 2013-12-31 followed by a duration starting 2013-12-31
                    // reports 2013-12-31 when the duration is reached; each later duration
                    // starting on that date reports it again.
                    if (tempDates.Contains(context.Period.StartDate + "Instance"))
                    {
                        Msg.Add(string.Format("日期“{0}”不能同时作为上下文的时期元素的起始日期和时点元素的日期。",
                                                    context.Period.StartDate));
                        result = false;
                    }
                    else if (!tempDates.Contains(context.Period.Instant + "StartDate"))
                    {
                        tempDates.Add(context.Period.StartDate + "StartDate");
                    }
                }
            }

            return result;
        }
    }
}
