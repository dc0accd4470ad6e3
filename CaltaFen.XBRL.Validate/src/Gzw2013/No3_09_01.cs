/*
 * Checks that every date written in the instance's contexts has the shape yyyy-mm-dd: the instant
 * of instant contexts and both ends of duration contexts. Each failing date adds its own message,
 * so a duration can give two; contexts of other period types are not checked.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.TaxonomyService;
using System.Text.RegularExpressions;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    /// <summary>
    /// （3.09.01）实例文档中日期的格式
    /// </summary>
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]  
    class No3_09_01 : IValidate
    {
        private Instance _currentInstance;

        public string Define
        {
            get { return "实例文档中日期的格式应当定义为yyyy-mm-dd"; }
        }

        public string ValidateId
        {
            get { return "3.09.01"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;

            Msg = new ValidateMsg(ValidateId, Define);

            // The anchors reject extra text such as a time part, and the pattern checks shape
            // only: month 00 to 12 and day 00 to 31 in any month, so "2013-02-31" is accepted.
            Regex reg = new Regex(@"^(\d{4})-(0\d{1}|1[0-2])-(0\d{1}|[12]\d{1}|3[01])$");
            bool result = true;
            foreach (Context context in _currentInstance.ContextList)
            {
                if (context.Period.PeriodType == PeriodTypeEnum.instant)
                {
                    if (!reg.IsMatch(context.Period.Instant))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id,
                            context.Period.Instant));
                        result = false;
                    }
                }
                else if (context.Period.PeriodType == PeriodTypeEnum.duration)
                {
                    // Start and end are tested separately rather than with else, so both bad ends
                    // of one duration are reported.
                    if (!reg.IsMatch(context.Period.StartDate))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id,
                            context.Period.StartDate));
                        result = false;
                    }

                    if (!reg.IsMatch(context.Period.EndDate))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id,
                            context.Period.EndDate));
                        result = false;
                    }
                }
            }

            return result;
        }
    }
}
